namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Link setting kinds; each value is its own name.
    /// </summary>
    public static class LinkType
    {
        public const string POLICY = "POLICY";
    }
}
