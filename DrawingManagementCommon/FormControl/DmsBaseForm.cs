using System;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.Lang;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// 全画面の基底フォーム: 画面ID・文言の表示・ステータス表示・例外の表示
    /// </summary>
    public partial class DmsBaseForm : Form
    {
        /// <summary>画面の部品を載せるパネル</summary>
        protected DmsPanel panel;

        private readonly StatusStrip statusStrip;
        private readonly ToolStripStatusLabel statusLabel;

        public DmsBaseForm()
        {
            panel = new DmsPanel { Dock = DockStyle.Fill, Name = "panel" };
            statusLabel = new ToolStripStatusLabel { Spring = true, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
            statusStrip = new StatusStrip { Name = "statusStrip", SizingGrip = false };
            statusStrip.Items.Add(statusLabel);
            Controls.Add(panel);
            Controls.Add(statusStrip);
        }

        /// <summary>画面ID</summary>
        public DmsCommonConstValue.FormId GamenId { get; set; }

        /// <summary>ステータスバーの文言</summary>
        public string StatusMessage
        {
            get { return statusLabel.Text; }
            set { statusLabel.Text = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            applyLabels(this);
            SetFormTitle(GamenId);
            SystemTables.LabelsChanged += systemTables_LabelsChanged;
            base.OnLoad(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            SystemTables.LabelsChanged -= systemTables_LabelsChanged;
            base.OnFormClosed(e);
        }

        /// <summary>
        /// 文言テーブルが差し替えられたら (言語の切替) 表示をし直す
        /// </summary>
        private void systemTables_LabelsChanged(object sender, EventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => systemTables_LabelsChanged(sender, e)));
                return;
            }
            applyLabels(this);
            SetFormTitle(GamenId);
        }

        private static void applyLabels(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                ILabelTypeControl labelControl = control as ILabelTypeControl;
                if (labelControl != null)
                {
                    labelControl.ApplyLabel();
                }
                applyLabels(control);
            }
        }

        /// <summary>
        /// 画面IDの文言 (無ければシステム名) を画面タイトルにする
        /// </summary>
        public void SetFormTitle(DmsCommonConstValue.FormId formId)
        {
            string title;
            if (!DmsLanguage.TryGetText(formId.ToString(), out title))
            {
                title = Properties.Settings.Default.SystemTitle;
            }
            Text = title;
        }

        /// <summary>
        /// 例外を表示する (業務例外はそのメッセージ、それ以外はサーバーに報告して表示)
        /// </summary>
        public void ShowException(Exception ex)
        {
            DmsSendException.doAsyncShow(ex, Name);
        }
    }
}
