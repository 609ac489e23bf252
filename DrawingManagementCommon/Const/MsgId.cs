namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Message ids of the approval route master. NORMAL is the normal status code as
    /// text ("0"), read through NORMAL.StringToInt() and compared with a result status code.
    /// </summary>
    public static class MsgId
    {
        public const string C30007 = "C30007";
        public const string E30012 = "E30012";
        public const string NORMAL = "0";
    }
}
