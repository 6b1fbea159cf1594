namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    /// <summary>
    /// Setup editor for a test that has no setup pages: only the title pane of
    /// <code>ITestSetupEditorUI</code> (test name, title, information button).
    /// </summary>
    public interface IBlankSetupEditorUI : ITestSetupEditorUI
    {
    }
}
