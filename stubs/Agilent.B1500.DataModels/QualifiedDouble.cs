// Stand-in for the host's Agilent.B1500.DataModels numeric value types (a value with its resolution and validity).
using System;
using System.Globalization;

namespace Agilent.B1500.DataModels
{
    public interface IValidityQualifier
    {
        bool Valid { get; }
    }

    public class ValidValidityQualifier : IValidityQualifier
    {
        public bool Valid { get { return true; } }
    }

    public class InvalidValidityQualifier : IValidityQualifier
    {
        public bool Valid { get { return false; } }
    }

    public interface IQualifiedDouble
    {
        double Value { get; set; }
        uint Resolution { get; }
        IValidityQualifier Validity { get; }
    }

    public abstract class QualifiedDoubleBase : IQualifiedDouble
    {
        private IValidityQualifier validity = new ValidValidityQualifier();

        public double Value { get; set; }
        public double FullScale { get; protected set; }
        public uint Resolution { get; protected set; }
        public IValidityQualifier Validity
        {
            get { return validity; }
            protected set { validity = value ?? new ValidValidityQualifier(); }
        }

        public override string ToString()
        {
            return Validity.Valid ? Value.ToString(CultureInfo.InvariantCulture) : string.Empty;
        }
    }

    public class QualifiedDouble : QualifiedDoubleBase
    {
        public QualifiedDouble(double value)
        {
            Value = value;
            FullScale = double.PositiveInfinity;
            Resolution = 1;
        }

        public QualifiedDouble(double value, double fullScale, double resolution, IValidityQualifier validity)
        {
            Value = value;
            FullScale = fullScale;
            Resolution = (uint)Math.Max(0, resolution);
            Validity = validity;
        }
    }

    /// <summary>A whole number, such as a count or a port number.</summary>
    public class IntegralQualifiedDouble : QualifiedDoubleBase
    {
        public IntegralQualifiedDouble(int value)
        {
            Value = value;
            FullScale = int.MaxValue;
            Resolution = 1;
        }
    }

    public class FullScaleQualifiedDouble : QualifiedDoubleBase
    {
        public FullScaleQualifiedDouble(double value, IValidityQualifier validity)
        {
            Value = value;
            FullScale = value;
            Resolution = 1;
            Validity = validity;
        }
    }

    public interface IQualifiedDoubleRange
    {
        IQualifiedDouble Minimum { get; }
        IQualifiedDouble Maximum { get; }
    }

    public class QualifiedDoubleRange : IQualifiedDoubleRange
    {
        public QualifiedDoubleRange(IQualifiedDouble minimum, IQualifiedDouble maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        public IQualifiedDouble Minimum { get; private set; }
        public IQualifiedDouble Maximum { get; private set; }
    }

    /// <summary>A table of values, rows by columns.</summary>
    public class QualifiedDoubleTable
    {
        public QualifiedDoubleTable(double[,] values)
        {
            Values = values;
        }

        public double[,] Values { get; private set; }
        public int Rows { get { return Values.GetLength(0); } }
        public int Columns { get { return Values.GetLength(1); } }
    }
}
