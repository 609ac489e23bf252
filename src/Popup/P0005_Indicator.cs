/*
 * Runs a progress dialog that saves every file of one common folder into a destination folder as
 * soon as the dialog is shown. The Shown handler drives the whole run: it fetches the folder's
 * record IDs from the web API, resolves them to their current files, and downloads each file while
 * updating the count label and the progress bar. The isBusy and isCancel flags are shared with the
 * Cancel button and the FormClosing handler, so closing the dialog during the run becomes a cancel
 * request. Unusable records and failed downloads are collected and reported together after the
 * loop, but a download error that cannot be continued stops the run at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagement.Common;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Node;
using DrawingManagementCommon.Trans;

namespace DrawingManagement.Popup
{
    /// <summary>
    /// P0005:共通フォルダの名前を付けて保存（進捗表示）
    /// </summary>
    public class P0005_Indicator : DmsBaseForm
    {
        /// <summary>
        /// 保存するフォルダ
        /// </summary>
        private readonly DmsNodeItem folder;

        /// <summary>
        /// 保存先
        /// </summary>
        private readonly string dstPath;

        /// <summary>
        /// 保存中
        /// </summary>
        private bool isBusy;

        /// <summary>
        /// 中止要求
        /// </summary>
        private bool isCancel;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="tag">保存する共通フォルダ</param>
        /// <param name="dstPath">保存先フォルダ</param>
        public P0005_Indicator(DmsNodeItem tag, string dstPath)
        {
            InitializeComponent();
            this.Text = DmsLanguage.GetText(LabelId.LabelId532);
            this.folder = tag;
            this.dstPath = dstPath;
        }

        /// <summary>
        /// 保存中か
        /// </summary>
        public bool IsBusy()
        {
            return isBusy;
        }

        /// <summary>
        /// 表示されたら保存を始める
        /// </summary>
        private async void P0005_Indicator_Shown(object sender, EventArgs e)
        {
            try
            {
                // The flag is set before the await so that a close attempt during the save is
                // turned into a cancel request instead of closing the form.
                isBusy = true;
                await saveFolderFiles();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
            finally
            {
                // The flag must be cleared before Close, because FormClosing refuses every close
                // while isBusy is true and the dialog would stay open.
                isBusy = false;
                Close();
            }
        }

        /// <summary>
        /// フォルダのレコードのファイルを保存先に保存
        /// </summary>
        private async Task saveFolderFiles()
        {
            string procName = DmsLanguage.GetText(LabelId.LabelId532);
            Lbl_Folder.Text = folder.FOLDER_NAME;

            // A null result means the request failed or getRecordIds has already shown a message,
            // so the method returns quietly; an empty list is reported here as E0010.
            List<string> recordIds = getRecordIds();
            if (recordIds == null)
            {
                return;
            }
            if (recordIds.Count == 0)
            {
                DMSMessageBox.ShowMessage(this, "E0010");
                return;
            }

            List<DmsRecordFile> files = DmsCommand.GetInstance().GetCurrentInfo(this, recordIds.ToArray(), true);
            if (files == null || files.Count == 0)
            {
                return;
            }

            var errorList = new List<DmsRecordFile>();
            Prg_Progress.Maximum = files.Count;
            // The cancel flag is checked only between files, so a download already in progress
            // finishes first.
            for (int i = 0; i < files.Count && !isCancel; i++)
            {
                DmsRecordFile item = files[i];
                // For example, while handling the third of 10 files the label reads "3 / 10".
                // Refresh repaints it right away because the loop runs on the UI thread.
                Lbl_Count.Text = string.Format("{0} / {1}", i + 1, files.Count);
                Lbl_Count.Refresh();

                // A record that came back with a message ID or a blank FILE_ID is counted as an
                // error without any download attempt.
                if (!string.IsNullOrWhiteSpace(item.MessageId) || string.IsNullOrWhiteSpace(item.FILE_ID))
                {
                    // ファイルの無いレコード、取得できないレコード
                    errorList.Add(item);
                }
                else
                {
                    item.SetHiddenPath(false);
                    if (!item.DownloadSaveAt(this, dstPath, false, true))
                    {
                        // If the error cannot be continued, the method returns at once, so errors
                        // collected earlier are not shown in the bulk report.
                        if (!string.IsNullOrWhiteSpace(item.ResMessageId) && !DmsMessage.IsCanContinu(item.ResMessageId))
                        {
                            // 継続できないエラーは中止
                            DMSMessageBox.ShowMessage(this, item.ResMessageId, item.ResMessageArgs);
                            return;
                        }
                        errorList.Add(item);
                    }
                }

                // Value ends at files.Count, which matches Maximum, so the bar is full after the
                // last file. The short delay that follows lets the Cancel click be handled.
                Prg_Progress.Value = i + 1;
                // 中止ボタンを受け付ける
                await Task.Delay(10);
            }

            // Errors are reported even after a cancel. The completion message appears only when
            // there are no errors and no cancel, so a clean cancel shows nothing.
            if (errorList.Count > 0)
            {
                DMSMessageBox.ShowProccessErrorBulk(procName, errorList);
            }
            else if (!isCancel)
            {
                DMSMessageBox.ShowMessage(this, "I0001", procName);
            }
        }

        /// <summary>
        /// フォルダのレコードID一覧を取得
        /// </summary>
        /// <returns>取得できない場合 null</returns>
        private List<string> getRecordIds()
        {
            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                req.WebAPI = WebAPIDefine.GetCommonData;
                req.SetParams("RootFolderName", DmsLanguage.GetText(LabelId.LBLID84));//資料集
                req.SetParams("Folder_Id", folder.FOLDER_ID);
                req.SetParams("Folder_Type", folder.FOLDER_TYPE.ToString());
                // フォルダ全体が対象のため件数確認はしない
                req.SetParams("ConfirmYes", "1");

                // Reading Result waits synchronously for the post to finish.
                if (!req.DoPostAsync(true, "").Result)
                {
                    return null;
                }
                if (!DmsMessage.IsCanContinu(req.ResMessageId))
                {
                    DMSMessageBox.ShowMessage(this, req.ResMessageId, req.ResMessageArgs);
                    return null;
                }

                var ids = new List<string>();
                // Blank and repeated RECORD_ID values are skipped, so rows "A", "A" and "" give
                // one ID. If the table or the column is missing, an empty list is returned.
                DataTable list = req.DeserializeObject<DataTable>("ResultList");
                if (list != null && list.Columns.Contains(TBW_RECORD.RECORD_ID.ToString()))
                {
                    foreach (DataRow row in list.Rows)
                    {
                        string id = row[TBW_RECORD.RECORD_ID.ToString()].ToString();
                        if (!string.IsNullOrWhiteSpace(id) && !ids.Contains(id))
                        {
                            ids.Add(id);
                        }
                    }
                }
                return ids;
            }
        }

        /// <summary>
        /// 中止
        /// </summary>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            // Disabling the button makes the request one-shot; the loop sees the flag before the
            // next file.
            isCancel = true;
            Btn_Cancel.Enabled = false;
        }

        /// <summary>
        /// 保存中は閉じずに中止を要求する
        /// </summary>
        private void P0005_Indicator_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While saving, a close from the title bar is refused and turned into a cancel; the
            // Shown handler's finally closes the form after the loop stops.
            if (isBusy)
            {
                isCancel = true;
                e.Cancel = true;
            }
        }

        #region Windows フォーム デザイナーで生成されたコード

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the folder label, progress bar, count label and Cancel button inside the
        /// inherited panel, and wires the Shown and FormClosing handlers that start and guard the
        /// save run.
        /// </summary>
        private void InitializeComponent()
        {
            this.Lbl_Folder = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Prg_Progress = new System.Windows.Forms.ProgressBar();
            this.Lbl_Count = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Btn_Cancel = new DrawingManagementCommon.FormControl.DmsButton();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.Lbl_Folder);
            this.panel.Controls.Add(this.Prg_Progress);
            this.panel.Controls.Add(this.Lbl_Count);
            this.panel.Controls.Add(this.Btn_Cancel);
            this.panel.Size = new System.Drawing.Size(384, 131);
            // 
            // Lbl_Folder
            // 
            this.Lbl_Folder.AutoEllipsis = true;
            this.Lbl_Folder.Location = new System.Drawing.Point(12, 12);
            this.Lbl_Folder.Name = "Lbl_Folder";
            this.Lbl_Folder.Size = new System.Drawing.Size(360, 18);
            this.Lbl_Folder.TabIndex = 0;
            // 
            // Prg_Progress
            // 
            this.Prg_Progress.Location = new System.Drawing.Point(12, 38);
            this.Prg_Progress.Name = "Prg_Progress";
            this.Prg_Progress.Size = new System.Drawing.Size(360, 23);
            this.Prg_Progress.TabIndex = 1;
            // 
            // Lbl_Count
            // 
            this.Lbl_Count.Location = new System.Drawing.Point(12, 66);
            this.Lbl_Count.Name = "Lbl_Count";
            this.Lbl_Count.Size = new System.Drawing.Size(360, 18);
            this.Lbl_Count.TabIndex = 2;
            this.Lbl_Count.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Btn_Cancel;
            this.Btn_Cancel.Location = new System.Drawing.Point(272, 92);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(100, 28);
            this.Btn_Cancel.TabIndex = 3;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // P0005_Indicator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 131);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "P0005_Indicator";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.P0005_Indicator_FormClosing);
            this.Shown += new System.EventHandler(this.P0005_Indicator_Shown);
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DrawingManagementCommon.FormControl.DmsLabel Lbl_Folder;
        private System.Windows.Forms.ProgressBar Prg_Progress;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_Count;
        private DrawingManagementCommon.FormControl.DmsButton Btn_Cancel;
    }
}
