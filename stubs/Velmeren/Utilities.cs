// Stand-ins for the vendor framework helpers Velmeren.Common.Utility.ConvertUtility,
// NumberUtility and DateTimeUtility: the same API as the Stec.Common.Utility classes, to which
// every call is delegated (one implementation).
namespace Velmeren.Common.Utility
{
    public static class ConvertUtility
    {
        public static string ToString(object value, string defaultValue)
        {
            return Stec.Common.Utility.ConvertUtility.ToString(value, defaultValue);
        }

        public static string ToString(object value)
        {
            return Stec.Common.Utility.ConvertUtility.ToString(value);
        }

        public static int ToInt(object value, int defaultValue)
        {
            return Stec.Common.Utility.ConvertUtility.ToInt(value, defaultValue);
        }

        public static int ToInt(object value)
        {
            return Stec.Common.Utility.ConvertUtility.ToInt(value);
        }

        public static long ToLong(string value, long defaultValue)
        {
            return Stec.Common.Utility.ConvertUtility.ToLong(value, defaultValue);
        }

        public static bool IsNumeric(string value)
        {
            return Stec.Common.Utility.ConvertUtility.IsNumeric(value);
        }
    }

    public static class NumberUtility
    {
        public static bool IsIntParse(string value)
        {
            return Stec.Common.Utility.NumberUtility.IsIntParse(value);
        }

        public static bool IsLongParse(string value)
        {
            return Stec.Common.Utility.NumberUtility.IsLongParse(value);
        }

        public static bool IsDoubleParse(string value)
        {
            return Stec.Common.Utility.NumberUtility.IsDoubleParse(value);
        }
    }

    public static class DateTimeUtility
    {
        public static bool IsParseExact(string value, string format)
        {
            return Stec.Common.Utility.DateTimeUtility.IsParseExact(value, format);
        }
    }
}
