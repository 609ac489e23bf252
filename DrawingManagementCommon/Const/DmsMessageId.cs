namespace DrawingManagementCommon.Message
{
    /// <summary>
    /// Message ids; each value is the id itself.
    /// </summary>
    public static class DmsMessageId
    {
        public const string E0002 = "E0002";
        public const string E0010 = "E0010";
        public const string E0041 = "E0041";
        public const string E0085 = "E0085";
        public const string I0001 = "I0001";
    }
}
