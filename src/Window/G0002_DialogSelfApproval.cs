/*
 * Runs a two-step self-approval for a set of record IDs over the web API and shows the records
 * that the approval would cover. The owner constructs the dialog with the IDs and calls PreCheck
 * before showing it. The check request fills the fields that the rest of the form reads: the error
 * list, the reason table, two lock lists and two display lists. It also sets isShow, so the Shown
 * handler closes the form at once when the check did not succeed. Load fills both list views from
 * those fields. Register sends the KEY1 values of the lock list chosen by the radio buttons, and
 * the close handler releases haitaList and refreshes an owning G0002_Main after a successful
 * update.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.Common;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Lock;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Files;

namespace DrawingManagement.Window
{
    /// <summary>
    /// フォーム[自己承認処理]クラスです
    /// </summary>
    public class G0002_DialogSelfApproval : DmsBaseForm
    {
        /// <summary>
        /// 【入力値】レコードIDリスト
        /// </summary>
        private string[] recordIds;

        /// <summary>
        /// パス変数
        /// </summary>
        private enum JSON
        {
            /// <summary>
            /// Each member's ToString() is used as a parameter or result key in the request, so
            /// renaming a member changes the key sent to or read from the server.
            /// </summary>
            RecordIds,
            ErrorList,
            ReasonList,
            HaitaList,
            HaitaListParentOnly,
            RecordListParentOnly,
            RecordListWithChild,
        }

        /// <summary>
        /// ハイタリスト(リンク先を含む)
        /// </summary>
        private List<DmsHaitaItem> haitaList;

        /// <summary>
        /// ハイタリスト(リンク元のみ)
        /// </summary>
        private List<DmsHaitaItem> haitaListParentOnly;

        /// <summary>
        /// 表示リスト(親のみ)
        /// </summary>
        private List<DmsRecordFile> recordListParentOnly;

        /// <summary>
        /// 表示リスト(リンク先を含む)
        /// </summary>
        private List<DmsRecordFile> recordListWithChild;

        /// <summary>
        /// エラーリスト
        /// </summary>
        private List<DmsRecordFile> errorList;

        /// <summary>
        /// エラー理由リスト
        /// </summary>
        private DataTable reasonList;

        /// <summary>
        /// 事前チェックエラー発生時のメッセージID
        /// </summary>
        private string preMessageId;

        /// <summary>
        /// 事前チェックエラー発生時のメッセージパラメータ(M_MESSAGE参照の{0}～{3}用)
        /// </summary>
        private string[] preMessageParams;

        /// <summary>
        /// Designer controls; Lst_SelectedDocs lists the parent-only records and Lst_WithLinkChild
        /// lists the records together with their links, side by side under the two radio buttons.
        /// </summary>
        private TableLayoutPanel Pnl_Display;
        private DmsLabel Lbl_Selection;
        private FlowLayoutPanel flowLayoutPanel1;
        private DmsButton Btn_Register;
        private DmsButton Btn_Cancel;
        private DmsRadioButton Rad_SelectionOnly;
        private DmsRadioButton Rad_WithChild;
        private ListView Lst_SelectedDocs;
        private ListView Lst_WithLinkChild;
        private ColumnHeader Col_RecordName;
        private ColumnHeader Col_RecordName2;
        private ColumnHeader Col_Reason;
        private ColumnHeader Col_RecordDisp;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;

        /// <summary>
        /// 画面表示管理フラグ
        /// true:画面を表示する
        /// false:エラーメッセージのみ表示して、画面は表示しない
        /// </summary>
        private bool isShow = false;

        /// <summary>
        /// 画面を更新したか
        /// </summary>
        private bool isUpdated = false;

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// G0002_DialogSelfApproval
        /// 入力値を格納して、インスタンスを初期化する
        /// </summary>
        /// <param name="recordIds">レコードIDリスト</param>
        public G0002_DialogSelfApproval(string[] recordIds)
        {
            // 初期化
            InitializeComponent();
            // 入力値を格納
            this.recordIds = recordIds;
        }

        /// <summary>
        /// 事前チェックエラー発生時のメッセージID
        /// </summary>
        [Browsable(false)]
        public string PreMessageId
        {
            // Holds whatever ResMessageId the check request returned; it stays null if PreCheck
            // was never called or the request itself failed.
            get { return preMessageId; }
        }

        /// <summary>
        /// 事前チェックエラー発生時のメッセージパラメータ(M_MESSAGE参照の{0}～{3}用)
        /// </summary>
        [Browsable(false)]
        public string[] PreMessageArgs
        {
            // Filled together with PreMessageId from the same response, so the two are always read
            // as a pair.
            get { return preMessageParams; }
        }

        /// <summary>
        /// 事前チェックエラーレコード情報リスト
        /// </summary>
        [Browsable(false)]
        public List<DmsRecordFile> PreErrorList
        {
            // The error list is also reassigned by the Register request, so this reflects the
            // latest request, not only the check.
            get { return errorList; }
        }

        /// <summary>
        /// Load イベントハンドラです。
        /// 画面の呼出時処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void G0002_DialogSelfApproval_Load(object sender, EventArgs e)
        {
            // initControl reads the lists that PreCheck filled, so PreCheck must run before the
            // form loads; any exception is shown but the form is not closed here.
            try
            {
                // 各種項目の初期化処理を行います。
                initControl();
            }
            catch (Exception ex)
            {
                // エラーハンドラ（メッセージ表示して画面遷移しない）
                ShowException(ex);
            }
        }

        /// <summary>
        /// 事前チェック
        /// </summary>
        public void PreCheck()
        {
            // Called by the owner before the dialog is shown; it blocks the calling thread until
            // the post completes because Result is read synchronously.
            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                // Web API設定
                req.WebAPI = WebAPIDefine.SelfApproval;
                // CHECK_BEFORE_UPDATE only validates and gathers the lists; nothing is approved
                // until Register sends UPDATE.
                req.ProcId = ProcDefine.CHECK_BEFORE_UPDATE;

                // 更新処理上で使用する情報をセット
                req.SetParams(
                    JSON.RecordIds.ToString(), recordIds
                );

                // ダイアログメッセージで出力する処理名設定
                req.ProcName = DmsLanguage.GetText(LabelId.I0010);

                // データ取得処理実行
                Task<bool> task = req.DoPostAsync(true);

                // When the post fails, no field is set and isShow stays false, so Shown closes the
                // dialog.
                if (task.Result)
                {
                    // WebAPI側でメッセージが送信された場合は終了
                    if (string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        // エラーリスト取得
                        errorList = req.DeserializeObject<List<DmsRecordFile>>(JSON.ErrorList.ToString());
                        //　画面表示フラグ(0件でも表示する)
                        isShow = true;
                        // エラー理由リスト取得
                        reasonList = req.DeserializeObject<DataTable>(JSON.ReasonList.ToString());
                        // ハイタリスト取得（メソッド戻り値用）
                        haitaList = req.DeserializeObject<List<DmsHaitaItem>>(JSON.HaitaList.ToString());
                        // ハイタリスト取得（リンク先は処理対象外にするか）
                        haitaListParentOnly = req.DeserializeObject<List<DmsHaitaItem>>(JSON.HaitaListParentOnly.ToString());
                        // 表示リスト取得（リンク先は処理対象外にするか）
                        recordListParentOnly = req.DeserializeObject<List<DmsRecordFile>>(JSON.RecordListParentOnly.ToString());
                        // 表示リスト取得（リンク先を含む処理対象か）
                        recordListWithChild = req.DeserializeObject<List<DmsRecordFile>>(JSON.RecordListWithChild.ToString());
                    }
                    // エラー発生時の情報格納
                    preMessageId = req.ResMessageId;
                    // Stored even on success (then blank), so the caller can test PreMessageId to
                    // decide whether to report a message instead of using the dialog.
                    preMessageParams = req.ResMessageArgs;
                }
            }
        }

        /// <summary>
        /// 各種項目の初期化
        /// </summary>
        private void initControl()
        {
            // ラベルの初期化
            initLabel();

            // リストデータの取得
            setListData();
        }

        /// <summary>
        /// ラベルの初期化
        /// </summary>
        private void initLabel()
        {
            // ラジオボタン
            Rad_SelectionOnly.Text  = DmsLanguage.GetText(LabelId.I0014);
            // Overrides the designer's fixed radio texts with language-specific labels.
            Rad_WithChild.Text      = DmsLanguage.GetText(LabelId.I0015);
        }

        /// <summary>
        /// リストの初期化
        /// </summary>
        private void setListData()
        {
            // Both views are filled once at load; switching the radio button later changes only
            // which ID list Register sends, not what is displayed.
            setListData(true);
            setListData(false);
        }

        /// <summary>
        /// リストの初期化
        /// </summary>
        /// <param name="isParentOnly">リンク先を処理に含めない(以下リンク先はリンク元のみ)か</param>
        private void setListData(bool isParentOnly)
        {
            // 表示対象リストの選択
            List<DmsRecordFile> displayRecordList
                = isParentOnly ? recordListParentOnly : recordListWithChild;

            // 表示対象リストビューの選択
            ListView displayListView
                = isParentOnly ? Lst_SelectedDocs : Lst_WithLinkChild;

            // 列幅調整（他より列幅指定などしていないため）
            foreach (ColumnHeader header in displayListView.Columns)
            {
                // Only the last column is visible: it gets the view width minus 25 and every other
                // column gets 0. For Lst_WithLinkChild at width 297, DISP becomes 272 wide while
                // RECORD_NAME and ErrorReason stay hidden.
                header.Width = header.Index == (displayListView.Columns.Count - 1) ? displayListView.Width - 25 : 0;
            }

            foreach (DmsRecordFile item in displayRecordList)
            {
                // The parent-only view has one column, so one cell; the linked view needs name,
                // reason and the combined display text.
                string[] subItems
                    = isParentOnly ? new string[1] : new string[3];
                subItems[0] = item.RECORD_NAME;
                if (isParentOnly)
                {
                    ListViewItem lvItem = new ListViewItem(subItems);
                    displayListView.Items.Add(lvItem);
                }
                else
                {
                    // A non-blank MessageId marks a record that the check rejected; its reason
                    // text comes from reasonList.
                    string messageId = item.MessageId;
                    string reason = string.Empty;

                    // エラー理由をリストビューに投入するフォーマットで整形
                    if (!string.IsNullOrWhiteSpace(messageId))
                    {
                        // Filters reasonList by KOMOKU_ID equal to the message ID and uses the
                        // first matching row's KOMOKU_NAME, so a matching row must exist. A name N
                        // with reason R becomes R wrapped in parentheses, and the DISP cell shows
                        // N(R).
                        reason = string.Format("({0})", reasonList.Select(string.Format("KOMOKU_ID = '{0}'", messageId))[0]["KOMOKU_NAME"].ToString());
                    }

                    subItems[1] = reason;
                    // The combined text goes in the third cell because that is the only visible
                    // column.
                    subItems[2] = subItems[0] + subItems[1];
                    ListViewItem lvItem = new ListViewItem(subItems);
                    // The constructor sets Text from the first cell; it is overwritten with the
                    // combined text so the item's own text matches what is displayed.
                    lvItem.Text = lvItem.SubItems[2].Text;
                    if (!string.IsNullOrWhiteSpace(reason))
                    {
                        // Rejected records are shaded grey so they stand apart from the ones that
                        // will be approved.
                        lvItem.BackColor = Color.LightGray;
                    }
                    displayListView.Items.Add(lvItem);
                }


            }
        }

        /// <summary>
        /// 登録ボタンのクリック時処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントデータ</param>
        private void Btn_Register_Click(object sender, EventArgs e)
        {
            // The dialog closes only when selfApproval reports success; otherwise it stays open so
            // the user can retry or cancel.
            try
            {
                // 自己承認
                if (selfApproval())
                {
                    // 更新した場合
                    isUpdated = true;

                    // 画面を閉じる
                    Close();
                }
            }
            catch (Exception ex)
            {
                // エラーハンドラ（メッセージ表示して画面遷移しない）
                ShowException(ex);
            }
        }

        /// <summary>
        /// 自己承認
        /// </summary>
        /// <returns>true:自己承認, false:自己承認中断</returns>
        private bool selfApproval()
        {
            // Stays false unless the post succeeds, the server sends no message, and the returned
            // error list is empty.
            bool ret = false;

            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                // Web API設定
                req.WebAPI = CustomWebAPI.SelfApproval;
                // Uses CustomWebAPI.SelfApproval with UPDATE, unlike the WebAPIDefine endpoint
                // used by the check.
                req.ProcId = ProcDefine.UPDATE;

                // 更新処理上で使用する情報をセット
                List<string> ids;
                // The selected radio button decides the scope: parent-only sends the IDs of the
                // selected records, and the other option also includes their linked records.
                if (Rad_SelectionOnly.Checked)
                {
                    // KEY1 of each lock item is sent as the record ID, so only the records locked
                    // during the check are updated.
                    ids = haitaListParentOnly.Select(s => s.KEY1).ToList();
                    req.SetParams(
                        JSON.RecordIds.ToString(), ids
                    );
                }
                else
                {
                    ids = haitaList.Select(s => s.KEY1).ToList();
                    req.SetParams(
                        JSON.RecordIds.ToString(), ids
                    );
                }

                // ダイアログメッセージで出力する処理名設定
                req.ProcName = DmsLanguage.GetText(LabelId.I0013);

                // データ取得処理実行
                Task<bool> task = req.DoPostAsync(true);

                // A failed post or a server message leaves ret false without showing extra
                // messages here.
                if (task.Result)
                {
                    // WebAPI側でメッセージが送信された場合は終了
                    if (string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        // エラーリスト取得
                        errorList = req.DeserializeObject<List<DmsRecordFile>>(JSON.ErrorList.ToString());
                        // エラー件数が0件以上
                        if(errorList.Count > 0)
                        {
                            // 一括エラーメッセージ
                            DMSMessageBox.ShowProccessErrorBulk(DmsLanguage.GetText(LabelId.I0013), errorList);
                        }
                        else
                        {
                            // 成功時メッセージ
                            DMSMessageBox.ShowMessage("I0001", req.ProcName);
                            // Success is reported only when the update returns no errors; any
                            // error shows the bulk error message and keeps the dialog open.
                            ret = true;
                        }
                    }

                }
            }
            // The caller sets isUpdated only when this is true, which later drives the refresh of
            // the owner.
            return ret;
        }

        /// <summary>
        /// キャンセルボタンのクリック時処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントデータ</param>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            // Closing through Cancel still raises FormClosed, so the locks are released there as
            // well.
            try
            {
                // 画面を閉じる
                Close();
            }
            catch (Exception ex)
            {
                // エラーハンドラ（メッセージ表示して画面遷移しない）
                ShowException(ex);
            }
        }

        /// <summary>
        ///  FormClosed イベントハンドラです。
        ///  画面が閉じられた直後の処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void G0002_DialogSelfApproval_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs however the form closes, whether by Register, Cancel, the window button or the
            // Shown auto-close.
            try
            {
                // ハイタ解除(ハイタ要素がある場合のみ)
                if(haitaList != null && haitaList.Count > 0)
                {
                    // Releases the full lock list, including linked records, whichever scope was
                    // approved; the screen ID description identifies the lock owner.
                    DmsHaita.UnLock(EnumUtility.GetDescription(GamenId), haitaList);
                }

                // 更新した場合
                if (isUpdated)
                {
                    // メイン画面がある場合
                    DmsBaseForm ownerForm = OwnerForm ?? (DmsBaseForm)Owner;
                    // OwnerForm takes priority over Owner; the refresh is applied only when that
                    // owner is the main G0002 screen, to reload the awaiting-approval folder.
                    if (ownerForm != null && ownerForm is G0002_Main)
                    {
                        // 表示を更新
                        ((G0002_Main)ownerForm).Refresh(DmsCommonConstValue.FOLDER_TYPE._2_WAIT_APPROVAL);
                    }
                }
            }
            catch (Exception ex)
            {
                // エラーハンドラ（メッセージ表示して画面遷移しない）
                ShowException(ex);
            }
        }

        /// <summary>
        /// Shown イベントハンドラです。
        /// 画面が初期表示された、最初の１回だけ呼び出される
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void G0002_DialogSelfApproval_Shown(object sender, EventArgs e)
        {
            // Shown fires once after the first display, so a failed check makes the dialog flash
            // open and close; the owner is expected to report PreMessageId.
            try
            {
                // 事前チェックで表示対象とならなかった場合
                if (!isShow)
                {
                    // 画面を閉じる
                    Close();
                }
            }
            catch (Exception ex)
            {
                // エラーハンドラ（メッセージ表示して画面遷移しない）
                ShowException(ex);
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on explicit disposal, then lets the base form
            // dispose its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            Pnl_Display = new TableLayoutPanel();
            Lbl_Selection = new DmsLabel();
            flowLayoutPanel1 = new FlowLayoutPanel();
            Btn_Register = new DmsButton();
            Btn_Cancel = new DmsButton();
            Rad_SelectionOnly = new DmsRadioButton();
            Rad_WithChild = new DmsRadioButton();
            Lst_SelectedDocs = new ListView();
            Col_RecordName = new ColumnHeader();
            Lst_WithLinkChild = new ListView();
            Col_RecordName2 = new ColumnHeader();
            Col_Reason = new ColumnHeader();
            Col_RecordDisp = new ColumnHeader();
            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutPanel2 = new TableLayoutPanel();
            panel.SuspendLayout();
            Pnl_Display.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            SuspendLayout();
            //
            // panel
            //
            panel.Controls.Add(Pnl_Display);
            panel.Padding = new Padding(6);
            panel.Size = new Size(682, 360);
            //
            // Pnl_Display
            //
            Pnl_Display.AutoSize = true;
            Pnl_Display.ColumnCount = 3;
            Pnl_Display.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            Pnl_Display.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            Pnl_Display.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            Pnl_Display.Controls.Add(Lbl_Selection, 0, 0);
            Pnl_Display.Controls.Add(Rad_SelectionOnly, 0, 1);
            Pnl_Display.Controls.Add(Rad_WithChild, 2, 1);
            Pnl_Display.Controls.Add(tableLayoutPanel1, 0, 2);
            Pnl_Display.Controls.Add(tableLayoutPanel2, 2, 2);
            Pnl_Display.Controls.Add(flowLayoutPanel1, 0, 3);
            Pnl_Display.Dock = DockStyle.Fill;
            Pnl_Display.Location = new Point(6, 6);
            Pnl_Display.Name = "Pnl_Display";
            Pnl_Display.RowCount = 4;
            Pnl_Display.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            Pnl_Display.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            Pnl_Display.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            Pnl_Display.RowStyles.Add(new RowStyle());
            Pnl_Display.Size = new Size(670, 348);
            Pnl_Display.TabIndex = 0;
            //
            // Lbl_Selection
            //
            Lbl_Selection.Anchor = AnchorStyles.Left;
            Lbl_Selection.AutoSize = true;
            Pnl_Display.SetColumnSpan(Lbl_Selection, 3);
            Lbl_Selection.LabelTypeId = LabelId.I0016;
            Lbl_Selection.Location = new Point(10, 6);
            Lbl_Selection.Margin = new Padding(10, 3, 3, 3);
            Lbl_Selection.MinimumSize = new Size(10, 0);
            Lbl_Selection.Name = "Lbl_Selection";
            Lbl_Selection.Size = new Size(10, 18);
            Lbl_Selection.TabIndex = 2;
            //
            // flowLayoutPanel1
            //
            flowLayoutPanel1.Anchor = AnchorStyles.Right;
            flowLayoutPanel1.AutoSize = true;
            Pnl_Display.SetColumnSpan(flowLayoutPanel1, 3);
            flowLayoutPanel1.Controls.Add(Btn_Register);
            flowLayoutPanel1.Controls.Add(Btn_Cancel);
            flowLayoutPanel1.Location = new Point(455, 311);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(212, 34);
            flowLayoutPanel1.TabIndex = 3;
            flowLayoutPanel1.WrapContents = false;
            //
            // Btn_Register
            //
            Btn_Register.LabelTypeId = LabelId.I0013;
            Btn_Register.Location = new Point(3, 3);
            Btn_Register.Name = "Btn_Register";
            Btn_Register.Size = new Size(100, 28);
            Btn_Register.TabIndex = 0;
            Btn_Register.Click += new EventHandler(Btn_Register_Click);
            //
            // Btn_Cancel
            //
            Btn_Cancel.LabelTypeId = LabelId.Cancel;
            Btn_Cancel.Location = new Point(109, 3);
            Btn_Cancel.Name = "Btn_Cancel";
            Btn_Cancel.Size = new Size(100, 28);
            Btn_Cancel.TabIndex = 0;
            Btn_Cancel.Click += new EventHandler(Btn_Cancel_Click);
            //
            // Rad_SelectionOnly
            //
            Rad_SelectionOnly.AutoSize = true;
            Rad_SelectionOnly.BackColor = SystemColors.ControlLight;
            Rad_SelectionOnly.Checked = true;
            Rad_SelectionOnly.Dock = DockStyle.Fill;
            Rad_SelectionOnly.Location = new Point(3, 33);
            Rad_SelectionOnly.Margin = new Padding(3, 3, 3, 0);
            Rad_SelectionOnly.Name = "Rad_SelectionOnly";
            Rad_SelectionOnly.Padding = new Padding(6, 0, 0, 0);
            Rad_SelectionOnly.Size = new Size(326, 32);
            Rad_SelectionOnly.TabIndex = 1;
            Rad_SelectionOnly.TabStop = true;
            Rad_SelectionOnly.Text = "選択された図面・文書のみ";
            Rad_SelectionOnly.UseVisualStyleBackColor = false;
            //
            // Rad_WithChild
            //
            Rad_WithChild.AutoSize = true;
            Rad_WithChild.BackColor = SystemColors.ControlLight;
            Rad_WithChild.Dock = DockStyle.Fill;
            Rad_WithChild.Location = new Point(340, 33);
            Rad_WithChild.Margin = new Padding(3, 3, 3, 0);
            Rad_WithChild.Name = "Rad_WithChild";
            Rad_WithChild.Padding = new Padding(6, 0, 0, 0);
            Rad_WithChild.Size = new Size(327, 32);
            Rad_WithChild.TabIndex = 1;
            Rad_WithChild.Text = "リンク先の未承認のすべての図面・文書";
            Rad_WithChild.UseVisualStyleBackColor = false;
            //
            // Lst_SelectedDocs
            //
            Lst_SelectedDocs.Columns.AddRange(new ColumnHeader[] { Col_RecordName });
            Lst_SelectedDocs.Dock = DockStyle.Fill;
            Lst_SelectedDocs.FullRowSelect = true;
            Lst_SelectedDocs.HeaderStyle = ColumnHeaderStyle.None;
            Lst_SelectedDocs.HideSelection = false;
            Lst_SelectedDocs.Location = new Point(20, 3);
            Lst_SelectedDocs.Margin = new Padding(20, 3, 10, 10);
            Lst_SelectedDocs.MultiSelect = false;
            Lst_SelectedDocs.Name = "Lst_SelectedDocs";
            Lst_SelectedDocs.Size = new Size(296, 227);
            Lst_SelectedDocs.TabIndex = 4;
            Lst_SelectedDocs.UseCompatibleStateImageBehavior = false;
            Lst_SelectedDocs.View = View.Details;
            //
            // Col_RecordName
            //
            Col_RecordName.Text = "RECORD_NAME";
            Col_RecordName.Width = 0;
            //
            // Lst_WithLinkChild
            //
            Lst_WithLinkChild.Columns.AddRange(new ColumnHeader[] { Col_RecordName2, Col_Reason, Col_RecordDisp });
            Lst_WithLinkChild.Dock = DockStyle.Fill;
            Lst_WithLinkChild.FullRowSelect = true;
            Lst_WithLinkChild.HeaderStyle = ColumnHeaderStyle.None;
            Lst_WithLinkChild.HideSelection = false;
            Lst_WithLinkChild.Location = new Point(20, 3);
            Lst_WithLinkChild.Margin = new Padding(20, 3, 10, 10);
            Lst_WithLinkChild.MultiSelect = false;
            Lst_WithLinkChild.Name = "Lst_WithLinkChild";
            Lst_WithLinkChild.Size = new Size(297, 227);
            Lst_WithLinkChild.TabIndex = 4;
            Lst_WithLinkChild.UseCompatibleStateImageBehavior = false;
            Lst_WithLinkChild.View = View.Details;
            //
            // Col_RecordName2
            //
            Col_RecordName2.Text = "RECORD_NAME";
            Col_RecordName2.Width = 0;
            //
            // Col_Reason
            //
            Col_Reason.Text = "ErrorReason";
            Col_Reason.Width = 0;
            //
            // Col_RecordDisp
            //
            Col_RecordDisp.Text = "DISP";
            Col_RecordDisp.Width = 0;
            //
            // tableLayoutPanel1
            //
            tableLayoutPanel1.BackColor = SystemColors.ControlLight;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(Lst_SelectedDocs, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(3, 65);
            tableLayoutPanel1.Margin = new Padding(3, 0, 3, 3);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new Size(326, 240);
            tableLayoutPanel1.TabIndex = 0;
            //
            // tableLayoutPanel2
            //
            tableLayoutPanel2.BackColor = SystemColors.ControlLight;
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(Lst_WithLinkChild, 0, 0);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(340, 65);
            tableLayoutPanel2.Margin = new Padding(3, 0, 3, 3);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel2.Size = new Size(327, 240);
            tableLayoutPanel2.TabIndex = 0;
            //
            // G0002_DialogSelfApproval
            //
            ClientSize = new Size(682, 385);
            Font = new Font("メイリオ", 9F);
            GamenId = DmsCommonConstValue.FormId.G0002;
            MaximizeBox = false;
            MinimumSize = new Size(639, 384);
            Name = "G0002_DialogSelfApproval";
            StartPosition = FormStartPosition.CenterScreen;
            FormClosed += new FormClosedEventHandler(G0002_DialogSelfApproval_FormClosed);
            Load += new EventHandler(G0002_DialogSelfApproval_Load);
            Shown += new EventHandler(G0002_DialogSelfApproval_Shown);
            panel.ResumeLayout(false);
            panel.PerformLayout();
            Pnl_Display.ResumeLayout(false);
            Pnl_Display.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
