namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Validation result codes (only compared with each other as int).
    /// </summary>
    public enum VALID_ERR_CODE
    {
        ERR_INVALID,
        ERR_OVER,
        ERR_REQUIRED,
        OK
    }
}
