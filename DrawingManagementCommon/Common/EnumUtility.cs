/*
 * Enum extension that returns the text of a value's [Description] attribute and falls back to the
 * value's name when there is none.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace DrawingManagementCommon.Common
{
    /// <summary>
    /// 列挙型の補助
    /// </summary>
    public static class EnumUtility
    {
        /// <summary>
        /// 列挙値の [Description] の文字列を返す。無い場合は列挙値の名前。
        /// </summary>
        public static string GetDescription(this Enum value)
        {
            // A null reference cannot reach the field lookup, so it gets an empty string.
            if (value == null)
            {
                return "";
            }
            string name = value.ToString();
            // An undefined value or a flag combination gives text such as "3" or "A, B", which
            // names no field. GetField then returns null, and that text is returned as it is.
            FieldInfo field = value.GetType().GetField(name);
            if (field == null)
            {
                return name;
            }
            DescriptionAttribute description = field.GetCustomAttribute<DescriptionAttribute>(false);
            // When several members share one value, ToString() picks one of them, and the
            // attribute of that member's field is the one used.
            return description == null ? name : description.Description;
        }
    }
}
