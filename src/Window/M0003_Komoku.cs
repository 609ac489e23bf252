/*
 * Maintains a master list of attribute items in a WinForms form, talking to one server API through
 * DmsWebRequest with a ProcType parameter that picks the operation. On load it fetches the item
 * list, the type list, the number and date format lists and an empty name template, then builds
 * two spreads: a filterable item list on the left and an editable per-language name grid on the
 * right. Selecting a row fetches that item's detail into the right panel, where the type combo
 * decides which of the length, format and full/half-width controls are usable. New, add, change
 * and delete send the panel back to the server, rebind the list and re-run the filter. The isTemp
 * flag, set through isTempRead before Load, gates every edit control, and isChange records that a
 * save or delete succeeded.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using Stec.Common.Exception;
using FarPoint.Win.Spread;

using DrawingManagementCommon;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Utility;
using DrawingManagementCommon.Validation;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.Const;

namespace DrawingManagement.Window
{
    /// <summary>
    /// Callers must set isTempRead before the form loads, because the load request and every later
    /// enablement decision read isTemp.
    /// </summary>
    public class M0003_Komoku : DmsBaseForm
    {
        #region 定数
        // コントロールName
        private const string CON_KOMOKU_NAME = @"KOMOKU_NAME";
        /// <summary>
        /// Serves as both the label ID and the bind column of the hidden language column, and with
        /// the "_NAME" suffix as the bind column of the visible language name column.
        /// </summary>
        private const string CON_LANGUAGE = @"LANGUAGE";
        /// <summary>
        /// Label ID of the hidden ID column; initSpreadKomokuList matches it to find idxKomokuId.
        /// </summary>
        private const string CON_ID = @"ID";

        // 並び順の初期値
        private static readonly int INIT_SORT_KEY = 1;

        // 処理種別
        private const string PROC_TYPE_LOAD = @"LOAD_KOMOKU";         // 初期表示
        /// <summary>
        /// All four ProcType values go to the same WebAPI; the server chooses the operation from
        /// this value.
        /// </summary>
        private const string PROC_TYPE_SEARCH = @"SEARCH_KOMOKU";     // 属性項目情報の取得
        /// <summary>
        /// Used for both new and existing items; an empty ID parameter marks a new item.
        /// </summary>
        private const string PROC_TYPE_SAVE_UPDATE = @"SAVE_UPDATE_KOMOKU";     // 属性項目情報の更新
        private const string PROC_TYPE_SAVE_DELETE = @"SAVE_DELETE_KOMOKU";     // 属性項目情報の削除

        /// <summary>
        /// These names are used as bind column names for display-only values and as label IDs of
        /// hidden columns, so renaming one changes the DataTable column the spread expects.
        /// </summary>
        enum COLUMNS
        {
            INPUT_TYPE_NAME,
            INPUT_FORM_NAME,
            SORT_KEY,
            MAX_SORT_KEY
        }
        /// <summary>
        /// The enum names become request keys through ToString, so they must match what the server
        /// reads; the IS_TEMP key is also reused by the search, save and delete requests.
        /// </summary>
        private enum LOAD_REQ_PARAMS
        {
            ProcType,
            IS_TEMP,
        }
        /// <summary>
        /// Response keys read on load; KomokuList is also read after a save or delete to rebind the
        /// list.
        /// </summary>
        private enum LOAD_RES_PARAMS
        {
            KomokuList,
            TypeList,
            NumberList,
            DateList
        }
        /// <summary>
        /// Search request sent by getKomokuInfo for the active row.
        /// </summary>
        private enum SEARCH_REQ_PARAMS
        {
            ProcType,
        }
        /// <summary>
        /// ZokuseiKomokuName is read both here and on load, where it supplies the empty name
        /// template kept in _initKomokuName.
        /// </summary>
        private enum SEARCH_RES_PARAMS
        {
            ZokuseiKomokuDetail,
            ZokuseiKomokuName,
        }
        /// <summary>
        /// IS_CONFIRMED is sent as "1" only on the second delete request made after the user
        /// answers the server's question.
        /// </summary>
        private enum SAVE_REQ_PARAMS
        {
            ProcType,
            ZOKUSEI_KOMOKU_NAME,
            IS_CONFIRMED,
        }

        // フラスプレッド列定義(管理) ※№20150330
        private enum listConfIdx
        {
            /// <summary>
            /// Indexes the second dimension of the column definition arrays: 0 label ID, 1 bind
            /// column, 2 width in pixels, 3 visible flag where only "1" shows the column.
            /// </summary>
            LIST_LABEL_ID,
            LIST_BIND_ID,
            LIST_WIDTH,
            LIST_VISIBLE
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 一時保存中か否かを設定
        /// </summary>
        [Browsable(true)]
        [Category("ElsaTro Drawing System")]
        [Description("この画面で何らかの更新を行った場合にTrueとなります")]
        public bool isTempRead
        {
            // Write-only; the value affects only requests and enablement done after it is set.
            set
            {
                isTemp = value;
            }
        }
        /// <summary>
        /// 属性項目が更新されたか否かを取得
        /// </summary>
        [Browsable(true)]
        [Category("ElsaTro Drawing System")]
        [Description("この画面で何らかの更新を行った場合にTrueとなります")]
        public bool isKomokuChange
        {
            get
            {
                // Becomes true after any save or delete that returns I0001 and is never set back
                // to false after construction.
                return isChange;
            }
        }
        #endregion

        #region フィールド
        /// <summary>
        /// Column of the item name in the list spread, used by the text filter; set by
        /// initSpreadKomokuList.
        /// </summary>
        private int idxFilter;
        /// <summary>
        /// Column holding the item ID, read by getZokuseiKomokuId.
        /// </summary>
        private int idxKomokuId;
        /// <summary>
        /// Column holding MAX_SORT_KEY, read when a new item's sort key is computed.
        /// </summary>
        private int idxSortKey;
        /// <summary>
        /// Number format list kept from the load response; copied into Cmb_Form whenever the type
        /// is NUMBER.
        /// </summary>
        private DataTable receiveNumberList;
        /// <summary>
        /// Date format list kept from the load response; copied into Cmb_Form whenever the type is
        /// DATE.
        /// </summary>
        private DataTable receiveDateList;
        /// <summary>
        /// Empty name grid returned on load; a copy becomes the name spread's source on each New
        /// click, so the stored table stays unchanged.
        /// </summary>
        private DataTable _initKomokuName;
        /// <summary>
        /// Column of the editable name in the name spread, used for error colouring and validation
        /// focus.
        /// </summary>
        private int idxZokuseiKomokuName;

        /// <summary>
        /// Backs isKomokuChange.
        /// </summary>
        private bool isChange;
        /// <summary>
        /// Backs isTempRead; when false the detail panel stays read-only and New, Change and Delete
        /// stay disabled.
        /// </summary>
        private bool isTemp;

        // 画面コントロールリスト定義
        public string[,] listConfAry_ZokuseiKomoku;
        /// <summary>
        /// Column definitions for the name spread, in the same four-field layout as
        /// listConfAry_ZokuseiKomoku.
        /// </summary>
        private string[,] listConfAry_ZokuseiKomokuName;
        #endregion

        #region コントロール
        private System.ComponentModel.IContainer components = null;
        protected DmsSpread Spr_KomokuList;
        protected FarPoint.Win.Spread.SheetView Spr_KomokuList_Sheet1;
        protected System.Windows.Forms.GroupBox Grp_Detail;
        protected DmsLabel Lbl_LengthDec;
        protected DmsLabel Lbl_LengthInt;
        protected DmsTextBox Txt_Memo;
        protected DmsLabel Lbl_Length;
        protected DmsComboBox Cmb_Form;
        protected DmsLabel Lbl_Form;
        protected DmsLabel Lbl_Type;
        protected DmsComboBox Cmb_Type;
        protected DmsButton Btn_Search;
        protected DmsLabel Lbl_ZokuseiKomoku;
        protected DmsRadioButton Rdo_Full;
        protected DmsRadioButton Rdo_Half;
        protected DmsLabel Lbl_IME;
        protected System.Windows.Forms.TableLayoutPanel Lay_Screen;
        protected System.Windows.Forms.TableLayoutPanel Lay_Left;
        protected System.Windows.Forms.TableLayoutPanel Lay_Length;
        protected System.Windows.Forms.TableLayoutPanel Lay_IME;
        protected DmsComboAutoComplete Cmb_KomokuName;
        protected DmsLabel Lbl_SortKey;
        protected DmsTextBox Txt_Length;
        protected DmsTextBox Txt_LengthInt;
        protected DmsTextBox Txt_LengthDec;
        protected System.Windows.Forms.TableLayoutPanel Lay_Right;
        protected DmsSpread Spr_KomokuName;
        protected FarPoint.Win.Spread.SheetView Spr_KomokuName_Sheet1;
        protected System.Windows.Forms.FlowLayoutPanel Lay_Button;
        protected DmsButton Btn_KomokuAdd;
        protected DmsButton Btn_KomokuNew;
        protected DmsButton Btn_KomokuChange;
        protected DmsButton Btn_KomokuDel;
        protected DmsButton Btn_KomokuCancel;
        protected DmsLabel Lbl_KomokuName;
        protected DmsLabel Lbl_Memo;
        protected System.Windows.Forms.TableLayoutPanel Lay_Search;
        #endregion

        #region フォームイベント
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public M0003_Komoku()
        {
            // 変数初期化
            idxFilter = 0;
            // The indexes start at 0 and keep that value until initSpreadKomokuList finds the
            // matching columns.
            idxKomokuId = 0;
            idxSortKey = 0;
            // Empty tables so the fields are never null before the load response replaces them.
            receiveNumberList = new DataTable();
            receiveDateList = new DataTable();
            _initKomokuName = new DataTable();
            // Nothing has changed yet; only a successful save or delete sets this.
            isChange = false;
            // Read-only until isTempRead is set.
            isTemp = false;

            //画面コントロールリスト定義(Spread列初期値)
            string[,] k = new string[7, 4] { 
                // 管理列
                {CON_ID, TBM_ZOKUSEI_KOMOKU.ID.ToString(),  "0", "0"},
                {LabelId.id00139.ToString(), TBM_ZOKUSEI_KOMOKU_NAME.KOMOKU_NAME.ToString(),  "150", "1"}, 
                {LabelId.id00311.ToString(), COLUMNS.INPUT_TYPE_NAME.ToString(),  "70", "1"},
                {LabelId.id00117.ToString(),COLUMNS.INPUT_FORM_NAME.ToString(),  "100", "1"},
                {LabelId.id00161.ToString(),TBM_ZOKUSEI_KOMOKU.MEMO.ToString(),  "200", "1"},
                {COLUMNS.SORT_KEY.ToString(),TBM_ZOKUSEI_KOMOKU.SORT_KEY.ToString(),  "0", "0"},
                {COLUMNS.MAX_SORT_KEY.ToString(),COLUMNS.MAX_SORT_KEY.ToString(),  "0", "0"}};
            // Seven columns in order: hidden ID, name, type name, format name, memo, hidden
            // SORT_KEY and hidden MAX_SORT_KEY; hidden rows carry width "0" and visible flag "0".
            this.listConfAry_ZokuseiKomoku = k;

            //画面コントロールリスト定義(Spread列初期値)
            string[,] c = new string[3, 4] { 
                // 管理列
                {CON_LANGUAGE, CON_LANGUAGE,  "0", "0"},
                {LabelId.id00140.ToString(), CON_LANGUAGE + "_NAME",  "80", "1"}, 
                {LabelId.id00336.ToString(), TBM_ZOKUSEI_KOMOKU_NAME.KOMOKU_NAME.ToString(),  "150", "1"}};
            // Three columns: hidden language code, visible language name and the editable item
            // name.
            this.listConfAry_ZokuseiKomokuName = c;

            // Creates the controls and wires the Load, click, selection and type-change handlers
            // used below.
            InitializeComponent();
        }
        /// <summary>
        /// 属性項目一覧の初期表示
        /// </summary>
        /// <param name="sender">this</param>
        /// <param name="e">EventArgs</param>
        private async void M0003_Komoku_Load(object sender, EventArgs e)
        {
            // Any exception here, including a failing response parse, is reported and the form is
            // left as it is.
            try
            {
                // Applies permissions before the request, so buttons are already restricted while
                // data loads.
                setEnabledControl();
                    
                // 処理を開始
                bool isFormClose = false;
                // The using block disposes the request object once the response has been read.
                using (DmsWebRequest dms = new DmsWebRequest(this))
                {
                    // 処理コードを設定
                    dms.ProcId = ProcDefine.P00001;
                    dms.WebAPI = CustomWebAPI.M0003_ZokuseiMaster;

                    // リクエストパラメータを設定
                    dms.SetParams(LOAD_REQ_PARAMS.ProcType.ToString(), PROC_TYPE_LOAD);
                    // IS_TEMP is sent as "1" or "0" on this and every later request.
                    dms.SetParams(LOAD_REQ_PARAMS.IS_TEMP.ToString(), (isTemp) ? @"1" : @"0");

                    // サーバサイドを起動
                    bool success = dms.DoPostAsync(true).Result;
                    if (success)
                    {
                        // A failed post or a message ID that IsCanContinu rejects leaves
                        // isFormClose false, and the form closes below.
                        if (DmsMessage.IsCanContinu(dms.ResMessageId))
                        {
                            // True here means the form stays open and gets focus, not that it
                            // closes.
                            isFormClose = true;

                            // レスポンスを取得
                            DataTable komokuList = dms.DeserializeObject<DataTable>(LOAD_RES_PARAMS.KomokuList.ToString());
                            DataTable typeList = dms.DeserializeObject<DataTable>(LOAD_RES_PARAMS.TypeList.ToString());
                            // Keeps only type rows with KOMOKU_SHUBETSU equal to 1;
                            // CopyToDataTable throws InvalidOperationException when no row
                            // matches, which lands in the catch below.
                            DataRow[] typeListRow = typeList.Select(DrawingManagementCommon.Const.TBM_KUBUN.KOMOKU_SHUBETSU + " = 1");
                            DataTable typeListSelect = typeListRow.CopyToDataTable<DataRow>();
                            // Kept in fields because the type handler and getKomokuInfo copy them
                            // again on every type change or selection.
                            this.receiveNumberList = dms.DeserializeObject<DataTable>(LOAD_RES_PARAMS.NumberList.ToString());
                            this.receiveDateList = dms.DeserializeObject<DataTable>(LOAD_RES_PARAMS.DateList.ToString());
                            // The empty name grid arrives under the search response key and is
                            // reused for each new registration.
                            this._initKomokuName = dms.DeserializeObject<DataTable>(SEARCH_RES_PARAMS.ZokuseiKomokuName.ToString());

                            // フォーム初期化
                            initForm(typeListSelect);

                            // 属性項目一覧
                            setKomokuList(komokuList);

                            // 処理用の変数の初期化
                            this.InitKomokuDetail();

                            // Drops the local references; the controls keep the copies and tables
                            // they were given.
                            komokuList = null;
                            typeList = null;
                            typeListRow = null;
                            typeListSelect = null;
                        }
                    }
                }
                // 取得に成功した場合はフォーカスを設定し、失敗した場合は画面を閉じる
                if (isFormClose)
                {
                    // Focuses the filter combo so the user can type a name straight away.
                    Cmb_KomokuName.Focus();
                }
                else
                {
                    // Closing here ends the screen when the initial data could not be loaded.
                    Close();
                }
            }
            catch (Exception ex)
            {
                // Every handler reports exceptions the same way, with the user ID and the form
                // name.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        #endregion
        
        #region イベント
        /// <summary>
        /// [検索]ボタンクリック時
        /// </summary>
        /// <param name="sender">this</param>
        /// <param name="e">EventArgs</param>
        private async void Btn_Search_Click(object sender, EventArgs e)
        {
            // Also run through PerformClick after each save or delete so that the current filter
            // is applied to the rebound list.
            try
            {
                // Filtering only hides rows; the bound data and row indexes stay the same, so
                // hidden rows are still counted.
                for (int i = 0; i < Spr_KomokuList.ActiveSheet.Rows.Count; i++)
                {
                    // A blank or whitespace filter shows every row.
                    if (String.IsNullOrWhiteSpace(Cmb_KomokuName.Text))
                    {
                        Spr_KomokuList.ActiveSheet.Rows[i].Visible = true;
                    }
                    else
                    {
                        // Contains is an ordinal, case-sensitive substring match: "Size" matches
                        // "PaperSize" but not "size".
                        if (Spr_KomokuList.ActiveSheet.Cells[i, idxFilter].Text.Contains(Cmb_KomokuName.Text))
                        {
                            Spr_KomokuList.ActiveSheet.Rows[i].Visible = true;
                        }
                        else
                        {
                            Spr_KomokuList.ActiveSheet.Rows[i].Visible = false;
                        }
                    }
                }
                // Clearing the selection means no row looks selected while the detail panel is
                // reset below.
                SheetView spr = this.Spr_KomokuList.ActiveSheet;
                // Without a selection there is no item for Change or Delete, so both are disabled
                // below.
                spr.ClearSelection();

                // 属性項目明細の統制
                InitKomokuDetail();
                // [新規登録]ボタンの統制
                Btn_KomokuNew.Enabled = isTemp;
                // [変更]ボタンの統制
                Btn_KomokuChange.Enabled = false;
                // [削除]ボタンの統制
                Btn_KomokuDel.Enabled = false;
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 属性項目一覧が選択された時
        /// </summary>
        /// <param name="sender">this</param>
        /// <param name="e"><see cref="FarPoint.Win.Spread.SelectionChangedEventArgs"/></param>
        private async void Spr_KomokuList_SelectionChanged(object sender, FarPoint.Win.Spread.SelectionChangedEventArgs e)
        {
            // Any change of selection in the list spread reloads the detail panel from the server.
            try
            {
                // Colours and status left by a previous validation would otherwise stay on the new
                // item.
                resetErrorColor();
                resetStatusTxt();
                // getKomokuInfo resets the panel itself before filling it.
                getKomokuInfo();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 属性区分コンボボックス変更時
        /// </summary>
        /// <param name="sender">this</param>
        /// <param name="e">EventArgs</param>
        private async void Cmb_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also fires when code sets Cmb_Type, for example from InitKomokuDetail or
            // getKomokuInfo, so it must leave the panel in a state those callers can fill.
            try
            {
                // 寸法、日付、形式のコンボボックスの統制
                // コンボボックスを初期化
                Cmb_Form.DataSource = null;
                // The data source is detached first because WinForms does not allow Items.Clear on
                // a bound combo.
                Cmb_Form.Items.Clear();
                // Every dependent control starts disabled and empty; the switch below enables only
                // what the chosen type needs.
                Cmb_Form.Enabled = false;

                // 寸法テキストボックスの統制
                Txt_Length.Text = string.Empty;
                Txt_Length.Enabled = false;

                // 寸法の整数部テキストボックスの統制
                Txt_LengthInt.Text = string.Empty;
                Txt_LengthInt.Enabled = false;

                // 寸法の小数部テキストボックスの統制
                Txt_LengthDec.Text = string.Empty;
                // Both parts of the number length are cleared, so no value carries over from
                // another type.
                Txt_LengthDec.Enabled = false;

                // 全角ラジオボタンの統制
                Rdo_Full.Enabled = false;

                // 半角ラジオボタンの統制
                Rdo_Half.Enabled = false;
                // Unchecks both radio buttons, so TEXT_ZENKAKU is sent as empty unless the type is
                // TEXT.
                Rdo_Full.Checked = false;
                Rdo_Half.Checked = false;

                // 備考テキストボックスの統制
                Txt_Memo.Text = string.Empty;

                // -1 (nothing) and 0 both count as no type, so only entries from index 1 onward
                // enable anything; the designer sets FirstBlank on this combo.
                if (Cmb_Type.SelectedIndex != -1 &&
                    Cmb_Type.SelectedIndex != 0)
                {
                    // SelectedValue must parse as a DmsZokuseiType, otherwise Enum.Parse throws
                    // and the catch reports it; types other than these three cases leave
                    // everything disabled.
                    switch ((DmsZokuseiType)Enum.Parse(typeof(DmsZokuseiType), Cmb_Type.SelectedValue.ToString()))
                    {
                        case DmsZokuseiType.DATE:
                            // コンボボックスの統制
                            Cmb_Form.Enabled = true;
                            // Binds a copy, so the combo never changes receiveDateList, which is
                            // reused on every change.
                            Cmb_Form.setDataTable(receiveDateList.Copy(), CON_KOMOKU_NAME, TBM_KUBUN.KUBUN_KEY.ToString());
                            // No format is preselected; the user must pick one.
                            Cmb_Form.SelectedIndex = -1;
                            break;
                        case DmsZokuseiType.NUMBER:
                            // コンボボックスの統制
                            Cmb_Form.Enabled = true;
                            // NUMBER uses the number format list and, unlike DATE, also enables
                            // the integer and decimal length boxes.
                            Cmb_Form.setDataTable(receiveNumberList.Copy(), CON_KOMOKU_NAME, TBM_KUBUN.KUBUN_KEY.ToString());
                            Cmb_Form.SelectedIndex = -1;

                            // 寸法テキストボックスの統制
                            Txt_LengthInt.Enabled = true;
                            // Both boxes are enabled, and checkInput validates a box only while it
                            // is enabled.
                            Txt_LengthDec.Enabled = true;
                            break;
                        // TEXT enables the single length box and the width radios instead of the
                        // format combo.
                        case DmsZokuseiType.TEXT:
                            // 寸法テキストボックスの統制
                            Txt_Length.Enabled = true;
                            // 全角ラジオボタンの統制
                            Rdo_Full.Enabled = true;
                            // 半角ラジオボタンの統制
                            Rdo_Half.Enabled = true;
                            // Half-width is the default for a new TEXT choice; getKomokuInfo
                            // overrides it from the stored value.
                            Rdo_Half.Checked = true;
                            // The memo was cleared above for every type and is not restored here.
                            break;
                    }
                }
                
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        /// <summary>
        /// 新規登録ボタンクリック時
        /// </summary>
        /// <param name="sender">this</param>
        /// <param name="e">EventArgs</param>
        private async void Btn_KomokuNew_Click(object sender, EventArgs e)
        {
            // Switches the panel into add mode: the Change button is hidden and Add and Cancel
            // take its place.
            try
            {
                // Clears marks left by a previous failed validation.
                resetErrorColor();
                resetStatusTxt();

                // The name grid can only be edited when isTemp is set.
                Spr_KomokuName.Enabled = isTemp;
                // A fresh copy of the template, so edits made in the grid do not reach
                // _initKomokuName.
                Spr_KomokuName.DataSource = _initKomokuName.Copy();
                // Setting -1 fires the type handler, which clears and disables every
                // type-dependent control.
                Cmb_Type.SelectedIndex = -1;
                // The type combo is editable in add mode regardless of isTemp.
                Cmb_Type.Enabled = true;

                // Prevents starting a second add while this one is open.
                Btn_KomokuNew.Enabled = false;
                Btn_KomokuAdd.Enabled = true;
                Btn_KomokuCancel.Enabled = true;
                // Change is hidden rather than disabled; InitKomokuDetail makes it visible again.
                Btn_KomokuChange.Visible = false;
                Btn_KomokuAdd.Visible = true;
                // Nothing is selected in add mode, so there is nothing to delete.
                Btn_KomokuDel.Enabled = false;

                // The memo is editable for every type.
                Txt_Memo.Enabled = true;
                Txt_Memo.Text = string.Empty;
                // Clears the list selection, so the list shows no item while the new one is being
                // entered.
                Spr_KomokuList.ActiveSheet.ClearSelection();

            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 変更ボタンクリック時
        /// </summary>
        /// <param name="sender">this</param>
        /// <param name="e">EventArgs</param>
        private async void Btn_KomokuChange_Click(object sender, EventArgs e)
        {
            // Saves the selected item with the values in the detail panel.
            try
            {
                // Clears earlier error marks before checkInput colours new ones.
                resetErrorColor();
                resetStatusTxt();

                // checkInput throws a LogicException on the first invalid field instead of
                // returning false, so invalid input ends up in the catch below.
                if (true == checkInput())
                {
                    // 更新
                    updateKomokuDetail(getZokuseiKomokuId());
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 削除ボタンクリック時
        /// </summary>
        /// <param name="sender">this</param>
        /// <param name="e">EventArgs</param>
        private async void Btn_KomokuDel_Click(object sender, EventArgs e)
        {
            // Asks the user first, then lets the server decide whether it also needs confirmation.
            try
            {
                // Answering No ends the handler before anything is reset or sent.
                if (DialogResult.No == DMSMessageBox.ShowMessage(@"Q0002", DmsLanguage.GetText(LabelId.id00335.ToString()), DmsLanguage.GetText(LabelId.id00094.ToString())))
                {
                    return;
                }

                // Marks are reset only after the user agrees to delete.
                resetErrorColor();
                resetStatusTxt();

                // The first request is always sent unconfirmed.
                this.deleteZokuseiKomoku(false);
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 属性項目を削除する
        /// </summary>
        private void deleteZokuseiKomoku(bool isConfirmed = false)
        {
            
            // Sends a delete for the active row; the server can ask for confirmation with Q0013,
            // which sends the same request again with IS_CONFIRMED "1".
            using (DmsWebRequest dms = new DmsWebRequest(this))
            {
                // Uses the same ProcId as the save; the ProcType below makes it a delete.
                dms.ProcId = ProcDefine.P00003;
                dms.WebAPI = CustomWebAPI.M0003_ZokuseiMaster;

                // 処理名overwrite
                dms.ProcName = DmsLanguage.GetText(LabelId.id00094.ToString());

                // リクエストパラメータを設定
                dms.SetParams(SAVE_REQ_PARAMS.ProcType.ToString(), PROC_TYPE_SAVE_DELETE);
                // The ID comes from the active row of the list, not from the detail panel.
                dms.SetParams(TBM_ZOKUSEI_KOMOKU.ID.ToString(), getZokuseiKomokuId());
                // Sends the type currently shown in the panel.
                dms.SetParams(TBM_ZOKUSEI_KOMOKU.INPUT_TYPE.ToString(), Cmb_Type.SelectedValue);
                // Parsing and reformatting normalizes the hidden sort key, e.g. "007" is sent as
                // "7"; an empty label throws FormatException, which reaches the caller's catch.
                dms.SetParams(TBM_ZOKUSEI_KOMOKU.SORT_KEY.ToString(), int.Parse(Lbl_SortKey.Text).ToString());
                dms.SetParams(LOAD_REQ_PARAMS.IS_TEMP.ToString(), (isTemp) ? @"1" : @"0");
                // "1" only on the confirmed repeat request.
                dms.SetParams(SAVE_REQ_PARAMS.IS_CONFIRMED.ToString(), (isConfirmed) ? "1" : "0");

                // Result waits for the response before the message ID is examined.
                Task<bool> task = dms.DoPostAsync(false);
                if (task.Result == true)
                {
                    string resMessageId = dms.ResMessageId;
                    // I0001 means the delete went through: the list is rebound from the response
                    // and the filter is applied again.
                    if (resMessageId == @"I0001")
                    {
                        // Tells the caller through isKomokuChange that the master changed.
                        isChange = true;
                        DMSMessageBox.ShowMessage(resMessageId, DmsLanguage.GetText(LabelId.id00094));

                        // レスポンスを取得
                        DataTable komokuList = dms.DeserializeObject<DataTable>(LOAD_RES_PARAMS.KomokuList.ToString());
                        // spreadデータ設定
                        this.setKomokuList(komokuList);
                        // 一覧を絞込み
                        this.Btn_Search.PerformClick();
                    }
                    else if (resMessageId == @"Q0013")
                    {
                        // The server's question is shown with its own arguments; Yes repeats the
                        // delete as confirmed and No leaves everything unchanged.
                        if (DialogResult.Yes == DMSMessageBox.ShowMessage(resMessageId, dms.ResMessageArgs))
                        {
                            this.deleteZokuseiKomoku(true);
                        }
                    }
                    else
                    {
                        // Other message IDs use the server's arguments unless one of the cases
                        // below replaces them with localized labels.
                        string[] param = dms.ResMessageArgs;
                        switch (resMessageId)
                        {
                            case @"E0027":
                                // E0027 is shown with a single label argument.
                                param = new string[] { DmsLanguage.GetText(LabelId.id00139) };
                                break;
                            case @"E0031":
                                // E0031 is shown with two label arguments, the same ones
                                // updateKomokuDetail uses.
                                param = new string[] { DmsLanguage.GetText(LabelId.id00311), DmsLanguage.GetText(LabelId.id00067) };
                                break;
                        }

                        DMSMessageBox.ShowMessage(resMessageId, param);
                    }
                }
                else
                {
                    // When the post fails, a message is shown only if the server returned a
                    // non-blank ID.
                    if (!String.IsNullOrWhiteSpace(dms.ResMessageId))
                    {
                        DMSMessageBox.ShowMessage(dms.ResMessageId, dms.ResMessageArgs);
                    }
                }
            }
        }

        /// <summary>
        /// 追加ボタンクリック時
        /// </summary>
        /// <param name="sender">this</param>
        /// <param name="e">EventArgs</param>
        private async void Btn_KomokuAdd_Click(object sender, System.EventArgs e)
        {
            // Registers the item entered in add mode, then selects and reloads it.
            try
            {
                resetErrorColor();
                resetStatusTxt();

                // Validation failures throw, so nothing is sent and the catch reports the error.
                if (true == checkInput())
                {
                    // 新規保存
                    updateKomokuDetail(string.Empty);
                    
                    // spread上に新規追加された項目に統制
                    // 直前で登録した行と同じ位置に遷移する場合は、selectionChangedイベントは実行されないため、新規登録された数を遷移先行Indexとして設定
                    if (Spr_KomokuList.ActiveSheet.Rows.Count > 0)
                    {
                        // Treats the last row of the rebound list as the newly added item and
                        // moves the active cell there, which getZokuseiKomokuId reads.
                        Spr_KomokuList.ActiveSheet.SetActiveCell(Spr_KomokuList.ActiveSheet.Rows.Count - 1, 0);
                        Spr_KomokuList.ActiveSheet.ClearSelection();
                        // A column of -1 with a count of -1 selects the whole row.
                        Spr_KomokuList.ActiveSheet.AddSelection(Spr_KomokuList.ActiveSheet.Rows.Count - 1, -1, 1, -1);
                        // Called directly for the reason given in the comment above.
                        getKomokuInfo();
                    }
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// キャンセルボタンクリック時
        /// </summary>
        /// <param name="sender">this</param>
        /// <param name="e">EventArgs</param>
        private async void Btn_KomokuCancel_Click(object sender, System.EventArgs e)
        {
            // Leaves add mode or an open edit without sending anything.
            try
            {
                resetErrorColor();
                resetStatusTxt();

                // 属性項目明細の初期化
                InitKomokuDetail();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        #endregion

        #region メソッド(private)

        /// <summary>
        /// 画面初期化処理
        /// </summary>
        /// <param name="TypeList">区分リスト</param>
        /// <remarks>コントロールの初期化</remarks>
        private void initForm(DataTable TypeList)
        {
            // Label
            this.Grp_Detail.Text = DmsLanguage.GetText(LabelId.id00138.ToString());       // [属性詳細]

            // Label
            this.Rdo_Half.Text = DmsLanguage.GetText(LabelId.id00121.ToString());         // [半角]
            // Only texts not set through a LabelTypeId in the designer are assigned here.
            this.Rdo_Full.Text = DmsLanguage.GetText(LabelId.id00119.ToString());         // [全角]

            // コンボ
            Cmb_Type.setDataTable(TypeList.Copy(), CON_KOMOKU_NAME, DrawingManagementCommon.Const.TBM_KUBUN.KUBUN_KEY.ToString());
            // Starts with no type, which fires the type handler and clears the dependent controls.
            Cmb_Type.SelectedIndex = -1;

            // 属性項目一覧
            this.initSpreadKomokuList();

            // 属性項目内容
            this.initSpreadKomokuName();
        }

        /// <summary>
        /// 属性項目一覧の初期化
        /// </summary>
        private void initSpreadKomokuList()
        {
            // Builds the columns of the list spread from listConfAry_ZokuseiKomoku and binds an
            // empty table with the same column names.
            FarPoint.Win.Spread.SheetView sheet = this.Spr_KomokuList.ActiveSheet;
            // スプレッドの全項目クリア
            sheet.ClearRange(0, 0, sheet.Rows.Count, sheet.Columns.Count, false);

            // スプレッド設定
            sheet.RowHeader.Visible = false;

            // スプレッドの初期化
            sheet.ColumnCount = this.listConfAry_ZokuseiKomoku.GetLength(0);
            // Single selection, so one active row always identifies the item to load, change or
            // delete.
            sheet.OperationMode = OperationMode.SingleSelect;
            // With automatic columns off, only the bound columns defined below appear.
            sheet.AutoGenerateColumns = false;

            // データソース
            DataTable spSource = new System.Data.DataTable();

            // カラム設定
            Spr_KomokuList.PaintSelectionHeader = false;    // 選択ハイライト
            // A flat header renderer using system control colours for the header cells.
            FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer renderer = new FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer(SystemColors.Control, SystemColors.Control, SystemColors.ControlDark, SystemColors.Control, SystemColors.Control, SystemColors.Control, false);
            renderer.VisualStyles = FarPoint.Win.VisualStyles.Off;
            sheet.ColumnHeader.DefaultStyle.Renderer = renderer;

            // One spread column per definition row: for the list spread, i runs from 0 to 6.
            for (int i = 0; i < this.listConfAry_ZokuseiKomoku.GetLength(0); i++)
            {
                // 列見出し/列表示/列位置の調整
                if (this.listConfAry_ZokuseiKomoku[i, (int)listConfIdx.LIST_VISIBLE].Equals("1"))
                {
                    // Visible columns get a localized header from the label ID in field 0.
                    sheet.ColumnHeader.Cells[0, i].Text = DmsLanguage.GetText(this.listConfAry_ZokuseiKomoku[i, (int)listConfIdx.LIST_LABEL_ID]);
                    sheet.ColumnHeader.Cells[0, i].HorizontalAlignment = CellHorizontalAlignment.Left;
                    // Width is parsed only for visible columns, so hidden rows can carry any width
                    // text.
                    sheet.SetColumnWidth(i, System.Int32.Parse(this.listConfAry_ZokuseiKomoku[i, (int)listConfIdx.LIST_WIDTH]));
                }
                else
                {
                    // 非表示設定
                    sheet.Columns[i].Visible = false;
                }

                // データバインド
                sheet.BindDataColumn(i, this.listConfAry_ZokuseiKomoku[i, (int)listConfIdx.LIST_BIND_ID]);

                // Dtatableへの取込列設定
                spSource.Columns.Add(new DataColumn(this.listConfAry_ZokuseiKomoku[i, (int)listConfIdx.LIST_BIND_ID]));

                // カラム番号取得
                if (this.listConfAry_ZokuseiKomoku[i, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.id00139.ToString()))
                {
                    // The column labelled id00139 is the filter column; with the current
                    // definitions idxFilter becomes 1.
                    idxFilter = i;
                }

                // Matches CON_ID in the label field, giving idxKomokuId 0 with the current
                // definitions.
                if (this.listConfAry_ZokuseiKomoku[i, (int)listConfIdx.LIST_LABEL_ID].Equals(CON_ID))
                {
                    // If no row matched, the index would keep its previous value.
                    idxKomokuId = i;
                }

                // The MAX_SORT_KEY column is found through its label, giving idxSortKey 6 with the
                // current definitions.
                if (this.listConfAry_ZokuseiKomoku[i, (int)listConfIdx.LIST_LABEL_ID].Equals(COLUMNS.MAX_SORT_KEY.ToString()))
                {
                    // SORT_KEY is not tracked; new items read only MAX_SORT_KEY from the first
                    // row.
                    idxSortKey = i;
                }
            }

            // データを取り込む
            sheet.DataSource = spSource;
        }

        /// <summary>
        /// 属性項目内容の初期化
        /// </summary>
        private void initSpreadKomokuName()
        {
            // Builds the name spread from listConfAry_ZokuseiKomokuName in the same way, but
            // editable and without headers.
            FarPoint.Win.Spread.SheetView sheet = this.Spr_KomokuName.ActiveSheet;
            // スプレッドの全項目クリア
            sheet.ClearRange(0, 0, sheet.Rows.Count, sheet.Columns.Count, false);
            // スプレッド設定
            sheet.RowHeader.Visible = false;
            // Headers are hidden for this grid, although header texts are still assigned below.
            sheet.ColumnHeader.Visible = false;

            // スプレッドの初期化
            sheet.ColumnCount = this.listConfAry_ZokuseiKomokuName.GetLength(0);
            // Normal mode allows cells to be edited in place, unlike the single-select list.
            sheet.OperationMode = OperationMode.Normal;
            sheet.AutoGenerateColumns = false;

            // データソース
            DataTable spSource = new System.Data.DataTable();

            // カラム設定
            Spr_KomokuName.PaintSelectionHeader = false;    // 選択ハイライト
            FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer renderer = new FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer(SystemColors.Control, SystemColors.Control, SystemColors.ControlDark, SystemColors.Control, SystemColors.Control, SystemColors.Control, false);
            renderer.VisualStyles = FarPoint.Win.VisualStyles.Off;
            sheet.ColumnHeader.DefaultStyle.Renderer = renderer;

            // Three columns: i runs from 0 to 2.
            for (int i = 0; i < this.listConfAry_ZokuseiKomokuName.GetLength(0); i++)
            {
                // 列見出し/列表示/列位置の調整
                if (this.listConfAry_ZokuseiKomokuName[i, (int)listConfIdx.LIST_VISIBLE].Equals("1"))
                {
                    sheet.ColumnHeader.Cells[0, i].Text = DmsLanguage.GetText(this.listConfAry_ZokuseiKomokuName[i, (int)listConfIdx.LIST_LABEL_ID]);
                    sheet.ColumnHeader.Cells[0, i].HorizontalAlignment = CellHorizontalAlignment.Left;
                    sheet.SetColumnWidth(i, System.Int32.Parse(this.listConfAry_ZokuseiKomokuName[i, (int)listConfIdx.LIST_WIDTH]));
                }
                else
                {
                    // 非表示設定
                    sheet.Columns[i].Visible = false;
                }

                // データバインド
                sheet.BindDataColumn(i, this.listConfAry_ZokuseiKomokuName[i, (int)listConfIdx.LIST_BIND_ID]);

                // Dtatableへの取込列設定
                spSource.Columns.Add(new DataColumn(this.listConfAry_ZokuseiKomokuName[i, (int)listConfIdx.LIST_BIND_ID]));

                // 言語IDは変更不可
                if (this.listConfAry_ZokuseiKomokuName[i, (int)listConfIdx.LIST_LABEL_ID].ToString().Equals(LabelId.id00140.ToString()))
                {
                    // The language name column is locked and skipped by Tab, so only the item name
                    // cell can be edited.
                    sheet.Columns[i].Locked = true;     // 編集不可
                    sheet.Columns[i].TabStop = false;
                }

                // カラム番号取得
                if (this.listConfAry_ZokuseiKomokuName[i, (int)listConfIdx.LIST_LABEL_ID].ToString().Equals(LabelId.id00336.ToString()))
                {
                    // The editable name column lands at index 2 with the current definitions.
                    idxZokuseiKomokuName = i;
                }
            }

            // データを取り込む
            sheet.DataSource = spSource;
        }

        /// <summary>
        /// 属性項目表示・編集用の処理
        /// </summary>
        private void getKomokuInfo()
        {
            // Resets the panel first, so a failed request or an empty detail leaves an empty,
            // disabled panel.
            InitKomokuDetail();
            // Stays false unless a detail row with TBD_REQUIRED "1" arrives.
            bool isRequired = false;
            using (DmsWebRequest dms = new DmsWebRequest(this))
            {
                // A different ProcId from the save and delete; the ProcType marks this as a
                // search.
                dms.ProcId = ProcDefine.P00004;
                dms.WebAPI = CustomWebAPI.M0003_ZokuseiMaster;

                dms.SetParams(SEARCH_REQ_PARAMS.ProcType.ToString(), PROC_TYPE_SEARCH);
                // Uses the active row, so the list's active cell must already be on the item to
                // load.
                dms.SetParams(TBM_ZOKUSEI_KOMOKU.ID.ToString(), getZokuseiKomokuId());
                dms.SetParams(LOAD_REQ_PARAMS.IS_TEMP.ToString(), (isTemp) ? @"1" : @"0");

                // Result waits for the response before anything is read from it.
                Task<bool> task = dms.DoPostAsync(true);
                if (task.Result == true)
                {
                    // A failed post or a rejected message ID leaves the panel as InitKomokuDetail
                    // set it.
                    if (DmsMessage.IsCanContinu(dms.ResMessageId))
                    {
                        // レスポンスを取得
                        DataTable zokuseiKomokuDetail = dms.DeserializeObject<DataTable>(SEARCH_RES_PARAMS.ZokuseiKomokuDetail.ToString());
                        DataTable spSource = dms.DeserializeObject<DataTable>(SEARCH_RES_PARAMS.ZokuseiKomokuName.ToString());

                        // The name grid is editable only when isTemp is set.
                        Spr_KomokuName.Enabled = isTemp;
                        // Binds the response table itself, so grid edits go into this table, which
                        // updateKomokuDetail sends.
                        Spr_KomokuName.DataSource = spSource;

                        // Only the first detail row is read; with no row only the names are shown.
                        if (zokuseiKomokuDetail.Rows.Count > 0)
                        {
                            DataRow row = zokuseiKomokuDetail.Rows[0];
                            string komokuType = row[TBM_ZOKUSEI_KOMOKU.INPUT_TYPE.ToString()].ToString();
                            // Setting the type fires the type handler, which clears and re-enables
                            // controls for that type; the fields below must be filled after this
                            // line so they are not cleared again.
                            Cmb_Type.SelectedValue = komokuType;

                            // 未使用の場合のみ区分を変更可能
                            if (row["TBM_EXISTS"].Equals("0"))
                            {
                                Cmb_Type.Enabled = isTemp;
                            }

                            // The same type string chooses which stored values are loaded back
                            // into the panel.
                            switch ((DmsZokuseiType)Enum.Parse(typeof(DmsZokuseiType), komokuType))
                            {
                                case DmsZokuseiType.NUMBER:
                                    // Overrides the enabling done by the type handler, so
                                    // read-only mode keeps the controls disabled.
                                    Cmb_Form.Enabled = isTemp;
                                    Cmb_Form.setDataTable(receiveNumberList.Copy(), CON_KOMOKU_NAME, TBM_KUBUN.KUBUN_KEY.ToString());
                                    // Selects the stored format by its KUBUN_KEY value.
                                    Cmb_Form.SelectedValue = row[TBM_ZOKUSEI_KOMOKU.FORM_NAME.ToString()].ToString();
                                    Txt_LengthInt.Enabled = isTemp;
                                    // Loads the stored integer and decimal lengths into their
                                    // boxes.
                                    Txt_LengthInt.Text = row[TBM_ZOKUSEI_KOMOKU.NUMBER_INT.ToString()].ToString();
                                    Txt_LengthDec.Enabled = isTemp;
                                    Txt_LengthDec.Text = row[TBM_ZOKUSEI_KOMOKU.NUMBER_DEC.ToString()].ToString();
                                    break;
                                case DmsZokuseiType.DATE:
                                    Cmb_Form.Enabled = isTemp;
                                    Cmb_Form.setDataTable(receiveDateList.Copy(), CON_KOMOKU_NAME, TBM_KUBUN.KUBUN_KEY.ToString());
                                    // DATE items restore only the format.
                                    Cmb_Form.SelectedValue = row[TBM_ZOKUSEI_KOMOKU.FORM_NAME.ToString()].ToString();
                                    break;
                                case DmsZokuseiType.TEXT:
                                    Txt_Length.Enabled = isTemp;
                                    // TEXT items restore the text length and the width choice.
                                    Txt_Length.Text = row[TBM_ZOKUSEI_KOMOKU.TEXT_LENGTH.ToString()].ToString();

                                    Rdo_Full.Enabled = isTemp;
                                    Rdo_Half.Enabled = isTemp;
                                    // "1" selects full-width; any other value selects half-width.
                                    if ("1" == row[TBM_ZOKUSEI_KOMOKU.TEXT_ZENKAKU.ToString()].ToString())
                                    {
                                        Rdo_Full.Checked = true;
                                    }
                                    else
                                    {
                                        Rdo_Half.Checked = true;
                                    }
                                    break;
                            }
                            // 備考
                            Txt_Memo.Enabled = isTemp;
                            Txt_Memo.Text = row[TBM_ZOKUSEI_KOMOKU.MEMO.ToString()].ToString();

                            // 並び順
                            Lbl_SortKey.Text = row[TBM_ZOKUSEI_KOMOKU.SORT_KEY.ToString()].ToString();

                            // TBD_REQUIRED "1" locks most of the panel below.
                            isRequired = "1".Equals(row["TBD_REQUIRED"].ToString());
                        }
                    }
                }
            }
            // 新規登録ボタン
            Btn_KomokuNew.Enabled = isTemp;
            // 変更ボタン
            Btn_KomokuChange.Enabled = isTemp;
            // 削除ボタン
            Btn_KomokuDel.Enabled = isTemp;
            // When the item is required, the names, type, format and lengths are locked and
            // deleting it is blocked; the memo, the width radios and Change keep the state set
            // above.
            if (isRequired)
            {
                // 属性区分が「図面作成」で使用済みの場合「属性項目」以外変更できないように
                Spr_KomokuName.Enabled = false;
                Cmb_Type.Enabled = false;
                Cmb_Form.Enabled = false;
                Txt_Length.Enabled = false;
                Txt_LengthInt.Enabled = false;
                Txt_LengthDec.Enabled = false;
                Btn_KomokuDel.Enabled = false;
            }
        }

        /// <summary>
        /// 属性項目一覧を設定
        /// </summary>
        /// <param name="KomokuList">属性項目一覧</param>
        private void setKomokuList(DataTable KomokuList)
        {
            // 属性項目一覧コンボボックス設定
            Cmb_KomokuName.setDataTable(KomokuList.Copy(), TBM_ZOKUSEI_KOMOKU_NAME.KOMOKU_NAME.ToString(), TBM_ZOKUSEI_KOMOKU.ID.ToString());
            // The combo gets a copy with names as display text and IDs as values; -1 clears the
            // previous filter text.
            Cmb_KomokuName.SelectedIndex = -1;
            // 属性項目一覧を設定
            Spr_KomokuList.DataSource = KomokuList;
        }

        /// <summary>
        /// 権限によるコントロールの統制
        /// </summary>
        private void setEnabledControl()
        {
            // Base form enablement runs first, then this form's buttons are narrowed by
            // permission.
            base.SetEnabled(true, false);

            // 書込・削除権限がない場合
            if (!base.isAccessWritable() && !base.isAccessDeletable())
            {
                Btn_KomokuNew.Enabled = false;
                Btn_KomokuChange.Enabled = false;
                Btn_KomokuDel.Enabled = false;
                Btn_KomokuAdd.Enabled = false;
                Btn_KomokuCancel.Enabled = false;
            }
            // 削除権限がない場合
            if (!base.isAccessDeletable())
            {
                // Delete permission alone controls the delete button.
                Btn_KomokuDel.Enabled = false;
            }
            // Add and Cancel stay hidden until the user clicks New.
            Btn_KomokuAdd.Visible = false;
            Btn_KomokuCancel.Visible = false;
        }

        /// <summary>
        /// 属性項目明細の初期化
        /// </summary>
        private void InitKomokuDetail()
        {
            // 初期化
            Spr_KomokuName.DataSource = null;
            // The source is detached before the rows are cleared, so no bound row comes back.
            Spr_KomokuName.ActiveSheet.Rows.Clear();
            Spr_KomokuName.Enabled = false;

            // 区分
            Cmb_Type.SelectedIndex = -1;
            Cmb_Type.Enabled = false;

            // 形式
            Cmb_Form.SelectedIndex = -1;
            Cmb_Form.Enabled = false;

            // 寸法
            Txt_Length.Text = string.Empty;
            Txt_Length.Enabled = false;
            Txt_LengthInt.Text = string.Empty;
            Txt_LengthInt.Enabled = false;
            Txt_LengthDec.Text = string.Empty;
            Txt_LengthDec.Enabled = false;

            // 全角/半角
            Rdo_Full.Enabled = false;
            Rdo_Half.Enabled = false;

            // 備考
            Txt_Memo.Text = string.Empty;
            Txt_Memo.Enabled = false;

            // 操作ボタンの統制
            Btn_KomokuNew.Enabled = isTemp;
            Btn_KomokuChange.Enabled = false;
            Btn_KomokuDel.Enabled = false;
            Btn_KomokuAdd.Enabled = false;
            Btn_KomokuCancel.Enabled = false;

            // Restores the normal layout that the New click changed.
            Btn_KomokuNew.Visible = true;
            Btn_KomokuChange.Visible = true;
            Btn_KomokuDel.Visible = true;
            Btn_KomokuAdd.Visible = false;
            Btn_KomokuCancel.Visible = false;
        }

        /// <summary>
        /// 属性項目を更新する
        /// </summary>
        /// <remarks>入力した属性項目をデータベースに更新する</remarks>
        private void updateKomokuDetail(string KomokuId)
        {
            // Saves either a new item (empty KomokuId) or the item with that ID, sending the whole
            // detail panel and the bound name table.
            using (DmsWebRequest dms = new DmsWebRequest(this))
            {
                // Same ProcId as delete; the ProcType below marks this as an update.
                dms.ProcId = ProcDefine.P00003;
                dms.WebAPI = CustomWebAPI.M0003_ZokuseiMaster;

                // 処理名overwrite
                dms.ProcName = DmsLanguage.GetText(LabelId.id00199.ToString());

                // リクエストパラメータを設定
                dms.SetParams(SAVE_REQ_PARAMS.ProcType.ToString(), PROC_TYPE_SAVE_UPDATE);
                // An empty ID makes the server insert the item.
                dms.SetParams(TBM_ZOKUSEI_KOMOKU.ID.ToString(), KomokuId);
                dms.SetParams(TBM_ZOKUSEI_KOMOKU.INPUT_TYPE.ToString(), Cmb_Type.SelectedValue);
                // No format selected is sent as an empty string.
                dms.SetParams(TBM_ZOKUSEI_KOMOKU.FORM_NAME.ToString(), (Cmb_Form.SelectedValue != null) ? Cmb_Form.SelectedValue : string.Empty);
                dms.SetParams(TBM_ZOKUSEI_KOMOKU.TEXT_LENGTH.ToString(), (Txt_Length.Text != null) ? Txt_Length.Text : string.Empty);
                dms.SetParams(TBM_ZOKUSEI_KOMOKU.NUMBER_INT.ToString(), (Txt_LengthInt.Text != null) ? Txt_LengthInt.Text : string.Empty);
                dms.SetParams(TBM_ZOKUSEI_KOMOKU.NUMBER_DEC.ToString(), (Txt_LengthDec.Text != null) ? Txt_LengthDec.Text : string.Empty);
                dms.SetParams(TBM_ZOKUSEI_KOMOKU.MEMO.ToString(), (Txt_Memo.Text != null) ? Txt_Memo.Text : string.Empty);
                // "1" for full-width, "0" for half-width, empty when neither is checked, which is
                // the case for every non-text type.
                dms.SetParams(TBM_ZOKUSEI_KOMOKU.TEXT_ZENKAKU.ToString(), (Rdo_Full.Checked == true) ? "1" : (Rdo_Half.Checked == true) ? "0" : string.Empty);
                dms.SetParams(LOAD_REQ_PARAMS.IS_TEMP.ToString(), (isTemp) ? @"1" : @"0");

                // New items get a sort key computed here; existing items keep theirs.
                if (String.IsNullOrWhiteSpace(KomokuId))
                {
                    if (Spr_KomokuList.ActiveSheet.Rows.Count > 0)
                    {
                        // Next key is the first row's MAX_SORT_KEY plus one, e.g. 12 becomes "13";
                        // row 0 is read even when the filter hides it.
                        dms.SetParams(TBM_ZOKUSEI_KOMOKU.SORT_KEY.ToString(), (int.Parse(Spr_KomokuList.ActiveSheet.Cells[0, idxSortKey].Value.ToString()) + 1).ToString());
                    }
                    else
                    {
                        // An empty list starts at INIT_SORT_KEY, which is 1.
                        dms.SetParams(TBM_ZOKUSEI_KOMOKU.SORT_KEY.ToString(), INIT_SORT_KEY);
                    }
                }
                else
                {
                    // An existing item sends back the sort key loaded into the hidden label; a
                    // non-numeric label throws FormatException.
                    dms.SetParams(TBM_ZOKUSEI_KOMOKU.SORT_KEY.ToString(), int.Parse(Lbl_SortKey.Text));
                }
                // Sends the table bound to the name grid, including the user's edits.
                dms.SetParams(SAVE_REQ_PARAMS.ZOKUSEI_KOMOKU_NAME.ToString(), (DataTable)Spr_KomokuName.DataSource);

                // Result waits for the response; when the post fails nothing further happens here.
                Task<bool> task = dms.DoPostAsync(false);
                if (task.Result == true)
                {
                    switch (dms.ResMessageId)
                    {
                        // I0001 means the save succeeded; the message argument tells a new item
                        // from an update.
                        case @"I0001":
                            isChange = true;
                            DMSMessageBox.ShowMessage(@"I0001", (string.IsNullOrWhiteSpace(KomokuId)) ? DmsLanguage.GetText(LabelId.id00199) : DmsLanguage.GetText(LabelId.id00315));

                            // レスポンスを取得
                            DataTable komokuList = dms.DeserializeObject<DataTable>(LOAD_RES_PARAMS.KomokuList.ToString());
                            // spreadデータ設定
                            this.setKomokuList(komokuList);

                            // 一覧を絞込み
                            this.Btn_Search.PerformClick();
                            break;
                        case @"E0027":
                            // Other message IDs are thrown as LogicException so the calling
                            // handler's catch reports them; E0027 and E0031 get localized label
                            // arguments.
                            throw new LogicException(@"E0027", DmsLanguage.GetText(LabelId.id00139));
                        case @"E0031":
                            throw new LogicException(@"E0031", DmsLanguage.GetText(LabelId.id00311), DmsLanguage.GetText(LabelId.id00067));
                        default:
                            // Any other ID is passed on with the server's own arguments.
                            throw new LogicException(dms.ResMessageId, dms.ResMessageArgs);
                    }
                }
            }
        }

        /// <summary>
        /// 対象項目IDを取得
        /// </summary>
        /// <returns>項目ID</returns>
        private string getZokuseiKomokuId()
        {
            // Reads the ID cell of the active row, so the value follows the active cell even after
            // the selection is cleared.
            return Spr_KomokuList.ActiveSheet.Cells[Spr_KomokuList.ActiveSheet.ActiveRow.Index, idxKomokuId].Text;
        }

        /// <summary>
        /// エラー色をリセットする
        /// </summary>
        private void resetErrorColor()
        {
            // 属性値
            if (Spr_KomokuName.DataSource != null)
            {
                // Runs only when the name grid has a source; it resets every bound row's name
                // cell.
                for (int i = 0; i < ((DataTable)Spr_KomokuName.DataSource).Rows.Count; i++)
                {
                    // Only the name column is ever coloured by checkInput, so only that column is
                    // reset.
                    Spr_KomokuName.ActiveSheet.Cells[i, idxZokuseiKomokuName].ResetBackColor();
                }
            }
            // 形式
            Cmb_Type.ResetErrorColor();
            // 寸法(文字)
            Txt_Length.ResetErrorColor();
            // 整数寸法
            Txt_LengthInt.ResetErrorColor();
            // 小数寸法
            Txt_LengthDec.ResetErrorColor();
            // 備考
            Txt_Memo.ResetErrorColor();
        }

        /// <summary>
        /// ステータスバーのテキストをリセットする
        /// </summary>
        private void resetStatusTxt()
        {
            // Clears the status text shown by the base form.
            StatusMessage = string.Empty;
        }
        
        #endregion

        #region メソッド(private)
        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>入力チェック結果(問題ない場合はTrue)</returns>
        private bool checkInput()
        {
            // Every name row must have a non-blank name of at most 256 bytes as counted by
            // StringUtility.GetByteCount; the first bad row is activated, coloured and reported.
            for (int i = 0; i < ((DataTable)Spr_KomokuName.DataSource).Rows.Count; i++)
            {
                DataRow row = ((DataTable)Spr_KomokuName.DataSource).Rows[i];

                // 属性値整合性チェック
                if (!String.IsNullOrWhiteSpace(row[TBM_ZOKUSEI_KOMOKU_NAME.KOMOKU_NAME.ToString()].ToString()))
                {
                    // For a name counting 300 bytes, E0004 reports the limit 256 and the actual
                    // 300.
                    if (StringUtility.GetByteCount(row[TBM_ZOKUSEI_KOMOKU_NAME.KOMOKU_NAME.ToString()].ToString()) > 256)
                    {
                        Spr_KomokuName.ActiveSheet.SetActiveCell(i, idxZokuseiKomokuName);
                        Spr_KomokuName.ActiveSheet.Cells[i, idxZokuseiKomokuName].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                        // Throwing stops validation at the first failing row, so later rows are
                        // not checked.
                        throw new LogicException("E0004", DmsLanguage.GetText(LabelId.id00139), 256.ToString(), StringUtility.GetByteCount(row[TBM_ZOKUSEI_KOMOKU_NAME.KOMOKU_NAME.ToString()].ToString()).ToString());
                    }
                }
                else
                {
                    Spr_KomokuName.ActiveSheet.SetActiveCell(i, idxZokuseiKomokuName);
                    Spr_KomokuName.ActiveSheet.Cells[i, idxZokuseiKomokuName].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                    // A blank name throws E0001 for that row.
                    throw new LogicException("E0001", DmsLanguage.GetText(LabelId.id00139));
                }
            }

            // 必須入力チェック
            Validator.ValidateRequiredSelected(DmsLanguage.GetText(LabelId.id00311), Cmb_Type);
            // 属性区分が[文字]
            if (Txt_Length.Enabled == true)
            {
                // Checked only while the box is enabled, i.e. for TEXT items that are not locked:
                // 1 to 1024.
                Validator.ValidateIntegerRange(DmsLanguage.GetText(LabelId.id00142), Txt_Length, 1, 1024);
            }
            // 属性区分が[数値]
            if (Txt_LengthInt.Enabled == true)
            {
                // Integer digits for NUMBER items must be 1 to 9.
                Validator.ValidateIntegerRange(DmsLanguage.GetText(LabelId.id00144), Txt_LengthInt, 1, 9);
            }
            if (Txt_LengthDec.Enabled == true)
            {
                // A decimal part, when given, must be 0 to 9.
                if (!string.IsNullOrWhiteSpace(Txt_LengthDec.Text))
                {
                    Validator.ValidateIntegerRange(DmsLanguage.GetText(LabelId.id00143), Txt_LengthDec, 0, 9);
                }
                else
                {
                    // A blank decimal part becomes "0", so the request sends 0 instead of an empty
                    // value.
                    Txt_LengthDec.Text = "0";
                }
            }
            // 備考
            Validator.ValidateLength(DmsLanguage.GetText(LabelId.id00161), Txt_Memo, 1024);

            // Only reached when no check threw.
            return true;    // 入力エラーなし
        }
        #endregion

        #region フォームデザイナ
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose; the base form then
            // releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always called, so the base form cleans up even when components is null.
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer3 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer4 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.Spr_KomokuList = new DmsSpread();
            this.Spr_KomokuList_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.Lbl_ZokuseiKomoku = new DmsLabel();
            this.Btn_Search = new DmsButton();
            this.Grp_Detail = new System.Windows.Forms.GroupBox();
            this.Lay_Right = new System.Windows.Forms.TableLayoutPanel();
            this.Spr_KomokuName = new DmsSpread();
            this.Spr_KomokuName_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.Lbl_KomokuName = new DmsLabel();
            this.Lay_Button = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_KomokuNew = new DmsButton();
            this.Btn_KomokuAdd = new DmsButton();
            this.Btn_KomokuChange = new DmsButton();
            this.Btn_KomokuDel = new DmsButton();
            this.Btn_KomokuCancel = new DmsButton();
            this.Lay_IME = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_IME = new DmsLabel();
            this.Rdo_Full = new DmsRadioButton();
            this.Rdo_Half = new DmsRadioButton();
            this.Lay_Length = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_LengthInt = new DmsLabel();
            this.Lbl_LengthDec = new DmsLabel();
            this.Txt_LengthInt = new DmsTextBox();
            this.Txt_LengthDec = new DmsTextBox();
            this.Txt_Length = new DmsTextBox();
            this.Lbl_Length = new DmsLabel();
            this.Cmb_Form = new DmsComboBox();
            this.Lbl_Form = new DmsLabel();
            this.Lbl_Type = new DmsLabel();
            this.Cmb_Type = new DmsComboBox();
            this.Txt_Memo = new DmsTextBox();
            this.Lbl_Memo = new DmsLabel();
            this.Lbl_SortKey = new DmsLabel();
            this.Lay_Screen = new System.Windows.Forms.TableLayoutPanel();
            this.Lay_Left = new System.Windows.Forms.TableLayoutPanel();
            this.Lay_Search = new System.Windows.Forms.TableLayoutPanel();
            this.Cmb_KomokuName = new DmsComboAutoComplete();
            FarPoint.Win.Spread.InputMap inputMap1 = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap inputMap2 = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap inputMap3 = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap inputMap4 = new FarPoint.Win.Spread.InputMap();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_KomokuList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_KomokuList_Sheet1)).BeginInit();
            this.Grp_Detail.SuspendLayout();
            this.Lay_Right.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_KomokuName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_KomokuName_Sheet1)).BeginInit();
            this.Lay_Button.SuspendLayout();
            this.Lay_IME.SuspendLayout();
            this.Lay_Length.SuspendLayout();
            this.Lay_Screen.SuspendLayout();
            this.Lay_Left.SuspendLayout();
            this.Lay_Search.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.AutoSize = true;
            this.panel.Controls.Add(this.Lay_Screen);
            this.panel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panel.Size = new System.Drawing.Size(912, 565);
            this.panel.TabIndex = 0;
            // 
            // Spr_KomokuList
            // 
            this.Spr_KomokuList.AccessibleDescription = "";
            this.Spr_KomokuList.AllowUserZoom = false;
            this.Spr_KomokuList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Spr_KomokuList.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spr_KomokuList.DisplayControled = false;
            this.Spr_KomokuList.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.Spr_KomokuList.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_KomokuList.HorizontalScrollBar.Name = "";
            this.Spr_KomokuList.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.Spr_KomokuList.Location = new System.Drawing.Point(3, 71);
            this.Spr_KomokuList.Name = "Spr_KomokuList";
            this.Spr_KomokuList.NoSortColumnIndex = new int[0];
            this.Spr_KomokuList.PerpetuationSerialId = null;
            this.Spr_KomokuList.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spr_KomokuList.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spr_KomokuList_Sheet1});
            this.Spr_KomokuList.Size = new System.Drawing.Size(565, 448);
            this.Spr_KomokuList.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spr_KomokuList.TabIndex = 2;
            this.Spr_KomokuList.UseClipboardCopy = false;
            this.Spr_KomokuList.UseFrozen = false;
            this.Spr_KomokuList.UseOutputCsv = false;
            this.Spr_KomokuList.UseOutputExcel = false;
            this.Spr_KomokuList.UsePreviewKeyDown = false;
            this.Spr_KomokuList.UseSort = false;
            this.Spr_KomokuList.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_KomokuList.VerticalScrollBar.Name = "";
            this.Spr_KomokuList.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
            this.Spr_KomokuList.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.Spr_KomokuList.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(this.Spr_KomokuList_SelectionChanged);
            inputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            inputMap1.Parent = new FarPoint.Win.Spread.InputMap();
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Back, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke('='), FarPoint.Win.Spread.SpreadActions.StartEditingFormula);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.C, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopy);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.V, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAll);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.X, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCut);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopy);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Delete, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardCut);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAll);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.SelectRow);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Z, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Undo);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Y, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Redo);
            this.Spr_KomokuList.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap1);
            inputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            inputMap2.Parent = new FarPoint.Win.Spread.InputMap();
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToFirstColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToLastColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToFirstCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToLastCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToFirstColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToLastColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToFirstCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToLastCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.SelectSheet);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.CancelEditing);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StopEditing);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnWrap);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnWrap);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F2, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ClearCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F3, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.DateTimeNow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            this.Spr_KomokuList.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap2);
            // 
            // Spr_KomokuList_Sheet1
            // 
            this.Spr_KomokuList_Sheet1.Reset();
            this.Spr_KomokuList_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.Spr_KomokuList_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.Spr_KomokuList_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Default;
            this.Spr_KomokuList_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_KomokuList_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_KomokuList_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_KomokuList_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.Spr_KomokuList_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_KomokuList_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_KomokuList_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_KomokuList_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_KomokuList_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_KomokuList_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.Spr_KomokuList_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_KomokuList_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_KomokuList_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_KomokuList_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_KomokuList_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_KomokuList_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.Spr_KomokuList_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_KomokuList_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_KomokuList_Sheet1.DataAutoCellTypes = false;
            this.Spr_KomokuList_Sheet1.DataAutoSizeColumns = false;
            this.Spr_KomokuList_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_KomokuList_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_KomokuList_Sheet1.DefaultStyle.Locked = false;
            this.Spr_KomokuList_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.Spr_KomokuList_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_KomokuList_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_KomokuList_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_KomokuList_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.Spr_KomokuList_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spr_KomokuList_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_KomokuList_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_KomokuList_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_KomokuList_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_KomokuList_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.Spr_KomokuList_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spr_KomokuList_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_KomokuList_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_KomokuList_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_KomokuList_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_KomokuList_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.Spr_KomokuList_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spr_KomokuList_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_KomokuList_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_KomokuList_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_KomokuList_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_KomokuList_Sheet1.SheetCornerStyle.Locked = false;
            this.Spr_KomokuList_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_KomokuList_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_KomokuList_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // Lbl_ZokuseiKomoku
            // 
            this.Lbl_ZokuseiKomoku.AutoSize = true;
            this.Lbl_ZokuseiKomoku.LabelTypeId = LabelId.id00335;
            this.Lbl_ZokuseiKomoku.Location = new System.Drawing.Point(3, 0);
            this.Lbl_ZokuseiKomoku.Name = "Lbl_ZokuseiKomoku";
            this.Lbl_ZokuseiKomoku.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ZokuseiKomoku.TabIndex = 0;
            // 
            // Btn_Search
            // 
            this.Btn_Search.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Btn_Search.LabelTypeId = LabelId.id00297;
            this.Btn_Search.Location = new System.Drawing.Point(333, 3);
            this.Btn_Search.Name = "Btn_Search";
            this.Btn_Search.Size = new System.Drawing.Size(80, 28);
            this.Btn_Search.TabIndex = 1;
            this.Btn_Search.Click += new System.EventHandler(this.Btn_Search_Click);
            // 
            // Grp_Detail
            // 
            this.Grp_Detail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Grp_Detail.Controls.Add(this.Lay_Right);
            this.Grp_Detail.Location = new System.Drawing.Point(580, 3);
            this.Grp_Detail.Name = "Grp_Detail";
            this.Grp_Detail.Size = new System.Drawing.Size(305, 522);
            this.Grp_Detail.TabIndex = 1;
            this.Grp_Detail.TabStop = false;
            // 
            // Lay_Right
            // 
            this.Lay_Right.BackColor = System.Drawing.SystemColors.Control;
            this.Lay_Right.ColumnCount = 1;
            this.Lay_Right.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Right.Controls.Add(this.Spr_KomokuName, 0, 1);
            this.Lay_Right.Controls.Add(this.Lbl_KomokuName, 0, 0);
            this.Lay_Right.Controls.Add(this.Lay_Button, 0, 13);
            this.Lay_Right.Controls.Add(this.Lay_IME, 0, 9);
            this.Lay_Right.Controls.Add(this.Lay_Length, 0, 8);
            this.Lay_Right.Controls.Add(this.Txt_Length, 0, 7);
            this.Lay_Right.Controls.Add(this.Lbl_Length, 0, 6);
            this.Lay_Right.Controls.Add(this.Cmb_Form, 0, 5);
            this.Lay_Right.Controls.Add(this.Lbl_Form, 0, 4);
            this.Lay_Right.Controls.Add(this.Lbl_Type, 0, 2);
            this.Lay_Right.Controls.Add(this.Cmb_Type, 0, 3);
            this.Lay_Right.Controls.Add(this.Txt_Memo, 0, 11);
            this.Lay_Right.Controls.Add(this.Lbl_Memo, 0, 10);
            this.Lay_Right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Right.Location = new System.Drawing.Point(3, 21);
            this.Lay_Right.Name = "Lay_Right";
            this.Lay_Right.RowCount = 14;
            this.Lay_Right.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Right.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Right.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Right.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Right.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Right.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Right.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Right.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Right.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Right.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Lay_Right.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Right.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.Lay_Right.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.Lay_Right.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Right.Size = new System.Drawing.Size(299, 498);
            this.Lay_Right.TabIndex = 0;
            // 
            // Spr_KomokuName
            // 
            this.Spr_KomokuName.AccessibleDescription = "";
            this.Spr_KomokuName.AllowUserZoom = false;
            this.Spr_KomokuName.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spr_KomokuName.DisplayControled = false;
            this.Spr_KomokuName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Spr_KomokuName.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.Spr_KomokuName.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_KomokuName.HorizontalScrollBar.Name = "";
            this.Spr_KomokuName.HorizontalScrollBar.Renderer = defaultScrollBarRenderer3;
            this.Spr_KomokuName.Location = new System.Drawing.Point(3, 21);
            this.Spr_KomokuName.Name = "Spr_KomokuName";
            this.Spr_KomokuName.NoSortColumnIndex = new int[0];
            this.Spr_KomokuName.PerpetuationSerialId = null;
            this.Spr_KomokuName.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spr_KomokuName.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spr_KomokuName_Sheet1});
            this.Spr_KomokuName.Size = new System.Drawing.Size(293, 94);
            this.Spr_KomokuName.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spr_KomokuName.TabIndex = 0;
            this.Spr_KomokuName.UseClipboardCopy = false;
            this.Spr_KomokuName.UseFrozen = false;
            this.Spr_KomokuName.UseOutputCsv = false;
            this.Spr_KomokuName.UseOutputExcel = false;
            this.Spr_KomokuName.UsePreviewKeyDown = false;
            this.Spr_KomokuName.UseSort = false;
            this.Spr_KomokuName.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_KomokuName.VerticalScrollBar.Name = "";
            this.Spr_KomokuName.VerticalScrollBar.Renderer = defaultScrollBarRenderer4;
            this.Spr_KomokuName.VisualStyles = FarPoint.Win.VisualStyles.Off;
            inputMap3.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            inputMap3.Parent = new FarPoint.Win.Spread.InputMap();
            inputMap3.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Back, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            inputMap3.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            inputMap3.Parent.Put(new FarPoint.Win.Spread.Keystroke('='), FarPoint.Win.Spread.SpreadActions.StartEditingFormula);
            inputMap3.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.C, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopy);
            inputMap3.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.V, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAll);
            inputMap3.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.X, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCut);
            inputMap3.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopy);
            inputMap3.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Delete, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardCut);
            inputMap3.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAll);
            inputMap3.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            inputMap3.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.SelectRow);
            inputMap3.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Z, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Undo);
            inputMap3.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Y, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Redo);
            this.Spr_KomokuName.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap3);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            inputMap4.Parent = new FarPoint.Win.Spread.InputMap();
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfRows);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfRows);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfColumns);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfColumns);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfRows);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfRows);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfColumns);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfColumns);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToFirstColumn);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToLastColumn);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToFirstCell);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToLastCell);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToFirstColumn);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToLastColumn);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToFirstCell);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToLastCell);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectColumn);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.SelectSheet);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.CancelEditing);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StopEditing);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnWrap);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnWrap);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F2, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ClearCell);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F3, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.DateTimeNow);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            this.Spr_KomokuName.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap4);
            // 
            // Spr_KomokuName_Sheet1
            // 
            this.Spr_KomokuName_Sheet1.Reset();
            this.Spr_KomokuName_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.Spr_KomokuName_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.Spr_KomokuName_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Default;
            this.Spr_KomokuName_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_KomokuName_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_KomokuName_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_KomokuName_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.Spr_KomokuName_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_KomokuName_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_KomokuName_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_KomokuName_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_KomokuName_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_KomokuName_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.Spr_KomokuName_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_KomokuName_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_KomokuName_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_KomokuName_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_KomokuName_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_KomokuName_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.Spr_KomokuName_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_KomokuName_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_KomokuName_Sheet1.DataAutoCellTypes = false;
            this.Spr_KomokuName_Sheet1.DataAutoSizeColumns = false;
            this.Spr_KomokuName_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_KomokuName_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_KomokuName_Sheet1.DefaultStyle.Locked = false;
            this.Spr_KomokuName_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.Spr_KomokuName_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_KomokuName_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_KomokuName_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_KomokuName_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.Spr_KomokuName_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spr_KomokuName_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_KomokuName_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_KomokuName_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_KomokuName_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_KomokuName_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.Spr_KomokuName_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spr_KomokuName_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_KomokuName_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_KomokuName_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_KomokuName_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_KomokuName_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.Spr_KomokuName_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spr_KomokuName_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_KomokuName_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_KomokuName_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_KomokuName_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_KomokuName_Sheet1.SheetCornerStyle.Locked = false;
            this.Spr_KomokuName_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_KomokuName_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_KomokuName_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // Lbl_KomokuName
            // 
            this.Lbl_KomokuName.AutoSize = true;
            this.Lbl_KomokuName.LabelTypeId = LabelId.id00139;
            this.Lbl_KomokuName.Location = new System.Drawing.Point(3, 0);
            this.Lbl_KomokuName.Name = "Lbl_KomokuName";
            this.Lbl_KomokuName.Size = new System.Drawing.Size(0, 18);
            this.Lbl_KomokuName.TabIndex = 1;
            // 
            // Lay_Button
            // 
            this.Lay_Button.Controls.Add(this.Btn_KomokuNew);
            this.Lay_Button.Controls.Add(this.Btn_KomokuAdd);
            this.Lay_Button.Controls.Add(this.Btn_KomokuChange);
            this.Lay_Button.Controls.Add(this.Btn_KomokuDel);
            this.Lay_Button.Controls.Add(this.Btn_KomokuCancel);
            this.Lay_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Button.Location = new System.Drawing.Point(3, 450);
            this.Lay_Button.Name = "Lay_Button";
            this.Lay_Button.Size = new System.Drawing.Size(293, 92);
            this.Lay_Button.TabIndex = 19;
            // 
            // Btn_KomokuNew
            // 
            this.Btn_KomokuNew.LabelTypeId = LabelId.id00131;
            this.Btn_KomokuNew.Location = new System.Drawing.Point(3, 3);
            this.Btn_KomokuNew.Name = "Btn_KomokuNew";
            this.Btn_KomokuNew.Size = new System.Drawing.Size(80, 28);
            this.Btn_KomokuNew.TabIndex = 0;
            this.Btn_KomokuNew.Click += new System.EventHandler(this.Btn_KomokuNew_Click);
            // 
            // Btn_KomokuAdd
            // 
            this.Btn_KomokuAdd.LabelTypeId = LabelId.id00222;
            this.Btn_KomokuAdd.Location = new System.Drawing.Point(89, 3);
            this.Btn_KomokuAdd.Name = "Btn_KomokuAdd";
            this.Btn_KomokuAdd.Size = new System.Drawing.Size(80, 28);
            this.Btn_KomokuAdd.TabIndex = 1;
            this.Btn_KomokuAdd.Click += new System.EventHandler(this.Btn_KomokuAdd_Click);
            // 
            // Btn_KomokuChange
            // 
            this.Btn_KomokuChange.LabelTypeId = LabelId.id00067;
            this.Btn_KomokuChange.Location = new System.Drawing.Point(175, 3);
            this.Btn_KomokuChange.Name = "Btn_KomokuChange";
            this.Btn_KomokuChange.Size = new System.Drawing.Size(80, 28);
            this.Btn_KomokuChange.TabIndex = 2;
            this.Btn_KomokuChange.Click += new System.EventHandler(this.Btn_KomokuChange_Click);
            // 
            // Btn_KomokuDel
            // 
            this.Btn_KomokuDel.LabelTypeId = LabelId.id00094;
            this.Btn_KomokuDel.Location = new System.Drawing.Point(3, 37);
            this.Btn_KomokuDel.Name = "Btn_KomokuDel";
            this.Btn_KomokuDel.Size = new System.Drawing.Size(80, 28);
            this.Btn_KomokuDel.TabIndex = 3;
            this.Btn_KomokuDel.Click += new System.EventHandler(this.Btn_KomokuDel_Click);
            // 
            // Btn_KomokuCancel
            // 
            this.Btn_KomokuCancel.LabelTypeId = LabelId.id00065;
            this.Btn_KomokuCancel.Location = new System.Drawing.Point(89, 37);
            this.Btn_KomokuCancel.Name = "Btn_KomokuCancel";
            this.Btn_KomokuCancel.Size = new System.Drawing.Size(80, 28);
            this.Btn_KomokuCancel.TabIndex = 4;
            this.Btn_KomokuCancel.Click += new System.EventHandler(this.Btn_KomokuCancel_Click);
            // 
            // Lay_IME
            // 
            this.Lay_IME.ColumnCount = 3;
            this.Lay_IME.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_IME.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Lay_IME.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Lay_IME.Controls.Add(this.Lbl_IME, 0, 0);
            this.Lay_IME.Controls.Add(this.Rdo_Full, 2, 0);
            this.Lay_IME.Controls.Add(this.Rdo_Half, 1, 0);
            this.Lay_IME.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_IME.Location = new System.Drawing.Point(3, 312);
            this.Lay_IME.Name = "Lay_IME";
            this.Lay_IME.RowCount = 1;
            this.Lay_IME.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_IME.Size = new System.Drawing.Size(293, 24);
            this.Lay_IME.TabIndex = 5;
            // 
            // Lbl_IME
            // 
            this.Lbl_IME.AutoSize = true;
            this.Lbl_IME.LabelTypeId = LabelId.id00128;
            this.Lbl_IME.Location = new System.Drawing.Point(3, 0);
            this.Lbl_IME.Name = "Lbl_IME";
            this.Lbl_IME.Size = new System.Drawing.Size(0, 18);
            this.Lbl_IME.TabIndex = 18;
            // 
            // Rdo_Full
            // 
            this.Rdo_Full.AutoSize = true;
            this.Rdo_Full.Location = new System.Drawing.Point(152, 3);
            this.Rdo_Full.Name = "Rdo_Full";
            this.Rdo_Full.Size = new System.Drawing.Size(14, 13);
            this.Rdo_Full.TabIndex = 10;
            this.Rdo_Full.TabStop = true;
            this.Rdo_Full.UseVisualStyleBackColor = true;
            // 
            // Rdo_Half
            // 
            this.Rdo_Half.AutoSize = true;
            this.Rdo_Half.Location = new System.Drawing.Point(9, 3);
            this.Rdo_Half.Name = "Rdo_Half";
            this.Rdo_Half.Size = new System.Drawing.Size(14, 13);
            this.Rdo_Half.TabIndex = 9;
            this.Rdo_Half.TabStop = true;
            this.Rdo_Half.UseVisualStyleBackColor = true;
            // 
            // Lay_Length
            // 
            this.Lay_Length.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Lay_Length.ColumnCount = 3;
            this.Lay_Length.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Lay_Length.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_Length.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Lay_Length.Controls.Add(this.Lbl_LengthInt, 0, 0);
            this.Lay_Length.Controls.Add(this.Lbl_LengthDec, 2, 0);
            this.Lay_Length.Controls.Add(this.Txt_LengthInt, 0, 1);
            this.Lay_Length.Controls.Add(this.Txt_LengthDec, 2, 1);
            this.Lay_Length.Location = new System.Drawing.Point(3, 256);
            this.Lay_Length.Name = "Lay_Length";
            this.Lay_Length.RowCount = 2;
            this.Lay_Length.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Length.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Length.Size = new System.Drawing.Size(293, 50);
            this.Lay_Length.TabIndex = 6;
            // 
            // Lbl_LengthInt
            // 
            this.Lbl_LengthInt.AutoSize = true;
            this.Lbl_LengthInt.LabelTypeId = LabelId.id00144;
            this.Lbl_LengthInt.Location = new System.Drawing.Point(3, 0);
            this.Lbl_LengthInt.Name = "Lbl_LengthInt";
            this.Lbl_LengthInt.Size = new System.Drawing.Size(0, 18);
            this.Lbl_LengthInt.TabIndex = 13;
            // 
            // Lbl_LengthDec
            // 
            this.Lbl_LengthDec.AutoSize = true;
            this.Lbl_LengthDec.LabelTypeId = LabelId.id00143;
            this.Lbl_LengthDec.Location = new System.Drawing.Point(159, 0);
            this.Lbl_LengthDec.Name = "Lbl_LengthDec";
            this.Lbl_LengthDec.Size = new System.Drawing.Size(0, 18);
            this.Lbl_LengthDec.TabIndex = 14;
            // 
            // Txt_LengthInt
            // 
            this.Txt_LengthInt.AllowFullWithCharacter = false;
            this.Txt_LengthInt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Txt_LengthInt.Location = new System.Drawing.Point(3, 21);
            this.Txt_LengthInt.MaxLength = 3;
            this.Txt_LengthInt.Name = "Txt_LengthInt";
            this.Txt_LengthInt.Size = new System.Drawing.Size(130, 26);
            this.Txt_LengthInt.TabIndex = 0;
            this.Txt_LengthInt.WordWrap = false;
            // 
            // Txt_LengthDec
            // 
            this.Txt_LengthDec.AllowFullWithCharacter = false;
            this.Txt_LengthDec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Txt_LengthDec.Location = new System.Drawing.Point(159, 21);
            this.Txt_LengthDec.MaxLength = 3;
            this.Txt_LengthDec.Name = "Txt_LengthDec";
            this.Txt_LengthDec.Size = new System.Drawing.Size(131, 26);
            this.Txt_LengthDec.TabIndex = 1;
            this.Txt_LengthDec.WordWrap = false;
            // 
            // Txt_Length
            // 
            this.Txt_Length.AllowFullWithCharacter = false;
            this.Txt_Length.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Txt_Length.Location = new System.Drawing.Point(3, 227);
            this.Txt_Length.MaxLength = 9;
            this.Txt_Length.Name = "Txt_Length";
            this.Txt_Length.Size = new System.Drawing.Size(293, 23);
            this.Txt_Length.TabIndex = 3;
            this.Txt_Length.WordWrap = false;
            // 
            // Lbl_Length
            // 
            this.Lbl_Length.AutoSize = true;
            this.Lbl_Length.LabelTypeId = LabelId.id00142;
            this.Lbl_Length.Location = new System.Drawing.Point(3, 206);
            this.Lbl_Length.Name = "Lbl_Length";
            this.Lbl_Length.Size = new System.Drawing.Size(0, 18);
            this.Lbl_Length.TabIndex = 8;
            // 
            // Cmb_Form
            // 
            this.Cmb_Form.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Cmb_Form.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Form.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Form.FormattingEnabled = true;
            this.Cmb_Form.Location = new System.Drawing.Point(3, 183);
            this.Cmb_Form.Name = "Cmb_Form";
            this.Cmb_Form.Size = new System.Drawing.Size(293, 26);
            this.Cmb_Form.TabIndex = 2;
            // 
            // Lbl_Form
            // 
            this.Lbl_Form.AutoSize = true;
            this.Lbl_Form.LabelTypeId = LabelId.id00117;
            this.Lbl_Form.Location = new System.Drawing.Point(3, 162);
            this.Lbl_Form.Name = "Lbl_Form";
            this.Lbl_Form.Size = new System.Drawing.Size(0, 18);
            this.Lbl_Form.TabIndex = 6;
            // 
            // Lbl_Type
            // 
            this.Lbl_Type.AutoSize = true;
            this.Lbl_Type.LabelTypeId = LabelId.id00311;
            this.Lbl_Type.Location = new System.Drawing.Point(3, 118);
            this.Lbl_Type.Name = "Lbl_Type";
            this.Lbl_Type.Size = new System.Drawing.Size(0, 18);
            this.Lbl_Type.TabIndex = 5;
            // 
            // Cmb_Type
            // 
            this.Cmb_Type.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Cmb_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Type.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Type.FormattingEnabled = true;
            this.Cmb_Type.FirstBlank = true;
            this.Cmb_Type.Location = new System.Drawing.Point(3, 139);
            this.Cmb_Type.Name = "Cmb_Type";
            this.Cmb_Type.Size = new System.Drawing.Size(293, 26);
            this.Cmb_Type.TabIndex = 1;
            this.Cmb_Type.SelectedIndexChanged += new System.EventHandler(this.Cmb_Type_SelectedIndexChanged);
            // 
            // Txt_Memo
            // 
            this.Txt_Memo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Txt_Memo.Location = new System.Drawing.Point(3, 360);
            this.Txt_Memo.Multiline = true;
            this.Txt_Memo.Name = "Txt_Memo";
            this.Txt_Memo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Txt_Memo.Size = new System.Drawing.Size(293, 74);
            this.Txt_Memo.TabIndex = 6;
            this.Txt_Memo.WordWrap = false;
            // 
            // Lbl_Memo
            // 
            this.Lbl_Memo.AutoSize = true;
            this.Lbl_Memo.LabelTypeId = LabelId.id00161;
            this.Lbl_Memo.Location = new System.Drawing.Point(3, 339);
            this.Lbl_Memo.Name = "Lbl_Memo";
            this.Lbl_Memo.Size = new System.Drawing.Size(0, 18);
            this.Lbl_Memo.TabIndex = 8;
            // 
            // Lbl_SortKey
            // 
            this.Lbl_SortKey.BackColor = System.Drawing.SystemColors.Control;
            this.Lbl_SortKey.Location = new System.Drawing.Point(275, 0);
            this.Lbl_SortKey.Name = "Lbl_SortKey";
            this.Lbl_SortKey.Size = new System.Drawing.Size(14, 22);
            this.Lbl_SortKey.TabIndex = 21;
            this.Lbl_SortKey.Visible = false;
            // 
            // Lay_Screen
            // 
            this.Lay_Screen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Lay_Screen.ColumnCount = 2;
            this.Lay_Screen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.Lay_Screen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.Lay_Screen.Controls.Add(this.Lay_Left, 0, 0);
            this.Lay_Screen.Controls.Add(this.Grp_Detail, 1, 0);
            this.Lay_Screen.Location = new System.Drawing.Point(12, 34);
            this.Lay_Screen.Name = "Lay_Screen";
            this.Lay_Screen.RowCount = 1;
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Screen.Size = new System.Drawing.Size(888, 528);
            this.Lay_Screen.TabIndex = 0;
            // 
            // Lay_Left
            // 
            this.Lay_Left.ColumnCount = 1;
            this.Lay_Left.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Left.Controls.Add(this.Lay_Search, 0, 1);
            this.Lay_Left.Controls.Add(this.Lbl_ZokuseiKomoku, 0, 0);
            this.Lay_Left.Controls.Add(this.Spr_KomokuList, 0, 2);
            this.Lay_Left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Left.Location = new System.Drawing.Point(3, 3);
            this.Lay_Left.Name = "Lay_Left";
            this.Lay_Left.RowCount = 3;
            this.Lay_Left.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Left.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.Lay_Left.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Left.Size = new System.Drawing.Size(571, 522);
            this.Lay_Left.TabIndex = 0;
            // 
            // Lay_Search
            // 
            this.Lay_Search.ColumnCount = 4;
            this.Lay_Search.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Lay_Search.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_Search.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.Lay_Search.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.Lay_Search.Controls.Add(this.Cmb_KomokuName, 0, 0);
            this.Lay_Search.Controls.Add(this.Lbl_SortKey, 1, 0);
            this.Lay_Search.Controls.Add(this.Btn_Search, 2, 0);
            this.Lay_Search.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Search.Location = new System.Drawing.Point(3, 21);
            this.Lay_Search.Name = "Lay_Search";
            this.Lay_Search.RowCount = 1;
            this.Lay_Search.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Search.Size = new System.Drawing.Size(565, 44);
            this.Lay_Search.TabIndex = 1;
            // 
            // Cmb_KomokuName
            // 
            this.Cmb_KomokuName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.Cmb_KomokuName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Cmb_KomokuName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Cmb_KomokuName.FormattingEnabled = true;
            this.Cmb_KomokuName.Location = new System.Drawing.Point(3, 3);
            this.Cmb_KomokuName.Name = "Cmb_KomokuName";
            this.Cmb_KomokuName.Size = new System.Drawing.Size(266, 26);
            this.Cmb_KomokuName.TabIndex = 0;
            // 
            // M0003_Komoku
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(912, 603);
            this.Font = new System.Drawing.Font("メイリオ", 9F);
            this.GamenId = DmsCommonConstValue.FormId.M0003_Komoku;
            this.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.Name = "M0003_Komoku";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.M0003_Komoku_Load);
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Spr_KomokuList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_KomokuList_Sheet1)).EndInit();
            this.Grp_Detail.ResumeLayout(false);
            this.Lay_Right.ResumeLayout(false);
            this.Lay_Right.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_KomokuName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_KomokuName_Sheet1)).EndInit();
            this.Lay_Button.ResumeLayout(false);
            this.Lay_IME.ResumeLayout(false);
            this.Lay_IME.PerformLayout();
            this.Lay_Length.ResumeLayout(false);
            this.Lay_Length.PerformLayout();
            this.Lay_Screen.ResumeLayout(false);
            this.Lay_Left.ResumeLayout(false);
            this.Lay_Left.PerformLayout();
            this.Lay_Search.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
