namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Column names of TBM_USER; the member name is the column name (.ToString()).
    /// USER_CODE = 0 and USER_NAME = 1 are also the sub-item indexes of the two-column user
    /// lists of G0020_MailNoticeSetting (SubItems[(int)TBM_USER.USER_CODE]); the other members
    /// get distinct values so that ToString() always returns the member's own name.
    /// </summary>
    public enum TBM_USER
    {
        ALERT_MAIL_ADRESS = 2,
        EMAIL = 3,
        EXPIRE_STATUS = 4,
        HASHED_PASSWORD = 5,
        LOGIN_ID = 6,
        MANAGE_ROLL_ID = 7,
        MEMBER_ROLL_ID = 8,
        PASSWORD = 9,
        PERMISSION_ADM = 10,
        ROLL_ID = 11,
        SSO_RELATION = 12,
        UNREGIST_STATUS = 13,
        USER_CODE = 0,
        USER_ID = 14,
        USER_KANJI_NM = 15,
        USER_NAME = 1,
        USER_NAME_KANA = 16,
        USER_NM = 17,
        USER_NM_KANA = 18,
        USER_ROOMA_NM = 19
    }
}
