/*
 * Names of the server Web APIs, which are assigned to DmsWebRequest.WebAPI. The client appends the
 * assigned string to SystemVariable.APIUrl after a slash to form the address it posts to. For
 * example, WebAPI = GetSearch posts to APIUrl + "/GetSearch". Every value is identical to its
 * member name, so the name seen in calling code is the exact path segment sent. Changing a value
 * changes the endpoint without any change at the call site, so a value and its member name should
 * be edited together.
 */
namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Web API names assigned to DmsWebRequest.WebAPI; each value is its own name, which
    /// the client posts to SystemVariable.APIUrl + "/" + WebAPI.
    /// </summary>
    public static class WebAPIDefine
    {
        /// <summary>
        /// Entries are kept in ordinal order, with capitals before lowercase. That is why the names
        /// starting with a lowercase letter are grouped at the end.
        /// </summary>
        public const string ADMIN = "ADMIN";
        public const string API0007 = "API0007";
        public const string API_0051 = "API_0051";
        public const string API_SPR_KEIYAKUSYO_NOTICE = "API_SPR_KEIYAKUSYO_NOTICE";
        /// <summary>
        /// Values keep their exact letter case and underscores, for example All_AddFolder and
        /// API_0051. The text must match what the server expects, character for character.
        /// </summary>
        public const string All_AddFolder = "All_AddFolder";
        public const string BATCH0006 = "BATCH0006";
        public const string CHECK_CONNECT = "CHECK_CONNECT";
        public const string CLEAR_DICIDE = "CLEAR_DICIDE";
        public const string D0001_DataRequestController = "D0001_DataRequestController";
        public const string DOWNLOAD_OPTIONS = "DOWNLOAD_OPTIONS";
        public const string DeleteFolder = "DeleteFolder";
        public const string DmsCommonWebApi = "DmsCommonWebApi";
        public const string ExecInitData = "ExecInitData";
        public const string FileUpload = "FileUpload";
        public const string FolderDelete = "FolderDelete";
        /// <summary>
        /// Code-style names such as G0001_Login and H0102 are used as they stand. Their string is
        /// the only thing the client sends.
        /// </summary>
        public const string G0001_Login = "G0001_Login";
        public const string G0004_ChangeFolder = "G0004_ChangeFolder";
        public const string G0007_SHINSEI = "G0007_SHINSEI";
        public const string GET_MAILSMTP = "GET_MAILSMTP";
        /// <summary>
        /// The Get… entries are the names of data-fetching requests. Each is sent as its own path
        /// segment.
        /// </summary>
        public const string GetCommonData = "GetCommonData";
        public const string GetCommonFolderTreeData = "GetCommonFolderTreeData";
        public const string GetFilterData = "GetFilterData";
        public const string GetJokenData = "GetJokenData";
        public const string GetMailNoticeFolder = "GetMailNoticeFolder";
        public const string GetProperties = "GetProperties";
        public const string GetRefreshData = "GetRefreshData";
        public const string GetSearch = "GetSearch";
        public const string GetSearchFilterInitData = "GetSearchFilterInitData";
        public const string GetSearchTree = "GetSearchTree";
        public const string GetShoninStatusList = "GetShoninStatusList";
        public const string GetTempFolderTreeData = "GetTempFolderTreeData";
        public const string GetTodoData = "GetTodoData";
        public const string GetTodoRirekiData = "GetTodoRirekiData";
        /// <summary>
        /// The H-prefixed names are used only as path segments, like every other entry.
        /// </summary>
        public const string H0102 = "H0102";
        public const string H0103 = "H0103";
        public const string H0152 = "H0152";
        public const string H0153 = "H0153";
        public const string H0156 = "H0156";
        public const string HAITA_LIST = "HAITA_LIST";
        public const string LINK_RECORD = "LINK_RECORD";
        public const string LoadT02Reference = "LoadT02Reference";
        public const string M0002_SHONIN_ROUTE_MASTER = "M0002_SHONIN_ROUTE_MASTER";
        public const string M0004DoProc = "M0004DoProc";
        public const string M0005_SystemSetting = "M0005_SystemSetting";
        public const string MailNoticeSetting = "MailNoticeSetting";
        /// <summary>
        /// Names with mixed prefixes and underscores are posted as written. Adding a new API means
        /// adding a constant whose value equals its name, so that the existing pattern holds.
        /// </summary>
        public const string PUT_REILLYSYS_FILE_CHANGE = "PUT_REILLYSYS_FILE_CHANGE";
        public const string P_M_PUSH_NOTICE_INIT = "P_M_PUSH_NOTICE_INIT";
        public const string REGIST_SEARCH_JOKEN = "REGIST_SEARCH_JOKEN";
        public const string RecordDelete = "RecordDelete";
        public const string RecordImport = "RecordImport";
        public const string RecordToMyFolder = "RecordToMyFolder";
        public const string RemoveFilesFromCommon = "RemoveFilesFromCommon";
        public const string RemoveFilesFromTemp = "RemoveFilesFromTemp";
        public const string S0013 = "S0013";
        public const string SPREAD_SHEET_M0002_Q = "SPREAD_SHEET_M0002_Q";
        public const string SYS3520 = "SYS3520";
        public const string SaibanRuleWebAPI = "SaibanRuleWebAPI";
        public const string SearchByToroku = "SearchByToroku";
        public const string SearchProperties = "SearchProperties";
        public const string SelfApproval = "SelfApproval";
        public const string TbwRecord_GET = "TbwRecord_GET";
        public const string USER = "USER";
        public const string UpdateFolder = "UpdateFolder";
        public const string UpdateMachineName = "UpdateMachineName";
        public const string Upload = "Upload";
        public const string UserGroup = "UserGroup";
        public const string User_Del = "User_Del";
        public const string VERSION_UP = "VERSION_UP";
        public const string WA_API_MJ0040_GET_FIRST = "WA_API_MJ0040_GET_FIRST";
        public const string WEBAPI_PROPERTY = "WEBAPI_PROPERTY";
        public const string WindowData = "WindowData";
        /// <summary>
        /// From here on the names start with a lowercase letter and sort after all capitalised ones
        /// in ordinal order. The mail-notice requests are grouped together here.
        /// </summary>
        public const string compareDataMailNotice = "compareDataMailNotice";
        public const string deleteMailNotice = "deleteMailNotice";
        /// <summary>
        /// getZokuseiKomokuTree keeps its lowercase first letter in the posted path.
        /// </summary>
        public const string getZokuseiKomokuTree = "getZokuseiKomokuTree";
        public const string selectSettingForEditAndCopyMailNotice = "selectSettingForEditAndCopyMailNotice";
        public const string selectUserGroupMailNotice = "selectUserGroupMailNotice";
        public const string selectUserMailNotice = "selectUserMailNotice";
        public const string selectZokuseiList = "selectZokuseiList";
        public const string setNewMailNotice = "setNewMailNotice";
        /// <summary>
        /// MailNotice below sits outside the alphabetical run. Its value is still equal to its
        /// name.
        /// </summary>
        public const string updateMailNotice = "updateMailNotice";
        // Used as Const.WebAPIDefine.X (G0019_MailNoticeList).
        public const string MailNotice = "MailNotice";
    }
}
