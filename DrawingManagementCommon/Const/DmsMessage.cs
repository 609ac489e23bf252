namespace DrawingManagementCommon.Message
{
    /// <summary>
    /// Message-id helpers (the methods are in another partial file).
    /// </summary>
    public static partial class DmsMessage
    {
        /// <summary>
        /// Message ids; each value is the id itself (passed to DMSMessageBox.ShowMessage and
        /// used as case labels on response message ids).
        /// </summary>
        public static class NotedMessage
        {
            public const string E0001 = "E0001";
            public const string E0002 = "E0002";
            public const string E0003 = "E0003";
            public const string E0004 = "E0004";
            public const string E0009 = "E0009";
            public const string E0042 = "E0042";
            public const string E0054 = "E0054";
            public const string E0085 = "E0085";
            public const string I0001 = "I0001";
        }
    }
}
