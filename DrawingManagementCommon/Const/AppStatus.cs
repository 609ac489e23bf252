namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Screen status codes (stored as int in Prev_Dir).
    /// </summary>
    public enum AppStatus
    {
        STATUS_1000,
        STATUS_2010_0,
        STATUS_2010_3,
        STATUS_2011_1,
        STATUS_2011_2,
        STATUS_2012_1,
        STATUS_2012_2,
        STATUS_2014_1,
        STATUS_2014_2
    }
}
