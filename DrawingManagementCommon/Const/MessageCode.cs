namespace DrawingManagementCommon.Message
{
    /// <summary>
    /// Message ids; each value is the id itself (used as case labels on
    /// response message ids and passed as message ids).
    /// </summary>
    public static class MessageCode
    {
        public const string E0003 = "E0003";
        public const string E0022 = "E0022";
        public const string E0027 = "E0027";
        public const string E0056 = "E0056";
        public const string E0080 = "E0080";
        public const string E0111 = "E0111";
        public const string I0001 = "I0001";
        public const string Q0008 = "Q0008";
        public const string Q0009 = "Q0009";
    }
}
