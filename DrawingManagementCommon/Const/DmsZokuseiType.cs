namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Attribute input types (INPUT_TYPE). The callers use several naming schemes for the same
    /// kinds (TYPE_DATE / Date / DATE / date / 日付 …), so every scheme maps onto one set of
    /// INPUT_TYPE codes taken from the literals in the client:
    /// 1 text (the callers default INPUT_TYPE to "1"), 2 date, 3 number / currency, 4 check box
    /// (G0004_Property builds a check box cell for 選択), 5 link, 6 selection list / combo box
    /// (SELECT_LIST), 7 numbering rule (SAIBAN_LIST); 8-10 are left free (G0009 reads 8 as a
    /// button column); 11 and up are codes of this library.
    /// Members sharing a code are aliases: Enum.Parse / TryParse accept any of the names, but
    /// ToString() on such a value may return any of its aliases. 0 is deliberately unnamed
    /// (an unparsable INPUT_TYPE leaves the zero value, which matches no case).
    /// </summary>
    public enum DmsZokuseiType
    {
        CHECK_DIGIT = 14,
        CheckBox = 4,
        Checkbox = 4,
        DATE = 2,
        Date = 2,
        Hidden = 16,
        NUMBER = 3,
        Number = 3,
        NumberFixLength = 15,
        SAIBAN = 7,
        SELECT_TABLE = 6,
        Saiban = 7,
        Select = 6,
        String = 1,
        TEXT = 1,
        TYPE_CHECK_BOX = 4,
        TYPE_DATE = 2,
        TYPE_EXTERNAL_LINK = 5,
        Text = 1,
        Url = 5,
        bool_ = 4,
        date = 2,
        int_ = 3,
        kaitei = 17,
        renban = 18,
        sel = 6,
        str = 1,
        コンボボックス = 6,
        テキスト = 1,
        リンク = 5,
        採番ルール = 7,
        日付 = 2,
        通貨型 = 3,
        選択 = 4
    }
}
