/*
 * Web API names as string constants, each equal to its own identifier. Callers therefore name an
 * endpoint with a compile-time constant instead of repeating a literal, and a misspelt name fails
 * to compile.
 */
namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Further Web API names assigned to DmsWebRequest.WebAPI; each value is its own name.
    /// </summary>
    public static class CustomWebAPI
    {
        /// <summary>
        /// Const values are copied into the calling assemblies at compile time, so a changed value
        /// takes effect there only after those assemblies are rebuilt.
        /// </summary>
        public const string AddFolder = "AddFolder";
        public const string CheckFile = "CheckFile";
        public const string CheckInOnly = "CheckInOnly";
        public const string CheckoutCancel = "CheckoutCancel";
        public const string CsvOutput = "CsvOutput";
        /// <summary>
        /// These values repeat screen prefixes such as G0004 and M0003, but they are plain strings
        /// with no link to the FormId enum.
        /// </summary>
        public const string G0004_Property = "G0004_Property";
        public const string G0004_PropertyFileUpload = "G0004_PropertyFileUpload";
        public const string G0005_ChangeRecordSelected = "G0005_ChangeRecordSelected";
        public const string G0005_Saiban = "G0005_Saiban";
        public const string G0008_Indicator = "G0008_Indicator";
        public const string G0009_SeiTenkai = "G0009_SeiTenkai";
        public const string G0013_Customize = "G0013_Customize";
        public const string G0017_CheckCountUp = "G0017_CheckCountUp";
        public const string GetCurrentRecordInfoAPI = "GetCurrentRecordInfoAPI";
        public const string M0003_ZokuseiMaster = "M0003_ZokuseiMaster";
        public const string RecordReference = "RecordReference";
        public const string Sashimodoshi = "Sashimodoshi";
        public const string SeiTenkai = "SeiTenkai";
        public const string SelfApproval = "SelfApproval";
        public const string Shinsei = "Shinsei";
        public const string ShinseiCancel = "ShinseiCancel";
        /// <summary>
        /// Adding a name means adding one more constant whose value is its own identifier.
        /// </summary>
        public const string Shonin = "Shonin";
    }
}
