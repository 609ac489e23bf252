namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// File-kind (form code) constants; each value is its own name.
    /// </summary>
    public static class FormConst
    {
        public const string BGM_CAD = "BGM_CAD";
        public const string BGM_HENS = "BGM_HENS";
    }
}
