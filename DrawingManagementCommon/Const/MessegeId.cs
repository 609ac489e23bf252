namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Message ids (spelt as the callers spell the class); each value is the id itself.
    /// </summary>
    public static class MessegeId
    {
        public const string E0001 = "E0001";
        public const string E0003 = "E0003";
        public const string E0004 = "E0004";
        public const string E0072 = "E0072";
    }
}
