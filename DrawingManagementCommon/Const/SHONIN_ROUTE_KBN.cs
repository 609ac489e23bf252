namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Approval route kind: PERSONAL = 0, SHARE = 1 (sent and compared as the int value).
    /// </summary>
    public enum SHONIN_ROUTE_KBN
    {
        PERSONAL,
        SHARE
    }
}
