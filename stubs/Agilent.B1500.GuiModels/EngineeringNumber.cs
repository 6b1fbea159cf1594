// Stand-in for the GUI framework's number parsing and formatting of Agilent.B1500.GuiModels numeric fields (engineering notation with SI prefixes).
using System;
using System.Globalization;

namespace Agilent.B1500.GuiModels
{
    // Parses and formats numbers as shown in the numeric fields: "1.5", "1.5m", "-2e-3", "10 uA", "1.5 mV".
    // Prefixes: f p n u (or µ) m k M G T; 'm' is milli and 'M' is mega.
    internal static class EngineeringNumber
    {
        private const string Prefixes = "fpnum kMGT"; // index 5 (blank) is no prefix; exponent = (index - 5) * 3

        // Parses text with an optional SI prefix and an optional unit suffix equal to unit.
        public static bool TryParse(string text, string unit, out double value)
        {
            value = 0;
            if (text == null) return false;
            string s = text.Trim();
            if (!string.IsNullOrEmpty(unit) && s.Length > unit.Length
                && s.EndsWith(unit, StringComparison.Ordinal))
                s = s.Substring(0, s.Length - unit.Length).TrimEnd();
            if (s.Length == 0) return false;
            if (TryParsePlain(s, out value)) return true;

            char last = s[s.Length - 1];
            if (last == 'µ') last = 'u';
            int index = Prefixes.IndexOf(last);
            if (index < 0 || last == ' ') return false;
            string mantissa = s.Substring(0, s.Length - 1).TrimEnd();
            double m;
            if (mantissa.Length == 0 || !TryParsePlain(mantissa, out m)) return false;
            value = m * Math.Pow(10, (index - 5) * 3);
            return true;
        }

        private static bool TryParsePlain(string s, out double value)
        {
            // Digits, sign, point and exponent only (no thousands separators, no "Infinity"/"NaN").
            foreach (char c in s)
                if (!(char.IsDigit(c) || c == '.' || c == '-' || c == '+' || c == 'e' || c == 'E'))
                {
                    value = 0;
                    return false;
                }
            return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        // Formats in engineering notation with up to 6 significant digits, the prefix and the unit.
        // A whole number without a unit (a count) is shown plainly.
        public static string Format(double value, string unit)
        {
            string suffix = string.IsNullOrEmpty(unit) ? string.Empty : unit;
            if (double.IsNaN(value) || double.IsInfinity(value))
                return value.ToString(CultureInfo.InvariantCulture);
            if (value == 0)
                return Join("0", "", suffix);
            if (suffix.Length == 0 && value == Math.Round(value) && Math.Abs(value) < 1e9)
                return value.ToString("0", CultureInfo.InvariantCulture);

            value = RoundSignificant(value, 6);
            int exponent = (int)Math.Floor(Math.Log10(Math.Abs(value)) / 3) * 3;
            exponent = Math.Max(-15, Math.Min(12, exponent));
            double mantissa = value / Math.Pow(10, exponent);
            string number = mantissa.ToString("0.#####", CultureInfo.InvariantCulture);
            string prefix = exponent == 0 ? "" : Prefixes[exponent / 3 + 5].ToString();
            return Join(number, prefix, suffix);
        }

        // Rounds to the given number of significant digits (so 0.9999999 becomes 1).
        private static double RoundSignificant(double value, int digits)
        {
            int magnitude = (int)Math.Ceiling(Math.Log10(Math.Abs(value)));
            double scale = Math.Pow(10, digits - magnitude);
            return Math.Round(value * scale) / scale;
        }

        private static string Join(string number, string prefix, string unit)
        {
            if (unit.Length == 0) return number + prefix;
            return number + " " + prefix + unit;
        }
    }
}
