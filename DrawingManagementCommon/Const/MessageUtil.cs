namespace DrawingManagementCommon.Utility
{
    /// <summary>
    /// Exception message ids and message-id constants (other members are in another partial file).
    /// </summary>
    public static partial class MessageUtil
    {
        // The exception-type constants carry the message id after the prefix (EXCEPTION_TYPE_E0001
        // = "E0001"): they are the message ids handed to LogicException.
        public const string EXCEPTION_TYPE_E0001 = "E0001";
        public const string EXCEPTION_TYPE_E0004 = "E0004";
        public const string EXCEPTION_TYPE_E0026 = "E0026";
        public const string EXCEPTION_TYPE_E0027 = "E0027";
        public const string EXCEPTION_TYPE_E0028 = "E0028";
        public const string EXCEPTION_TYPE_E0087 = "E0087";
        public const string EXCEPTION_TYPE_E0088 = "E0088";
        public const string EXCEPTION_TYPE_E0089 = "E0089";
        public const string EXCEPTION_TYPE_E0124 = "E0124";

        /// <summary>
        /// Message ids by severity (MessageUtil.MessageId.Info.ReflectSystem).
        /// </summary>
        public static class MessageId
        {
            /// <summary>
            /// Information / confirmation messages.
            /// </summary>
            public static class Info
            {
                /// <summary>Confirmation before reflecting the attribute master to the system.</summary>
                public const string ReflectSystem = "ReflectSystem";
            }
        }
    }
}
