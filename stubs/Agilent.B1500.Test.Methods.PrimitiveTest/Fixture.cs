// Plain stand-in for the host program's test fixture: the catalog of the eight primitive tests and the setup being edited.
using System;
using System.Collections.Generic;
using System.Drawing;
using Agilent.B1500.Test.Methods.PrimitiveTest.ServiceInterface;

namespace Agilent.B1500.Test.Methods.PrimitiveTest
{
    // Gives the icon of a test type: a new small blank bitmap each time.
    public class IconBearer : IIconBearer
    {
        public Image CreateBitmap()
        {
            return new Bitmap(32, 32);
        }
    }

    // Name, description and icon of a test type.
    public class PrimitiveTestProfile : IPrimitiveTestProfile
    {
        public PrimitiveTestProfile(string name, string description)
        {
            Name = name;
            Description = description;
        }

        public string Name { get; private set; }
        public string Description { get; private set; }
        public IIconBearer IconBearer { get; } = new IconBearer();
    }

    // The profiles of the eight test types, one per editor.
    public static class TestProfiles
    {
        public static readonly PrimitiveTestProfile IvSweep = new PrimitiveTestProfile("I/V Sweep",
            "Staircase sweep of one SMU (VAR1), with an optional secondary sweep (VAR2), synchronous sweep (VAR1') and constant biases.");
        public static readonly PrimitiveTestProfile MultiChannelIvSweep = new PrimitiveTestProfile("Multi Channel I/V Sweep",
            "Staircase sweep of several SMUs at once, each over its own range.");
        public static readonly PrimitiveTestProfile IvListSweep = new PrimitiveTestProfile("I/V List Sweep",
            "Sweep of SMUs through lists of source values.");
        public static readonly PrimitiveTestProfile CvSweep = new PrimitiveTestProfile("C-V Sweep",
            "Capacitance measured by the CMU while its DC bias is swept.");
        public static readonly PrimitiveTestProfile IvtSampling = new PrimitiveTestProfile("I/V-t Sampling",
            "Voltage and current sampled over time at a fixed interval.");
        public static readonly PrimitiveTestProfile SpguControl = new PrimitiveTestProfile("SPGU Control",
            "Pulses or arbitrary waveforms output by the SPGU channels.");
        public static readonly PrimitiveTestProfile Matrix = new PrimitiveTestProfile("Switching Matrix",
            "A sequence of switching-matrix connections.");
        public static readonly PrimitiveTestProfile Versatile = new PrimitiveTestProfile("Versatile",
            "A procedure of instrument commands and the data it records.");
    }

    // One test type of the catalog; it makes the setup of its type.
    public class PrimitiveTestDescriptor : IPrimitiveTestDescriptor
    {
        private readonly Func<PrimitiveTestSetupBase> createSetup;

        public PrimitiveTestDescriptor(IPrimitiveTestProfile profile, Func<PrimitiveTestSetupBase> createSetup)
        {
            Profile = profile;
            this.createSetup = createSetup;
        }

        public IPrimitiveTestProfile Profile { get; private set; }

        public PrimitiveTestSetupBase CreateSetup()
        {
            return createSetup();
        }
    }

    // The test types, in the order the editors are offered.
    public class PrimitiveTestCatalog : IPrimitiveTestCatalog
    {
        private readonly List<PrimitiveTestDescriptor> descriptors = new List<PrimitiveTestDescriptor>
        {
            new PrimitiveTestDescriptor(TestProfiles.IvSweep, () => new IvSweepTestSetup()),
            new PrimitiveTestDescriptor(TestProfiles.MultiChannelIvSweep, () => new MultiChannelIvSweepTestSetup()),
            new PrimitiveTestDescriptor(TestProfiles.IvListSweep, () => new IvListSweepTestSetup()),
            new PrimitiveTestDescriptor(TestProfiles.CvSweep, () => new CvSweepTestSetup()),
            new PrimitiveTestDescriptor(TestProfiles.IvtSampling, () => new IvtSamplingTestSetup()),
            new PrimitiveTestDescriptor(TestProfiles.SpguControl, () => new SpguControlTestSetup()),
            new PrimitiveTestDescriptor(TestProfiles.Matrix, () => new MatrixTestSetup()),
            new PrimitiveTestDescriptor(TestProfiles.Versatile, () => new VersatileTestSetup()),
        };

        public int Count { get { return descriptors.Count; } }
        public IPrimitiveTestDescriptor this[int i] { get { return descriptors[i]; } }
    }

    // The catalog and the setup being edited. Each test type keeps its own setup, made on first
    // selection, so edits survive switching to another test and back.
    public class PrimitiveTestSetupFixture : IPrimitiveTestSetupFixture
    {
        private readonly PrimitiveTestCatalog catalog = new PrimitiveTestCatalog();
        private readonly Dictionary<IPrimitiveTestDescriptor, IPrimitiveTestSetup> setups = new Dictionary<IPrimitiveTestDescriptor, IPrimitiveTestSetup>();

        public PrimitiveTestSetupFixture()
        {
            SetUp(catalog[0]);
        }

        public IPrimitiveTestCatalog Catalog { get { return catalog; } }
        public IPrimitiveTestSetup Setup { get; private set; }

        // Makes the setup of that test type the current one (a descriptor of another catalog is refused).
        public void SetUp(IPrimitiveTestDescriptor descriptor)
        {
            PrimitiveTestDescriptor own = descriptor as PrimitiveTestDescriptor;
            if (own == null)
                throw new ArgumentException("The test is not one of this catalog.", "descriptor");
            IPrimitiveTestSetup setup;
            if (!setups.TryGetValue(own, out setup))
            {
                setup = own.CreateSetup();
                setups[own] = setup;
            }
            Setup = setup;
        }
    }
}
