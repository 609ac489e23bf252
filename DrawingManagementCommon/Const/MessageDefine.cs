namespace DrawingManagementCommon.Message
{
    /// <summary>
    /// Message ids; each value is the id itself.
    /// </summary>
    public static class MessageDefine
    {
        public const string I010 = "I010";
        public const string I015 = "I015";
    }
}
