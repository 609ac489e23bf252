namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// System setting input types, compared with an attribute's INPUT_TYPE as
    /// ((int)X).ToString(): INPUT_SAIBAN is the numbering-rule code 7 (see DmsZokuseiType).
    /// </summary>
    public enum SYSTEM_SETTING_INPUT_TYPE
    {
        INPUT_SAIBAN = 7
    }
}
