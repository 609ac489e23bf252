namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Attribute defaults, read with int.Parse (boolean attributes take 0..1).
    /// </summary>
    public static class ZokuseiConst
    {
        public const string DEFAULT_BOOLEAN_MAX = "1";
        public const string DEFAULT_BOOLEAN_MIN = "0";
    }
}
