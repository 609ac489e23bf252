namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Column indexes of the history sheet (Spd_Rireki), used as Cells[row, X]. The
    /// history sheet has no original-flag column (RIREKI_DATE, KAITEI_NO_DISP, TANTO_USER,
    /// PROC_NAIYO, USER_COMMENT); ORG_FLG = 0 points at the always-filled first column, so the
    /// "○" test is false and the selected row's record is used.
    /// </summary>
    public static class RIREKI_NO_LIST
    {
        public const int ORG_FLG = 0;
    }
}
