/*
 * Builds a fixed-layout dialog in code. It asks which copy to open of a file that the current user
 * has checked out, when the last edit download was made on another machine. PreCheck must run
 * before the dialog is shown: it resets both result flags, decides whether the dialog is needed,
 * fills the message, sets up the choices and records localExists, which btnOk_Click relies on. The
 * OK handler turns the checked choice into IsSelectLocal and IsChangeMachine and closes with OK
 * only when the choice is accepted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using Stec.Common.Log;

namespace DrawingManagementCommon.Window
{
    /// <summary>
    /// 原本の選択: 自分がチェックアウトしているファイルを別の端末で編集用に取得している時に、
    /// この端末のファイルを開く (編集をこの端末に移す)、サーバーのファイルをこの端末に取得して編集する
    /// (編集をこの端末に移す)、サーバーのファイルを参照で開く、のどれかを選ばせる。
    /// 結果は IsSelectLocal (この端末のファイル) と IsChangeMachine (編集をこの端末に移す)。
    /// </summary>
    public class SelectMainFileWindow : Form
    {
        /// <summary>{0}します。よろしいですか？</summary>
        private const string MSG_CONFIRM = "Q0016";

        /// <summary>
        /// The file and the edit-only switch are fixed for the life of the dialog; PreCheck and the
        /// OK handler both query the file.
        /// </summary>
        private readonly DmsRecordFile file;
        private readonly bool isEditOnly;

        /// <summary>この端末に編集用のファイルがあるか (PreCheck で確かめる)</summary>
        private bool localExists;

        private readonly Label lblMessage = new Label { Name = "Lbl_Message", Location = new Point(12, 12), Size = new Size(456, 60) };
        private readonly RadioButton rdoLocal = new RadioButton { Name = "Rdo_Local", Location = new Point(24, 80), Size = new Size(444, 24) };
        private readonly RadioButton rdoServerEdit = new RadioButton { Name = "Rdo_ServerEdit", Location = new Point(24, 108), Size = new Size(444, 24) };
        private readonly RadioButton rdoServerRef = new RadioButton { Name = "Rdo_ServerRef", Location = new Point(24, 136), Size = new Size(444, 24) };
        private readonly Button btnOk = new Button { Name = "Btn_Ok", Text = "OK", Location = new Point(288, 172), Size = new Size(85, 27) };
        /// <summary>
        /// Cancel carries DialogResult.Cancel, so clicking it or pressing Escape closes the dialog
        /// without changing the result properties.
        /// </summary>
        private readonly Button btnCancel = new Button { Name = "Btn_Cancel", Location = new Point(383, 172), Size = new Size(85, 27), DialogResult = DialogResult.Cancel };

        /// <param name="owner">呼び出し元画面</param>
        /// <param name="file">対象のファイル (GetCurrentInfo の結果。SetHiddenPath 済み)</param>
        /// <param name="isEditOnly">true: 参照で開く選択肢を出さない (編集するファイルを選ぶ時)</param>
        public SelectMainFileWindow(DmsBaseForm owner, DmsRecordFile file, bool isEditOnly)
        {
            this.file = file;
            this.isEditOnly = isEditOnly;

            Name = "SelectMainFileWindow";
            Text = text("SelectMainFile_Title", "原本の選択", "Select the original file");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
            ClientSize = new Size(480, 212);
            if (SystemVariable.ClientIcon != null)
            {
                Icon = SystemVariable.ClientIcon;
            }

            rdoLocal.Text = text("SelectMainFile_Local", "この端末のファイルを開く（編集をこの端末に移す）",
                "Open the file on this computer (move editing here)");
            rdoServerEdit.Text = text("SelectMainFile_ServerEdit", "サーバーのファイルをこの端末に取得して編集する（編集をこの端末に移す）",
                "Download the server's file and edit it here (move editing here)");
            rdoServerRef.Text = text("SelectMainFile_ServerRef", "サーバーのファイルを参照で開く",
                "Open the server's file read-only");
            btnCancel.Text = text("Btn_Cancel", "キャンセル", "Cancel");

            Controls.Add(lblMessage);
            Controls.Add(rdoLocal);
            Controls.Add(rdoServerEdit);
            Controls.Add(rdoServerRef);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            // Only OK gets a handler, because the OK button has no DialogResult and the dialog
            // must stay open when a choice is refused.
            btnOk.Click += btnOk_Click;
        }

        /// <summary>この端末のファイルを開くか (false: サーバーのファイル)</summary>
        public bool IsSelectLocal { get; private set; }

        /// <summary>編集 (チェックアウトの取得端末) をこの端末に移すか</summary>
        public bool IsChangeMachine { get; private set; }

        /// <summary>
        /// 選択が必要か確かめ、選択肢を用意する。対象のファイルが無い、自分のチェックアウトでない、
        /// 既にこの端末で編集用に取得している場合は false (この画面は不要)。
        /// </summary>
        public bool PreCheck()
        {
            IsSelectLocal = false;
            IsChangeMachine = false;
            if (file == null || string.IsNullOrWhiteSpace(file.RECORD_ID) || string.IsNullOrWhiteSpace(file.FILE_ID))
            {
                StecLogger.Info("select main file: no file");
                return false;
            }
            // The choice matters only when the user holds the checkout and the last edit download
            // was not on this machine; otherwise both flags stay false and the dialog is not
            // needed.
            if (!file.IsUserCheckout() || file.IsLastDLLocal())
            {
                StecLogger.Info("select main file: not needed " + file.RECORD_ID);
                return false;
            }

            localExists = file.IsEditFileExists();
            string name = string.IsNullOrWhiteSpace(file.RECORD_NAME) ? file.RECORD_ID : file.RECORD_NAME;
            // When no edit download is recorded, the machine slot shows "-" instead of an empty
            // name.
            string machine = file.IsLastDLEmpty() ? "-" : file.MACHINE_NAME;
            lblMessage.Text = string.Format(text("SelectMainFile_Message",
                "{0} ({1}) は別の端末 ({2}) で編集用に取得されています。開くファイルを選んでください。",
                "{0} ({1}) was downloaded for editing on another computer ({2}). Choose the file to open."),
                name, file.Hidden_FileName, machine);

            // The local choice is disabled when this machine has no edit copy, and the read-only
            // choice is hidden in edit-only mode. The default selection is local when a copy
            // exists and server edit otherwise.
            rdoLocal.Enabled = localExists;
            rdoServerRef.Visible = !isEditOnly;
            if (localExists)
            {
                rdoLocal.Checked = true;
            }
            else
            {
                rdoServerEdit.Checked = true;
            }
            return true;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // localExists is tested again, so a local button that is checked but should be
            // unavailable cannot set IsSelectLocal. IsChangeMachine is recomputed here; PreCheck
            // has already excluded a last download on this machine, so it is normally true.
            if (rdoLocal.Checked && localExists)
            {
                IsSelectLocal = true;
                IsChangeMachine = !file.IsLastDLLocal();
            }
            else if (rdoServerEdit.Checked)
            {
                // この端末のファイルはサーバーのファイルで上書きされる
                if (file.IsEditFileExists()
                    && DMSMessageBox.ShowMessage(this, MSG_CONFIRM, rdoServerEdit.Text) != DialogResult.Yes)
                {
                    // Any answer but Yes returns without setting DialogResult, so the dialog stays
                    // open for another choice.
                    return;
                }
                IsSelectLocal = false;
                IsChangeMachine = true;
            }
            else if (rdoServerRef.Checked && !isEditOnly)
            {
                // The isEditOnly guard keeps the hidden choice from being accepted, and opening
                // for reference leaves both flags false.
                IsSelectLocal = false;
                IsChangeMachine = false;
            }
            else
            {
                // No acceptable choice is checked, for example none at all, so the click does
                // nothing.
                return;
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 文言 (文言テーブル、無ければ言語に合わせた既定の文言)
        /// </summary>
        private static string text(string labelId, string jpn, string eng)
        {
            string value;
            // A table entry is used only when it is present and non-empty. Otherwise the language
            // must equal "ENG" exactly to get the English text, and any other value gets Japanese.
            if (DmsLanguage.TryGetText(labelId, out value) && !string.IsNullOrEmpty(value))
            {
                return value;
            }
            return "ENG".Equals(SystemVariable.ApplicationLanguage) ? eng : jpn;
        }
    }
}
