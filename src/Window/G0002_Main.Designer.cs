namespace DrawingManagement.Window
{
    /// <summary>
    /// G0002
    /// </summary>
    partial class G0002_Main
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlForm = new System.Windows.Forms.Panel();
            this.pnlBack = new System.Windows.Forms.Panel();
            this.pnlBody = new System.Windows.Forms.Panel();
            this.pnlBodyLeft = new System.Windows.Forms.Panel();
            this.pnlTree = new System.Windows.Forms.Panel();
            this.pnlBodyRight = new System.Windows.Forms.Panel();
            this.pnlResultControlArea = new System.Windows.Forms.Panel();
            this.lblErrMsg = new System.Windows.Forms.Label();
            this.pnlErrMsg = new System.Windows.Forms.Panel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.pnlBottomLeft = new System.Windows.Forms.Panel();
            this.pnlBottomCenter = new System.Windows.Forms.Panel();
            this.pnlBottomRight = new System.Windows.Forms.Panel();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.pnlMenubar = new System.Windows.Forms.Panel();
            this.menuBar = new System.Windows.Forms.MenuStrip();
            this.menuAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSaibanTemp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOpenPDF = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileUpload = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSendToWork = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDelFromWork = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSendToCommon = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDelFromCommon = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCheckIn = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCheckOut = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCheckOutCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.menuShinsei = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSelfApproval = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.menuKengen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSetNotification = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMailNoticeSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCsv = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLink = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLinkToDown = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLinkToUp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSetLink = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDisp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSetDisp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSetDispCom = new System.Windows.Forms.ToolStripMenuItem();
            this.menuJokyo = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNoticeList = new System.Windows.Forms.ToolStripMenuItem();
            this.menuShoninList = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMailNoticeList = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProgress = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMaster = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSaiban = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMail = new System.Windows.Forms.ToolStripMenuItem();
            this.menuKeiyakusyoNotice = new System.Windows.Forms.ToolStripMenuItem();
            this.menuShoninRoute = new System.Windows.Forms.ToolStripMenuItem();
            this.menuZokuseiMaster = new System.Windows.Forms.ToolStripMenuItem();
            this.menuUser = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.menuToolBar = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStatusBar = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrTimerSearch = new System.Windows.Forms.Timer(this.components);
            this.tmrTimerMenuSearch = new System.Windows.Forms.Timer(this.components);
            this.pnlForm.SuspendLayout();
            this.pnlBack.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.pnlBodyLeft.SuspendLayout();
            this.pnlBodyRight.SuspendLayout();
            this.pnlResultControlArea.SuspendLayout();
            this.pnlErrMsg.SuspendLayout();
            this.pnlMenubar.SuspendLayout();
            this.menuBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlForm
            // 
            this.pnlForm.Controls.Add(this.pnlBack);
            this.pnlForm.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlForm.Location = new System.Drawing.Point(0, 61);
            this.pnlForm.Name = "pnlForm";
            this.pnlForm.Size = new System.Drawing.Size(1360, 675);
            this.pnlForm.TabIndex = 8;
            // 
            // pnlBack
            // 
            this.pnlBack.Controls.Add(this.pnlBody);
            this.pnlBack.Controls.Add(this.pnlBottom);
            this.pnlBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBack.Location = new System.Drawing.Point(0, 0);
            this.pnlBack.Name = "pnlBack";
            this.pnlBack.Size = new System.Drawing.Size(1360, 675);
            this.pnlBack.TabIndex = 0;
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.pnlBodyLeft);
            this.pnlBody.Controls.Add(this.pnlBodyRight);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 0);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(1360, 635);
            this.pnlBody.TabIndex = 5;
            // 
            // pnlBodyLeft
            // 
            this.pnlBodyLeft.AutoScroll = true;
            this.pnlBodyLeft.AutoScrollPosition = new System.Drawing.Point(0, 0);
            this.pnlBodyLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pnlBodyLeft.Controls.Add(this.pnlTree);
            this.pnlBodyLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlBodyLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlBodyLeft.Name = "pnlBodyLeft";
            this.pnlBodyLeft.Size = new System.Drawing.Size(390, 635);
            this.pnlBodyLeft.TabIndex = 8;
            this.pnlBodyLeft.Layout += new System.Windows.Forms.LayoutEventHandler(this.pnlBody_Layout);
            // 
            // pnlTree
            // 
            this.pnlTree.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pnlTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTree.Location = new System.Drawing.Point(0, 0);
            this.pnlTree.Name = "pnlTree";
            this.pnlTree.Size = new System.Drawing.Size(390, 635);
            this.pnlTree.TabIndex = 3;
            // 
            // pnlBodyRight
            // 
            this.pnlBodyRight.BackColor = System.Drawing.SystemColors.Window;
            this.pnlBodyRight.Controls.Add(this.pnlResultControlArea);
            this.pnlBodyRight.Controls.Add(this.pnlErrMsg);
            this.pnlBodyRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBodyRight.ForeColor = System.Drawing.SystemColors.WindowText;
            this.pnlBodyRight.Location = new System.Drawing.Point(390, 0);
            this.pnlBodyRight.Name = "pnlBodyRight";
            this.pnlBodyRight.Size = new System.Drawing.Size(970, 635);
            this.pnlBodyRight.TabIndex = 7;
            // 
            // pnlResultControlArea
            // 
            this.pnlResultControlArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlResultControlArea.Location = new System.Drawing.Point(0, 0);
            this.pnlResultControlArea.Name = "pnlResultControlArea";
            this.pnlResultControlArea.Size = new System.Drawing.Size(970, 621);
            this.pnlResultControlArea.TabIndex = 9;
            // 
            // lblErrMsg
            // 
            this.lblErrMsg.AutoSize = true;
            this.lblErrMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrMsg.Location = new System.Drawing.Point(14, 6);
            this.lblErrMsg.Name = "lblErrMsg";
            this.lblErrMsg.Size = new System.Drawing.Size(0, 15);
            this.lblErrMsg.TabIndex = 2;
            // 
            // pnlErrMsg
            // 
            this.pnlErrMsg.Controls.Add(this.lblErrMsg);
            this.pnlErrMsg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlErrMsg.Location = new System.Drawing.Point(0, 621);
            this.pnlErrMsg.Name = "pnlErrMsg";
            this.pnlErrMsg.Size = new System.Drawing.Size(970, 14);
            this.pnlErrMsg.TabIndex = 7;
            this.pnlErrMsg.Visible = false;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pnlBottom.Controls.Add(this.pnlBottomLeft);
            this.pnlBottom.Controls.Add(this.pnlBottomCenter);
            this.pnlBottom.Controls.Add(this.pnlBottomRight);
            this.pnlBottom.Controls.Add(this.pnlButton);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 635);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1360, 40);
            this.pnlBottom.TabIndex = 4;
            // 
            // pnlBottomLeft
            // 
            this.pnlBottomLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pnlBottomLeft.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlBottomLeft.Location = new System.Drawing.Point(1280, 0);
            this.pnlBottomLeft.Name = "pnlBottomLeft";
            this.pnlBottomLeft.Size = new System.Drawing.Size(0, 40);
            this.pnlBottomLeft.TabIndex = 1;
            // 
            // pnlBottomCenter
            // 
            this.pnlBottomCenter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pnlBottomCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBottomCenter.Location = new System.Drawing.Point(0, 0);
            this.pnlBottomCenter.Name = "pnlBottomCenter";
            this.pnlBottomCenter.Size = new System.Drawing.Size(1340, 40);
            this.pnlBottomCenter.TabIndex = 2;
            // 
            // pnlBottomRight
            // 
            this.pnlBottomRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pnlBottomRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlBottomRight.Location = new System.Drawing.Point(1340, 0);
            this.pnlBottomRight.Name = "pnlBottomRight";
            this.pnlBottomRight.Size = new System.Drawing.Size(20, 40);
            this.pnlBottomRight.TabIndex = 4;
            // 
            // pnlButton
            // 
            this.pnlButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlButton.Location = new System.Drawing.Point(0, 0);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(0, 40);
            this.pnlButton.TabIndex = 3;
            // 
            // pnlMenubar
            // 
            this.pnlMenubar.Controls.Add(this.menuBar);
            this.pnlMenubar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMenubar.Location = new System.Drawing.Point(0, 0);
            this.pnlMenubar.Name = "pnlMenubar";
            this.pnlMenubar.Size = new System.Drawing.Size(1360, 61);
            this.pnlMenubar.TabIndex = 12;
            // 
            // menuBar
            // 
            this.menuBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.menuBar.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAdd,
            this.menuSaibanTemp,
            this.menuFile,
            this.menuFolder,
            this.menuLink,
            this.menuDisp,
            this.menuJokyo,
            this.menuMaster,
            this.menuLanguage,
            this.menuToolBar,
            this.menuStatusBar,
            this.menuWindow});
            this.menuBar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.menuBar.Location = new System.Drawing.Point(0, 0);
            this.menuBar.Name = "menuBar";
            this.menuBar.Padding = new System.Windows.Forms.Padding(0);
            this.menuBar.Size = new System.Drawing.Size(1360, 25);
            this.menuBar.TabIndex = 11;
            this.menuBar.Text = "menuStrip1";
            // 
            // menuAdd
            // 
            this.menuAdd.Name = "menuAdd";
            this.menuAdd.Size = new System.Drawing.Size(67, 25);
            this.menuAdd.Tag = "FM_G0002_MENUADD";
            this.menuAdd.Text = "図番登録";
            this.menuAdd.Click += new System.EventHandler(this.menuAdd_Click);
            // 
            // menuSaibanTemp
            // 
            this.menuSaibanTemp.Name = "menuSaibanTemp";
            this.menuSaibanTemp.Size = new System.Drawing.Size(100, 25);
            this.menuSaibanTemp.Tag = "FM_G0002_MENUSAIBANTAMP";
            this.menuSaibanTemp.Text = "仮採番登録実行";
            this.menuSaibanTemp.Click += new System.EventHandler(this.menuSaibanTemp_Click);
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuOpen,
            this.menuOpenPDF,
            this.menuPrint,
            this.menuProperty,
            this.menuSaveAs,
            this.menuFileUpload,
            this.menuSendToWork,
            this.menuDelFromWork,
            this.menuSendToCommon,
            this.menuDelFromCommon,
            this.menuCheckIn,
            this.menuCheckOut,
            this.menuCheckOutCancel,
            this.menuShinsei,
            this.menuSelfApproval,
            this.menuDelete,
            this.menuKengen});
            this.menuFile.Name = "menuFile";
            this.menuFile.Size = new System.Drawing.Size(64, 25);
            this.menuFile.Tag = "FM_G0002_MENUFILE";
            this.menuFile.Text = "ファイル";
            this.menuFile.DropDownOpening += new System.EventHandler(this.menuFile_DropDownOpening);
            // 
            // menuOpen
            // 
            this.menuOpen.Name = "menuOpen";
            this.menuOpen.Size = new System.Drawing.Size(211, 22);
            this.menuOpen.Tag = "FM_G0002_MENUFOPEN";
            this.menuOpen.Text = "図面を開く";
            this.menuOpen.Click += new System.EventHandler(this.menuOpen_Click);
            // 
            // menuOpenPDF
            // 
            this.menuOpenPDF.Name = "menuOpenPDF";
            this.menuOpenPDF.Size = new System.Drawing.Size(211, 22);
            this.menuOpenPDF.Tag = "FM_G0002_MENUFOPENPDF";
            this.menuOpenPDF.Text = "PDFファイルを参照(DL)";
            this.menuOpenPDF.Click += new System.EventHandler(this.menuOpenPDF_Click);
            // 
            // menuPrint
            // 
            this.menuPrint.Name = "menuPrint";
            this.menuPrint.Size = new System.Drawing.Size(211, 22);
            this.menuPrint.Tag = "FM_G0002_MENUFPRINT";
            this.menuPrint.Text = "印刷(DL)";
            this.menuPrint.Click += new System.EventHandler(this.menuPrint_Click);
            // 
            // menuProperty
            // 
            this.menuProperty.Name = "menuProperty";
            this.menuProperty.Size = new System.Drawing.Size(211, 22);
            this.menuProperty.Tag = "FM_G0002_MENUFILEPROPERTY";
            this.menuProperty.Text = "プロパティ";
            this.menuProperty.Click += new System.EventHandler(this.menuProperty_Click);
            // 
            // menuSaveAs
            // 
            this.menuSaveAs.Name = "menuSaveAs";
            this.menuSaveAs.Size = new System.Drawing.Size(211, 22);
            this.menuSaveAs.Tag = "FM_G0002_MENUFSAVEAS";
            this.menuSaveAs.Text = "ダウンロード";
            this.menuSaveAs.Click += new System.EventHandler(this.menuSaveAs_Click);
            // 
            // menuFileUpload
            // 
            this.menuFileUpload.Name = "menuFileUpload";
            this.menuFileUpload.Size = new System.Drawing.Size(211, 22);
            this.menuFileUpload.Tag = "FM_G0002_MENUFILEUPLOAD";
            this.menuFileUpload.Text = "アップロード";
            this.menuFileUpload.Click += new System.EventHandler(this.menuFileUpload_Click);
            // 
            // menuSendToWork
            // 
            this.menuSendToWork.Name = "menuSendToWork";
            this.menuSendToWork.Size = new System.Drawing.Size(211, 22);
            this.menuSendToWork.Tag = "FM_G0002_MENUSENDTOWORK";
            this.menuSendToWork.Text = "作業フォルダへ転送";
            this.menuSendToWork.Click += new System.EventHandler(this.menuSendToWork_Click);
            // 
            // menuDelFromWork
            // 
            this.menuDelFromWork.Name = "menuDelFromWork";
            this.menuDelFromWork.Size = new System.Drawing.Size(211, 22);
            this.menuDelFromWork.Tag = "FM_G0002_MENUDELFROMWORK";
            this.menuDelFromWork.Text = "作業フォルダから削除";
            this.menuDelFromWork.Click += new System.EventHandler(this.menuDelFromWork_Click);
            // 
            // menuSendToCommon
            // 
            this.menuSendToCommon.Name = "menuSendToCommon";
            this.menuSendToCommon.Size = new System.Drawing.Size(211, 22);
            this.menuSendToCommon.Tag = "FM_G0002_MENUSENDTOCOMMON";
            this.menuSendToCommon.Text = "共通フォルダへ登録";
            this.menuSendToCommon.Click += new System.EventHandler(this.menuSendToCommon_Click);
            // 
            // menuDelFromCommon
            // 
            this.menuDelFromCommon.Name = "menuDelFromCommon";
            this.menuDelFromCommon.Size = new System.Drawing.Size(211, 22);
            this.menuDelFromCommon.Tag = "FM_G0002_MENUDELFROMCOMMON";
            this.menuDelFromCommon.Text = "共通フォルダから削除";
            this.menuDelFromCommon.Click += new System.EventHandler(this.menuDelFromCommon_Click);
            // 
            // menuCheckIn
            // 
            this.menuCheckIn.Name = "menuCheckIn";
            this.menuCheckIn.Size = new System.Drawing.Size(211, 22);
            this.menuCheckIn.Tag = "FM_G0002_MENUCHECKIN";
            this.menuCheckIn.Text = "チェックイン";
            this.menuCheckIn.Click += new System.EventHandler(this.menuCheckIn_Click);
            // 
            // menuCheckOut
            // 
            this.menuCheckOut.Name = "menuCheckOut";
            this.menuCheckOut.Size = new System.Drawing.Size(211, 22);
            this.menuCheckOut.Tag = "FM_G0002_MENUCHECKOUT";
            this.menuCheckOut.Text = "チェックアウト";
            this.menuCheckOut.Click += new System.EventHandler(this.menuCheckOut_Click);
            // 
            // menuCheckOutCancel
            // 
            this.menuCheckOutCancel.Name = "menuCheckOutCancel";
            this.menuCheckOutCancel.Size = new System.Drawing.Size(211, 22);
            this.menuCheckOutCancel.Tag = "FM_G0002_MENUCHECKOUTCANCEL";
            this.menuCheckOutCancel.Text = "チェックアウト取消";
            this.menuCheckOutCancel.Click += new System.EventHandler(this.menuCheckOutCancel_Click);
            // 
            // menuShinsei
            // 
            this.menuShinsei.Name = "menuShinsei";
            this.menuShinsei.Size = new System.Drawing.Size(211, 22);
            this.menuShinsei.Tag = "FM_G0002_MENUSHINSEI";
            this.menuShinsei.Text = "申請";
            this.menuShinsei.Click += new System.EventHandler(this.menuShinsei_Click);
            // 
            // menuSelfApproval
            // 
            this.menuSelfApproval.Name = "menuSelfApproval";
            this.menuSelfApproval.Size = new System.Drawing.Size(211, 22);
            this.menuSelfApproval.Tag = "FM_G0002_MENUSELFSHONIN";
            this.menuSelfApproval.Text = "自己承認";
            this.menuSelfApproval.Click += new System.EventHandler(this.menuSelfApproval_Click);
            // 
            // menuDelete
            // 
            this.menuDelete.Name = "menuDelete";
            this.menuDelete.Size = new System.Drawing.Size(211, 22);
            this.menuDelete.Tag = "FM_G0002_MENUFDELETE";
            this.menuDelete.Text = "削除";
            this.menuDelete.Click += new System.EventHandler(this.menuDelete_Click);
            // 
            // menuKengen
            // 
            this.menuKengen.Name = "menuKengen";
            this.menuKengen.Size = new System.Drawing.Size(211, 22);
            this.menuKengen.Tag = "FM_G0002_MENUKENGEN";
            this.menuKengen.Text = "権限設定";
            this.menuKengen.Click += new System.EventHandler(this.menuKengen_Click);
            // 
            // menuFolder
            // 
            this.menuFolder.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSetNotification,
            this.menuMailNoticeSetting,
            this.menuCsv});
            this.menuFolder.Name = "menuFolder";
            this.menuFolder.Size = new System.Drawing.Size(67, 25);
            this.menuFolder.Tag = "FM_G0002_MENUFOLDER";
            this.menuFolder.Text = "フォルダ";
            this.menuFolder.DropDownOpening += new System.EventHandler(this.menuFolder_DropDownOpening);
            // 
            // menuSetNotification
            // 
            this.menuSetNotification.Name = "menuSetNotification";
            this.menuSetNotification.Size = new System.Drawing.Size(160, 22);
            this.menuSetNotification.Tag = "FM_G0002_MENUTUTIDATE";
            this.menuSetNotification.Text = "通知設定";
            this.menuSetNotification.Click += new System.EventHandler(this.menuSetNotification_Click);
            // 
            // menuMailNoticeSetting
            // 
            this.menuMailNoticeSetting.Name = "menuMailNoticeSetting";
            this.menuMailNoticeSetting.Size = new System.Drawing.Size(160, 22);
            this.menuMailNoticeSetting.Tag = "FM_G0002_MENUMAIL";
            this.menuMailNoticeSetting.Text = "メール発信";
            this.menuMailNoticeSetting.Click += new System.EventHandler(this.menuMailNoticeSetting_Click);
            // 
            // menuCsv
            // 
            this.menuCsv.Name = "menuCsv";
            this.menuCsv.Size = new System.Drawing.Size(160, 22);
            this.menuCsv.Tag = "FM_G0002_MENUCSV";
            this.menuCsv.Text = "CSV出力";
            this.menuCsv.Click += new System.EventHandler(this.menuCsv_Click);
            // 
            // menuLink
            // 
            this.menuLink.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuLinkToDown,
            this.menuLinkToUp,
            this.menuSetLink});
            this.menuLink.Name = "menuLink";
            this.menuLink.Size = new System.Drawing.Size(79, 25);
            this.menuLink.Tag = "FM_G0002_MENULINK";
            this.menuLink.Text = "現品票発行";
            this.menuLink.DropDownOpening += new System.EventHandler(this.menuLink_DropDownOpening);
            // 
            // menuLinkToDown
            // 
            this.menuLinkToDown.Name = "menuLinkToDown";
            this.menuLinkToDown.Size = new System.Drawing.Size(133, 22);
            this.menuLinkToDown.Tag = "FM_G0002_MENULINKTODOWN";
            this.menuLinkToDown.Text = "下に発行";
            this.menuLinkToDown.Click += new System.EventHandler(this.menuLinkToDown_Click);
            // 
            // menuLinkToUp
            // 
            this.menuLinkToUp.Name = "menuLinkToUp";
            this.menuLinkToUp.Size = new System.Drawing.Size(133, 22);
            this.menuLinkToUp.Tag = "FM_G0002_MENULINKTOUP";
            this.menuLinkToUp.Text = "上に発行";
            this.menuLinkToUp.Click += new System.EventHandler(this.menuLinkToUp_Click);
            // 
            // menuSetLink
            // 
            this.menuSetLink.Name = "menuSetLink";
            this.menuSetLink.Size = new System.Drawing.Size(133, 22);
            this.menuSetLink.Tag = "FM_G0002_MENUSETLINK";
            this.menuSetLink.Text = "纏め印刷";
            this.menuSetLink.Click += new System.EventHandler(this.menuSetLink_Click);
            // 
            // menuDisp
            // 
            this.menuDisp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSetDisp,
            this.menuSetDispCom});
            this.menuDisp.Name = "menuDisp";
            this.menuDisp.Size = new System.Drawing.Size(110, 25);
            this.menuDisp.Tag = "FM_G0002_MENUDESIGN";
            this.menuDisp.Text = "検索結果表示⇔";
            this.menuDisp.DropDownOpening += new System.EventHandler(this.menuDisp_DropDownOpening);
            // 
            // menuSetDisp
            // 
            this.menuSetDisp.Name = "menuSetDisp";
            this.menuSetDisp.Size = new System.Drawing.Size(222, 22);
            this.menuSetDisp.Tag = "FM_G0002_MENUDISPK";
            this.menuSetDisp.Text = "検索結果表示項目設定";
            this.menuSetDisp.Click += new System.EventHandler(this.menuSetDisp_Click);
            // 
            // menuSetDispCom
            // 
            this.menuSetDispCom.Name = "menuSetDispCom";
            this.menuSetDispCom.Size = new System.Drawing.Size(222, 22);
            this.menuSetDispCom.Tag = "FM_G0002_MENUDISPKCOM";
            this.menuSetDispCom.Text = "検索結果表示項目設定(共通)";
            this.menuSetDispCom.Click += new System.EventHandler(this.menuSetDispCom_Click);
            // 
            // menuJokyo
            // 
            this.menuJokyo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuNoticeList,
            this.menuShoninList,
            this.menuMailNoticeList,
            this.menuProgress});
            this.menuJokyo.Name = "menuJokyo";
            this.menuJokyo.Size = new System.Drawing.Size(91, 25);
            this.menuJokyo.Tag = "FM_G0002_MENUJOKYO";
            this.menuJokyo.Text = "状況確認⇔";
            this.menuJokyo.DropDownOpening += new System.EventHandler(this.menuJokyo_DropDownOpening);
            // 
            // menuNoticeList
            // 
            this.menuNoticeList.Name = "menuNoticeList";
            this.menuNoticeList.Size = new System.Drawing.Size(175, 22);
            this.menuNoticeList.Tag = "FM_G0002_MENUNOTICELIST";
            this.menuNoticeList.Text = "通知履歴一覧";
            this.menuNoticeList.Click += new System.EventHandler(this.menuNoticeList_Click);
            // 
            // menuShoninList
            // 
            this.menuShoninList.Name = "menuShoninList";
            this.menuShoninList.Size = new System.Drawing.Size(175, 22);
            this.menuShoninList.Tag = "FM_G0002_MENUSTATUS";
            this.menuShoninList.Text = "承認状況確認";
            this.menuShoninList.Click += new System.EventHandler(this.menuShoninList_Click);
            // 
            // menuMailNoticeList
            // 
            this.menuMailNoticeList.Name = "menuMailNoticeList";
            this.menuMailNoticeList.Size = new System.Drawing.Size(175, 22);
            this.menuMailNoticeList.Tag = "FM_G0002_MENUMAILLIST";
            this.menuMailNoticeList.Text = "メール発信履歴一覧";
            this.menuMailNoticeList.Click += new System.EventHandler(this.menuMailNoticeList_Click);
            // 
            // menuProgress
            // 
            this.menuProgress.Name = "menuProgress";
            this.menuProgress.Size = new System.Drawing.Size(175, 22);
            this.menuProgress.Tag = "FM_G0002_MENUPROGRESS";
            this.menuProgress.Text = "進捗状況一覧";
            this.menuProgress.Click += new System.EventHandler(this.menuProgress_Click);
            // 
            // menuMaster
            // 
            this.menuMaster.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSaiban,
            this.menuMail,
            this.menuKeiyakusyoNotice,
            this.menuShoninRoute,
            this.menuZokuseiMaster,
            this.menuUser,
            this.menuSystem});
            this.menuMaster.Name = "menuMaster";
            this.menuMaster.Size = new System.Drawing.Size(90, 25);
            this.menuMaster.Tag = "FM_G0002_MENUMASTER";
            this.menuMaster.Text = "マスタメンテ";
            this.menuMaster.DropDownOpening += new System.EventHandler(this.menuMaster_DropDownOpening);
            // 
            // menuSaiban
            // 
            this.menuSaiban.Name = "menuSaiban";
            this.menuSaiban.Size = new System.Drawing.Size(160, 22);
            this.menuSaiban.Tag = "FM_G0002_MENUSAIBAN";
            this.menuSaiban.Text = "採番パターン";
            this.menuSaiban.Click += new System.EventHandler(this.menuSaiban_Click);
            // 
            // menuMail
            // 
            this.menuMail.Name = "menuMail";
            this.menuMail.Size = new System.Drawing.Size(160, 22);
            this.menuMail.Tag = "FM_G0002_MENUMAILMASTER";
            this.menuMail.Text = "メール";
            this.menuMail.Click += new System.EventHandler(this.menuMail_Click);
            // 
            // menuKeiyakusyoNotice
            // 
            this.menuKeiyakusyoNotice.Name = "menuKeiyakusyoNotice";
            this.menuKeiyakusyoNotice.Size = new System.Drawing.Size(160, 22);
            this.menuKeiyakusyoNotice.Tag = "FM_G0002_MENUKEIYAKUSYO";
            this.menuKeiyakusyoNotice.Text = "契約書ﾌｧｲﾙ通知設定";
            this.menuKeiyakusyoNotice.Click += new System.EventHandler(this.menuKeiyakusyoNotice_Click);
            // 
            // menuShoninRoute
            // 
            this.menuShoninRoute.Name = "menuShoninRoute";
            this.menuShoninRoute.Size = new System.Drawing.Size(160, 22);
            this.menuShoninRoute.Tag = "FM_G0002_MENUSHONINROUTE";
            this.menuShoninRoute.Text = "承認ルート";
            this.menuShoninRoute.Click += new System.EventHandler(this.menuShoninRoute_Click);
            // 
            // menuZokuseiMaster
            // 
            this.menuZokuseiMaster.Name = "menuZokuseiMaster";
            this.menuZokuseiMaster.Size = new System.Drawing.Size(160, 22);
            this.menuZokuseiMaster.Tag = "FM_G0002_MENUZOKUSEIMASTER";
            this.menuZokuseiMaster.Text = "属性";
            this.menuZokuseiMaster.Click += new System.EventHandler(this.menuZokuseiMaster_Click);
            // 
            // menuUser
            // 
            this.menuUser.Name = "menuUser";
            this.menuUser.Size = new System.Drawing.Size(160, 22);
            this.menuUser.Tag = "FM_G0002_MENUUSER";
            this.menuUser.Text = "ユーザー";
            this.menuUser.Click += new System.EventHandler(this.menuUser_Click);
            // 
            // menuSystem
            // 
            this.menuSystem.Name = "menuSystem";
            this.menuSystem.Size = new System.Drawing.Size(160, 22);
            this.menuSystem.Tag = "FM_G0002_MENUSYSTEM";
            this.menuSystem.Text = "システム";
            this.menuSystem.Click += new System.EventHandler(this.menuSystem_Click);
            // 
            // menuLanguage
            // 
            this.menuLanguage.Name = "menuLanguage";
            this.menuLanguage.Size = new System.Drawing.Size(92, 25);
            this.menuLanguage.Tag = "FM_G0002_MENULANGUAGE";
            this.menuLanguage.Text = "言語を切替える";
            this.menuLanguage.Click += new System.EventHandler(this.menuLanguage_Click);
            // 
            // menuToolBar
            // 
            this.menuToolBar.Name = "menuToolBar";
            this.menuToolBar.Size = new System.Drawing.Size(147, 25);
            this.menuToolBar.Tag = "FM_G0002_MENUTOOL";
            this.menuToolBar.Text = "ツールバーの表示/隠";
            this.menuToolBar.Click += new System.EventHandler(this.menuToolBar_Click);
            // 
            // menuStatusBar
            // 
            this.menuStatusBar.Name = "menuStatusBar";
            this.menuStatusBar.Size = new System.Drawing.Size(151, 25);
            this.menuStatusBar.Tag = "FM_G0002_MENUSTATUSBAR";
            this.menuStatusBar.Text = "ｽﾃｰﾀｽﾊﾞｰの表示/隠";
            this.menuStatusBar.Click += new System.EventHandler(this.menuStatusBar_Click);
            // 
            // menuWindow
            // 
            this.menuWindow.Enabled = false;
            this.menuWindow.Name = "menuWindow";
            this.menuWindow.ShortcutKeys = System.Windows.Forms.Keys.F11;
            this.menuWindow.Size = new System.Drawing.Size(80, 25);
            this.menuWindow.Tag = "FM_G0002_MENUWINDOW";
            this.menuWindow.Text = "ｳｨﾝﾄﾞｳ変更";
            this.menuWindow.Click += new System.EventHandler(this.menuWindow_Click);
            // 
            // tmrTimerSearch
            // 
            this.tmrTimerSearch.Enabled = true;
            this.tmrTimerSearch.Interval = 500;
            this.tmrTimerSearch.Tick += new System.EventHandler(this.tmrTimer_Tick);
            // 
            // tmrTimerMenuSearch
            // 
            this.tmrTimerMenuSearch.Enabled = true;
            this.tmrTimerMenuSearch.Interval = 500;
            this.tmrTimerMenuSearch.Tick += new System.EventHandler(this.tmrTimerMenu_Tick);
            // 
            // G0002_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1360, 736);
            this.Controls.Add(this.pnlForm);
            this.Controls.Add(this.pnlMenubar);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuBar;
            this.Name = "G0002_Main";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.ShowPrintArea = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.G0002_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.G0002_KeyUp);
            this.pnlForm.ResumeLayout(false);
            this.pnlBack.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.pnlBodyLeft.ResumeLayout(false);
            this.pnlBodyRight.ResumeLayout(false);
            this.pnlResultControlArea.ResumeLayout(false);
            this.pnlErrMsg.ResumeLayout(false);
            this.pnlErrMsg.PerformLayout();
            this.pnlMenubar.ResumeLayout(false);
            this.pnlMenubar.PerformLayout();
            this.menuBar.ResumeLayout(false);
            this.menuBar.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlForm;
        private System.Windows.Forms.Panel pnlBack;
        private System.Windows.Forms.Panel pnlBody;
        private System.Windows.Forms.Panel pnlBodyLeft;
        private System.Windows.Forms.Panel pnlTree;
        private System.Windows.Forms.Panel pnlBodyRight;
        private System.Windows.Forms.Label lblErrMsg;
        private System.Windows.Forms.Panel pnlErrMsg;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Panel pnlBottomLeft;
        private System.Windows.Forms.Panel pnlBottomCenter;
        private System.Windows.Forms.Panel pnlBottomRight;
        private System.Windows.Forms.Panel pnlButton;
        private System.Windows.Forms.Panel pnlMenubar;
        private System.Windows.Forms.MenuStrip menuBar;
        private System.Windows.Forms.ToolStripMenuItem menuAdd;
        private System.Windows.Forms.ToolStripMenuItem menuSaibanTemp;
        private System.Windows.Forms.ToolStripMenuItem menuFile;
        private System.Windows.Forms.ToolStripMenuItem menuOpen;
        private System.Windows.Forms.ToolStripMenuItem menuOpenPDF;
        private System.Windows.Forms.ToolStripMenuItem menuPrint;
        private System.Windows.Forms.ToolStripMenuItem menuProperty;
        private System.Windows.Forms.ToolStripMenuItem menuSaveAs;
        private System.Windows.Forms.ToolStripMenuItem menuFileUpload;
        private System.Windows.Forms.ToolStripMenuItem menuSendToWork;
        private System.Windows.Forms.ToolStripMenuItem menuDelFromWork;
        private System.Windows.Forms.ToolStripMenuItem menuSendToCommon;
        private System.Windows.Forms.ToolStripMenuItem menuDelFromCommon;
        private System.Windows.Forms.ToolStripMenuItem menuCheckIn;
        private System.Windows.Forms.ToolStripMenuItem menuCheckOut;
        private System.Windows.Forms.ToolStripMenuItem menuCheckOutCancel;
        private System.Windows.Forms.ToolStripMenuItem menuShinsei;
        private System.Windows.Forms.ToolStripMenuItem menuSelfApproval;
        private System.Windows.Forms.ToolStripMenuItem menuDelete;
        private System.Windows.Forms.ToolStripMenuItem menuKengen;
        private System.Windows.Forms.ToolStripMenuItem menuFolder;
        private System.Windows.Forms.ToolStripMenuItem menuSetNotification;
        private System.Windows.Forms.ToolStripMenuItem menuMailNoticeSetting;
        private System.Windows.Forms.ToolStripMenuItem menuCsv;
        private System.Windows.Forms.ToolStripMenuItem menuLink;
        private System.Windows.Forms.ToolStripMenuItem menuLinkToDown;
        private System.Windows.Forms.ToolStripMenuItem menuLinkToUp;
        private System.Windows.Forms.ToolStripMenuItem menuSetLink;
        private System.Windows.Forms.ToolStripMenuItem menuDisp;
        private System.Windows.Forms.ToolStripMenuItem menuSetDisp;
        private System.Windows.Forms.ToolStripMenuItem menuSetDispCom;
        private System.Windows.Forms.ToolStripMenuItem menuJokyo;
        private System.Windows.Forms.ToolStripMenuItem menuNoticeList;
        private System.Windows.Forms.ToolStripMenuItem menuShoninList;
        private System.Windows.Forms.ToolStripMenuItem menuMailNoticeList;
        private System.Windows.Forms.ToolStripMenuItem menuProgress;
        private System.Windows.Forms.ToolStripMenuItem menuMaster;
        private System.Windows.Forms.ToolStripMenuItem menuSaiban;
        private System.Windows.Forms.ToolStripMenuItem menuMail;
        private System.Windows.Forms.ToolStripMenuItem menuKeiyakusyoNotice;
        private System.Windows.Forms.ToolStripMenuItem menuShoninRoute;
        private System.Windows.Forms.ToolStripMenuItem menuZokuseiMaster;
        private System.Windows.Forms.ToolStripMenuItem menuUser;
        private System.Windows.Forms.ToolStripMenuItem menuSystem;
        private System.Windows.Forms.ToolStripMenuItem menuLanguage;
        private System.Windows.Forms.ToolStripMenuItem menuToolBar;
        private System.Windows.Forms.ToolStripMenuItem menuStatusBar;
        private System.Windows.Forms.ToolStripMenuItem menuWindow;
        private System.Windows.Forms.Timer tmrTimerSearch;
        private System.Windows.Forms.Timer tmrTimerMenuSearch;
        private System.Windows.Forms.Panel pnlResultControlArea;

    }
}
