namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Decimal formatting pieces of the attribute master. CH_DOT is a char (string.Split(char)),
    /// the others are strings (IndexOf, concatenation, assignment to string).
    /// </summary>
    public static class ViewConst
    {
        public const char CH_DOT = '.';
        public const string DOT = ".";
        public const string IND_DOT = ".";
        public const string ZERO = "0";
    }
}
