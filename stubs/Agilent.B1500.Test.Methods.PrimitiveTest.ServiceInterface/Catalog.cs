// Stand-in for the host model interfaces of Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface: test fixture, catalog, descriptors and profiles.

namespace Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface
{
    // Entry point: the catalog of test types and the setup being edited.
    public interface IPrimitiveTestSetupFixture
    {
        IPrimitiveTestCatalog Catalog { get; }
        IPrimitiveTestSetup Setup { get; }
        void SetUp(IPrimitiveTestDescriptor descriptor);
    }

    // The test types that can be set up.
    public interface IPrimitiveTestCatalog
    {
        int Count { get; }
        IPrimitiveTestDescriptor this[int i] { get; }
    }

    // One test type of the catalog.
    public interface IPrimitiveTestDescriptor
    {
        IPrimitiveTestProfile Profile { get; }
    }

    // Name, description and icon of a primitive test type.
    public interface IPrimitiveTestProfile
    {
        string Name { get; }
        string Description { get; }
        IIconBearer IconBearer { get; }
    }

    // Supplies the icon of a test type.
    public interface IIconBearer
    {
        System.Drawing.Image CreateBitmap();
    }
}
