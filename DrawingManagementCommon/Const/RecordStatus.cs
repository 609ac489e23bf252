namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Record status sent to the server as its int value.
    /// </summary>
    public enum RecordStatus
    {
        NEW_RECORD
    }
}
