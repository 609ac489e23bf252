namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// File column names; the member name is the column name (.ToString()).
    /// </summary>
    public enum FILES
    {
        FILE_NAME
    }
}
