/*
 * Exception for an attribute item that is not registered. The parameterless constructor supplies a
 * fixed Japanese message. The protected constructor supports deserialization, as [Serializable]
 * requires.
 */
using System;
using System.Runtime.Serialization;

namespace DrawingManagementCommon.Exceptions
{
    /// <summary>
    /// 属性項目が登録されていない (E0057)
    /// </summary>
    [Serializable]
    public class ZokuseiKomokuNotRegistedException : Exception
    {
        public ZokuseiKomokuNotRegistedException() : base("属性項目が登録されていません。")
        {
        }

        public ZokuseiKomokuNotRegistedException(string message) : base(message)
        {
        }

        public ZokuseiKomokuNotRegistedException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected ZokuseiKomokuNotRegistedException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
