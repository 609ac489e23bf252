using System;
using System.Runtime.Serialization;

namespace DrawingManagementCommon.Exceptions
{
    /// <summary>
    /// 最新の図面ではない (E0045)
    /// </summary>
    [Serializable]
    public class DrawingIsNotratestException : Exception
    {
        /// <summary>
        /// The parameterless form carries a fixed Japanese message for a drawing that is not the
        /// latest.
        /// </summary>
        public DrawingIsNotratestException() : base("最新の図面ではありません。")
        {
        }

        public DrawingIsNotratestException(string message) : base(message)
        {
        }

        public DrawingIsNotratestException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Lets the [Serializable] exception be rebuilt from serialized data.
        /// </summary>
        protected DrawingIsNotratestException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
