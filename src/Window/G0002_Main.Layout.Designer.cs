namespace DrawingManagement.Window
{
    public partial class G0002_Main : DrawingManagementCommon.FormControl.DmsBaseForm
    {
        #region Windows フォーム デザイナーで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(G0002_Main));
            this.menu = new System.Windows.Forms.MenuStrip();
            this.menuFile = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuAdd = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuSaibanTemp = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuOpen = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuOpenPDF = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuPrint = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuProperty = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuSaveAs = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuFileUpload = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuSendToWork = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuDelFromWork = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuSendToCommon = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuDelFromCommon = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuCheckOut = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuCheckIn = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuCheckOutCancel = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuShinsei = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuSelfApproval = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuDelete = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuKengen = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuEnd = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuDisp = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuList = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuImageL = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuImageM = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuImageS = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.menuSetDisp = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuSetDispCom = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuRefresh = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuLink = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuLinkToDown = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuLinkToUp = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuSetLink = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuFolder = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuCsv = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuSetNotification = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuMailNoticeSetting = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuJokyo = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuShoninList = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuNoticeList = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuMailNoticeList = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuProgress = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuMaster = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuUser = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuZokuseiMaster = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuShoninRoute = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuSaiban = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuSystem = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuKeiyakusyoNotice = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuMail = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuSetting = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuAccount = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuLanguage = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuServerSettings = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuHelp = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuManual = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.menuVersion = new DrawingManagementCommon.FormControl.DmsToolStripMenuItem();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.spcMain = new DrawingManagementCommon.FormControl.DmsSplitContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dmsSplitContainer2 = new DrawingManagementCommon.FormControl.DmsSplitContainer();
            this.tabs1 = new DrawingManagementCommon.FormControl.DmsTabControl();
            this.tabSystem = new System.Windows.Forms.TabPage();
            this.Tree_System = new DrawingManagement.Form.UcCommonTree();
            this.tabFilter = new System.Windows.Forms.TabPage();
            this.Tree_Search = new DrawingManagement.Form.UcCommonTree();
            this.imgs = new System.Windows.Forms.ImageList(this.components);
            this.cnt_Todo = new System.Windows.Forms.SplitContainer();
            this.Btn_Sync = new DrawingManagementCommon.FormControl.DmsButton();
            this.tabs2 = new DrawingManagementCommon.FormControl.DmsTabControl();
            this.tabTemp = new System.Windows.Forms.TabPage();
            this.Tree_Temp = new DrawingManagement.Form.UcCommonTree();
            this.tabCommon = new System.Windows.Forms.TabPage();
            this.Tree_Common = new DrawingManagement.Form.UcCommonTree();
            this.tabTodo = new System.Windows.Forms.TabPage();
            this.Tree_Todo = new DrawingManagement.Form.UcCommonTree();
            this.Lbl_TestDisp = new DrawingManagementCommon.FormControl.DmsLabel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_DispFullPath = new DrawingManagementCommon.FormControl.DmsLabel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.Lbl_Keyword = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_Keyword = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Btn_Keyword = new DrawingManagementCommon.FormControl.DmsButton();
            this.spcSearch = new DrawingManagementCommon.FormControl.DmsSplitContainer();
            this.Con_Search = new DrawingManagement.Form.UcSearchCondition();
            this.Pnl_Search = new System.Windows.Forms.TableLayoutPanel();
            this.Pnl_DispSearch = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_ShowSearch = new DrawingManagementCommon.FormControl.DmsButton();
            this.Pnl_Result = new DrawingManagementCommon.FormControl.DmsPanel();
            this.listViewS = new System.Windows.Forms.ListView();
            this.listViewM = new System.Windows.Forms.ListView();
            this.listViewL = new System.Windows.Forms.ListView();
            this.sprResult = new DrawingManagementCommon.FormControl.DmsSpread();
            this.sprResult_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.Pnl_Thumbnail = new System.Windows.Forms.FlowLayoutPanel();
            FarPoint.Win.Spread.InputMap inputMap1 = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap inputMap2 = new FarPoint.Win.Spread.InputMap();
            this.panel.SuspendLayout();
            this.menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spcMain)).BeginInit();
            this.spcMain.Panel1.SuspendLayout();
            this.spcMain.Panel2.SuspendLayout();
            this.spcMain.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dmsSplitContainer2)).BeginInit();
            this.dmsSplitContainer2.Panel1.SuspendLayout();
            this.dmsSplitContainer2.Panel2.SuspendLayout();
            this.dmsSplitContainer2.SuspendLayout();
            this.tabs1.SuspendLayout();
            this.tabSystem.SuspendLayout();
            this.tabFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cnt_Todo)).BeginInit();
            this.cnt_Todo.Panel1.SuspendLayout();
            this.cnt_Todo.Panel2.SuspendLayout();
            this.cnt_Todo.SuspendLayout();
            this.tabs2.SuspendLayout();
            this.tabTemp.SuspendLayout();
            this.tabCommon.SuspendLayout();
            this.tabTodo.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spcSearch)).BeginInit();
            this.spcSearch.Panel1.SuspendLayout();
            this.spcSearch.Panel2.SuspendLayout();
            this.spcSearch.SuspendLayout();
            this.Pnl_Search.SuspendLayout();
            this.Pnl_DispSearch.SuspendLayout();
            this.Pnl_Result.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sprResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sprResult_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.spcMain);
            this.panel.Location = new System.Drawing.Point(0, 24);
            this.panel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel.Size = new System.Drawing.Size(1184, 680);
            // 
            // menu
            // 
            this.menu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuDisp,
            this.menuLink,
            this.menuFolder,
            this.menuJokyo,
            this.menuMaster,
            this.menuSetting,
            this.menuHelp});
            this.menu.Location = new System.Drawing.Point(0, 0);
            this.menu.Name = "menu";
            this.menu.Padding = new System.Windows.Forms.Padding(4, 1, 0, 1);
            this.menu.Size = new System.Drawing.Size(1184, 24);
            this.menu.TabIndex = 0;
            this.menu.Text = "menuStrip1";
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAdd,
            this.menuSaibanTemp,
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
            this.toolStripSeparator1,
            this.menuCheckOut,
            this.menuCheckIn,
            this.menuCheckOutCancel,
            this.toolStripSeparator2,
            this.menuShinsei,
            this.menuSelfApproval,
            this.toolStripSeparator3,
            this.menuDelete,
            this.menuKengen,
            this.toolStripSeparator4,
            this.menuEnd});
            this.menuFile.LabelTypeId = DrawingManagementCommon.Lang.LabelId.FILE;
            this.menuFile.Name = "menuFile";
            this.menuFile.Size = new System.Drawing.Size(12, 22);
            this.menuFile.DropDownOpening += new System.EventHandler(this.menuFile_DropDownOpening);
            // 
            // menuAdd
            // 
            this.menuAdd.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ADD;
            this.menuAdd.Name = "menuAdd";
            this.menuAdd.Size = new System.Drawing.Size(67, 22);
            this.menuAdd.Click += new System.EventHandler(this.menuAdd_Click);
            // 
            // menuSaibanTemp
            // 
            this.menuSaibanTemp.LabelTypeId = DrawingManagementCommon.Lang.LabelId.SAIBAN_TEMP;
            this.menuSaibanTemp.Name = "menuSaibanTemp";
            this.menuSaibanTemp.Size = new System.Drawing.Size(67, 22);
            this.menuSaibanTemp.Click += new System.EventHandler(this.menuSaibanTemp_Click);
            // 
            // menuOpen
            // 
            this.menuOpen.LabelTypeId = DrawingManagementCommon.Lang.LabelId.OPEN;
            this.menuOpen.Name = "menuOpen";
            this.menuOpen.Size = new System.Drawing.Size(67, 22);
            this.menuOpen.Click += new System.EventHandler(this.menuOpen_Click);
            // 
            // menuOpenPDF
            // 
            this.menuOpenPDF.LabelTypeId = DrawingManagementCommon.Lang.LabelId.OPENPDF;
            this.menuOpenPDF.Name = "menuOpenPDF";
            this.menuOpenPDF.Size = new System.Drawing.Size(67, 22);
            this.menuOpenPDF.Click += new System.EventHandler(this.menuOpenPDF_Click);
            // 
            // menuPrint
            // 
            this.menuPrint.LabelTypeId = DrawingManagementCommon.Lang.LabelId.PRINT;
            this.menuPrint.Name = "menuPrint";
            this.menuPrint.Size = new System.Drawing.Size(67, 22);
            this.menuPrint.Click += new System.EventHandler(this.menuPrint_Click);
            // 
            // menuProperty
            // 
            this.menuProperty.LabelTypeId = DrawingManagementCommon.Lang.LabelId.PROPERTY;
            this.menuProperty.Name = "menuProperty";
            this.menuProperty.Size = new System.Drawing.Size(67, 22);
            this.menuProperty.Click += new System.EventHandler(this.menuProperties_Click);
            // 
            // menuSaveAs
            // 
            this.menuSaveAs.LabelTypeId = DrawingManagementCommon.Lang.LabelId.SAVEAS;
            this.menuSaveAs.Name = "menuSaveAs";
            this.menuSaveAs.Size = new System.Drawing.Size(67, 22);
            this.menuSaveAs.Click += new System.EventHandler(this.menuSaveAs_Click);
            // 
            // menuFileUpload
            // 
            this.menuFileUpload.LabelTypeId = DrawingManagementCommon.Lang.LabelId.UPLOAD;
            this.menuFileUpload.Name = "menuFileUpload";
            this.menuFileUpload.Size = new System.Drawing.Size(67, 22);
            this.menuFileUpload.Click += new System.EventHandler(this.menuFileUpload_Click);
            // 
            // menuSendToWork
            // 
            this.menuSendToWork.LabelTypeId = DrawingManagementCommon.Lang.LabelId.SEND_TO_WORK;
            this.menuSendToWork.Name = "menuSendToWork";
            this.menuSendToWork.Size = new System.Drawing.Size(67, 22);
            this.menuSendToWork.Click += new System.EventHandler(this.menuSendToWork_Click);
            // 
            // menuDelFromWork
            // 
            this.menuDelFromWork.LabelTypeId = DrawingManagementCommon.Lang.LabelId.DEL_FROM_WORK;
            this.menuDelFromWork.Name = "menuDelFromWork";
            this.menuDelFromWork.Size = new System.Drawing.Size(67, 22);
            this.menuDelFromWork.Click += new System.EventHandler(this.menuDelFromWork_Click);
            // 
            // menuSendToCommon
            // 
            this.menuSendToCommon.LabelTypeId = DrawingManagementCommon.Lang.LabelId.SEND_TO_COMMON;
            this.menuSendToCommon.Name = "menuSendToCommon";
            this.menuSendToCommon.Size = new System.Drawing.Size(67, 22);
            this.menuSendToCommon.Click += new System.EventHandler(this.menuSendToCommon_Click);
            // 
            // menuDelFromCommon
            // 
            this.menuDelFromCommon.LabelTypeId = DrawingManagementCommon.Lang.LabelId.DEL_FROM_COMMON;
            this.menuDelFromCommon.Name = "menuDelFromCommon";
            this.menuDelFromCommon.Size = new System.Drawing.Size(67, 22);
            this.menuDelFromCommon.Click += new System.EventHandler(this.menuDelFromCommon_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(64, 6);
            // 
            // menuCheckOut
            // 
            this.menuCheckOut.LabelTypeId = DrawingManagementCommon.Lang.LabelId.CHECKOUT;
            this.menuCheckOut.Name = "menuCheckOut";
            this.menuCheckOut.Size = new System.Drawing.Size(67, 22);
            this.menuCheckOut.Click += new System.EventHandler(this.menuCheckOut_Click);
            // 
            // menuCheckIn
            // 
            this.menuCheckIn.LabelTypeId = DrawingManagementCommon.Lang.LabelId.CHECKIN;
            this.menuCheckIn.Name = "menuCheckIn";
            this.menuCheckIn.Size = new System.Drawing.Size(67, 22);
            this.menuCheckIn.Click += new System.EventHandler(this.menuCheckIn_Click);
            // 
            // menuCheckOutCancel
            // 
            this.menuCheckOutCancel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.CHECKOUT_CANCEL;
            this.menuCheckOutCancel.Name = "menuCheckOutCancel";
            this.menuCheckOutCancel.Size = new System.Drawing.Size(67, 22);
            this.menuCheckOutCancel.Click += new System.EventHandler(this.menuCheckOutCancel_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(64, 6);
            // 
            // menuShinsei
            // 
            this.menuShinsei.LabelTypeId = DrawingManagementCommon.Lang.LabelId.SHINSEI;
            this.menuShinsei.Name = "menuShinsei";
            this.menuShinsei.Size = new System.Drawing.Size(67, 22);
            this.menuShinsei.Click += new System.EventHandler(this.menuShinsei_Click);
            // 
            // menuSelfApproval
            // 
            this.menuSelfApproval.LabelTypeId = DrawingManagementCommon.Lang.LabelId.SELF_APPROVAL;
            this.menuSelfApproval.Name = "menuSelfApproval";
            this.menuSelfApproval.Size = new System.Drawing.Size(67, 22);
            this.menuSelfApproval.Click += new System.EventHandler(this.menuSelfApproval_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(64, 6);
            // 
            // menuDelete
            // 
            this.menuDelete.LabelTypeId = DrawingManagementCommon.Lang.LabelId.DELETE;
            this.menuDelete.Name = "menuDelete";
            this.menuDelete.Size = new System.Drawing.Size(67, 22);
            this.menuDelete.Click += new System.EventHandler(this.menuDelete_Click);
            // 
            // menuKengen
            // 
            this.menuKengen.LabelTypeId = DrawingManagementCommon.Lang.LabelId.KENGEN;
            this.menuKengen.Name = "menuKengen";
            this.menuKengen.Size = new System.Drawing.Size(67, 22);
            this.menuKengen.Click += new System.EventHandler(this.menuKengen_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(64, 6);
            // 
            // menuEnd
            // 
            this.menuEnd.LabelTypeId = DrawingManagementCommon.Lang.LabelId.END;
            this.menuEnd.Name = "menuEnd";
            this.menuEnd.Size = new System.Drawing.Size(67, 22);
            this.menuEnd.Click += new System.EventHandler(this.menuEnd_Click);
            // 
            // menuDisp
            // 
            this.menuDisp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuList,
            this.menuImageL,
            this.menuImageM,
            this.menuImageS,
            this.toolStripSeparator5,
            this.menuSetDisp,
            this.menuSetDispCom,
            this.menuRefresh});
            this.menuDisp.LabelTypeId = DrawingManagementCommon.Lang.LabelId.DISP;
            this.menuDisp.Name = "menuDisp";
            this.menuDisp.Size = new System.Drawing.Size(12, 22);
            this.menuDisp.DropDownOpening += new System.EventHandler(this.menuDisp_DropDownOpening);
            // 
            // menuList
            // 
            this.menuList.LabelTypeId = DrawingManagementCommon.Lang.LabelId.DISP_LIST;
            this.menuList.Name = "menuList";
            this.menuList.Size = new System.Drawing.Size(86, 22);
            this.menuList.Click += new System.EventHandler(this.menuList_Click);
            // 
            // menuImageL
            // 
            this.menuImageL.LabelTypeId = DrawingManagementCommon.Lang.LabelId.DISP_IMAGE_L;
            this.menuImageL.Name = "menuImageL";
            this.menuImageL.Size = new System.Drawing.Size(86, 22);
            this.menuImageL.Click += new System.EventHandler(this.menuImageL_Click);
            // 
            // menuImageM
            // 
            this.menuImageM.LabelTypeId = DrawingManagementCommon.Lang.LabelId.DISP_IMAGE_M;
            this.menuImageM.Name = "menuImageM";
            this.menuImageM.Size = new System.Drawing.Size(86, 22);
            this.menuImageM.Click += new System.EventHandler(this.menuImageM_Click);
            // 
            // menuImageS
            // 
            this.menuImageS.LabelTypeId = DrawingManagementCommon.Lang.LabelId.DISP_IMAGE_S;
            this.menuImageS.Name = "menuImageS";
            this.menuImageS.Size = new System.Drawing.Size(86, 22);
            this.menuImageS.Click += new System.EventHandler(this.menuImageS_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(83, 6);
            // 
            // menuSetDisp
            // 
            this.menuSetDisp.LabelTypeId = DrawingManagementCommon.Lang.LabelId.DISP_CUSTOM;
            this.menuSetDisp.Name = "menuSetDisp";
            this.menuSetDisp.Size = new System.Drawing.Size(86, 22);
            this.menuSetDisp.Click += new System.EventHandler(this.menuSetDisp_Click);
            // 
            // menuSetDispCom
            // 
            this.menuSetDispCom.LabelTypeId = DrawingManagementCommon.Lang.LabelId.DISP_CUSTOM_COM;
            this.menuSetDispCom.Name = "menuSetDispCom";
            this.menuSetDispCom.Size = new System.Drawing.Size(86, 22);
            this.menuSetDispCom.Click += new System.EventHandler(this.menuSetDispCom_Click);
            // 
            // menuRefresh
            // 
            this.menuRefresh.LabelTypeId = DrawingManagementCommon.Lang.LabelId.REFRESH;
            this.menuRefresh.Name = "menuRefresh";
            this.menuRefresh.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.menuRefresh.Size = new System.Drawing.Size(86, 22);
            this.menuRefresh.Click += new System.EventHandler(this.menuRefresh_Click);
            // 
            // menuLink
            // 
            this.menuLink.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuLinkToDown,
            this.menuLinkToUp,
            this.menuSetLink});
            this.menuLink.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LINK;
            this.menuLink.Name = "menuLink";
            this.menuLink.Size = new System.Drawing.Size(12, 22);
            this.menuLink.DropDownOpening += new System.EventHandler(this.menuLink_DropDownOpening);
            // 
            // menuLinkToDown
            // 
            this.menuLinkToDown.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LINK_TO_DOWN;
            this.menuLinkToDown.Name = "menuLinkToDown";
            this.menuLinkToDown.Size = new System.Drawing.Size(67, 22);
            this.menuLinkToDown.Click += new System.EventHandler(this.menuLinkToDown_Click);
            // 
            // menuLinkToUp
            // 
            this.menuLinkToUp.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LINK_TO_UP;
            this.menuLinkToUp.Name = "menuLinkToUp";
            this.menuLinkToUp.Size = new System.Drawing.Size(67, 22);
            this.menuLinkToUp.Click += new System.EventHandler(this.menuLinkToUp_Click);
            // 
            // menuSetLink
            // 
            this.menuSetLink.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LINK_SETTING;
            this.menuSetLink.Name = "menuSetLink";
            this.menuSetLink.Size = new System.Drawing.Size(67, 22);
            this.menuSetLink.Click += new System.EventHandler(this.menuSetLink_Click);
            // 
            // menuFolder
            // 
            this.menuFolder.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCsv,
            this.menuSetNotification,
            this.menuMailNoticeSetting});
            this.menuFolder.LabelTypeId = DrawingManagementCommon.Lang.LabelId.FOLDER;
            this.menuFolder.Name = "menuFolder";
            this.menuFolder.Size = new System.Drawing.Size(12, 22);
            this.menuFolder.DropDownOpening += new System.EventHandler(this.menuFolder_DropDownOpening);
            // 
            // menuCsv
            // 
            this.menuCsv.LabelTypeId = DrawingManagementCommon.Lang.LabelId.CSV;
            this.menuCsv.Name = "menuCsv";
            this.menuCsv.Size = new System.Drawing.Size(67, 22);
            this.menuCsv.Click += new System.EventHandler(this.menuCsv_Click);
            // 
            // menuSetNotification
            // 
            this.menuSetNotification.LabelTypeId = DrawingManagementCommon.Lang.LabelId.SET_NOTIFICATION;
            this.menuSetNotification.Name = "menuSetNotification";
            this.menuSetNotification.Size = new System.Drawing.Size(67, 22);
            this.menuSetNotification.Click += new System.EventHandler(this.menuSetNotification_Click);
            // 
            // menuMailNoticeSetting
            // 
            this.menuMailNoticeSetting.LabelTypeId = DrawingManagementCommon.Lang.LabelId.MAIL_NOTICE_SETTING;
            this.menuMailNoticeSetting.Name = "menuMailNoticeSetting";
            this.menuMailNoticeSetting.Size = new System.Drawing.Size(67, 22);
            this.menuMailNoticeSetting.Click += new System.EventHandler(this.menuMailNoticeSetting_Click);
            // 
            // menuJokyo
            // 
            this.menuJokyo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuShoninList,
            this.menuNoticeList,
            this.menuMailNoticeList,
            this.menuProgress});
            this.menuJokyo.LabelTypeId = DrawingManagementCommon.Lang.LabelId.JOKYO;
            this.menuJokyo.Name = "menuJokyo";
            this.menuJokyo.Size = new System.Drawing.Size(12, 22);
            this.menuJokyo.DropDownOpening += new System.EventHandler(this.menuJokyo_DropDownOpening);
            // 
            // menuShoninList
            // 
            this.menuShoninList.LabelTypeId = DrawingManagementCommon.Lang.LabelId.SHONIN_LIST;
            this.menuShoninList.Name = "menuShoninList";
            this.menuShoninList.Size = new System.Drawing.Size(67, 22);
            this.menuShoninList.Click += new System.EventHandler(this.menuShoninList_Click);
            // 
            // menuNoticeList
            // 
            this.menuNoticeList.LabelTypeId = DrawingManagementCommon.Lang.LabelId.NOTICE_LIST;
            this.menuNoticeList.Name = "menuNoticeList";
            this.menuNoticeList.Size = new System.Drawing.Size(67, 22);
            this.menuNoticeList.Click += new System.EventHandler(this.menuNoticeList_Click);
            // 
            // menuMailNoticeList
            // 
            this.menuMailNoticeList.LabelTypeId = DrawingManagementCommon.Lang.LabelId.MAIL_NOTICE_LIST;
            this.menuMailNoticeList.Name = "menuMailNoticeList";
            this.menuMailNoticeList.Size = new System.Drawing.Size(67, 22);
            this.menuMailNoticeList.Click += new System.EventHandler(this.menuMailNoticeList_Click);
            // 
            // menuProgress
            // 
            this.menuProgress.LabelTypeId = DrawingManagementCommon.Lang.LabelId.PROGRESS;
            this.menuProgress.Name = "menuProgress";
            this.menuProgress.Size = new System.Drawing.Size(67, 22);
            this.menuProgress.Click += new System.EventHandler(this.menuProgress_Click);
            // 
            // menuMaster
            // 
            this.menuMaster.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuUser,
            this.menuZokuseiMaster,
            this.menuShoninRoute,
            this.menuSaiban,
            this.menuSystem,
            this.menuKeiyakusyoNotice,
            this.menuMail});
            this.menuMaster.LabelTypeId = DrawingManagementCommon.Lang.LabelId.MASTER;
            this.menuMaster.Name = "menuMaster";
            this.menuMaster.Size = new System.Drawing.Size(12, 22);
            this.menuMaster.DropDownOpening += new System.EventHandler(this.menuMaster_DropDownOpening);
            // 
            // menuUser
            // 
            this.menuUser.LabelTypeId = DrawingManagementCommon.Lang.LabelId.USER;
            this.menuUser.Name = "menuUser";
            this.menuUser.Size = new System.Drawing.Size(67, 22);
            this.menuUser.Click += new System.EventHandler(this.menuUser_Click);
            // 
            // menuZokuseiMaster
            // 
            this.menuZokuseiMaster.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ZOKUSEI_MASTER;
            this.menuZokuseiMaster.Name = "menuZokuseiMaster";
            this.menuZokuseiMaster.Size = new System.Drawing.Size(67, 22);
            this.menuZokuseiMaster.Click += new System.EventHandler(this.menuZokuseiMaster_Click);
            // 
            // menuShoninRoute
            // 
            this.menuShoninRoute.LabelTypeId = DrawingManagementCommon.Lang.LabelId.SHONIN_ROUTE;
            this.menuShoninRoute.Name = "menuShoninRoute";
            this.menuShoninRoute.Size = new System.Drawing.Size(67, 22);
            this.menuShoninRoute.Click += new System.EventHandler(this.menuShoninRoute_Click);
            // 
            // menuSaiban
            // 
            this.menuSaiban.LabelTypeId = DrawingManagementCommon.Lang.LabelId.SAIBAN;
            this.menuSaiban.Name = "menuSaiban";
            this.menuSaiban.Size = new System.Drawing.Size(67, 22);
            this.menuSaiban.Click += new System.EventHandler(this.menuSaiban_Click);
            // 
            // menuSystem
            // 
            this.menuSystem.LabelTypeId = DrawingManagementCommon.Lang.LabelId.SYSTEM;
            this.menuSystem.Name = "menuSystem";
            this.menuSystem.Size = new System.Drawing.Size(67, 22);
            this.menuSystem.Click += new System.EventHandler(this.menuSystem_Click);
            // 
            // menuKeiyakusyoNotice
            // 
            this.menuKeiyakusyoNotice.LabelTypeId = DrawingManagementCommon.Lang.LabelId.KEIYAKUSYO_NOTICE;
            this.menuKeiyakusyoNotice.Name = "menuKeiyakusyoNotice";
            this.menuKeiyakusyoNotice.Size = new System.Drawing.Size(67, 22);
            this.menuKeiyakusyoNotice.Click += new System.EventHandler(this.menuKeiyakusyoNotice_Click);
            // 
            // menuMail
            // 
            this.menuMail.LabelTypeId = DrawingManagementCommon.Lang.LabelId.MAIL;
            this.menuMail.Name = "menuMail";
            this.menuMail.Size = new System.Drawing.Size(67, 22);
            this.menuMail.Click += new System.EventHandler(this.menuMail_Click);
            // 
            // menuSetting
            // 
            this.menuSetting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAccount,
            this.menuLanguage,
            this.menuServerSettings});
            this.menuSetting.LabelTypeId = DrawingManagementCommon.Lang.LabelId.SETTING;
            this.menuSetting.Name = "menuSetting";
            this.menuSetting.Size = new System.Drawing.Size(12, 22);
            this.menuSetting.DropDownOpening += new System.EventHandler(this.menuSetting_DropDownOpening);
            // 
            // menuAccount
            // 
            this.menuAccount.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ACCOUNT;
            this.menuAccount.Name = "menuAccount";
            this.menuAccount.Size = new System.Drawing.Size(67, 22);
            this.menuAccount.Click += new System.EventHandler(this.menuAccount_Click);
            // 
            // menuLanguage
            // 
            this.menuLanguage.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LANGUAGE;
            this.menuLanguage.Name = "menuLanguage";
            this.menuLanguage.Size = new System.Drawing.Size(67, 22);
            this.menuLanguage.Click += new System.EventHandler(this.menuLanguage_Click);
            // 
            // menuServerSettings
            // 
            this.menuServerSettings.LabelTypeId = DrawingManagementCommon.Lang.LabelId.SERVER_SETTINGS;
            this.menuServerSettings.Name = "menuServerSettings";
            this.menuServerSettings.Size = new System.Drawing.Size(67, 22);
            this.menuServerSettings.Click += new System.EventHandler(this.menuServerSettings_Click);
            // 
            // menuHelp
            // 
            this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuManual,
            this.menuVersion});
            this.menuHelp.LabelTypeId = DrawingManagementCommon.Lang.LabelId.HELP;
            this.menuHelp.Name = "menuHelp";
            this.menuHelp.Size = new System.Drawing.Size(12, 22);
            // 
            // menuManual
            // 
            this.menuManual.LabelTypeId = DrawingManagementCommon.Lang.LabelId.MANUAL;
            this.menuManual.Name = "menuManual";
            this.menuManual.Size = new System.Drawing.Size(67, 22);
            this.menuManual.Click += new System.EventHandler(this.menuManual_Click);
            // 
            // menuVersion
            // 
            this.menuVersion.LabelTypeId = DrawingManagementCommon.Lang.LabelId.VERSION_TSUIKI;
            this.menuVersion.Name = "menuVersion";
            this.menuVersion.Size = new System.Drawing.Size(67, 22);
            this.menuVersion.Click += new System.EventHandler(this.menuVersion_Click);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(134, 18);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // spcMain
            // 
            this.spcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcMain.Location = new System.Drawing.Point(0, 0);
            this.spcMain.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.spcMain.Name = "spcMain";
            // 
            // spcMain.Panel1
            // 
            this.spcMain.Panel1.Controls.Add(this.tableLayoutPanel1);
            // 
            // spcMain.Panel2
            // 
            this.spcMain.Panel2.Controls.Add(this.tableLayoutPanel2);
            this.spcMain.Size = new System.Drawing.Size(1184, 680);
            this.spcMain.SplitterDistance = 242;
            this.spcMain.SplitterWidth = 3;
            this.spcMain.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.dmsSplitContainer2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.Lbl_TestDisp, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(242, 680);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // dmsSplitContainer2
            // 
            this.dmsSplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dmsSplitContainer2.Location = new System.Drawing.Point(3, 35);
            this.dmsSplitContainer2.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.dmsSplitContainer2.Name = "dmsSplitContainer2";
            this.dmsSplitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // dmsSplitContainer2.Panel1
            // 
            this.dmsSplitContainer2.Panel1.Controls.Add(this.tabs1);
            // 
            // dmsSplitContainer2.Panel2
            // 
            this.dmsSplitContainer2.Panel2.Controls.Add(this.cnt_Todo);
            this.dmsSplitContainer2.Size = new System.Drawing.Size(236, 644);
            this.dmsSplitContainer2.SplitterDistance = 319;
            this.dmsSplitContainer2.SplitterWidth = 2;
            this.dmsSplitContainer2.TabIndex = 1;
            // 
            // tabs1
            // 
            this.tabs1.Controls.Add(this.tabSystem);
            this.tabs1.Controls.Add(this.tabFilter);
            this.tabs1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabs1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabs1.ImageList = this.imgs;
            this.tabs1.Location = new System.Drawing.Point(0, 0);
            this.tabs1.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.tabs1.Name = "tabs1";
            this.tabs1.SelectedIndex = 0;
            this.tabs1.Size = new System.Drawing.Size(236, 319);
            this.tabs1.TabIndex = 0;
            this.tabs1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabs1_DrawItem);
            this.tabs1.SelectedIndexChanged += new System.EventHandler(this.tabs1_SelectedIndexChanged);
            this.tabs1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabs1_MouseDown);
            // 
            // tabSystem
            // 
            this.tabSystem.Controls.Add(this.Tree_System);
            this.tabSystem.ImageIndex = 0;
            this.tabSystem.Location = new System.Drawing.Point(4, 27);
            this.tabSystem.Name = "tabSystem";
            this.tabSystem.Padding = new System.Windows.Forms.Padding(3);
            this.tabSystem.Size = new System.Drawing.Size(228, 288);
            this.tabSystem.TabIndex = 0;
            this.tabSystem.Text = "tabSystem";
            this.tabSystem.UseVisualStyleBackColor = true;
            // 
            // Tree_System
            // 
            this.Tree_System.AllowDrop = true;
            this.Tree_System.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tree_System.LabelEdit = false;
            this.Tree_System.LastClickedNodeId = null;
            this.Tree_System.Location = new System.Drawing.Point(3, 3);
            this.Tree_System.Name = "Tree_System";
            this.Tree_System.SelectedNode = null;
            this.Tree_System.Size = new System.Drawing.Size(222, 282);
            this.Tree_System.TabIndex = 0;
            this.Tree_System.NodeMouseClick += new DrawingManagement.Form.UcCommonTree.Tree_NodeMouseClickHandler(this.Tree_System_NodeMouseClick);
            this.Tree_System.AddNewLy += new DrawingManagement.Form.UcCommonTree.AddNewlyHandler(this.Tree_System_AddNewLy);
            this.Tree_System.CsvOutput += new DrawingManagement.Form.UcCommonTree.CsvOutputHandler(this.Tree_CsvOutput);
            this.Tree_System.OpenDispCustom += new DrawingManagement.Form.UcCommonTree.DispCustomHandler(this.Tree_OpenDispCustom);
            this.Tree_System.OpenDispCustomCom += new DrawingManagement.Form.UcCommonTree.DispCustomComHandler(this.Tree_OpenDispCustomCom);
            this.Tree_System.RefreshControl += new DrawingManagement.Form.UcCommonTree.RefreshHandler(this.Tree_Temp_RefreshControl);
            this.Tree_System.DragDrop += new System.Windows.Forms.DragEventHandler(this.Tree_System_DragDrop);
            this.Tree_System.DragOver += new System.Windows.Forms.DragEventHandler(this.Tree_System_DragOver);
            // 
            // tabFilter
            // 
            this.tabFilter.Controls.Add(this.Tree_Search);
            this.tabFilter.ImageIndex = 1;
            this.tabFilter.Location = new System.Drawing.Point(4, 27);
            this.tabFilter.Name = "tabFilter";
            this.tabFilter.Padding = new System.Windows.Forms.Padding(3);
            this.tabFilter.Size = new System.Drawing.Size(172, 63);
            this.tabFilter.TabIndex = 1;
            this.tabFilter.Text = "tabFilter";
            this.tabFilter.UseVisualStyleBackColor = true;
            // 
            // Tree_Search
            // 
            this.Tree_Search.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tree_Search.LabelEdit = true;
            this.Tree_Search.LastClickedNodeId = null;
            this.Tree_Search.Location = new System.Drawing.Point(3, 3);
            this.Tree_Search.Name = "Tree_Search";
            this.Tree_Search.SelectedNode = null;
            this.Tree_Search.Size = new System.Drawing.Size(166, 57);
            this.Tree_Search.TabIndex = 0;
            this.Tree_Search.NodeMouseClick += new DrawingManagement.Form.UcCommonTree.Tree_NodeMouseClickHandler(this.Tree_System_NodeMouseClick);
            this.Tree_Search.NodeMouseDoubleClick += new DrawingManagement.Form.UcCommonTree.Tree_NodeMouseDoubleClickHandler(this.Tree_Search_NodeMouseDoubleClick);
            this.Tree_Search.AfterLabelEdit += new DrawingManagement.Form.UcCommonTree.Tree_AfterLabelEditHandler(this.Tree_AfterLabelEdit);
            this.Tree_Search.AddNewLy += new DrawingManagement.Form.UcCommonTree.AddNewlyHandler(this.Tree_Search_AddNewly);
            this.Tree_Search.CsvOutput += new DrawingManagement.Form.UcCommonTree.CsvOutputHandler(this.Tree_CsvOutput);
            this.Tree_Search.Change += new DrawingManagement.Form.UcCommonTree.ChangeHandler(this.Tree_Search_Change);
            this.Tree_Search.Copy += new DrawingManagement.Form.UcCommonTree.CopyHandler(this.Tree_Search_Copy);
            this.Tree_Search.Delete += new DrawingManagement.Form.UcCommonTree.DeleteHandler(this.Tree_Search_DeleteFolder);
            this.Tree_Search.AddFolder += new DrawingManagement.Form.UcCommonTree.AddFolderHandler(this.Tree_AddFolder);
            this.Tree_Search.DeleteFolder += new DrawingManagement.Form.UcCommonTree.DeleteFolderHandler(this.Tree_Search_DeleteFolder);
            this.Tree_Search.OpenDispCustom += new DrawingManagement.Form.UcCommonTree.DispCustomHandler(this.Tree_OpenDispCustom);
            this.Tree_Search.OpenDispCustomCom += new DrawingManagement.Form.UcCommonTree.DispCustomComHandler(this.Tree_OpenDispCustomCom);
            this.Tree_Search.RefreshControl += new DrawingManagement.Form.UcCommonTree.RefreshHandler(this.Tree_Temp_RefreshControl);
            this.Tree_Search.OpenPushSetting += new DrawingManagement.Form.UcCommonTree.PushSettingHandler(this.Tree_OpenPushSetting);
            this.Tree_Search.OpenMailNoticeSetting += new DrawingManagement.Form.UcCommonTree.MailNoticeSettingHandler(this.Tree_OpenMailNoticeSetting);
            // 
            // imgs
            // 
            this.imgs.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgs.ImageStream")));
            global::DrawingManagement.Properties.Resources.AddBlankImages(this.imgs, 5);
            this.imgs.TransparentColor = System.Drawing.Color.Transparent;
            this.imgs.Images.SetKeyName(0, "systemfolder.png");
            this.imgs.Images.SetKeyName(1, "filter.png");
            this.imgs.Images.SetKeyName(2, "folder_groupa.png");
            this.imgs.Images.SetKeyName(3, "folder_groupa.png");
            this.imgs.Images.SetKeyName(4, "user-check.png");
            // 
            // cnt_Todo
            // 
            this.cnt_Todo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cnt_Todo.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.cnt_Todo.IsSplitterFixed = true;
            this.cnt_Todo.Location = new System.Drawing.Point(0, 0);
            this.cnt_Todo.Margin = new System.Windows.Forms.Padding(0);
            this.cnt_Todo.Name = "cnt_Todo";
            this.cnt_Todo.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // cnt_Todo.Panel1
            // 
            this.cnt_Todo.Panel1.Controls.Add(this.Btn_Sync);
            this.cnt_Todo.Panel1MinSize = 27;
            // 
            // cnt_Todo.Panel2
            // 
            this.cnt_Todo.Panel2.Controls.Add(this.tabs2);
            this.cnt_Todo.Size = new System.Drawing.Size(236, 323);
            this.cnt_Todo.SplitterDistance = 27;
            this.cnt_Todo.TabIndex = 3;
            // 
            // Btn_Sync
            // 
            this.Btn_Sync.AutoSize = true;
            this.Btn_Sync.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_Sync.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Btn_Sync.LabelTypeId = DrawingManagementCommon.Lang.LabelId.SYCN;
            this.Btn_Sync.Location = new System.Drawing.Point(0, 0);
            this.Btn_Sync.Margin = new System.Windows.Forms.Padding(0);
            this.Btn_Sync.Name = "Btn_Sync";
            this.Btn_Sync.Size = new System.Drawing.Size(236, 27);
            this.Btn_Sync.TabIndex = 1;
            this.Btn_Sync.Click += new System.EventHandler(this.Btn_Sync_Click);
            // 
            // tabs2
            // 
            this.tabs2.Controls.Add(this.tabTemp);
            this.tabs2.Controls.Add(this.tabCommon);
            this.tabs2.Controls.Add(this.tabTodo);
            this.tabs2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabs2.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabs2.ImageList = this.imgs;
            this.tabs2.Location = new System.Drawing.Point(0, 0);
            this.tabs2.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.tabs2.Name = "tabs2";
            this.tabs2.SelectedIndex = 0;
            this.tabs2.Size = new System.Drawing.Size(236, 292);
            this.tabs2.TabIndex = 0;
            this.tabs2.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabs2_DrawItem);
            this.tabs2.SelectedIndexChanged += new System.EventHandler(this.tabs2_SelectedIndexChanged);
            this.tabs2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabs2_MouseDown);
            // 
            // tabTemp
            // 
            this.tabTemp.Controls.Add(this.Tree_Temp);
            this.tabTemp.ImageIndex = 2;
            this.tabTemp.Location = new System.Drawing.Point(4, 27);
            this.tabTemp.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.tabTemp.Name = "tabTemp";
            this.tabTemp.Padding = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.tabTemp.Size = new System.Drawing.Size(228, 261);
            this.tabTemp.TabIndex = 0;
            this.tabTemp.Text = "tabTemp";
            this.tabTemp.UseVisualStyleBackColor = true;
            // 
            // Tree_Temp
            // 
            this.Tree_Temp.AllowDrop = true;
            this.Tree_Temp.AutoScroll = true;
            this.Tree_Temp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tree_Temp.LabelEdit = true;
            this.Tree_Temp.LastClickedNodeId = null;
            this.Tree_Temp.Location = new System.Drawing.Point(3, 1);
            this.Tree_Temp.Name = "Tree_Temp";
            this.Tree_Temp.SelectedNode = null;
            this.Tree_Temp.Size = new System.Drawing.Size(222, 259);
            this.Tree_Temp.TabIndex = 0;
            this.Tree_Temp.NodeMouseClick += new DrawingManagement.Form.UcCommonTree.Tree_NodeMouseClickHandler(this.Tree_System_NodeMouseClick);
            this.Tree_Temp.NodeMouseDoubleClick += new DrawingManagement.Form.UcCommonTree.Tree_NodeMouseDoubleClickHandler(this.Tree_Temp_NodeMouseDoubleClick);
            this.Tree_Temp.AfterLabelEdit += new DrawingManagement.Form.UcCommonTree.Tree_AfterLabelEditHandler(this.Tree_AfterLabelEdit);
            this.Tree_Temp.AddNewLy += new DrawingManagement.Form.UcCommonTree.AddNewlyHandler(this.Tree_System_AddNewLy);
            this.Tree_Temp.AddFolder += new DrawingManagement.Form.UcCommonTree.AddFolderHandler(this.Tree_AddFolder);
            this.Tree_Temp.DeleteFolder += new DrawingManagement.Form.UcCommonTree.DeleteFolderHandler(this.Tree_Search_DeleteFolder);
            this.Tree_Temp.OpenDispCustom += new DrawingManagement.Form.UcCommonTree.DispCustomHandler(this.Tree_OpenDispCustom);
            this.Tree_Temp.OpenDispCustomCom += new DrawingManagement.Form.UcCommonTree.DispCustomComHandler(this.Tree_OpenDispCustomCom);
            this.Tree_Temp.RefreshControl += new DrawingManagement.Form.UcCommonTree.RefreshHandler(this.Tree_Temp_RefreshControl);
            this.Tree_Temp.DragDrop += new System.Windows.Forms.DragEventHandler(this.Tree_Temp_DragDrop);
            this.Tree_Temp.DragOver += new System.Windows.Forms.DragEventHandler(this.Tree_Temp_DragOver);
            // 
            // tabCommon
            // 
            this.tabCommon.Controls.Add(this.Tree_Common);
            this.tabCommon.ImageIndex = 3;
            this.tabCommon.Location = new System.Drawing.Point(4, 27);
            this.tabCommon.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabCommon.Name = "tabCommon";
            this.tabCommon.Padding = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.tabCommon.Size = new System.Drawing.Size(172, 32);
            this.tabCommon.TabIndex = 1;
            this.tabCommon.Text = "tabCommon";
            this.tabCommon.UseVisualStyleBackColor = true;
            // 
            // Tree_Common
            // 
            this.Tree_Common.AllowDrop = true;
            this.Tree_Common.AutoScroll = true;
            this.Tree_Common.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tree_Common.LabelEdit = true;
            this.Tree_Common.LastClickedNodeId = null;
            this.Tree_Common.Location = new System.Drawing.Point(3, 1);
            this.Tree_Common.Name = "Tree_Common";
            this.Tree_Common.SelectedNode = null;
            this.Tree_Common.Size = new System.Drawing.Size(166, 30);
            this.Tree_Common.TabIndex = 0;
            this.Tree_Common.NodeMouseClick += new DrawingManagement.Form.UcCommonTree.Tree_NodeMouseClickHandler(this.Tree_System_NodeMouseClick);
            this.Tree_Common.NodeMouseDoubleClick += new DrawingManagement.Form.UcCommonTree.Tree_NodeMouseDoubleClickHandler(this.Tree_Temp_NodeMouseDoubleClick);
            this.Tree_Common.AfterLabelEdit += new DrawingManagement.Form.UcCommonTree.Tree_AfterLabelEditHandler(this.Tree_AfterLabelEdit);
            this.Tree_Common.AddNewLy += new DrawingManagement.Form.UcCommonTree.AddNewlyHandler(this.Tree_System_AddNewLy);
            this.Tree_Common.AddFolder += new DrawingManagement.Form.UcCommonTree.AddFolderHandler(this.Tree_AddFolder);
            this.Tree_Common.DeleteFolder += new DrawingManagement.Form.UcCommonTree.DeleteFolderHandler(this.Tree_Search_DeleteFolder);
            this.Tree_Common.SaveAs += new DrawingManagement.Form.UcCommonTree.SaveAsHandler(this.Tree_Common_SaveAs);
            this.Tree_Common.OpenDispCustom += new DrawingManagement.Form.UcCommonTree.DispCustomHandler(this.Tree_OpenDispCustom);
            this.Tree_Common.OpenDispCustomCom += new DrawingManagement.Form.UcCommonTree.DispCustomComHandler(this.Tree_OpenDispCustomCom);
            this.Tree_Common.RefreshControl += new DrawingManagement.Form.UcCommonTree.RefreshHandler(this.Tree_Temp_RefreshControl);
            this.Tree_Common.DragDrop += new System.Windows.Forms.DragEventHandler(this.Tree_Common_DragDrop);
            this.Tree_Common.DragOver += new System.Windows.Forms.DragEventHandler(this.Tree_Common_DragOver);
            // 
            // tabTodo
            // 
            this.tabTodo.Controls.Add(this.Tree_Todo);
            this.tabTodo.ImageIndex = 4;
            this.tabTodo.Location = new System.Drawing.Point(4, 27);
            this.tabTodo.Name = "tabTodo";
            this.tabTodo.Padding = new System.Windows.Forms.Padding(3);
            this.tabTodo.Size = new System.Drawing.Size(172, 32);
            this.tabTodo.TabIndex = 1;
            this.tabTodo.Text = "tabTodo";
            this.tabTodo.UseVisualStyleBackColor = true;
            // 
            // Tree_Todo
            // 
            this.Tree_Todo.AutoScroll = true;
            this.Tree_Todo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tree_Todo.LabelEdit = false;
            this.Tree_Todo.LastClickedNodeId = null;
            this.Tree_Todo.Location = new System.Drawing.Point(3, 3);
            this.Tree_Todo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Tree_Todo.Name = "Tree_Todo";
            this.Tree_Todo.SelectedNode = null;
            this.Tree_Todo.Size = new System.Drawing.Size(166, 26);
            this.Tree_Todo.TabIndex = 0;
            this.Tree_Todo.NodeMouseClick += new DrawingManagement.Form.UcCommonTree.Tree_NodeMouseClickHandler(this.Tree_System_NodeMouseClick);
            this.Tree_Todo.NodeMouseDoubleClick += new DrawingManagement.Form.UcCommonTree.Tree_NodeMouseDoubleClickHandler(this.Tree_Temp_NodeMouseDoubleClick);
            this.Tree_Todo.Shinsei += new DrawingManagement.Form.UcCommonTree.ShinseiHandler(this.Tree_Todo_Shinsei);
            this.Tree_Todo.OpenDispCustom += new DrawingManagement.Form.UcCommonTree.DispCustomHandler(this.Tree_OpenDispCustom);
            this.Tree_Todo.OpenDispCustomCom += new DrawingManagement.Form.UcCommonTree.DispCustomComHandler(this.Tree_OpenDispCustomCom);
            this.Tree_Todo.RefreshControl += new DrawingManagement.Form.UcCommonTree.RefreshHandler(this.Tree_Temp_RefreshControl);
            // 
            // Lbl_TestDisp
            // 
            this.Lbl_TestDisp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Lbl_TestDisp.AutoEllipsis = true;
            this.Lbl_TestDisp.Font = new System.Drawing.Font("メイリオ", 10F, System.Drawing.FontStyle.Bold);
            this.Lbl_TestDisp.LabelTypeId = DrawingManagementCommon.Lang.LabelId.YOU_ARE_IN_TEST_ENVIRONMENT;
            this.Lbl_TestDisp.Location = new System.Drawing.Point(3, 8);
            this.Lbl_TestDisp.MinimumSize = new System.Drawing.Size(30, 0);
            this.Lbl_TestDisp.Name = "Lbl_TestDisp";
            this.Lbl_TestDisp.Size = new System.Drawing.Size(236, 18);
            this.Lbl_TestDisp.TabIndex = 2;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 309F));
            this.tableLayoutPanel2.Controls.Add(this.Lbl_DispFullPath, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel1, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.spcSearch, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(939, 680);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // Lbl_DispFullPath
            // 
            this.Lbl_DispFullPath.AutoEllipsis = true;
            this.Lbl_DispFullPath.BackColor = System.Drawing.SystemColors.Control;
            this.Lbl_DispFullPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_DispFullPath.Location = new System.Drawing.Point(3, 3);
            this.Lbl_DispFullPath.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.Lbl_DispFullPath.Name = "Lbl_DispFullPath";
            this.Lbl_DispFullPath.Padding = new System.Windows.Forms.Padding(5);
            this.Lbl_DispFullPath.Size = new System.Drawing.Size(498, 31);
            this.Lbl_DispFullPath.TabIndex = 6;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.flowLayoutPanel1, 2);
            this.flowLayoutPanel1.Controls.Add(this.Lbl_Keyword);
            this.flowLayoutPanel1.Controls.Add(this.Txt_Keyword);
            this.flowLayoutPanel1.Controls.Add(this.Btn_Keyword);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(538, 2);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(398, 30);
            this.flowLayoutPanel1.TabIndex = 7;
            // 
            // Lbl_Keyword
            // 
            this.Lbl_Keyword.AutoSize = true;
            this.Lbl_Keyword.LabelTypeId = DrawingManagementCommon.Lang.LabelId.KEYWORD;
            this.Lbl_Keyword.Location = new System.Drawing.Point(3, 0);
            this.Lbl_Keyword.Name = "Lbl_Keyword";
            this.Lbl_Keyword.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.Lbl_Keyword.Size = new System.Drawing.Size(0, 24);
            this.Lbl_Keyword.TabIndex = 0;
            this.Lbl_Keyword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Lbl_Keyword.Visible = false;
            // 
            // Txt_Keyword
            // 
            this.Txt_Keyword.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_Keyword.Location = new System.Drawing.Point(9, 2);
            this.Txt_Keyword.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_Keyword.Name = "Txt_Keyword";
            this.Txt_Keyword.Placeholder = "";
            this.Txt_Keyword.Size = new System.Drawing.Size(300, 25);
            this.Txt_Keyword.TabIndex = 1;
            this.Txt_Keyword.WordWrap = false;
            this.Txt_Keyword.TextChanged += new System.EventHandler(this.Txt_Keyword_TextChanged);
            this.Txt_Keyword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_Keyword_KeyDown);
            // 
            // Btn_Keyword
            // 
            this.Btn_Keyword.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_Keyword.LabelTypeId = DrawingManagementCommon.Lang.LabelId.SEARCH;
            this.Btn_Keyword.Location = new System.Drawing.Point(315, 1);
            this.Btn_Keyword.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Btn_Keyword.Name = "Btn_Keyword";
            this.Btn_Keyword.Size = new System.Drawing.Size(80, 28);
            this.Btn_Keyword.TabIndex = 2;
            this.Btn_Keyword.Click += new System.EventHandler(this.Btn_Keyword_Click);
            // 
            // spcSearch
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.spcSearch, 3);
            this.spcSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcSearch.Location = new System.Drawing.Point(4, 38);
            this.spcSearch.Margin = new System.Windows.Forms.Padding(4);
            this.spcSearch.Name = "spcSearch";
            this.spcSearch.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spcSearch.Panel1
            // 
            this.spcSearch.Panel1.Controls.Add(this.Con_Search);
            // 
            // spcSearch.Panel2
            // 
            this.spcSearch.Panel2.Controls.Add(this.Pnl_Search);
            this.spcSearch.Size = new System.Drawing.Size(931, 638);
            this.spcSearch.SplitterDistance = 263;
            this.spcSearch.TabIndex = 8;
            // 
            // Con_Search
            // 
            this.Con_Search.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Con_Search.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Con_Search.IsSubForm = false;
            this.Con_Search.Location = new System.Drawing.Point(0, 0);
            this.Con_Search.Name = "Con_Search";
            this.Con_Search.prmCopyFolderId = null;
            this.Con_Search.prmDispMode = DrawingManagementCommon.Const.DmsCommonConstValue.MODE.Disp;
            this.Con_Search.prmFolderId = "";
            this.Con_Search.prmFolderOwner = null;
            this.Con_Search.prmPfolderId = null;
            this.Con_Search.Size = new System.Drawing.Size(931, 263);
            this.Con_Search.TabIndex = 0;
            this.Con_Search.HideDisp += new DrawingManagement.Form.UcSearchCondition.HideHandler(this.Con_Search_HideDisp);
            this.Con_Search.Search += new DrawingManagement.Form.UcSearchCondition.SearchHandler(this.Con_Search_Search);
            this.Con_Search.DispCustom += new DrawingManagement.Form.UcSearchCondition.DispCustomHandler(this.Con_Search_DispCustom);
            this.Con_Search.Overwrite += new DrawingManagement.Form.UcSearchCondition.OverwriteHandler(this.Con_Search_Overwrite);
            this.Con_Search.SaveAsNew += new DrawingManagement.Form.UcSearchCondition.SaveNewHandler(this.Con_Search_SaveAsNew);
            this.Con_Search.ReSet += new DrawingManagement.Form.UcSearchCondition.ResetHandler(this.Con_Search_ReSet);
            // 
            // Pnl_Search
            // 
            this.Pnl_Search.ColumnCount = 1;
            this.Pnl_Search.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Search.Controls.Add(this.Pnl_DispSearch, 0, 0);
            this.Pnl_Search.Controls.Add(this.Pnl_Result, 0, 1);
            this.Pnl_Search.Location = new System.Drawing.Point(0, 0);
            this.Pnl_Search.Margin = new System.Windows.Forms.Padding(0);
            this.Pnl_Search.Name = "Pnl_Search";
            this.Pnl_Search.RowCount = 2;
            this.Pnl_Search.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Search.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Search.Size = new System.Drawing.Size(930, 322);
            this.Pnl_Search.TabIndex = 4;
            // 
            // Pnl_DispSearch
            // 
            this.Pnl_DispSearch.AutoSize = true;
            this.Pnl_DispSearch.BackColor = System.Drawing.SystemColors.GrayText;
            this.Pnl_DispSearch.Controls.Add(this.Btn_ShowSearch);
            this.Pnl_DispSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.Pnl_DispSearch.Location = new System.Drawing.Point(0, 0);
            this.Pnl_DispSearch.Margin = new System.Windows.Forms.Padding(0);
            this.Pnl_DispSearch.Name = "Pnl_DispSearch";
            this.Pnl_DispSearch.Size = new System.Drawing.Size(930, 34);
            this.Pnl_DispSearch.TabIndex = 4;
            // 
            // Btn_ShowSearch
            // 
            this.Btn_ShowSearch.LabelTypeId = DrawingManagementCommon.Lang.LabelId.SEARCH_CLOSE;
            this.Btn_ShowSearch.Location = new System.Drawing.Point(3, 3);
            this.Btn_ShowSearch.Name = "Btn_ShowSearch";
            this.Btn_ShowSearch.Size = new System.Drawing.Size(110, 28);
            this.Btn_ShowSearch.TabIndex = 0;
            this.Btn_ShowSearch.Click += new System.EventHandler(this.Btn_ShowSearch_Click);
            // 
            // Pnl_Result
            // 
            this.Pnl_Result.Controls.Add(this.listViewS);
            this.Pnl_Result.Controls.Add(this.listViewM);
            this.Pnl_Result.Controls.Add(this.listViewL);
            this.Pnl_Result.Controls.Add(this.sprResult);
            this.Pnl_Result.Controls.Add(this.Pnl_Thumbnail);
            this.Pnl_Result.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Result.Location = new System.Drawing.Point(0, 35);
            this.Pnl_Result.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.Pnl_Result.Name = "Pnl_Result";
            this.Pnl_Result.Size = new System.Drawing.Size(930, 286);
            this.Pnl_Result.TabIndex = 3;
            // 
            // listViewS
            // 
            this.listViewS.HideSelection = false;
            this.listViewS.Location = new System.Drawing.Point(352, 16);
            this.listViewS.Margin = new System.Windows.Forms.Padding(2);
            this.listViewS.Name = "listViewS";
            this.listViewS.Size = new System.Drawing.Size(95, 39);
            this.listViewS.TabIndex = 5;
            this.listViewS.UseCompatibleStateImageBehavior = false;
            this.listViewS.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ThumbnailListView_MouseDoubleClick);
            // 
            // listViewM
            // 
            this.listViewM.HideSelection = false;
            this.listViewM.Location = new System.Drawing.Point(275, 16);
            this.listViewM.Margin = new System.Windows.Forms.Padding(2);
            this.listViewM.Name = "listViewM";
            this.listViewM.Size = new System.Drawing.Size(95, 39);
            this.listViewM.TabIndex = 4;
            this.listViewM.UseCompatibleStateImageBehavior = false;
            this.listViewM.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ThumbnailListView_MouseDoubleClick);
            // 
            // listViewL
            // 
            this.listViewL.HideSelection = false;
            this.listViewL.Location = new System.Drawing.Point(198, 16);
            this.listViewL.Margin = new System.Windows.Forms.Padding(2);
            this.listViewL.Name = "listViewL";
            this.listViewL.Size = new System.Drawing.Size(95, 39);
            this.listViewL.TabIndex = 3;
            this.listViewL.UseCompatibleStateImageBehavior = false;
            this.listViewL.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ThumbnailListView_MouseDoubleClick);
            // 
            // sprResult
            // 
            this.sprResult.AccessibleDescription = "";
            this.sprResult.AllowDrop = true;
            this.sprResult.AllowUserZoom = false;
            this.sprResult.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.sprResult.DisplayControled = false;
            this.sprResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sprResult.FocusRenderer = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            this.sprResult.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.sprResult.HorizontalScrollBar.Name = "";
            this.sprResult.HorizontalScrollBar.Renderer = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.sprResult.Location = new System.Drawing.Point(0, 0);
            this.sprResult.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.sprResult.Name = "sprResult";
            this.sprResult.NoSortColumnIndex = new int[] {};
            this.sprResult.PerpetuationSerialId = null;
            this.sprResult.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.sprResult.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sprResult_Sheet1});
            this.sprResult.Size = new System.Drawing.Size(930, 286);
            this.sprResult.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.sprResult.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
            new FarPoint.Win.Spread.NamedStyle("ColumnHeaders", "ColumnHeaderEnhanced"),
            new FarPoint.Win.Spread.NamedStyle("RowHeaders", "RowHeaderEnhanced"),
            new FarPoint.Win.Spread.NamedStyle("CornerHeaders", "CornerEnhanced"),
            new FarPoint.Win.Spread.NamedStyle("Default", "DataAreaDefault")});
            this.sprResult.TabIndex = 0;
            this.sprResult.UseClipboardCopy = false;
            this.sprResult.UseFrozen = false;
            this.sprResult.UseOutputCsv = false;
            this.sprResult.UseOutputExcel = false;
            this.sprResult.UsePreviewKeyDown = false;
            this.sprResult.UseSort = false;
            this.sprResult.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.sprResult.VerticalScrollBar.Name = "";
            this.sprResult.VerticalScrollBar.Renderer = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.sprResult.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.sprResult.ColumnWidthChanged += new FarPoint.Win.Spread.ColumnWidthChangedEventHandler(this.sprResult_ColumnWidthChanged);
            this.sprResult.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.sprResult_CellClick);
            this.sprResult.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.sprResult_CellDoubleClick);
            this.sprResult.DragDrop += new System.Windows.Forms.DragEventHandler(this.sprResult_DragDrop);
            this.sprResult.DragOver += new System.Windows.Forms.DragEventHandler(this.sprResult_DragOver);
            this.sprResult.MouseUp += new System.Windows.Forms.MouseEventHandler(this.sprResult_MouseUp);
            inputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            this.sprResult.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap1);
            inputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            this.sprResult.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap2);
            // 
            // sprResult_Sheet1
            // 
            this.sprResult_Sheet1.Reset();
            this.sprResult_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.sprResult_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sprResult_Sheet1.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.sprResult_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.sprResult_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.sprResult_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.sprResult_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.sprResult_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.sprResult_Sheet1.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.sprResult_Sheet1.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.sprResult_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.sprResult_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.sprResult_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.sprResult_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.sprResult_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.sprResult_Sheet1.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.sprResult_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.sprResult_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.sprResult_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.sprResult_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.sprResult_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sprResult_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.sprResult_Sheet1.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.sprResult_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.sprResult_Sheet1.DataAutoCellTypes = false;
            this.sprResult_Sheet1.DataAutoSizeColumns = false;
            this.sprResult_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.sprResult_Sheet1.DefaultStyle.Locked = false;
            this.sprResult_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.sprResult_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.sprResult_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.sprResult_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.sprResult_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.sprResult_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.sprResult_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.sprResult_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.sprResult_Sheet1.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.sprResult_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.sprResult_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.sprResult_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.sprResult_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.sprResult_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.sprResult_Sheet1.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.sprResult_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.sprResult_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.sprResult_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.sprResult_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.sprResult_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.sprResult_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.sprResult_Sheet1.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.sprResult_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.sprResult_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.sprResult_Sheet1.SheetCornerStyle.Locked = false;
            this.sprResult_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.sprResult_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.sprResult_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.sprResult_Sheet1.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.sprResult_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // Pnl_Thumbnail
            // 
            this.Pnl_Thumbnail.AllowDrop = true;
            this.Pnl_Thumbnail.AutoScroll = true;
            this.Pnl_Thumbnail.Location = new System.Drawing.Point(137, 20);
            this.Pnl_Thumbnail.Name = "Pnl_Thumbnail";
            this.Pnl_Thumbnail.Size = new System.Drawing.Size(98, 38);
            this.Pnl_Thumbnail.TabIndex = 2;
            this.Pnl_Thumbnail.DragDrop += new System.Windows.Forms.DragEventHandler(this.sprResult_DragDrop);
            // 
            // G0002_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BeforeLoadControlDisable = true;
            this.ClientSize = new System.Drawing.Size(1184, 729);
            this.Controls.Add(this.menu);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.NVD001M00;
            this.KeyPreview = true;
            this.MainMenuStrip = this.menu;
            this.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Name = "G0002_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Generic += new DrawingManagementCommon.FormControl.DmsBaseForm.GenericEventHandler(this.G0002_Main_Generic);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.G0002_Main_FormClosing);
            this.Load += new System.EventHandler(this.G0002_Main_Load);
            this.Shown += new System.EventHandler(this.G0002_Main_Shown_1);
            this.ResizeEnd += new System.EventHandler(this.G0002_Main_ResizeEnd);
            this.Controls.SetChildIndex(this.menu, 0);
            this.Controls.SetChildIndex(this.panel, 0);
            this.panel.ResumeLayout(false);
            this.menu.ResumeLayout(false);
            this.menu.PerformLayout();
            this.spcMain.Panel1.ResumeLayout(false);
            this.spcMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcMain)).EndInit();
            this.spcMain.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.dmsSplitContainer2.Panel1.ResumeLayout(false);
            this.dmsSplitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dmsSplitContainer2)).EndInit();
            this.dmsSplitContainer2.ResumeLayout(false);
            this.tabs1.ResumeLayout(false);
            this.tabSystem.ResumeLayout(false);
            this.tabFilter.ResumeLayout(false);
            this.cnt_Todo.Panel1.ResumeLayout(false);
            this.cnt_Todo.Panel1.PerformLayout();
            this.cnt_Todo.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cnt_Todo)).EndInit();
            this.cnt_Todo.ResumeLayout(false);
            this.tabs2.ResumeLayout(false);
            this.tabTemp.ResumeLayout(false);
            this.tabCommon.ResumeLayout(false);
            this.tabTodo.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.spcSearch.Panel1.ResumeLayout(false);
            this.spcSearch.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcSearch)).EndInit();
            this.spcSearch.ResumeLayout(false);
            this.Pnl_Search.ResumeLayout(false);
            this.Pnl_Search.PerformLayout();
            this.Pnl_DispSearch.ResumeLayout(false);
            this.Pnl_Result.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sprResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sprResult_Sheet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.MenuStrip menu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuEnd;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuList;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuImageL;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuImageM;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuImageS;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuRefresh;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuSetting;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuAccount;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuServerSettings;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuHelp;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuManual;
        private DrawingManagementCommon.FormControl.DmsToolStripMenuItem menuVersion;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private DrawingManagementCommon.FormControl.DmsSplitContainer spcMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DrawingManagementCommon.FormControl.DmsSplitContainer dmsSplitContainer2;
        private DrawingManagementCommon.FormControl.DmsTabControl tabs1;
        private System.Windows.Forms.TabPage tabSystem;
        private DrawingManagement.Form.UcCommonTree Tree_System;
        private System.Windows.Forms.TabPage tabFilter;
        private DrawingManagement.Form.UcCommonTree Tree_Search;
        private System.Windows.Forms.ImageList imgs;
        private System.Windows.Forms.SplitContainer cnt_Todo;
        private DrawingManagementCommon.FormControl.DmsButton Btn_Sync;
        private DrawingManagementCommon.FormControl.DmsTabControl tabs2;
        private System.Windows.Forms.TabPage tabTemp;
        private DrawingManagement.Form.UcCommonTree Tree_Temp;
        private System.Windows.Forms.TabPage tabCommon;
        private DrawingManagement.Form.UcCommonTree Tree_Common;
        private System.Windows.Forms.TabPage tabTodo;
        private DrawingManagement.Form.UcCommonTree Tree_Todo;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_TestDisp;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_DispFullPath;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_Keyword;
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_Keyword;
        private DrawingManagementCommon.FormControl.DmsButton Btn_Keyword;
        private DrawingManagementCommon.FormControl.DmsSplitContainer spcSearch;
        private DrawingManagement.Form.UcSearchCondition Con_Search;
        private System.Windows.Forms.TableLayoutPanel Pnl_Search;
        private System.Windows.Forms.FlowLayoutPanel Pnl_DispSearch;
        private DrawingManagementCommon.FormControl.DmsButton Btn_ShowSearch;
        private DrawingManagementCommon.FormControl.DmsPanel Pnl_Result;
        private System.Windows.Forms.ListView listViewS;
        private System.Windows.Forms.ListView listViewM;
        private System.Windows.Forms.ListView listViewL;
        private DrawingManagementCommon.FormControl.DmsSpread sprResult;
        private FarPoint.Win.Spread.SheetView sprResult_Sheet1;
        private System.Windows.Forms.FlowLayoutPanel Pnl_Thumbnail;
    }
}
