namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// TBW_TAIO_RECORD kinds (the int value is used as a sheet name).
    /// </summary>
    public enum TBW_TAIO_RECORD
    {
        CONSTRUCTION
    }
}
