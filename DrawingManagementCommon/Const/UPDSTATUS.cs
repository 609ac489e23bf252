namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// UPD_STATUS values, compared with the int field updStatus. MOD = 1: the record is
    /// checked out by the user (G0004_Property: updStatus "1" = own check-out, "2" = can be
    /// checked out; isEditable requires updStatus == 1).
    /// </summary>
    public static class UPDSTATUS
    {
        public const int MOD = 1;
    }
}
