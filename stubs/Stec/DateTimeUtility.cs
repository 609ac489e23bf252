// Stand-in for the vendor framework helper Stec.Common.Utility.DateTimeUtility: checks whether text
// matches a date format exactly (invariant culture, so "/" in the format is a literal slash).
// One implementation; Velmeren.Common.Utility.DateTimeUtility delegates to it.
using System;
using System.Globalization;

namespace Stec.Common.Utility
{
    public static class DateTimeUtility
    {
        public static bool IsParseExact(string value, string format)
        {
            DateTime result;
            return value != null && !string.IsNullOrEmpty(format)
                && DateTime.TryParseExact(value, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out result);
        }
    }
}
