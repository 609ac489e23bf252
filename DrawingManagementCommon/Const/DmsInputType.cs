namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Input types of the numbering screen (G0005_SaibanToroku), compared with INPUT_TYPE as
    /// (int) and as GetHashCode().ToString() (= the int value for an int-based enum). Same
    /// INPUT_TYPE codes as DmsZokuseiType: TEXTBOX 1, DATE 2 ("日付:2"), CHECKBOX 4,
    /// COMBOBOX 6 ("プルダウン:6"); DATEMONTH, MULTIBOX, CODELIST and CHECK_DIGIT are codes of
    /// this library (11-14).
    /// </summary>
    public enum DmsInputType
    {
        CHECKBOX = 4,
        CHECK_DIGIT = 14,
        CODELIST = 13,
        COMBOBOX = 6,
        DATE = 2,
        DATEMONTH = 11,
        MULTIBOX = 12,
        TEXTBOX = 1
    }
}
