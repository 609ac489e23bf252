using System;
using System.Runtime.Serialization;

namespace DrawingManagementCommon.Exceptions
{
    /// <summary>
    /// 他の端末で作業中 (E0002)
    /// </summary>
    [Serializable]
    public class TerminalWorkingException : Exception
    {
        /// <summary>
        /// The parameterless form carries a fixed Japanese message for work in progress on another
        /// terminal.
        /// </summary>
        public TerminalWorkingException() : base("他の端末で作業中です。")
        {
        }

        public TerminalWorkingException(string message) : base(message)
        {
        }

        public TerminalWorkingException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Lets the [Serializable] exception be rebuilt from serialized data.
        /// </summary>
        protected TerminalWorkingException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
