/*
 * Attaches one fixed string to an enum field; AttributeUsage restricts it to fields and allows
 * only one per field.
 */
using System;

namespace DrawingManagementCommon.Utility
{
    /// <summary>
    /// 列挙値に結び付ける文字列 (項目名など)
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class StringValueAttribute : Attribute
    {
        public StringValueAttribute(string value)
        {
            Value = value;
        }

        /// <summary>結び付けた文字列</summary>
        public string Value { get; private set; }
    }
}
