/*
 * Holds process ids as string constants that callers reach through the type name and pass on as
 * DmsWebRequest.ProcId. Every value equals its member's name, so nameof(ProcDefine.X) and
 * ProcDefine.X give the same string. Each member is a const, so its text is compiled into every
 * caller, and a changed value reaches a caller only after that caller is rebuilt.
 */
namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Process ids assigned to DmsWebRequest.ProcId; each value is its own name.
    /// A sealed class rather than a static one because UcCommonTree declares a parameter of
    /// type ProcDefine (static classes cannot be parameter types).
    /// </summary>
    public sealed class ProcDefine
    {
        /// <summary>
        /// The only constructor is private and nothing in the class calls it, so no instance is
        /// made through it. A parameter typed ProcDefine can therefore only receive null, and
        /// callers use the constants through the type.
        /// </summary>
        private ProcDefine()
        {
        }

        /// <summary>
        /// All values are distinct under ordinal comparison, so any of them can share one switch as
        /// case labels. Declaration order has no effect on any value.
        /// </summary>
        public const string ADD = "ADD";
        public const string CHECK = "CHECK";
        public const string CHECK_BEFORE_UPDATE = "CHECK_BEFORE_UPDATE";
        public const string CSV = "CSV";
        public const string DEFINE_ID_PROC_LOAD = "DEFINE_ID_PROC_LOAD";
        public const string DEFINE_ID_PROC_SEARCH = "DEFINE_ID_PROC_SEARCH";
        public const string DEFINE_ID_PROC_UPDATE = "DEFINE_ID_PROC_UPDATE";
        /// <summary>
        /// DELETE and Delete differ only in letter case. C# string equality is ordinal, so "DELETE"
        /// == "Delete" is false and each constant matches only its own exact text.
        /// </summary>
        public const string DELETE = "DELETE";
        public const string DT0006 = "DT0006";
        public const string Delete = "Delete";
        public const string EDIT = "EDIT";
        public const string EK0031 = "EK0031";
        public const string G0003 = "G0003";
        public const string G0007_SHINSEI_INIT = "G0007_SHINSEI_INIT";
        public const string G0013 = "G0013";
        public const string G0017_CHECK_COUNT_UP_BUTTON = "G0017_CHECK_COUNT_UP_BUTTON";
        public const string G0032 = "G0032";
        public const string GET = "GET";
        public const string GVIRM = "GVIRM";
        public const string IK0011 = "IK0011";
        public const string INIT = "INIT";
        public const string Initialize = "Initialize";
        public const string Insert = "Insert";
        public const string Load = "Load";
        public const string M0004 = "M0004";
        public const string M0004_INSERT = "M0004_INSERT";
        public const string M0006 = "M0006";
        public const string M0008_DELETE = "M0008_DELETE";
        public const string M0044_SEARCH = "M0044_SEARCH";
        public const string MODE_READONLY = "MODE_READONLY";
        /// <summary>
        /// P00001 has four zeros and P0001 has three, so they are different ids. PROC_03 and PROC_3
        /// are likewise separate values.
        /// </summary>
        public const string P00001 = "P00001";
        public const string P00003 = "P00003";
        public const string P00004 = "P00004";
        public const string P0004 = "P0004";
        public const string PD0003 = "PD0003";
        public const string PROC1 = "PROC1";
        public const string PROCID_GET = "PROCID_GET";
        public const string PROCKEY_KEIYAKU_BTN_KAKUNIN = "PROCKEY_KEIYAKU_BTN_KAKUNIN";
        public const string PROCKEY_KEIYAKU_BTN_REGIST = "PROCKEY_KEIYAKU_BTN_REGIST";
        /// <summary>
        /// The PROC_nn numbers are not a complete run: only the listed ones exist, so a computed id
        /// such as "PROC_05" matches no member.
        /// </summary>
        public const string PROC_01 = "PROC_01";
        public const string PROC_02 = "PROC_02";
        public const string PROC_03 = "PROC_03";
        public const string PROC_04 = "PROC_04";
        public const string PROC_07 = "PROC_07";
        public const string PROC_13 = "PROC_13";
        public const string PROC_3 = "PROC_3";
        public const string PROC_ID_CHILD = "PROC_ID_CHILD";
        public const string PROC_ID_CHILD_ALL = "PROC_ID_CHILD_ALL";
        public const string PROC_ID_DP004 = "PROC_ID_DP004";
        public const string PROC_ID_DP006 = "PROC_ID_DP006";
        public const string PROC_ID_GET = "PROC_ID_GET";
        public const string PROC_ID_INIT = "PROC_ID_INIT";
        public const string PROC_ID_LOAD = "PROC_ID_LOAD";
        public const string PROC_ID_SET = "PROC_ID_SET";
        public const string PROC_ID_VIEW_MJ0040 = "PROC_ID_VIEW_MJ0040";
        public const string PROC_INIT = "PROC_INIT";
        public const string PROC_LOAD = "PROC_LOAD";
        public const string PROC_P = "PROC_P";
        public const string PROC_Q = "PROC_Q";
        public const string PROC_S = "PROC_S";
        public const string PROC_SEARCH = "PROC_SEARCH";
        public const string PROC_SELECT = "PROC_SELECT";
        public const string PROC_UPDATE = "PROC_UPDATE";
        public const string PROP_SEL_004 = "PROP_SEL_004";
        public const string PROP_SEL_007 = "PROP_SEL_007";
        public const string PROP_SEL_009 = "PROP_SEL_009";
        public const string P_001_INIT_SEARCH_VIEW = "P_001_INIT_SEARCH_VIEW";
        public const string P_0030_SEARCH = "P_0030_SEARCH";
        public const string P_003_OVERWRITE_SEARCH_JOKEN = "P_003_OVERWRITE_SEARCH_JOKEN";
        public const string P_UPDATE = "P_UPDATE";
        public const string Property = "Property";
        public const string REFER = "REFER";
        public const string REGIST = "REGIST";
        public const string RegisterRecord = "RegisterRecord";
        public const string SEARCH = "SEARCH";
        public const string SEGAKI_INPUT = "SEGAKI_INPUT";
        public const string SaibanRuleProc = "SaibanRuleProc";
        public const string SaibanStartProc = "SaibanStartProc";
        public const string SearchByToroku = "SearchByToroku";
        public const string SearchShoninStatus = "SearchShoninStatus";
        public const string Select = "Select";
        /// <summary>
        /// UPDATE and Update are two separate values, so under ordinal comparison a receiver that
        /// matches one does not match the other.
        /// </summary>
        public const string UPDATE = "UPDATE";
        public const string Update = "Update";
        public const string procId_PropertyInit = "procId_PropertyInit";
        /// <summary>
        /// Identifiers may be Japanese text, and as with the other members the value is that same
        /// text.
        /// </summary>
        public const string 図面更新通知設定参照 = "図面更新通知設定参照";
        public const string 編集中の図面に追加 = "編集中の図面に追加";
        // Used as Const.ProcDefine.X (G0019_MailNoticeList, G0020_MailNoticeSetting.Display.cs).
        public const string G0020 = "G0020";
        /// <summary>
        /// This member is declared after the ordered list, but a member's position in the class has
        /// no effect on its value.
        /// </summary>
        public const string P0001 = "P0001";
    }
}
