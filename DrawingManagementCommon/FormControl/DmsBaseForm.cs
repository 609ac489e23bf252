/*
 * Base for all forms. It builds a fill panel and a status strip, and it hooks into load, show and
 * close. While loading it can disable the panel. Load-time errors are queued and shown after the
 * form appears. It subscribes to SystemTables.LabelsChanged in OnLoad and unsubscribes in
 * OnFormClosed, and on each change it relabels controls and rebuilds the title. Other helpers
 * track child windows opened through ShowForm and ShowDialogForm, switch input controls on and
 * off, check access levels, draw count badges on the icon, close Excel windows for checkout files,
 * run per-form API requests under the wait indicator, and delete selected spread rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.Lang;
using Stec.Common.Log;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// 全画面の基底フォーム: 画面ID・文言の表示・ステータス表示・例外の表示・子画面・権限・排他・待機表示
    /// </summary>
    public partial class DmsBaseForm : Form
    {
        /// <summary>画面の部品を載せるパネル</summary>
        protected DmsPanel panel;

        /// <summary>
        /// The form creates this strip in its constructor and holds it for the life of the form.
        /// ClearStatusAll clears every item in it.
        /// </summary>
        private readonly StatusStrip statusStrip;
        /// <summary>
        /// This is the single label with Spring set, and StatusMessage reads and writes it.
        /// </summary>
        private readonly ToolStripStatusLabel statusLabel;

        /// <summary>この画面を親として開いている子画面</summary>
        private readonly List<DmsBaseForm> childWindows = new List<DmsBaseForm>();

        /// <summary>タイトルに使う画面ID (SetFormTitle で最後に指定したもの)</summary>
        private DmsCommonConstValue.FormId? titleFormId;
        /// <summary>SetCustomTitle の文言</summary>
        private string customTitle;
        /// <summary>
        /// When true, applyTitle puts the form-ID text, " - " and the custom text together.
        /// </summary>
        private bool customWithFormTitle;
        /// <summary>
        /// When false, applyTitle uses the custom title once and then clears it, so the next
        /// relabel goes back to the form-ID title.
        /// </summary>
        private bool customKeep;

        /// <summary>バッジを付ける前のアイコン</summary>
        private Icon badgeBaseIcon;

        /// <summary>
        /// Builds the layout. The fill panel is added before the status strip, so the strip takes
        /// its docked edge first and the panel fills what is left.
        /// </summary>
        public DmsBaseForm()
        {
            panel = new DmsPanel { Dock = DockStyle.Fill, Name = "panel" };
            statusLabel = new ToolStripStatusLabel { Spring = true, TextAlign = ContentAlignment.MiddleLeft };
            statusStrip = new StatusStrip { Name = "statusStrip", SizingGrip = false };
            statusStrip.Items.Add(statusLabel);
            Controls.Add(panel);
            Controls.Add(statusStrip);
            // Starts as an empty string rather than null.
            FormCode = "";
        }

        /// <summary>画面表示前後の汎用イベントの型</summary>
        public delegate void GenericEventHandler(object sender, DmsGenericEventArgs e);

        /// <summary>ロード後に画面が表示された時のイベントの型</summary>
        public delegate void LoadVisibleAfterHandler(object sender, DmsGenericEventArgs e);

        /// <summary>この画面がメッセージを表示する前に発生する</summary>
        public event GenericEventHandler Generic;

        /// <summary>ロードが終わり画面が表示された後に発生する</summary>
        public event LoadVisibleAfterHandler LoadVisibleAfter;

        /// <summary>画面ID</summary>
        public DmsCommonConstValue.FormId GamenId { get; set; }

        /// <summary>画面の種類コード (FormConst の値。既定は空)</summary>
        public string FormCode { get; set; }

        /// <summary>印刷範囲を表示する画面か (設定値の保持のみ)</summary>
        public bool ShowPrintArea { get; set; }

        /// <summary>ロードが終わるまで画面の部品を使用不可にするか (表示後に戻す)</summary>
        public bool BeforeLoadControlDisable { get; set; }

        /// <summary>この画面を開いた画面 (ShowForm / ShowDialogForm の引数)</summary>
        public DmsBaseForm OwnerForm { get; private set; }

        /// <summary>この画面から ShowForm / ShowDialogForm で開き、まだ閉じていない画面</summary>
        public IEnumerable<DmsBaseForm> ChildWindows
        {
            // Returns a copy, so callers can loop over it while child forms close and remove
            // themselves in OnFormClosed.
            get { return childWindows.ToArray(); }
        }

        /// <summary>ステータスバーの文言 (画面のスレッド以外からも設定できる)</summary>
        public string StatusMessage
        {
            get { return statusLabel.Text; }
            set
            {
                if (InvokeRequired)
                {
                    // From another thread, the property sets itself again on the UI thread through
                    // BeginInvoke, so the label text changes asynchronously.
                    BeginInvoke(new Action(() => StatusMessage = value));
                    return;
                }
                statusLabel.Text = value;
            }
        }

        /// <summary>
        /// Labels and title are applied before the Load handlers run, so the handlers already see
        /// localized text.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            applyLabels(this);
            SetFormTitle(GamenId);
            // LabelsChanged is static, so it would keep this form reachable. OnFormClosed removes
            // the handler.
            SystemTables.LabelsChanged += systemTables_LabelsChanged;
            if (BeforeLoadControlDisable)
            {
                panel.Enabled = false;
            }
            try
            {
                // base.OnLoad raises the Load handlers. An exception from them is logged and
                // queued instead of breaking the form's creation.
                base.OnLoad(e);
            }
            catch (Exception ex)
            {
                // ロード中の想定外のエラーは表示後に出す (ShowProcBeforeMessageAsync / OnShown)
                StecLogger.Fatal(Name + " Load", ex);
                procBeforeErrors.Add(ex);
            }
        }

        /// <summary>
        /// Runs after the form is first shown. It undoes the load-time disabling, raises
        /// LoadVisibleAfter with a null message ID and the current title, and then shows any queued
        /// load errors.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (BeforeLoadControlDisable)
            {
                panel.Enabled = true;
            }
            LoadVisibleAfter?.Invoke(this, new DmsGenericEventArgs(null, Text));
            showProcBeforeErrors();
        }

        /// <summary>
        /// Unsubscribes, calls releaseAllHaita, disposes the indicator and leaves the owner's child
        /// list, all before FormClosed handlers run through the base call.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            SystemTables.LabelsChanged -= systemTables_LabelsChanged;
            releaseAllHaita();
            if (loading != null && !loading.IsDisposed)
            {
                loading.Dispose();
            }
            if (OwnerForm != null)
            {
                OwnerForm.childWindows.Remove(this);
            }
            base.OnFormClosed(e);
        }

        /// <summary>
        /// 文言テーブルが差し替えられたら (言語の切替) 表示をし直す
        /// </summary>
        private void systemTables_LabelsChanged(object sender, EventArgs e)
        {
            // A late notification for a closed form is ignored.
            if (IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                // Language changes can be signalled from another thread, so the handler posts
                // itself to the UI thread.
                BeginInvoke(new Action(() => systemTables_LabelsChanged(sender, e)));
                return;
            }
            applyLabels(this);
            applyTitle();
        }

        /// <summary>
        /// Walks the control tree depth first and calls ApplyLabel on each ILabelTypeControl.
        /// </summary>
        private static void applyLabels(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                ILabelTypeControl labelControl = control as ILabelTypeControl;
                if (labelControl != null)
                {
                    labelControl.ApplyLabel();
                }
                ToolStrip strip = control as ToolStrip;
                if (strip != null)
                {
                    // ToolStrip items and context menu items are not in Controls, so they are
                    // walked separately.
                    applyLabels(strip.Items);
                }
                if (control.ContextMenuStrip != null)
                {
                    applyLabels(control.ContextMenuStrip.Items);
                }
                // The recursion also covers ToolStrips and their child controls.
                applyLabels(control);
            }
        }

        /// <summary>
        /// メニュー項目 (コントロールではない) の文言を表示し直す
        /// </summary>
        private static void applyLabels(ToolStripItemCollection items)
        {
            // Goes into drop-down submenus at any depth.
            foreach (ToolStripItem item in items)
            {
                ILabelTypeControl labelItem = item as ILabelTypeControl;
                if (labelItem != null)
                {
                    labelItem.ApplyLabel();
                }
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                if (dropDown != null && dropDown.HasDropDownItems)
                {
                    applyLabels(dropDown.DropDownItems);
                }
            }
        }

        /// <summary>
        /// 画面IDの文言 (無ければシステム名) を画面タイトルにする
        /// </summary>
        public void SetFormTitle(DmsCommonConstValue.FormId formId)
        {
            // Setting a form-ID title drops any custom title.
            titleFormId = formId;
            customTitle = null;
            applyTitle();
        }

        /// <summary>
        /// 画面タイトルに任意の文言を出す
        /// </summary>
        /// <param name="title">表示する文言</param>
        /// <param name="withFormTitle">画面IDの文言の後ろに付ける (画面名 - 文言)</param>
        /// <param name="keep">言語の切替で表示し直した後も残す</param>
        public void SetCustomTitle(string title, bool withFormTitle, bool keep)
        {
            // A null title becomes empty rather than meaning "no custom title".
            customTitle = title ?? "";
            customWithFormTitle = withFormTitle;
            customKeep = keep;
            applyTitle();
        }

        /// <summary>
        /// Example: if the form-ID text is "A", the custom title is "B" and withFormTitle is true,
        /// the title becomes "A - B". If the text lookup fails, the title falls back to
        /// SystemTitle.
        /// </summary>
        private void applyTitle()
        {
            string title;
            if (!titleFormId.HasValue || !DmsLanguage.TryGetText(titleFormId.Value.ToString(), out title))
            {
                title = Properties.Settings.Default.SystemTitle;
            }
            if (customTitle != null)
            {
                // If the base title is empty, the custom text is used alone without the separator.
                title = customWithFormTitle && !string.IsNullOrEmpty(title) ? title + " - " + customTitle : customTitle;
                if (!customKeep)
                {
                    customTitle = null;
                }
            }
            Text = title;
        }

        /// <summary>
        /// ステータスバーの文言をすべて消す
        /// </summary>
        public void ClearStatusAll()
        {
            // This clears every item, including statusLabel, so StatusMessage becomes empty.
            foreach (ToolStripItem item in statusStrip.Items)
            {
                item.Text = "";
            }
        }

        /// <summary>
        /// 例外を表示する (業務例外はそのメッセージ、それ以外はサーバーに報告して表示)
        /// </summary>
        public void ShowException(Exception ex)
        {
            // Passes the form Name along with the exception.
            DmsSendException.doAsyncShow(ex, Name);
        }

        // ------------------------------------------------------------ 子画面

        /// <summary>
        /// 画面をモードレスで開く
        /// </summary>
        /// <param name="owner">開く元の画面</param>
        /// <param name="independent">true: 元の画面に所有させず独立したウィンドウにする (OwnerForm だけ持つ)</param>
        public void ShowForm(Form owner, bool independent = false)
        {
            // OwnerForm and the child list are updated before the form is shown.
            attachOwner(owner);
            if (independent || owner == null)
            {
                // An independent window has no Windows owner, so it does not minimize with the
                // opener or stay above it. OwnerForm is still set.
                Show();
            }
            else
            {
                Show(owner);
            }
        }

        /// <summary>
        /// 画面をモーダルで開く
        /// </summary>
        public void ShowDialogForm(Form owner)
        {
            attachOwner(owner);
            if (owner == null)
            {
                ShowDialog();
            }
            else
            {
                ShowDialog(owner);
            }
        }

        /// <summary>
        /// Moves this form from a previous owner's child list to the new owner's. An owner that is
        /// not a DmsBaseForm leaves OwnerForm null.
        /// </summary>
        private void attachOwner(Form owner)
        {
            DmsBaseForm dmsOwner = owner as DmsBaseForm;
            if (OwnerForm != null && OwnerForm != dmsOwner)
            {
                OwnerForm.childWindows.Remove(this);
            }
            OwnerForm = dmsOwner;
            // The Contains check keeps a reopened form from being listed twice.
            if (dmsOwner != null && !dmsOwner.childWindows.Contains(this))
            {
                dmsOwner.childWindows.Add(this);
            }
        }

        /// <summary>
        /// 待機表示を消して画面を閉じる
        /// </summary>
        /// <param name="isCancel">true: DialogResult を Cancel に、false: OK にして閉じる</param>
        public void CloseBaseForm(bool isCancel)
        {
            // The wait indicator is hidden before closing. For a modal form, setting DialogResult
            // also ends ShowDialog.
            closeWait();
            DialogResult = isCancel ? DialogResult.Cancel : DialogResult.OK;
            Close();
        }

        // ------------------------------------------------------------ 使用可否

        /// <summary>
        /// 画面の入力部品とボタンの使用可否をまとめて切り替える (ラベル・一覧は対象外)
        /// </summary>
        /// <param name="enabled">使用可にするか</param>
        /// <param name="withCloseButton">閉じる/キャンセルのボタンも切り替えるか (false: そのまま)</param>
        public void SetEnabled(bool enabled, bool withCloseButton = false)
        {
            setEnabled(panel, enabled, withCloseButton);
        }

        /// <summary>
        /// Sets inputs and buttons directly. Any other control is recursed into and keeps its own
        /// Enabled, so containers, labels and grids stay as they are.
        /// </summary>
        private void setEnabled(Control parent, bool enabled, bool withCloseButton)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is TextBoxBase || control is ComboBox || control is DateTimePicker || control is NumericUpDown)
                {
                    control.Enabled = enabled;
                }
                else if (control is ButtonBase)
                {
                    // Close buttons keep their state unless withCloseButton is true, so a busy
                    // form can still be closed.
                    if (withCloseButton || !isCloseButton(control))
                    {
                        control.Enabled = enabled;
                    }
                }
                else
                {
                    setEnabled(control, enabled, withCloseButton);
                }
            }
        }

        private bool isCloseButton(Control control)
        {
            Button button = control as Button;
            if (button == null)
            {
                return false;
            }
            // A button counts as a close button if any of four signs holds: it is the form's
            // CancelButton, it has DialogResult.Cancel, or it is named Btn_Close or Btn_Cancel.
            return button == CancelButton || button.DialogResult == DialogResult.Cancel
                || button.Name == "Btn_Close" || button.Name == "Btn_Cancel";
        }

        // ------------------------------------------------------------ 権限

        /// <summary>この画面の更新権限があるか</summary>
        public bool isAccessWritable()
        {
            // Checks the EDIT level through checkAccessLevelOver.
            return UserInfo.GetInstance().checkAccessLevelOver(GamenId, DmsCommonConstValue.SECURITY.EDIT);
        }

        /// <summary>この画面の削除権限 (管理者権限) があるか</summary>
        public bool isAccessDeletable()
        {
            return UserInfo.GetInstance().checkAccessLevelOver(GamenId, DmsCommonConstValue.SECURITY.ADMINISTRATOR);
        }

        /// <summary>この画面が参照のみか (更新権限が無い)</summary>
        public bool isAccessReadOnly()
        {
            // Uses checkAccessLevel with EDIT rather than the Over variant used by
            // isAccessWritable.
            return UserInfo.GetInstance().checkAccessLevel(GamenId, DmsCommonConstValue.SECURITY.EDIT);
        }

        // ------------------------------------------------------------ その他

        /// <summary>
        /// 操作の記録をログに書く
        /// </summary>
        /// <param name="place">画面 (例: 加工:プロパティ画面)</param>
        /// <param name="operation">操作 (Click, Tab …)</param>
        /// <param name="detail">操作の対象</param>
        public void Traceability(string place, string operation, string detail)
        {
            // Writes one space-separated line: trace, user ID, form Name, place, operation,
            // detail.
            StecLogger.Info("trace " + UserInfo.GetInstance().UserId + " " + Name + " " + place + " " + operation + " " + detail);
        }

        /// <summary>
        /// 画面のアイコンに件数のバッジを付ける (0 以下で外す)
        /// </summary>
        public void ChangeIconBadge(int count)
        {
            // Icon changes are posted to the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => ChangeIconBadge(count)));
                return;
            }
            if (badgeBaseIcon == null)
            {
                // The first call stores the unbadged icon, so later badges draw on it rather than
                // on an earlier badge.
                badgeBaseIcon = Icon ?? SystemVariable.ClientIcon;
            }
            // A count of zero or less restores the stored icon. With no icon at all, nothing
            // changes.
            if (count <= 0 || badgeBaseIcon == null)
            {
                if (badgeBaseIcon != null)
                {
                    Icon = badgeBaseIcon;
                }
                return;
            }
            try
            {
                // Counts above 99 are shown as "99+". For example, 150 becomes "99+" and 7 becomes
                // "7".
                Icon = makeBadgeIcon(badgeBaseIcon, count > 99 ? "99+" : count.ToString());
            }
            catch (Exception ex)
            {
                // アイコンを作れない環境では件数をログにだけ残す
                StecLogger.Info("badge " + count + " " + ex.Message);
            }
        }

        /// <summary>
        /// Draws the base icon at 32×32 with a red 18-pixel circle in the lower-right corner and
        /// white centred text. Three-character text such as "99+" uses a 7-pixel font instead of 9
        /// so that it fits.
        /// </summary>
        private static Icon makeBadgeIcon(Icon baseIcon, string text)
        {
            using (Bitmap bitmap = new Bitmap(32, 32))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                using (Font font = new Font(FontFamily.GenericSansSerif, text.Length > 2 ? 7f : 9f, FontStyle.Bold, GraphicsUnit.Pixel))
                {
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    g.DrawIcon(baseIcon, new Rectangle(0, 0, 32, 32));
                    Rectangle badge = new Rectangle(14, 14, 18, 18);
                    g.FillEllipse(Brushes.Red, badge);
                    StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                    g.DrawString(text, font, Brushes.White, badge, center);
                }
                // The icon is built from an HICON taken from the bitmap before the bitmap is
                // disposed.
                return Icon.FromHandle(bitmap.GetHicon());
            }
        }

        /// <summary>
        /// チェックアウトで開いた Excel のうち、作業フォルダのファイルを開いているものを閉じる
        /// </summary>
        public Task CloseExcelForCheckout()
        {
            // The folder path is read on the calling thread, before the background task starts.
            string folder = SystemVariable.PrivateDataFileFolder;
            return Task.Run(() =>
            {
                // A missing or blank folder means there is nothing to close.
                if (string.IsNullOrWhiteSpace(folder) || !Directory.Exists(folder))
                {
                    return;
                }
                // The set compares names without regard to case. On Windows, "*.xls" also matches
                // .xlsx files, so the set removes the duplicates.
                HashSet<string> names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (string pattern in new[] { "*.xls", "*.xlsx", "*.xlsm" })
                {
                    foreach (string file in Directory.GetFiles(folder, pattern, SearchOption.AllDirectories))
                    {
                        names.Add(Path.GetFileName(file));
                    }
                }
                if (names.Count == 0)
                {
                    return;
                }
                foreach (Process process in Process.GetProcessesByName("EXCEL"))
                {
                    using (process)
                    {
                        try
                        {
                            // A window is matched if its title contains any collected file name,
                            // with or without the extension.
                            string title = process.MainWindowTitle ?? "";
                            foreach (string name in names)
                            {
                                if (title.IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0
                                    || title.IndexOf(Path.GetFileNameWithoutExtension(name), StringComparison.OrdinalIgnoreCase) >= 0)
                                {
                                    // CloseMainWindow only asks the window to close. The loop
                                    // stops at the first match for each process.
                                    process.CloseMainWindow();
                                    break;
                                }
                            }
                        }
                        catch (InvalidOperationException)
                        {
                            // 既に終了している
                        }
                    }
                }
            });
        }

        /// <summary>
        /// 画面の処理 procType を待機表示の下で実行する (エラーは表示する)
        /// </summary>
        public async Task StartBackgroundTaskAsync(string procType)
        {
            // The earlier Enabled state is saved and put back afterwards, so a panel that was
            // already disabled stays disabled.
            bool enabled = panel.Enabled;
            panel.Enabled = false;
            await ShowWaitForm();
            try
            {
                // A NotSupportedException from the base DMSApiRequestAsync is caught here and
                // shown like any other error.
                await DMSApiRequestAsync(procType);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
            finally
            {
                // In finally, the indicator closes even after an error. The panel is restored only
                // while the form still exists.
                closeWait();
                if (!IsDisposed)
                {
                    panel.Enabled = enabled;
                }
            }
        }

        /// <summary>
        /// 画面の処理 procType の Web API 要求。要求の組み立てと応答の反映は画面ごとに違うため、
        /// 処理を持つ画面が override する。
        /// </summary>
        protected virtual Task DMSApiRequestAsync(string procType)
        {
            // This method is not async, so the exception is thrown at the moment of the call.
            throw new NotSupportedException(Name + ": no request is defined for process '" + procType + "'");
        }

        /// <summary>
        /// 一覧の選択行を削除する (データ表に結び付いていればその行も表から除く)
        /// </summary>
        public Task DeleteSpreadCellSelectedRows(DmsSpread spread)
        {
            // If there is no spread, no sheet or no rows, the method returns at once.
            FarPoint.Win.Spread.SheetView sheet = spread?.ActiveSheet;
            if (sheet == null || sheet.RowCount == 0)
            {
                return Task.FromResult(0);
            }
            SortedSet<int> rows = new SortedSet<int>();
            foreach (FarPoint.Win.Spread.Model.CellRange range in sheet.GetSelections())
            {
                // A negative Row or RowCount means the selection covers all rows. Example: Row 2
                // with RowCount 3 adds rows 2, 3 and 4.
                int first = range.Row < 0 ? 0 : range.Row;
                int last = range.Row < 0 || range.RowCount < 0 ? sheet.RowCount - 1 : range.Row + range.RowCount - 1;
                // Row indices are capped at the sheet's row count.
                for (int row = first; row <= last && row < sheet.RowCount; row++)
                {
                    rows.Add(row);
                }
            }
            // With no selection, the active row is deleted.
            if (rows.Count == 0 && sheet.ActiveRowIndex >= 0)
            {
                rows.Add(sheet.ActiveRowIndex);
            }
            DataTable table = boundTable(sheet.DataSource);
            List<DataRow> dataRows = new List<DataRow>();
            // SortedSet.Reverse goes from the highest row down, so removing a sheet row does not
            // shift the rows still to be processed.
            foreach (int row in rows.Reverse())
            {
                // View rows are mapped to model rows so that the right DataRow is found when the
                // view is sorted or filtered.
                int model = sheet.GetModelRowFromViewRow(row);
                if (table != null && model >= 0 && model < table.Rows.Count)
                {
                    dataRows.Add(table.Rows[model]);
                }
                else
                {
                    sheet.RemoveRows(row, 1);
                }
            }
            // Bound rows are removed only after all mapping is done, because removing them earlier
            // would change later model indices.
            foreach (DataRow dataRow in dataRows)
            {
                table.Rows.Remove(dataRow);
            }
            sheet.ClearSelection();
            return Task.FromResult(0);
        }

        /// <summary>
        /// Finds the table behind a DataView, a DataSet (its first table, or null if it has none)
        /// or a DataTable. Any other source gives null.
        /// </summary>
        private static DataTable boundTable(object dataSource)
        {
            DataView view = dataSource as DataView;
            if (view != null)
            {
                return view.Table;
            }
            DataSet set = dataSource as DataSet;
            if (set != null)
            {
                return set.Tables.Count > 0 ? set.Tables[0] : null;
            }
            return dataSource as DataTable;
        }
    }
}
