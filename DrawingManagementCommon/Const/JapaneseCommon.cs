namespace DrawingManagementCommon.Common
{
    /// <summary>
    /// Progress text keys (only taken with nameof()); each value is its own name.
    /// </summary>
    public static class JapaneseCommon
    {
        public const string P0009 = "P0009";
        public const string P0010 = "P0010";
        public const string P0011 = "P0011";
    }
}
