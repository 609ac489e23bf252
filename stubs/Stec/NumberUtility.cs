// Stand-in for the vendor framework helper Stec.Common.Utility.NumberUtility: checks whether text
// parses as int / long / double (invariant culture; null or blank is not a number). One
// implementation; Velmeren.Common.Utility.NumberUtility delegates to it.
using System.Globalization;

namespace Stec.Common.Utility
{
    public static class NumberUtility
    {
        public static bool IsIntParse(string value)
        {
            int result;
            return value != null && int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result);
        }

        public static bool IsLongParse(string value)
        {
            long result;
            return value != null && long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result);
        }

        public static bool IsDoubleParse(string value)
        {
            double result;
            return value != null
                && double.TryParse(value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out result);
        }
    }
}
