namespace DrawingManagementCommon.Data
{
    /// <summary>
    /// Column names of TBM_SHONIN_ROUTE; the member name is the column name (.ToString()).
    /// M0002_ShoninRouteMaster also uses (int) values as column ordinals: the sheet column in
    /// SetValue(row, (int)X, …) and the DataRow index drShoninRoute[(int)X]. Those members are
    /// pinned to their position in M0002_ShoninRouteMaster.listConfAry (44 columns:
    /// SHONIN_ROUTE_ID 0, SHONIN_ROUTE_NAME 1, SHONIN_ROUTE_KBN 2, 21 display-name columns 3-23,
    /// then SHONIN_USER_LVn = 22 + 2n and SHONIN_KBN_LVn = 23 + 2n), so the ShoninRouteList
    /// DataTable must carry its columns in that order. The other members follow from 44 upwards.
    /// </summary>
    public enum TBM_SHONIN_ROUTE
    {
        SHONIN_KBN_LV1 = 25,
        SHONIN_KBN_LV10 = 43,
        SHONIN_KBN_LV2 = 27,
        SHONIN_KBN_LV3 = 29,
        SHONIN_KBN_LV4 = 31,
        SHONIN_KBN_LV5 = 33,
        SHONIN_KBN_LV6 = 35,
        SHONIN_KBN_LV7 = 37,
        SHONIN_KBN_LV8 = 39,
        SHONIN_KBN_LV9 = 41,
        SHONIN_ROUTE_ID = 0,
        SHONIN_ROUTE_KBN = 2,
        SHONIN_ROUTE_KBN_LV1 = 44,
        SHONIN_ROUTE_KBN_LV10 = 45,
        SHONIN_ROUTE_KBN_LV2 = 46,
        SHONIN_ROUTE_KBN_LV3 = 47,
        SHONIN_ROUTE_KBN_LV4 = 48,
        SHONIN_ROUTE_KBN_LV5 = 49,
        SHONIN_ROUTE_KBN_LV6 = 50,
        SHONIN_ROUTE_KBN_LV7 = 51,
        SHONIN_ROUTE_KBN_LV8 = 52,
        SHONIN_ROUTE_KBN_LV9 = 53,
        SHONIN_ROUTE_NAME = 1,
        SHONIN_ROUTE_USER_ID = 54,
        SHONIN_ROUTE_USER_LV1 = 55,
        SHONIN_ROUTE_USER_LV10 = 56,
        SHONIN_ROUTE_USER_LV2 = 57,
        SHONIN_ROUTE_USER_LV3 = 58,
        SHONIN_ROUTE_USER_LV4 = 59,
        SHONIN_ROUTE_USER_LV5 = 60,
        SHONIN_ROUTE_USER_LV6 = 61,
        SHONIN_ROUTE_USER_LV7 = 62,
        SHONIN_ROUTE_USER_LV8 = 63,
        SHONIN_ROUTE_USER_LV9 = 64,
        SHONIN_USER_ID_LV1 = 65,
        SHONIN_USER_ID_LV10 = 66,
        SHONIN_USER_ID_LV2 = 67,
        SHONIN_USER_ID_LV3 = 68,
        SHONIN_USER_ID_LV4 = 69,
        SHONIN_USER_ID_LV5 = 70,
        SHONIN_USER_ID_LV6 = 71,
        SHONIN_USER_ID_LV7 = 72,
        SHONIN_USER_ID_LV8 = 73,
        SHONIN_USER_ID_LV9 = 74,
        SHONIN_USER_LV1 = 24,
        SHONIN_USER_LV10 = 42,
        SHONIN_USER_LV2 = 26,
        SHONIN_USER_LV3 = 28,
        SHONIN_USER_LV4 = 30,
        SHONIN_USER_LV5 = 32,
        SHONIN_USER_LV6 = 34,
        SHONIN_USER_LV7 = 36,
        SHONIN_USER_LV8 = 38,
        SHONIN_USER_LV9 = 40,
        TABLE_NAME = 75
    }
}
