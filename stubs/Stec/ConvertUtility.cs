// Stand-in for the vendor framework helper Stec.Common.Utility.ConvertUtility: null-safe
// conversions of cell / DataRow values. One implementation; Velmeren.Common.Utility.ConvertUtility
// delegates to it. Numbers are read with the invariant culture.
using System;
using System.Globalization;

namespace Stec.Common.Utility
{
    public static class ConvertUtility
    {
        /// <summary>The value's text, or <paramref name="defaultValue"/> for null / DBNull.</summary>
        public static string ToString(object value, string defaultValue)
        {
            if (value == null || value is DBNull)
            {
                return defaultValue;
            }
            return value.ToString() ?? defaultValue;
        }

        /// <summary>The value's text, or "" for null / DBNull.</summary>
        public static string ToString(object value)
        {
            return ToString(value, string.Empty);
        }

        /// <summary>The value as an int, or <paramref name="defaultValue"/> when it is not one.</summary>
        public static int ToInt(object value, int defaultValue)
        {
            if (value == null || value is DBNull)
            {
                return defaultValue;
            }
            if (value is int)
            {
                return (int)value;
            }
            if (value is long || value is short || value is byte || value is sbyte || value is ushort
                || value is uint || value is ulong || value is decimal || value is double || value is float)
            {
                try
                {
                    return Convert.ToInt32(value, CultureInfo.InvariantCulture);
                }
                catch (OverflowException)
                {
                    return defaultValue;
                }
            }
            int result;
            if (int.TryParse(value.ToString().Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out result))
            {
                return result;
            }
            return defaultValue;
        }

        /// <summary>The value as an int, or 0 when it is not one.</summary>
        public static int ToInt(object value)
        {
            return ToInt(value, 0);
        }

        /// <summary>The text as a long, or <paramref name="defaultValue"/> when it is not one.</summary>
        public static long ToLong(string value, long defaultValue)
        {
            long result;
            if (value != null && long.TryParse(value.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out result))
            {
                return result;
            }
            return defaultValue;
        }

        /// <summary>True when the text is a number (sign, digits, decimal point, thousands separators).</summary>
        public static bool IsNumeric(string value)
        {
            double result;
            return !string.IsNullOrWhiteSpace(value)
                && double.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out result);
        }
    }
}
