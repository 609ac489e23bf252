/*
 * Drives a screen for editing attribute groups, their items, each item's selection values and a
 * five-level structure built from combo boxes. Most button handlers only set Prev_Dir to an
 * AppStatus code and call StartBackgroundTaskAsync; the group-selection, group-rename and
 * item-change handlers instead post a DmsWebRequest themselves, while some others go through
 * DMSApiRequestAsync with a PROC_TYPE constant. The load handler decides isTemp from _status and
 * the editor mode, and later selection handlers use it to choose which buttons are enabled.
 * Selecting a group reads _receiveGroupList and _shoninFlgInfo, so both must already be filled by
 * then.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.Utility;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Option;
using DrawingManagementCommon.Lang;

namespace DrawingManagement.Window
{
    /// <summary>属性編集</summary>
    public partial class M0003_Zokusei : DmsBaseForm
    {
        /// <summary>
        /// Item ID of the second column in listConfAry_ZokuseiGroupName.
        /// </summary>
        protected const string CON_LABEL_KOMOKU_NAME = "KOMOKU_NAME";
        /// <summary>
        /// Serves as both the label and the item ID of the first column of
        /// listConfAry_ZokuseiGroupName, which has width "0" and display flag "0".
        /// </summary>
        protected const string CON_LANGUAGE = "LANGUAGE";

        /// <summary>
        /// Compared against the group's common flag when a group is selected: any value other than
        /// "0" moves the user off TabPage_Kaiso onto TabPage_Komoku.
        /// </summary>
        protected const string CON_DEFALUT_COMMON_FLG = "0";

        /// <summary>属性編集画面表示</summary>
        protected const string PROC_TYPE_LOAD = "LOAD_ZOKUSEI";

        /// <summary>グループ遷移処理</summary>
        protected const string PROC_TYPE_SEARCH_GROUP_SELECT = "SEARCH_GROUP_SELECT";

        /// <summary>属性項目一覧取得</summary>
        protected const string PROC_TYPE_SEARCH_KOMOKU_DETAIL = "SEARCH_KOMOKU_DETAIL";

        /// <summary>属性カテゴリ一覧取得</summary>
        protected const string PROC_TYPE_SEARCH_GROUP_KAISO = "SEARCH_GROUP_KAISO";

        /// <summary>属性カテゴリー構成取得</summary>
        protected const string PROC_TYPE_SEARCH_KAISO_PREVIEW = "SEARCH_KAISO_PREVIEW";

        /// <summary>属性カテゴリー更新</summary>
        protected const string PROC_TYPE_UPDATE_GROUP = "UPDATE_GROUP";

        /// <summary>属性カテゴリー削除</summary>
        protected const string PROC_TYPE_DELETE_GROUP = "DELETE_GROUP";

        /// <summary>属性カテゴリー属性名更新</summary>
        protected const string PROC_TYPE_UPDATE_GROUP_NAME = "UPDATE_GROUP_NAME";

        /// <summary>属性カテゴリー登録</summary>
        protected const string PROC_TYPE_INSERT_GROUP = "INSERT_GROUP";

        /// <summary>属性項目設定更新</summary>
        protected const string PROC_TYPE_UPDATE_SET = "UPDATE_SET";

        /// <summary>属性項目設定更新</summary>
        protected const string PROC_TYPE_UPDATE_SET_LIST = "UPDATE_SET_LIST";
                
        /// <summary>属性選択値更新</summary>
        protected const string PROC_TYPE_UPDATE_SELECT = "UPDATE_SELECT";
        
        /// <summary>属性選択値更新</summary>
        protected const string PROC_TYPE_UPDATE_SELECT_LIST = "UPDATE_SELECT_LIST";

        /// <summary>属性選択値登録登録</summary>
        protected const string PROC_TYPE_INSERT_SELECT = "INSERT_SELECT";

        /// <summary>属性選択値登録削除</summary>
        protected const string PROC_TYPE_DELETE_SELECT = "DELETE_SELECT";

        /// <summary>属性項目登録</summary>
        protected const string PROC_TYPE_INSERT_SET = "INSERT_SET";

        /// <summary>属性項目削除</summary>
        protected const string PROC_TYPE_DELETE_SET = "DELETE_SET";

        /// <summary>属性カテゴリー構成登録</summary>
        protected const string PROC_TYPE_INSERT_KAISO = "INSERT_KAISO";

        /// <summary>システムに反映中リクエスト</summary>
        protected const string PROC_TYPE_REFLECTION_SYSTEM = "REFLECTION_SYSTEM";

        /// <summary>選択肢削除</summary>
        protected const string PROC_TYPE_DELETE = "DELETE";

        /// <summary>回租構成チェック</summary>
        protected const string PROC_TYPE_CHK_KAISO = "CHK_KAISO";

        /// <summary>図番レコード取得</summary>
        protected const string PROC_TYPE_DRAWING_NO_SELECT = "DRAWING_NO_SELECT";

        /// <summary>登録済み回租情報取得</summary>
        protected const string PROC_TYPE_KAISO_SELECT = "KAISO_SELECT";

        /// <summary>
        /// True only when the authority status is "1", the haita status is held and the editor is
        /// neither pen nor viewer. Nearly every enable decision for editing buttons in the
        /// selection handlers depends on it.
        /// </summary>
        protected bool isTemp = false;
        protected bool isChange = false;
        /// <summary>
        /// Set to true while Lst_Group_ItemSelectionChanged rebuilds controls and posts its
        /// request, and set back to false once the request has been handled.
        /// </summary>
        protected bool isEventStop = false;
        protected int idxZokuseiGroupName = 0;
        protected int idxZokuseiGroupNameLanguage = 0;
        /// <summary>
        /// Set during load from the group row's SYS_KANRI_FLG; true only when that column reads
        /// "1".
        /// </summary>
        protected bool isGroupSystemFixFlg = false;

        /// <summary>
        /// Group rows that are filtered by ZOKUSEI_GROUP_ID when a group is selected; the first
        /// matching row supplies the SHONIN_FLG shown in Chk_Shonin.
        /// </summary>
        protected DataTable _receiveGroupList = null;
        protected DataTable _kaiteiNoList = null;
        /// <summary>
        /// Built once at load from the confirmation-group table; isDispShoninFlgControl only reads
        /// its "DISP_FLG" key.
        /// </summary>
        protected Dictionary<string, string> _shoninFlgInfo = null;

        /// <summary>
        /// 属性カテゴリー一覧定義情報
        /// </summary>
        public string[,] listConfAry_ZokuseiGroupName = new string[,] {
            //{項目名(表示名定義),項目ID,列幅,表示可否}
            {CON_LANGUAGE,CON_LANGUAGE,"0","0"},
            {LabelId.EditAttribute_ListHeader_Language.ToString(),CON_LABEL_KOMOKU_NAME,"80","1"},
            {LabelId.EditAttribute_Common_AttributeName.ToString(),TBM_ZOKUSEI_GROUP_NAME.GROUP_NAME.ToString(),"150","1"}
        };

        /// <summary>
        /// Designer container for components created by InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected FarPoint.Win.Spread.SheetView Spr_GroupName_Sheet1;
        protected DmsTabControl Tab_ZokuseiGroup;
        protected System.Windows.Forms.TabPage TabPage_ZokuseiGroup;
        protected DmsButton Btn_GroupDelete;
        protected DmsButton Btn_GroupDown;
        protected DmsButton Btn_GroupUp;
        protected System.Windows.Forms.GroupBox Grp_GroupName;
        protected DmsTabControl Tab_ZokuseiKaiso;
        protected System.Windows.Forms.TabPage TabPage_Komoku;
        protected System.Windows.Forms.GroupBox Grp_SelectValueName;
        protected DmsButton Btn_SelectValueNameDel;
        protected DmsTextBox Txt_SelectValueName;
        protected DmsButton Btn_SelectValueNameAdd;
        protected DmsButton Btn_SelectValueNameChange;
        protected DmsTextBox Txt_InitValue;
        protected DmsButton Btn_KomokuCancel;
        protected DmsButton Btn_SelectValueDown;
        protected DmsButton Btn_SelectValueUp;
        protected DmsButton Btn_KomokuChange;
        protected DmsCheckbox Chk_OnlySelect;
        protected DmsCheckbox Chk_NotInput;
        protected DmsCheckbox Chk_Required;
        protected System.Windows.Forms.TabPage TabPage_Kaiso;
        protected DmsButton Btn_SetSecurity;
        protected System.Windows.Forms.ListView Lst_Selected;
        protected System.Windows.Forms.ListView Lst_Selectable;
        protected DmsTreeView Tree_KaisoPreview;
        /// <summary>
        /// Cmb_Komoku1 to Cmb_Komoku5 are found by name ("Cmb_Komoku" plus level 1 to 5) inside
        /// Lay_Kaiso by refreshKaisoSelectItems, so their names and their placement must stay as
        /// they are.
        /// </summary>
        protected DmsComboBox Cmb_Komoku5;
        protected DmsComboBox Cmb_Komoku4;
        protected DmsComboBox Cmb_Komoku3;
        protected DmsComboBox Cmb_Komoku2;
        protected DmsComboBox Cmb_Komoku1;
        protected DmsButton Btn_Kaiso_Regist;
        protected DmsButton Btn_Kaiso_Preview;
        protected DmsButton Btn_SetKoumoku;
        protected DmsButton Btn_KomokuUp;
        protected DmsButton Btn_KomokuDown;
        protected DmsLabel Lbl_InitValue;
        protected System.Windows.Forms.GroupBox Grp_Selectable;
        protected System.Windows.Forms.GroupBox Grp_Selected;
        protected DmsLabel Lbl_Level4;
        protected DmsLabel Lbl_Level3;
        protected DmsLabel Lbl_Level2;
        protected DmsLabel Lbl_Level1;
        protected DmsLabel Lbl_Preview;
        protected DmsLabel Lbl_Level5;
        protected DmsLabel Lbl_ZokuseiKomoku;
        protected DmsLabel Lbl_ZokuseiGroup;
        protected DmsLabel Lbl_Level;
        protected DmsButton Btn_MoveLeft;
        protected DmsButton Btn_MoveRight;
        protected System.Windows.Forms.ListView Lst_SelectValue;
        protected System.Windows.Forms.TableLayoutPanel Lay_Screen;
        protected System.Windows.Forms.FlowLayoutPanel Lay_Cancel;
        protected System.Windows.Forms.TableLayoutPanel Lay_Left;
        protected System.Windows.Forms.FlowLayoutPanel Lay_GroupDelete;
        protected System.Windows.Forms.TableLayoutPanel Lay_GroupUpDown;
        /// <summary>
        /// Searched recursively by Controls.Find in refreshKaisoSelectItems; a level combo missing
        /// from it makes the [0] index throw.
        /// </summary>
        protected System.Windows.Forms.TableLayoutPanel Lay_Kaiso;
        protected System.Windows.Forms.TableLayoutPanel Lay_Komoku;
        protected System.Windows.Forms.TableLayoutPanel Lay_Selectable;
        protected System.Windows.Forms.TableLayoutPanel Lay_Selected;
        protected System.Windows.Forms.TableLayoutPanel Lay_SelectValueUpDown;
        protected System.Windows.Forms.TableLayoutPanel Lay_KomokuUpDown;
        protected System.Windows.Forms.TableLayoutPanel Lay_SelectValue;
        protected System.Windows.Forms.FlowLayoutPanel Lay_SelectValueButton;
        protected DmsLabel Lbl_SelectValue;
        protected System.Windows.Forms.TableLayoutPanel Lay_KomokuButtons;
        protected System.Windows.Forms.TableLayoutPanel Lay_KomokuButtonArea;
        protected System.Windows.Forms.FlowLayoutPanel Lay_ButtonForm;
        /// <summary>
        /// Enabled when a group is selected while isTemp is true; its handler asks for confirmation
        /// before doing anything.
        /// </summary>
        protected DmsButton Btn_ReflectionSystem;
        protected DmsButton Btn_Cancel;
        protected System.Windows.Forms.TableLayoutPanel Pnl_SaibanFlg;
        protected DmsCheckbox Chk_SaibanDisp;
        protected System.Windows.Forms.FlowLayoutPanel Lay_GroupSetting;
        /// <summary>
        /// Index 1 is the highest position a non-common group can move up to: Btn_GroupUp is
        /// disabled when the selection sits there.
        /// </summary>
        protected System.Windows.Forms.ListView Lst_Group;
        protected System.Windows.Forms.TableLayoutPanel Lay_GroupName;
        protected System.Windows.Forms.TableLayoutPanel Lay_GroupChangeAdd;
        protected System.Windows.Forms.TableLayoutPanel Lay_DataKbn;
        /// <summary>
        /// Cmb_Group1 to Cmb_Group5 are matched by name; a level's item combo is refreshed only
        /// when its group combo holds the currently selected group ID.
        /// </summary>
        protected DmsComboBox Cmb_Group1;
        /// <summary>
        /// Enabled only when a group is selected while isTemp is true.
        /// </summary>
        protected DmsSpread Spr_GroupName;
        protected DmsCheckbox Chk_Shonin;
        protected DmsComboBox Cmb_Group5;
        protected DmsComboBox Cmb_Group4;
        protected DmsComboBox Cmb_Group3;
        protected DmsComboBox Cmb_Group2;
        protected DmsButton Btn_GroupChange;
        protected DmsButton Btn_GroupAdd;
        protected System.Windows.Forms.TableLayoutPanel Pnl_InputDisabledFlg;
        /// <summary>
        /// Filled into its parent by the constructor.
        /// </summary>
        protected DmsPanel Pnl_EditableWithoutCheckout;
        /// <summary>
        /// Starts unchecked and is visible only when OptionSettings.IsAttributeEditableMode is
        /// true.
        /// </summary>
        protected DmsCheckbox Chk_EditableWithoutCheckout;

        /// <summary>
        /// コンストラクタ
        /// 機能：ＩＮＳ
        /// 備考：
        /// </summary>
        public M0003_Zokusei()
        {
            // Has to run first, because it creates the panel and checkbox set up on the next
            // lines.
            InitializeComponent();

            //属性項目編集・設定Frameのみ編集可用機能追加
            Pnl_EditableWithoutCheckout.Dock = DockStyle.Fill;
            // Each new form instance starts with this option off, whatever the user chose last
            // time.
            Chk_EditableWithoutCheckout.Checked = false;
            Chk_EditableWithoutCheckout.Visible = OptionSettings.IsAttributeEditableMode;
        }

        /// <summary>
        /// 画面ロード処理
        /// 機能：ＩＮＳ
        /// 備考：
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected async void M0003_Zokusei_Load(object sender, EventArgs e)
        {
            // All load work happens inside this try, so any failure, including one from the
            // background task, is shown through ShowException and the form still opens.
            try
            {
                //一時属性状態の場合は、新規追加ボタンを活性化させる
                //一時属性状態の場合は、設定変更ボタンを活性化させる
                isTemp = _status[STATUS_IDX_AUTHORITY] == "1" && _status[STATUS_IDX_HAITA] == STATUS_HAITA_HELD;

                //承認フラグを表示するかをチェック
                DataTable kakuninGroup = CommonUtil.GetKenseinKakuninGroupInfo(null, "FLIE_TYPE", ShumokuGroupType.SHUMOKU_GROUP_TYPE_ATTR);
                //表示フラグが1の場合表示
                _shoninFlgInfo = CommonUtil.GetShoninFlgInfo(kakuninGroup);

                //ペン・ビューアー用の場合、反映系は非活性のまま
                if (DmsContext.EditorPen || DmsContext.EditorViewer)
                {
                    // Pen and viewer editors never get temporary-edit rights, even when the status
                    // would allow them, which keeps every isTemp-gated control disabled.
                    isTemp = false;
                }

                // Reset before the lookup so that a null or empty _attributeGroupId leaves the
                // flag false.
                isGroupSystemFixFlg = false;
                // Both null and "" skip the group lookup.
                if (_attributeGroupId != null && _attributeGroupId != "")
                {
                    // The group is looked up with "0" as the second argument first.
                    DataTable group = CommonUtil.GetAttributeGroup(_attributeGroupId, "0", true);
                    // The lookup is repeated with "-1" only when the first one returns no rows.
                    if (group.Rows.Count <= 0)
                    {
                        group = CommonUtil.GetAttributeGroup(_attributeGroupId, "-1", true);
                    }
                    // If both lookups are empty, the flag stays false.
                    if (group.Rows.Count > 0)
                    {
                        // A null cell gives null and a DBNull cell gives "", so neither one sets
                        // the flag; only the exact string "1" does.
                        if (group.Rows[0]["SYS_KANRI_FLG"]?.ToString() == "1")
                        {
                            // Set here only; load never sets it back once it is true.
                            isGroupSystemFixFlg = true;
                        }
                    }
                }

                //作業開始
                await StartBackgroundTaskAsync(PROC_TYPE_LOAD);

                //テキストボックス桁数・IMEモード設定
                EditControlUtil.SetTextboxLengthImeMode(this);
            }
            catch (Exception ex)
            {
                // Reports the failure without rethrowing; being async void, the handler has no
                // caller to propagate to.
                ShowException(ex);
            }
        }


        /// <summary>
        /// 属性選択値設定一覧選択処理
        /// 機能：ＩＮＳ
        /// 備考：
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected async void Btn_SetSecurity_Click(object sender, EventArgs e)
        {
            // Opens the design-document screen with the first selected selection value.
            try
            {
                // Set before the other form is opened.
                isSecurity = true;

                // Empty defaults mean that with nothing selected, an empty value is passed and
                // param becomes "&DATA_SENTAKUTI_SEIGEN=0".
                string param = "";
                string selectedText = "";
                string selectedValue = "";

                //属性選択値取得
                if (Lst_SelectValue.SelectedItems != null && Lst_SelectValue.SelectedItems.Count > 0)
                {
                    // Only SelectedItems[0] is read, so with several items selected the rest are
                    // ignored.
                    selectedText = BindUtil.GetListViewItemValue(Const.CON_LABEL_INDEX_FLG, Lst_SelectValue.SelectedItems[0]);
                    selectedValue = BindUtil.GetListViewItemValue(Const.CON_LABEL_SELECT_VALUE, Lst_SelectValue.SelectedItems[0]);
                }
                // Example: an index flag of "1" gives "&DATA_SENTAKUTI_SEIGEN=1"; "0", "" or any
                // other value gives "&DATA_SENTAKUTI_SEIGEN=0".
                param += selectedText == "1" ? "&DATA_SENTAKUTI_SEIGEN=1" : "&DATA_SENTAKUTI_SEIGEN=0";

                //アプリケーションステータスを総設計文書表示画面に変更
                OpenSekkeiBunshoHyoujiForm(TEMP_GROUP_ID, selectedValue, param);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 項目設定画面起動
        /// 機能：ＩＮＳ
        /// 備考：
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected async void Btn_SetKoumoku_Click(object sender, EventArgs e)
        {
            // Builds the same value and parameter as Btn_SetSecurity_Click but leaves isSecurity
            // unchanged and opens the item-setting form.
            try
            {
                // With no selection these stay empty and the flag part of param becomes "=0".
                string param = "";
                string selectedText = "";
                string selectedValue = "";

                //属性選択値取得
                if (Lst_SelectValue.SelectedItems != null && Lst_SelectValue.SelectedItems.Count > 0)
                {
                    // Only the first selected item counts.
                    selectedText = BindUtil.GetListViewItemValue(Const.CON_LABEL_INDEX_FLG, Lst_SelectValue.SelectedItems[0]);
                    selectedValue = BindUtil.GetListViewItemValue(Const.CON_LABEL_SELECT_VALUE, Lst_SelectValue.SelectedItems[0]);
                }
                // Same mapping as the security button: "1" gives "=1" and everything else gives
                // "=0".
                param += selectedText == "1" ? "&DATA_SENTAKUTI_SEIGEN=1" : "&DATA_SENTAKUTI_SEIGEN=0";

                //アプリケーションステータスを項目設定情報呼出処理に変更
                //一時属性を参照可能なように iCAD で呼び出した属性グループは一時属性扱い
                OpenKoumokuSettingForm(TEMP_GROUP_ID, selectedValue, param, "", "");
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// キャンセルボタン押下処理
        /// 機能：ＩＮＳ
        /// 備考：
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected async void Btn_Cancel_Click(object sender, EventArgs e)
        {
            // Any error from the cancel task is shown rather than rethrown.
            try
            {
                // Prev_Dir is set to STATUS_1000 before the cancel proc type is handed to the
                // background task.
                Prev_Dir = (int)AppStatus.STATUS_1000;
                // Unlike Btn_KomokuCancel_Click, this path uses STATUS_1000 rather than
                // STATUS_2010_0.
                await StartBackgroundTaskAsync(CON_PROC_TYPE_CANCEL);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 属性システムに反映ボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected async void Btn_ReflectionSystem_Click(object sender, EventArgs e)
        {
            // Nothing runs until the user confirms the ReflectSystem message.
            try
            {
                // Any result other than OK leaves isProcReflectionSystem untouched and starts no
                // task.
                DialogResult result = ShowMessageInfo(MessageUtil.MessageId.Info.ReflectSystem);
                if (result == DialogResult.OK)
                {
                    // The background task gets an empty proc type, so this flag is the only state
                    // the handler sets for the operation.
                    isProcReflectionSystem = true;
                    // Awaited, so errors from the task reach this catch.
                    await StartBackgroundTaskAsync("");
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 属性カテゴリー一覧選択時処理
        /// 機能：ＩＮＳ
        /// 備考：
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void Lst_Group_ItemSelectionChanged(object sender, System.Windows.Forms.ListViewItemSelectionChangedEventArgs e)
        {
            // Runs for both selection and deselection events, because ListView raises
            // ItemSelectionChanged for the item that is left as well as for the new one.
            try
            {
                // Clears earlier validation highlighting before the controls are reset.
                this.resetErrorColor();

                // Read once and used for both the delete and add buttons further down.
                bool isDisableGroupConfig = OptionSettings.IsDisableGroupConfig();

                //選択解除
                if (!e.IsSelected)
                {
                    // When the selection moves, the deselect event comes first and disables
                    // everything; the select event that follows turns the allowed buttons back on.
                    Btn_GroupUp.Enabled = false;
                    Btn_GroupDown.Enabled = false;
                    Btn_GroupDelete.Enabled = false;
                    Btn_GroupChange.Enabled = false;

                    //操作可能属性クラス選択解除
                    clearSelectZokuseiControl();

                    //属性カテゴリー構成無効化
                    disableTabKaiso();

                    // Returns before isEventStop is set, so deselection never touches it.
                    return;
                }

                // Stays true until the server request below has been handled.
                isEventStop = true;

                // Both common flag and group ID are read from the current Lst_Group selection.
                string commonFlg = getGroup_CommonFlg();

                // True only when _shoninFlgInfo holds DISP_FLG = "1".
                bool isDispShoninFlg = isDispShoninFlgControl();

                //承認フラグを表示するか
                Chk_Shonin.Visible = isDispShoninFlg;
                // Example: display flag on, isTemp true, common flag "0" gives a visible, enabled
                // box; with common flag "1" the box is visible but disabled.
                Chk_Shonin.Enabled = (isDispShoninFlg && isTemp && !"1".Equals(commonFlg));

                //グループIDを選択された一覧の列情報から取得する
                DataRow[] selectedGroupList = _receiveGroupList.Select("ZOKUSEI_GROUP_ID='" + getGroup_GroupId() + "'");
                // At least one row in _receiveGroupList must match the selected ID, or [0] throws
                // and the catch shows the error; a null SHONIN_FLG cell leaves the box unchecked.
                string shoninFlg = selectedGroupList[0][$"{TBM_ZOKUSEI_GROUP.SHONIN_FLG}"]?.ToString();
                Chk_Shonin.Checked = "1".Equals(shoninFlg);

                //選択した属性グループ種別が既定か
                if (commonFlg.Equals("1"))
                {
                    // Groups with common flag "1" can never be moved or deleted, and their
                    // structure tab stays disabled.
                    Btn_GroupUp.Enabled = false;
                    Btn_GroupDown.Enabled = false;
                    Btn_GroupDelete.Enabled = false;

                    //既定の場合、属性カテゴリー構成は無効化
                    disableTabKaiso();
                }
                else
                {
                    //新規編集属性の場合
                    if (isTemp)
                    {
                        // Both move buttons start enabled and are then narrowed by position.
                        Btn_GroupUp.Enabled = true;
                        Btn_GroupDown.Enabled = true;

                        //選択された一覧のindexが1の場合（自治体・協力会社が表示されるので）
                        if (Lst_Group.SelectedItems[0].Index == 1)
                        {
                            // Example: with items at indexes 0 to 4, the item at index 1 can move
                            // down but not up.
                            Btn_GroupUp.Enabled = false;
                        }
                        //選択された一覧のindexが自身の一覧総数から-1（indexが0ベースなので総数から-1した数が自身の最後のindex）の場合
                        if (Lst_Group.SelectedItems[0].Index == Lst_Group.Items.Count - 1)
                        {
                            // In the same five-item list, index 4 is the last one, so Down is
                            // disabled there.
                            Btn_GroupDown.Enabled = false;
                        }

                        // Delete needs both isAccessDeletable() and a group configuration that the
                        // option leaves enabled; otherwise it keeps the false value set on
                        // deselection.
                        if (isAccessDeletable())
                        {
                            // Stays disabled when OptionSettings.IsDisableGroupConfig() is true.
                            Btn_GroupDelete.Enabled = !isDisableGroupConfig;
                        }

                        //属性カテゴリー構成有効化
                        enableTabKaiso();
                    }
                    //既存編集属性の場合
                    else
                    {
                        //プレビューボタンのみ有効化
                        Btn_Kaiso_Preview.Enabled = true;
                    }
                }

                // Both item lists are enabled for every selected group, including common and
                // read-only ones.
                Lst_Selected.Enabled = true;
                Lst_Selectable.Enabled = true;

                //新規編集属性の場合
                if (isTemp)
                {
                    // Renaming and reflecting are offered only in temporary-edit mode; adding also
                    // needs group configuration to be enabled.
                    Spr_GroupName.Enabled = true;
                    Btn_GroupChange.Enabled = true;
                    Btn_GroupAdd.Enabled = !isDisableGroupConfig;

                    // Btn_ReflectionSystem is never disabled in this handler, not even on
                    // deselection.
                    Btn_ReflectionSystem.Enabled = true;
                }

                //添付ファイルの場合、属性カテゴリー構成を選択している場合は属性項目タブを選択するようにする
                if (Tab_ZokuseiKaiso.SelectedTab.Name.Equals(TabPage_Kaiso.Name))
                {
                    // Example: with common flag "1" and TabPage_Kaiso showing, the view switches
                    // to TabPage_Komoku; with "0" it stays.
                    if (!commonFlg.Equals(CON_DEFALUT_COMMON_FLG))
                    {
                        Tab_ZokuseiKaiso.SelectedTab = TabPage_Komoku;
                    }
                }

                //属性カテゴリー構成を一切きり作り直して選択したグループの属性構成だけ表示して見やすくする
                using (var webRequest = new DmsWebRequest(this))
                {
                    // Rebuilds the structure controls so they show only the selected group's
                    // configuration.
                    var procType = PROC_TYPE_SEARCH_GROUP_SELECT;

                    // Common parameters are set before the proc-specific ones.
                    setCommonWebRequestParameters(webRequest, procType);
                    setCustomWebRequestParameters(webRequest, procType);

                    // Reading .Result makes this handler wait synchronously on the UI thread until
                    // the post has finished.
                    var _trans = webRequest.DoPostAsync(true, "");
                    if (_trans.Result)
                    {
                        // A transport failure calls doRequestFailProc without a status code; a
                        // response the server rejects calls it with the code from
                        // checkRequestSuccess.
                        int statusCode;
                        if (checkRequestSuccess(webRequest, procType, out statusCode))
                        {
                            // On success, the response is applied through
                            // doRequestCompProcSelectedGroupChanged.
                            doRequestCompProcSelectedGroupChanged(webRequest);
                        }
                        else
                        {
                            doRequestFailProc(webRequest, procType, statusCode);
                        }
                    }
                    else
                    {
                        doRequestFailProc(webRequest, procType);
                    }
                }

                // Reached after both success and failure handling of the request.
                isEventStop = false;
            }
            catch (Exception ex)
            {
                // Errors during selection are shown, and this handler does not rethrow them.
                ShowException(ex);
            }
        }
        /// <summary>
        /// Decides whether the approval checkbox is shown for the selected group.
        /// </summary>
        protected virtual bool isDispShoninFlgControl()
        {
            // Stays false if load failed before _shoninFlgInfo was filled.
            if (_shoninFlgInfo == null) { return false; }
            // A missing DISP_FLG key counts as "do not show".
            if (!_shoninFlgInfo.TryGetValue("DISP_FLG", out var isDispFlg)) { return false; }

            // Example: "1" gives true; "0", "" or "true" give false.
            return "1".Equals(isDispFlg);
        }

        /// <summary>
        /// 属性カテゴリー一覧上へボタン押下処理
        /// 機能：ＩＮＳ
        /// 備考：
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected async void Btn_GroupUp_Click(object sender, EventArgs e)
        {
            // Moves the selected group up by setting STATUS_2011_1 and starting the background
            // task with an empty proc type.
            try
            {
                // STATUS_2011_1 means up and STATUS_2011_2 means down; the background task
                // receives no proc type.
                Prev_Dir = (int)AppStatus.STATUS_2011_1;

                await StartBackgroundTaskAsync("");
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 属性カテゴリー一覧下へボタン押下処理
        /// 機能：ＩＮＳ
        /// 備考：
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected async void Btn_GroupDown_Click(object sender, EventArgs e)
        {
            // Mirror of Btn_GroupUp_Click that uses STATUS_2011_2.
            try
            {
                // Set before the task starts.
                Prev_Dir = (int)AppStatus.STATUS_2011_2;

                await StartBackgroundTaskAsync("");
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 属性カテゴリー一覧削除ボタン押下処理
        /// 機能：ＩＮＳ
        /// 備考：
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected async void Btn_GroupDelete_Click(object sender, EventArgs e)
        {
            // Deletes the selected group by way of STATUS_2010_3.
            try
            {
                //選択チェック
                if (Lst_Group.SelectedItems.Count == 0)
                {
                    return;
                }

                // Set only when a group is selected.
                Prev_Dir = (int)AppStatus.STATUS_2010_3;

                await StartBackgroundTaskAsync("");
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 属性カテゴリー項目名変更ボタン押下時処理
        /// 機能：ＩＮＳ
        /// 備考：
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void Btn_GroupChange_Click(object sender, EventArgs e)
        {
            // Renames the selected group with a synchronous PROC_TYPE_UPDATE_GROUP_NAME post.
            try
            {
                // Runs before the request is built; if it throws, the catch shows the error and
                // nothing is posted.
                this.ValidateGroupName();

                using (var webRequest = new DmsWebRequest(this))
                {
                    var proc = PROC_TYPE_UPDATE_GROUP_NAME;
                    setCommonWebRequestParameters(webRequest, proc);
                    setCustomWebRequestParameters(webRequest, proc);
                    // Waits on .Result in the same way as the group-selection request.
                    var _trans = webRequest.DoPostAsync(true, "");
                    if (_trans.Result)
                    {
                        int statusCode;
                        if (checkRequestSuccess(webRequest, proc, out statusCode))
                        {
                            // A successful update is applied through
                            // doRequestCompProcUpdateZokuseiGroup.
                            doRequestCompProcUpdateZokuseiGroup(webRequest);
                        }
                        else
                        {
                            doRequestFailProc(webRequest, proc, statusCode);
                        }
                    }
                    else
                    {
                        doRequestFailProc(webRequest, proc);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 属性カテゴリー項目名新規追加ボタン押下時処理
        /// 機能：ＩＮＳ
        /// 備考：
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual async void Btn_GroupAdd_Click(object sender, EventArgs e)
        {
            // Adds a group through the shared async request helper instead of posting directly.
            try
            {
                // If validation throws, the insert request is never sent.
                this.ValidateGroupName();
                // Awaited, so errors from the request are caught here.
                var _task = DMSApiRequestAsync(PROC_TYPE_INSERT_GROUP);
                await _task;
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 属性項目選択時処理
        /// 機能：ＩＮＳ
        /// 備考：
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected async void Lst_Selected_ItemSelectionChanged(object sender, System.Windows.Forms.ListViewItemSelectionChangedEventArgs e)
        {
            // Handles selecting or deselecting an item in Lst_Selected.
            try
            {
                // Clears earlier validation highlighting first.
                resetErrorColor();

                //選択解除
                if (!e.IsSelected)
                {
                    // Deselection clears the selection-value list, the text boxes and the
                    // checkboxes, and disables their editing controls; Btn_KomokuUp and
                    // Btn_KomokuDown keep their current state.
                    Btn_MoveLeft.Enabled = false;
                    Lst_SelectValue.Items.Clear();
                    Txt_SelectValueName.Text = "";
                    Txt_InitValue.Text = "";
                    Chk_Required.Checked = false;
                    Chk_NotInput.Checked = false;
                    Chk_OnlySelect.Checked = false;

                    Chk_Required.Enabled = false;
                    Chk_NotInput.Enabled = false;
                    Chk_OnlySelect.Enabled = false;
                    Btn_SelectValueNameAdd.Enabled = false;
                    Btn_SelectValueUp.Enabled = false;
                    Btn_SelectValueDown.Enabled = false;
                    return;
                }

                // Outside temporary-edit mode the required and no-input checkboxes stay locked,
                // whatever the detail response contains.
                if (!isTemp)
                {
                    Chk_Required.Enabled = false;
                    Chk_NotInput.Enabled = false;
                }

                //新規編集属性は選択＞表示順番を下に移動ができるようになる。
                if (isTemp)
                {
                    // Items can be moved back to the selectable list only in temporary-edit mode.
                    Btn_MoveLeft.Enabled = true;

                    ListView lvTarget = Lst_Selected;

                    //index=0（表示順）は移動できないように
                    if (lvTarget.SelectedIndices[0] == 0)
                    {
                        Btn_KomokuUp.Enabled = false;
                        Btn_KomokuDown.Enabled = true;
                    }
                    //一覧数-1は一覧数のindexが0ベースなので -1となっている
                    else if (lvTarget.SelectedIndices[0] == lvTarget.Items.Count - 1)
                    {
                        Btn_KomokuUp.Enabled = true;
                        Btn_KomokuDown.Enabled = false;
                    }
                    else
                    {
                        Btn_KomokuUp.Enabled = true;
                        Btn_KomokuDown.Enabled = true;
                    }
                }

                // The item's detail is fetched after the button states are set, and it is fetched
                // whether or not isTemp is true.
                var _task = DMSApiRequestAsync(PROC_TYPE_SEARCH_KOMOKU_DETAIL);
                await _task;
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 属性項目一覧上へボタン押下処理
        /// 機能：ＩＮＳ
        /// 備考：
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected async void Btn_KomokuUp_Click(object sender, EventArgs e)
        {
            try
            {
                Prev_Dir = (int)AppStatus.STATUS_2012_1;

                await StartBackgroundTaskAsync("");
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 属性項目一覧下へボタン押下処理
        /// 機能：ＩＮＳ
        /// 備考：
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected async void Btn_KomokuDown_Click(object sender, EventArgs e)
        {
            try
            {
                Prev_Dir = (int)AppStatus.STATUS_2012_2;

                await StartBackgroundTaskAsync("");
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 属性項目一覧選択変更ボタン押下処理
        /// 機能：ＩＮＳ
        /// 備考：
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Btn_KomokuChange_Click(object sender, EventArgs e)
        {
            // Saves the selected item's settings with a synchronous PROC_TYPE_UPDATE_SET post.
            try
            {
                // Runs before the request; if it throws, nothing is posted.
                ValidateKomokuSet();

                using (var webRequest = new DmsWebRequest(this))
                {
                    var proc = PROC_TYPE_UPDATE_SET;
                    setCommonWebRequestParameters(webRequest, proc);
                    setCustomWebRequestParameters(webRequest, proc);
                    // Passes false as the first argument, while the group requests pass true.
                    var _trans = webRequest.DoPostAsync(false, "");
                    if (_trans.Result)
                    {
                        int statusCode;
                        if (checkRequestSuccess(webRequest, proc, out statusCode))
                        {
                            // A successful update is applied through
                            // doRequestCompProcUpdateZokuseiSet.
                            doRequestCompProcUpdateZokuseiSet(webRequest);
                        }
                        else
                        {
                            doRequestFailProc(webRequest, proc, statusCode);
                        }
                    }
                    else
                    {
                        doRequestFailProc(webRequest, proc);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 属性階層更新処理
        /// 機能：ＩＮＳ
        /// 備考：
        /// </summary>
        protected void refreshKaisoSelectItems(DataTable selectableList)
        {
            // Groups with common flag "1" keep their structure combos unchanged.
            if ("1".Equals(getGroup_CommonFlg()))
            {
                return;
            }

            //属性階層選択値更新
            string controlNameGroup = "Cmb_Group";
            // Joined with the level number 1 to 5 to build each combo's control name.
            string controlNameKoumoku = "Cmb_Komoku";
            string selectedGroupId = getGroup_GroupId();
            // An empty table with only the ID and name columns, used to clear a combo's items
            // before rebinding.
            DataTable blankItemTable = new DataTable();
            blankItemTable.Columns.Add($"{TBM_ZOKUSEI_KOMOKU.ZOKUSEI_KOMOKU_ID}");
            blankItemTable.Columns.Add($"{TBM_ZOKUSEI_KOMOKU_NAME.KOMOKU_NAME}");
            // Walks the five structure levels; i = 0 maps to Cmb_Group1 and Cmb_Komoku1.
            for (int i = 0; i < 5; i++)
            {
                // Each group combo must have a non-null SelectedValue, because it is compared as a
                // string with the selected group ID.
                string ctlNameGroup = controlNameGroup + (i + 1);
                //各Gridの項目が選択なしになるように
                DmsComboBox ctlGroup = (DmsComboBox)Lay_Kaiso.Controls.Find(ctlNameGroup, true)[0];
                //アイテムがセットされているのもがもし、IDが違っている場合確認
                if (selectedGroupId == ctlGroup.SelectedValue.ToString())
                {
                    // Example: if only Cmb_Group3 holds the selected group, only Cmb_Komoku3 is
                    // rebound.
                    string ctlNameKoumoku = controlNameKoumoku + (i + 1);
                    // Uses the same recursive lookup, so the combo must exist somewhere inside
                    // Lay_Kaiso.
                    DmsComboBox ctlKomoku = (DmsComboBox)Lay_Kaiso.Controls.Find(ctlNameKoumoku, true)[0];
                    // Remembers the current item before rebinding, since setDataTable replaces the
                    // items.
                    string saveSelect = ctlKomoku.SelectedValue.ToString();

                    // Binding an empty clone first clears the old items, so an empty
                    // selectableList leaves the combo with no choices.
                    ctlKomoku.setDataTable(blankItemTable.Clone(), $"{TBM_ZOKUSEI_KOMOKU_NAME.KOMOKU_NAME}", $"{TBM_ZOKUSEI_KOMOKU.ZOKUSEI_KOMOKU_ID}");
                    if (selectableList.Rows.Count > 0)
                    {
                        // Binds a copy, so later changes to the combo's source do not reach the
                        // caller's table.
                        ctlKomoku.setDataTable(selectableList.Copy(), $"{TBM_ZOKUSEI_KOMOKU_NAME.KOMOKU_NAME}", $"{TBM_ZOKUSEI_KOMOKU.ZOKUSEI_KOMOKU_ID}");
                    }

                    // Tries to restore the item that was selected before the rebind.
                    ctlKomoku.SelectedValue = saveSelect;

                }
            }
        }

        /// <summary>
        /// 属性項目登録選択リスト内容キャンセルボタン押下時処理
        /// 機能：ＩＮＳ
        /// 備考：
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected async void Btn_KomokuCancel_Click(object sender, EventArgs e)
        {
            // Discards item edits by setting STATUS_2010_0 and starting the cancel task.
            try
            {
                // Set before the cancel proc type is passed to the task.
                Prev_Dir = (int)AppStatus.STATUS_2010_0;

                await StartBackgroundTaskAsync(CON_PROC_TYPE_CANCEL);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 選択値一覧上へボタン押下処理
        /// 機能：ＩＮＳ
        /// 備考：
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected async void Btn_SelectValueUp_Click(object sender, EventArgs e)
        {
            // Moves the selected selection value up via STATUS_2014_1.
            try
            {
                // Up uses STATUS_2014_1 and down uses STATUS_2014_2; both start the task with an
                // empty proc type.
                Prev_Dir = (int)AppStatus.STATUS_2014_1;

                await StartBackgroundTaskAsync("");
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 選択値一覧下へボタン押下処理
        /// 機能：ＩＮＳ
        /// 備考：
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected async void Btn_SelectValueDown_Click(object sender, EventArgs e)
        {
            // Mirror of Btn_SelectValueUp_Click that uses STATUS_2014_2.
            try
            {
                // Set before the task starts.
                Prev_Dir = (int)AppStatus.STATUS_2014_2;

                await StartBackgroundTaskAsync("");
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 属性選択値新規追加ボタン押下時処理
        /// 機能：ＩＮＳ
        /// 備考：
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected async void Btn_SelectValueNameChange_Click(object sender, EventArgs e)
        {
            // Adds a selection value after it passes validation.
            try
            {
                // If validation throws, no request is made.
                ValidateSelectValue();
                // Sends PROC_TYPE_INSERT_SELECT through the async request helper.
                var _task = DMSApiRequestAsync(PROC_TYPE_INSERT_SELECT);
                await _task;
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
    }
}
