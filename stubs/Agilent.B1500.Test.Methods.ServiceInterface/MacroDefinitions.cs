// Stand-in for the host's Agilent.B1500.Test.Methods.ServiceInterface user-function (macro) definitions.
namespace Agilent.B1500.Test.Methods.ServiceInterface
{
    // One user function: its name, unit and defining expression (the procedure).
    public interface IMacroDefinition
    {
        string Name { get; set; }
        string Unit { get; set; }
        string Procedure { get; set; }

        // Names the procedure may use, offered by the keypad.
        string[] QueryFunctions();
        string[] QueryVariables();
    }

    // The ordered list of user functions of a test (operation or analysis functions).
    public interface IMacroDefinitionSet
    {
        int Count { get; }
        int MaxCount { get; }
        IMacroDefinition this[int index] { get; }

        // Appends a new definition and returns it.
        IMacroDefinition Add();
        void Remove(IMacroDefinition definition);
        // Shifts the definition by offset places (-1 up, +1 down).
        void Move(IMacroDefinition definition, int offset);
    }
}
