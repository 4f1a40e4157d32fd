// Stand-in for the outside number-parsing library (TI_Controls.NumericParser and
// TI_Controls.Validatable.NumericValidator): a small working replacement written for this project
// from the calls it makes. Not this project's own code.
using System;
using System.Globalization;

namespace TI_Controls
{
    public static class NumericParser
    {
        private const string Prefixes = "pn\u00B5m kMG";   // exponents -12 .. 9 in steps of 3; ' ' = none

        public static string FormatEngineeringNumber(double v, int digits, string unit)
        {
            if (digits < 1) digits = 1;
            if (double.IsNaN(v) || double.IsInfinity(v)) return v.ToString(CultureInfo.InvariantCulture) + " " + unit;
            int exp = 0;
            double a = Math.Abs(v);
            if (a > 0)
            {
                exp = (int)Math.Floor(Math.Log10(a));
                double r = Math.Round(a / Math.Pow(10, exp - digits + 1));
                if (r >= Math.Pow(10, digits)) exp++;
                else if (r < Math.Pow(10, digits - 1)) exp--;
            }
            int exp3 = (int)Math.Floor(exp / 3.0) * 3;
            exp3 = Math.Max(-12, Math.Min(9, exp3));
            int decimals = Math.Max(0, Math.Min(15, digits - 1 - (exp - exp3)));
            double m = exp3 < 0 ? v * Math.Pow(10, -exp3) : v / Math.Pow(10, exp3);
            string prefix = Prefixes[exp3 / 3 + 4] == ' ' ? "" : Prefixes[exp3 / 3 + 4].ToString();
            string suffix = prefix + unit;
            string number = m.ToString("F" + decimals, CultureInfo.InvariantCulture);
            return suffix.Length == 0 ? number : number + " " + suffix;
        }

        public static int ParseEngineeringNumber(out double v, string text)
        {
            v = 0;
            if (text == null) return -1;
            int i = 0;
            while (i < text.Length && char.IsWhiteSpace(text[i])) i++;
            int start = i;
            if (i < text.Length && (text[i] == '+' || text[i] == '-')) i++;
            int digitCount = 0;
            while (i < text.Length && char.IsDigit(text[i])) { i++; digitCount++; }
            if (i < text.Length && text[i] == '.')
            {
                i++;
                while (i < text.Length && char.IsDigit(text[i])) { i++; digitCount++; }
            }
            double number;
            if (digitCount == 0 || !double.TryParse(text.Substring(start, i - start), NumberStyles.Float, CultureInfo.InvariantCulture, out number)) return -1;
            while (i < text.Length && char.IsWhiteSpace(text[i])) i++;
            if (i < text.Length)
            {
                int p = PrefixExponent(text[i]);
                if (p != 0 && (i + 1 == text.Length || !char.IsDigit(text[i + 1])))
                    number = p < 0 ? number / Math.Pow(10, -p) : number * Math.Pow(10, p);
            }
            v = number;
            return 0;
        }

        private static int PrefixExponent(char c)
        {
            switch (c)
            {
                case 'p': return -12;
                case 'n': return -9;
                case 'u': case '\u00B5': case '\u03BC': return -6;
                case 'm': return -3;
                case 'k': return 3;
                case 'M': return 6;
                case 'G': return 9;
                default: return 0;
            }
        }
    }
}

namespace TI_Controls.Validatable
{
    public class NumericValidator
    {
        public double Value;
        public int Digits;
        public string[] UnitList;
    }
}
