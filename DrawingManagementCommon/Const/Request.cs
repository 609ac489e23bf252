namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Request parameter keys for the machine name; each value is its own name.
    /// </summary>
    public static class Request
    {
        public const string LOCAL_MACHINE = "LOCAL_MACHINE";
        public const string MACHINE = "MACHINE";
        public const string MACHINE_NAME = "MACHINE_NAME";
        public const string PC_NAME = "PC_NAME";
    }
}
