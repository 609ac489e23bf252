/*
 * Exception for a drawing that does not exist. The parameterless constructor supplies a fixed
 * Japanese message. The protected constructor lets the type be rebuilt during serialization, as
 * [Serializable] requires.
 */
using System;
using System.Runtime.Serialization;

namespace DrawingManagementCommon.Exceptions
{
    /// <summary>
    /// 図面が存在しない (E0003)
    /// </summary>
    [Serializable]
    public class DrawingIsNotExistException : Exception
    {
        public DrawingIsNotExistException() : base("図面が存在しません。")
        {
        }

        public DrawingIsNotExistException(string message) : base(message)
        {
        }

        public DrawingIsNotExistException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected DrawingIsNotExistException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
