using System.ComponentModel;

namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Enums shared by all screens.
    /// Not static (protected constructor) so that CommonDefine can derive from it: callers
    /// use CommonDefine.FOLDER_TYPE.X exactly where a DmsCommonConstValue.FOLDER_TYPE is
    /// expected (DmsNodeItem.FOLDER_TYPE, G0002_Dialog.FolderType, refresh(List&lt;…&gt;)), which
    /// only compiles when both names denote the same enum.
    /// </summary>
    public partial class DmsCommonConstValue
    {
        protected DmsCommonConstValue()
        {
        }

        /// <summary>
        /// Folder / tree node kinds (type of DmsNodeItem.FOLDER_TYPE). Default numbering in
        /// list order; the int value goes on the wire as TBW_SEARCH_FOLDER.FOLDER_TYPE
        /// (-1 = all trees) and the name as "Folder_Type". The Japanese names after
        /// 編集中 are the CommonDefine.FOLDER_TYPE names that G0002_Main.Transfer.cs uses.
        /// Names the readers use for one kind of folder share its value; the name
        /// written first is the one ToString() gives (UcCommonTree.setNodeRec builds the
        /// sub-folders of types whose name holds "FOLDER"): system folders NAIGAI_ZU, work
        /// folders WORK_FOLDER, shared folders COM_FOLDER, saved searches FILTER_ITEM.
        /// </summary>
        public enum FOLDER_TYPE
        {
            ApprovalAccept,
            ApprovalRemand,
            ApprovalTodo,
            BUNRUI,
            COM_FOLDER,
            COMMON = COM_FOLDER,
            TYPE_COMMON_FOLDER = COM_FOLDER,
            データ共有フォルダ = COM_FOLDER,
            FTF_GN_SERIAL = COM_FOLDER,
            COMMON_FOLDER,
            CheckIn,
            CheckOut,
            DOUFU,
            FILE_COMMON,
            FILTER,
            FILTER_ITEM,
            Filter = FILTER_ITEM,
            検索フォルダ = FILTER_ITEM,
            FolderLink_MyFolder,
            INDIVIDUAL_FOLDER,
            KESSAN,
            MOKUCHU,
            MY_SHINSEI,
            NAIGAI_ZU,
            TYPE_FOLDER = NAIGAI_ZU,
            システムフォルダ = NAIGAI_ZU,
            PERSONAL,
            PUBLIC_ROOT,
            PrivateZokuseiGroupFolder,
            SEARCH_FOLDER,
            SEARCH_JOKEN_FOLDER,
            SEITENKAI,
            SHINSEI,
            SYSTEM_FOLDER,
            SYSTEM_SUB_FOLDER,
            Search,
            ShoninStatusList,
            WORK_FOLDER,
            TEMP = WORK_FOLDER,
            TYPE_TEMP_FOLDER = WORK_FOLDER,
            申請一時フォルダ = WORK_FOLDER,
            TEMPFILE_PERSONAL,
            TEMP_FOLDER,
            TEMP_ITEM,
            TODO,
            TODO_APPLOVED,
            TODO_APPLY_SYOUNIN,
            TODO_CHECKOUT_FILE,
            TODO_FILE_UNREGIST,
            TODO_ITEM,
            TODO_KOUSA,
            TODO_LEADER_CHECK,
            TODO_MY_DRAWING,
            TODO_ONSHONIN,
            TODO_RIREKI,
            TODO_SHINSEI,
            TODO_SHONIN,
            TODO_SHONIN_KANRYO,
            TODO_SYOUNIN,
            TYPE_AGGRE_FOLDER,
            TYPE_COLLABORATION,
            TYPE_COMMON_TODO,
            TYPE_COMMON_TODO_ROOT,
            TYPE_FILTER,
            TYPE_REVISION,
            TYPE_REVISION_BORROW,
            TYPE_REVISION_NOREVISION,
            TYPE_TEMP_AGGRE_FOLDER,
            TYPE_TODO,
            TYPE_TODO_ROOT,
            USER_ROOT,
            USER_SEARCH_FOLDER,
            WORK,
            ZokuseiGroup,
            _2_WAIT_APPROVAL,
            カスタム,
            シリーズ品番エリア,
            シリーズ品番フォルダ,
            検索,
            編集中,
            ユーザーフォルダ,
            検索フィルター,
            申請チェックリスト起案中フォルダ,
            申請否認差戻フォルダ,
            申請否認差戻中フォルダ,
            申請審査中フォルダ,
            申請起案中フォルダ
        }

        /// <summary>
        /// Screen ids (type of DmsBaseForm.GamenId). Default numbering: UserInfo keys the
        /// access list by the member name (ToString()), so no two members share a value.
        /// [Description] is the screen code handed to DmsHaita.UnLock and DmsSendException
        /// through GetDescription(): the Gnnnn/Mnnnn/Fnnnn/Pnnnn prefix of the name, or the
        /// code of the form that sets or opens it; names without a known screen keep their
        /// own name.
        /// </summary>
        public enum FormId
        {
            [Description("DwgEditFormId")]
            DwgEditFormId,
            [Description("F0020")]
            F0020,
            [Description("F0021")]
            F0021,
            [Description("F0027")]
            F0027,
            [Description("FID002B")]
            FID002B,
            [Description("FID025U")]
            FID025U,
            [Description("M0002")]
            FORMID_M_SHONINROUTE,
            [Description("G0013")]
            FRM0013,
            [Description("M0006")]
            FormId_M0006,
            [Description("G0001")]
            G0001_Login,
            [Description("G0002")]
            G0002,
            [Description("G0003")]
            G0003,
            [Description("G0003")]
            G0003_Search,
            [Description("G0004")]
            G0004,
            [Description("G0004")]
            G0004_Property,
            [Description("G0005")]
            G0005,
            [Description("G0005")]
            G0005_SaibanToroku,
            [Description("G0006")]
            G0006,
            [Description("G0007")]
            G0007,
            [Description("G0008")]
            G0008,
            [Description("G0011")]
            G0011,
            [Description("G0013")]
            G0013,
            [Description("G0014")]
            G0014,
            [Description("G0015")]
            G0015,
            [Description("G0016")]
            G0016,
            [Description("G0017")]
            G0017,
            [Description("G0018")]
            G0018,
            [Description("G0019")]
            G0019,
            [Description("G0019")]
            G0019_MailNoticeList,
            [Description("G0020")]
            G0020,
            [Description("G0020")]
            G0020_MailNoticeSetting,
            [Description("G0021")]
            G0021,
            [Description("G0023")]
            G0023,
            [Description("G0024")]
            G0024,
            [Description("G0025")]
            G0025,
            [Description("G0026")]
            G0026,
            [Description("G0027")]
            G0027,
            [Description("G0028")]
            G0028,
            [Description("G0032")]
            G0032,
            [Description("G0035")]
            G0035,
            [Description("G0036")]
            G0036,
            [Description("G0037")]
            G0037,
            [Description("G0221")]
            G0221,
            [Description("G0008")]
            GAMEN8,
            [Description("G0010")]
            GYAKU_TENKAI,
            [Description("KeeiEditFormID")]
            KeeiEditFormID,
            [Description("G0011")]
            LINK,
            [Description("M0003")]
            M0003_Komoku,
            [Description("M0004")]
            M0004_Dialog,
            [Description("M0004")]
            M0004_Roll,
            [Description("M0005")]
            M0005_SystemSetting,
            [Description("M0006")]
            M0006,
            [Description("M0006")]
            M0006_Saiban,
            [Description("M0006")]
            M0006_ZokuseiValue,
            [Description("M0007")]
            M0007_MAILADDRESS_WINDOW,
            [Description("G0015")]
            MAIL_SETTING,
            [Description("G0002")]
            MainFormId,
            [Description("G0002")]
            NVD001M00,
            [Description("G0014")]
            No14_Notice,
            [Description("G0019")]
            No18_MailNotice,
            [Description("G0006")]
            No6_Shonin,
            [Description("P0001")]
            P0001,
            [Description("P0003")]
            P0003_Language,
            [Description("G0004")]
            PROPERTIES,
            [Description("G0009")]
            SEI_TENKAI,
            [Description("G0008")]
            SHINCHOKU_FORM,
            [Description("G0007")]
            SHINSEISYONIN_FORM,
            [Description("G0006")]
            SYONIN_FORM,
            [Description("M0004")]
            Screen0004,
            [Description("G0007")]
            Shinsei,
            [Description("_0009")]
            _0009,
            [Description("G0003")]
            filterRegistrationForm,
            [Description("G0020")]
            図面更新通知設定,
            [Description("G0015")]
            図面等通達設定,
            [Description("G0010")]
            正逆展開図連携_上流展開,
            [Description("G0009")]
            正逆展開図連携_下流展開,
            [Description("G0008")]
            状況確認,
            [Description("G0011")]
            連携設定,
            // Used by M0003_Zokusei.Layout.cs (through a mis-qualified name).
            [Description("M0003")]
            M0003_Zokusei
        }

        /// <summary>
        /// Access levels, ascending, so that "level of the user &gt;= level required" holds
        /// (UserInfo: checkAccessLevelOver(form, X) = level &gt;= X; checkAccessLevel(form, X) =
        /// level &lt; X, i.e. the user lacks X).
        /// 0 none (NOT_ACCESSIBLE, NG, HIKOKAI, _0), 1 reference (REFERENCE, GENERAL, Normal, _1),
        /// 3 edit (EDIT, UPDATE, READWRITE, EditAuth, SEEDMODE), 7 manage (ADMINISTRATOR, PUBLIC).
        /// The steps 1/3/7 are the record security codes of G0016 ("1" download, "3" edit,
        /// "7" manage), and [Description] is that code as text, because callers compare
        /// GetDescription(SECURITY.NG / _0 / HIKOKAI) with a record's SECURITY column ("0" =
        /// not visible) and put GetDescription(SECURITY.PUBLIC) on the tree root nodes.
        /// Normal = 1: Program.cs refuses to start (E0101) when checkAccessLevel(FID002B, Normal).
        /// SEEDMODE = 3: G0002_Main disables menus with checkAccessLevel(…, SEEDMODE), commented
        /// "users with reference rights cannot use this".
        /// Members sharing a value are aliases with the same [Description].
        /// </summary>
        public enum SECURITY
        {
            [Description("7")]
            ADMINISTRATOR = 7,
            [Description("3")]
            EDIT = 3,
            [Description("3")]
            EditAuth = 3,
            [Description("1")]
            GENERAL = 1,
            [Description("0")]
            HIKOKAI = 0,
            [Description("0")]
            NG = 0,
            [Description("0")]
            NOT_ACCESSIBLE = 0,
            [Description("1")]
            Normal = 1,
            [Description("7")]
            PUBLIC = 7,
            [Description("3")]
            READWRITE = 3,
            [Description("1")]
            REFERENCE = 1,
            [Description("3")]
            SEEDMODE = 3,
            [Description("3")]
            UPDATE = 3,
            [Description("0")]
            _0 = 0,
            [Description("1")]
            _1 = 1
        }

        /// <summary>
        /// Tree tabs of the main window. G0002_Main.getTreeData switches on (int) of the
        /// FOLDER_TYPE passed by refreshTree against these values, so each member equals
        /// the FOLDER_TYPE that refreshTree redraws that tab for: system tree NAIGAI_ZU /
        /// MOKUCHU, search tree FILTER / FILTER_ITEM, work tree TEMP / TEMP_ITEM, shared
        /// tree COMMON, to-do tree TODO, TODO_SHINSEI, TODO_RIREKI, TODO_ITEM, DOUFU,
        /// SHINSEI, KESSAN. All values are distinct (they are case labels of one switch).
        /// </summary>
        public enum TabName
        {
            CommonFileTreeTab1 = (int)FOLDER_TYPE.COMMON,
            SearchTreeTab1 = (int)FOLDER_TYPE.FILTER,
            SearchTreeTab2 = (int)FOLDER_TYPE.FILTER_ITEM,
            SystemTreeTab1 = (int)FOLDER_TYPE.NAIGAI_ZU,
            SystemTreeTab2 = (int)FOLDER_TYPE.MOKUCHU,
            TempFileTreeTab1 = (int)FOLDER_TYPE.TEMP,
            TempFileTreeTab2 = (int)FOLDER_TYPE.TEMP_ITEM,
            TodoTree = (int)FOLDER_TYPE.TODO_SHINSEI,
            TodoTree1 = (int)FOLDER_TYPE.TODO_RIREKI,
            TodoTree2 = (int)FOLDER_TYPE.TODO_ITEM,
            TodoTree3 = (int)FOLDER_TYPE.DOUFU,
            TodoTree4 = (int)FOLDER_TYPE.SHINSEI,
            TodoTree5 = (int)FOLDER_TYPE.KESSAN,
            TodoTreeTab = (int)FOLDER_TYPE.TODO
        }

        /// <summary>
        /// Open mode of the search condition panel.
        /// </summary>
        public enum MODE
        {
            ADD,
            AdvancedSearch,
            Disp,
            Normal,
            READ,
            VIEW,
            COPY
        }

        /// <summary>
        /// Code list ids; the member name is the key for DmsComboBox.setKubunList.
        /// </summary>
        public enum KubunId
        {
            LangList
        }

        /// <summary>
        /// Batch ids; GetDescription() gives the program name shown by G0008_Indicater
        /// (the batch id itself).
        /// </summary>
        public enum BATCH_ID
        {
            [Description("B07001_OUTLOG_OUTPUT")]
            B07001_OUTLOG_OUTPUT,
            [Description("SYS_001")]
            SYS_001
        }

        /// <summary>
        /// System modes, compared with SystemVariable.SystemMode (a string) through
        /// SystemVariable.SystemMode.Equals(SystemMode.Standard): string constants, because an
        /// enum value would never equal the string.
        /// </summary>
        public static class SystemMode
        {
            public const string Standard = "Standard";
        }
    }
}
