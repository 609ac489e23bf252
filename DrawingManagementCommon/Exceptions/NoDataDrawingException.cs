using System;
using System.Runtime.Serialization;

namespace DrawingManagementCommon.Exceptions
{
    /// <summary>
    /// 図面のデータが無い (E0044)
    /// </summary>
    [Serializable]
    public class NoDataDrawingException : Exception
    {
        /// <summary>
        /// The parameterless form carries a fixed Japanese message for missing data.
        /// </summary>
        public NoDataDrawingException() : base("該当するデータがありません。")
        {
        }

        public NoDataDrawingException(string message) : base(message)
        {
        }

        public NoDataDrawingException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Lets the [Serializable] exception be rebuilt from serialized data.
        /// </summary>
        protected NoDataDrawingException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
