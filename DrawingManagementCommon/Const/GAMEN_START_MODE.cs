namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Start mode of the property screen (parsed from its name with StringUtility.ToEnum).
    /// </summary>
    public enum GAMEN_START_MODE
    {
        CHECKIN,
        UPDATE
    }
}
