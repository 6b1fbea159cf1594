// Stand-in for the host's Agilent.B1500.DataModels.PhysicalUnit: the units a value is shown in.
namespace Agilent.B1500.DataModels
{
    public sealed class PhysicalUnit
    {
        public static readonly PhysicalUnit None = new PhysicalUnit("");
        public static readonly PhysicalUnit Voltage = new PhysicalUnit("V");
        public static readonly PhysicalUnit Current = new PhysicalUnit("A");
        public static readonly PhysicalUnit Time = new PhysicalUnit("s");
        public static readonly PhysicalUnit Wattage = new PhysicalUnit("W");
        public static readonly PhysicalUnit Impedance = new PhysicalUnit("ohm");
        public static readonly PhysicalUnit Frequency = new PhysicalUnit("Hz");

        private readonly string symbol;

        private PhysicalUnit(string symbol) { this.symbol = symbol; }

        public static PhysicalUnit[] GetEnumeration()
        {
            return new[] { None, Voltage, Current, Time, Wattage, Impedance, Frequency };
        }

        public override string ToString() { return symbol; }
    }
}
