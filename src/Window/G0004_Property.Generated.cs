/*
 * Builds the layout of a record property window: a header with record and revision navigation and
 * an attribute-group picker, a split pane with tabbed property, file and history views on the left
 * and a zoomable page preview on the right, and a bottom row of check-out and attribute-edit
 * buttons. InitializeComponent creates the declared controls and suspends layout on each container
 * while children and properties are set. It then wires control events to handler methods of this
 * class and resumes layout so positions are computed in one pass.
 */
namespace DrawingManagement.Window
{
    partial class G0004_Property
    {
        private DrawingManagementCommon.FormControl.DmsButton Btn_PrevRevision;
        private DrawingManagementCommon.FormControl.DmsButton Btn_NextRevision;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_ZokuseiGroup;
        private System.Windows.Forms.FlowLayoutPanel Pnl_Zokusei_Grp;
        private DrawingManagementCommon.FormControl.DmsComboBox Cmb_ZokuseiGroup;
        private DrawingManagementCommon.FormControl.DmsButton Btn_AddZokuseiGroup;
        private DrawingManagementCommon.FormControl.DmsButton Btn_AddZokuseiGroupAll;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_CheckOutUser;
        /// <summary>
        /// Flows right to left, so Btn_NextRevision, added first, sits rightmost with
        /// Btn_PrevRevision to its left.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel Panel_Revision;
        private System.Windows.Forms.TableLayoutPanel Pnl_Gamen;
        private System.Windows.Forms.FlowLayoutPanel Panel_Record;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_RecordName;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_Current;
        /// <summary>
        /// Holds a fixed "/" between Lbl_Current and Lbl_Total, so the three labels read side by
        /// side as a position such as 3/12.
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel dmsLabel3;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_Total;
        private DrawingManagementCommon.FormControl.DmsButton Btn_PrevRecord;
        private DrawingManagementCommon.FormControl.DmsButton Btn_NextRecord;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel Pnl_Regist;
        private DrawingManagementCommon.FormControl.DmsButton Btn_CheckOut;
        private DrawingManagementCommon.FormControl.DmsButton Btn_CheckCancel;
        private DrawingManagementCommon.FormControl.DmsButton Btn_TempSave;
        /// <summary>
        /// The TabIndex values in this row differ from the flow order, so Tab moves through
        /// CheckOut, CheckIn, CheckCancel and TempSave, then the edit buttons.
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsButton Btn_CheckIn;
        private DrawingManagementCommon.FormControl.DmsButton Btn_EditAttribute;
        private DrawingManagementCommon.FormControl.DmsButton Btn_EditAttributeCancel;
        private DrawingManagementCommon.FormControl.DmsButton Btn_EditAttributeUpdate;
        /// <summary>
        /// The left panel holding the tabs cannot shrink below 300 pixels; it starts at 490 of the
        /// 1041-pixel width, and the preview gets the rest.
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsSplitContainer Pnl_RecordStatus;
        private DrawingManagementCommon.FormControl.DmsTabControl Tab_Property;
        private System.Windows.Forms.TabPage Page_Common;
        private System.Windows.Forms.TableLayoutPanel Pnl_PropCommon;
        private System.Windows.Forms.TabPage Page_File;
        private System.Windows.Forms.TableLayoutPanel Pnl_File;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_FileMain;
        private DrawingManagementCommon.FormControl.DmsButton Btn_UploadMain;
        /// <summary>
        /// In each grid, Escape is mapped to no action both when the grid has focus and when a
        /// child of it does, so the key does nothing there.
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsSpread Spd_FileMain;
        private FarPoint.Win.Spread.SheetView Spd_FileMain_Sheet1;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_FileSub;
        private DrawingManagementCommon.FormControl.DmsSpread Spd_FileRelated;
        private FarPoint.Win.Spread.SheetView Spd_FileRelated_Sheet1;
        private DrawingManagementCommon.FormControl.DmsButton Btn_UploadRelated;
        private System.Windows.Forms.TabPage Page_Rireki;
        private System.Windows.Forms.TableLayoutPanel Pnl_Rireki;
        private System.Windows.Forms.FlowLayoutPanel Pnl_RirekiSearch;
        private DrawingManagementCommon.FormControl.DmsCheckbox Chk_Shonin;
        private DrawingManagementCommon.FormControl.DmsCheckbox Chk_CheckIn;
        private DrawingManagementCommon.FormControl.DmsButton Btn_Search;
        private DrawingManagementCommon.FormControl.DmsSpread Spd_Rireki;
        private FarPoint.Win.Spread.SheetView Spd_Rireki_Sheet1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TableLayoutPanel Pnl_Preview;
        private DrawingManagementCommon.FormControl.DmsPanel Pnl_Thumbnail;
        private System.Windows.Forms.PictureBox Pic_Thumbnail;
        private System.Windows.Forms.PictureBox Img_ZoomOut;
        private System.Windows.Forms.PictureBox Img_ZoomIn;
        /// <summary>
        /// Range 1 to 200, starting at 100. Value is assigned after Minimum and Maximum because a
        /// TrackBar's default Maximum of 10 would reject 100.
        /// </summary>
        private System.Windows.Forms.TrackBar Bar_ZoomLevel;
        private DrawingManagementCommon.FormControl.DmsButton Btn_Print;
        private DrawingManagementCommon.FormControl.DmsButton Btn_BeforePrevPage;
        private DrawingManagementCommon.FormControl.DmsButton Btn_NextPrevPage;
        private System.Windows.Forms.Panel Pnl_Jamp;
        /// <summary>
        /// MaxLength 4 limits a typed page number to four characters.
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsNumber Txt_JampPage;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_PDFMaxPage;
        private DrawingManagementCommon.FormControl.DmsCheckbox Chk_Update;

        /// <summary>
        /// Each spread sheet is reset and styled under R1C1 references, then switched to A1 at the
        /// end of its block.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer focusIndicatorRenderer = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer fileMainHorizontalRenderer = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.EnhancedScrollBarRenderer fileMainVerticalRenderer = new FarPoint.Win.Spread.EnhancedScrollBarRenderer();
            FarPoint.Win.Spread.InputMap fileMainFocusedMap, fileMainAncestorMap;
            FarPoint.Win.Spread.DefaultScrollBarRenderer fileRelatedHorizontalRenderer = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.EnhancedScrollBarRenderer fileRelatedVerticalRenderer = new FarPoint.Win.Spread.EnhancedScrollBarRenderer();
            FarPoint.Win.Spread.InputMap fileRelatedFocusedMap, fileRelatedAncestorMap;
            FarPoint.Win.Spread.DefaultScrollBarRenderer rirekiHorizontalRenderer = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.EnhancedScrollBarRenderer rirekiVerticalRenderer = new FarPoint.Win.Spread.EnhancedScrollBarRenderer();
            FarPoint.Win.Spread.InputMap rirekiFocusedMap, rirekiAncestorMap;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(G0004_Property));
            this.Btn_PrevRevision = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_NextRevision = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lbl_ZokuseiGroup = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Pnl_Zokusei_Grp = new System.Windows.Forms.FlowLayoutPanel();
            this.Cmb_ZokuseiGroup = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Btn_AddZokuseiGroup = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_AddZokuseiGroupAll = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lbl_CheckOutUser = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Panel_Revision = new System.Windows.Forms.FlowLayoutPanel();
            this.Pnl_Gamen = new System.Windows.Forms.TableLayoutPanel();
            this.Panel_Record = new System.Windows.Forms.FlowLayoutPanel();
            this.Lbl_RecordName = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_Current = new DrawingManagementCommon.FormControl.DmsLabel();
            this.dmsLabel3 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_Total = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Btn_PrevRecord = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_NextRecord = new DrawingManagementCommon.FormControl.DmsButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.Pnl_Regist = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_CheckOut = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_CheckCancel = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_TempSave = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_CheckIn = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_EditAttribute = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_EditAttributeCancel = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_EditAttributeUpdate = new DrawingManagementCommon.FormControl.DmsButton();
            this.Pnl_RecordStatus = new DrawingManagementCommon.FormControl.DmsSplitContainer();
            this.Tab_Property = new DrawingManagementCommon.FormControl.DmsTabControl();
            this.Page_Common = new System.Windows.Forms.TabPage();
            this.Pnl_PropCommon = new System.Windows.Forms.TableLayoutPanel();
            this.Page_File = new System.Windows.Forms.TabPage();
            this.Pnl_File = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_FileMain = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Btn_UploadMain = new DrawingManagementCommon.FormControl.DmsButton();
            this.Spd_FileMain = new DrawingManagementCommon.FormControl.DmsSpread();
            this.Spd_FileMain_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.Lbl_FileSub = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Spd_FileRelated = new DrawingManagementCommon.FormControl.DmsSpread();
            this.Spd_FileRelated_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.Btn_UploadRelated = new DrawingManagementCommon.FormControl.DmsButton();
            this.Page_Rireki = new System.Windows.Forms.TabPage();
            this.Pnl_Rireki = new System.Windows.Forms.TableLayoutPanel();
            this.Pnl_RirekiSearch = new System.Windows.Forms.FlowLayoutPanel();
            this.Chk_Shonin = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_CheckIn = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Btn_Search = new DrawingManagementCommon.FormControl.DmsButton();
            this.Spd_Rireki = new DrawingManagementCommon.FormControl.DmsSpread();
            this.Spd_Rireki_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.Pnl_Preview = new System.Windows.Forms.TableLayoutPanel();
            this.Pnl_Thumbnail = new DrawingManagementCommon.FormControl.DmsPanel();
            this.Pic_Thumbnail = new System.Windows.Forms.PictureBox();
            this.Img_ZoomOut = new System.Windows.Forms.PictureBox();
            this.Img_ZoomIn = new System.Windows.Forms.PictureBox();
            this.Bar_ZoomLevel = new System.Windows.Forms.TrackBar();
            this.Btn_Print = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_BeforePrevPage = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_NextPrevPage = new DrawingManagementCommon.FormControl.DmsButton();
            this.Pnl_Jamp = new System.Windows.Forms.Panel();
            this.Txt_JampPage = new DrawingManagementCommon.FormControl.DmsNumber();
            this.Lbl_PDFMaxPage = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Chk_Update = new DrawingManagementCommon.FormControl.DmsCheckbox();
            fileMainFocusedMap = new FarPoint.Win.Spread.InputMap();
            fileMainAncestorMap = new FarPoint.Win.Spread.InputMap();
            fileRelatedFocusedMap = new FarPoint.Win.Spread.InputMap();
            fileRelatedAncestorMap = new FarPoint.Win.Spread.InputMap();
            rirekiFocusedMap = new FarPoint.Win.Spread.InputMap();
            rirekiAncestorMap = new FarPoint.Win.Spread.InputMap();
            this.panel.SuspendLayout();
            this.Pnl_Zokusei_Grp.SuspendLayout();
            this.Panel_Revision.SuspendLayout();
            this.Pnl_Gamen.SuspendLayout();
            this.Panel_Record.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.Pnl_Regist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pnl_RecordStatus)).BeginInit();
            this.Pnl_RecordStatus.Panel1.SuspendLayout();
            this.Pnl_RecordStatus.Panel2.SuspendLayout();
            this.Pnl_RecordStatus.SuspendLayout();
            this.Tab_Property.SuspendLayout();
            this.Page_Common.SuspendLayout();
            this.Page_File.SuspendLayout();
            this.Pnl_File.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_FileMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_FileMain_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_FileRelated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_FileRelated_Sheet1)).BeginInit();
            this.Page_Rireki.SuspendLayout();
            this.Pnl_Rireki.SuspendLayout();
            this.Pnl_RirekiSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_Rireki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_Rireki_Sheet1)).BeginInit();
            this.Pnl_Preview.SuspendLayout();
            this.Pnl_Thumbnail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Thumbnail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Img_ZoomOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Img_ZoomIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Bar_ZoomLevel)).BeginInit();
            this.Pnl_Jamp.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.AutoSize = true;
            this.panel.Controls.Add(this.Pnl_Gamen);
            this.panel.Margin = new System.Windows.Forms.Padding(4);
            this.panel.Size = new System.Drawing.Size(1049, 584);
            // 
            // Btn_PrevRevision
            // 
            this.Btn_PrevRevision.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_PrevRevision.LabelTypeId = DrawingManagementCommon.Lang.LabelId.PrevRevision;
            this.Btn_PrevRevision.Location = new System.Drawing.Point(4, 4);
            this.Btn_PrevRevision.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_PrevRevision.Name = "Btn_PrevRevision";
            this.Btn_PrevRevision.Size = new System.Drawing.Size(80, 28);
            this.Btn_PrevRevision.TabIndex = 0;
            this.Btn_PrevRevision.Click += new System.EventHandler(this.Btn_PrevRevision_Click);
            // 
            // Btn_NextRevision
            // 
            this.Btn_NextRevision.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_NextRevision.LabelTypeId = DrawingManagementCommon.Lang.LabelId.NextRevision;
            this.Btn_NextRevision.Location = new System.Drawing.Point(92, 4);
            this.Btn_NextRevision.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_NextRevision.Name = "Btn_NextRevision";
            this.Btn_NextRevision.Size = new System.Drawing.Size(80, 28);
            this.Btn_NextRevision.TabIndex = 1;
            this.Btn_NextRevision.Click += new System.EventHandler(this.Btn_NextRevision_Click);
            // 
            // Lbl_ZokuseiGroup
            // 
            this.Lbl_ZokuseiGroup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ZokuseiGroup.AutoSize = true;
            this.Lbl_ZokuseiGroup.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ZokuseiGroup;
            this.Lbl_ZokuseiGroup.Location = new System.Drawing.Point(4, 9);
            this.Lbl_ZokuseiGroup.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_ZokuseiGroup.Name = "Lbl_ZokuseiGroup";
            this.Lbl_ZokuseiGroup.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ZokuseiGroup.TabIndex = 0;
            // 
            // Pnl_Zokusei_Grp
            // 
            this.Pnl_Zokusei_Grp.AutoScroll = true;
            this.Pnl_Zokusei_Grp.Controls.Add(this.Lbl_ZokuseiGroup);
            this.Pnl_Zokusei_Grp.Controls.Add(this.Cmb_ZokuseiGroup);
            this.Pnl_Zokusei_Grp.Controls.Add(this.Btn_AddZokuseiGroup);
            this.Pnl_Zokusei_Grp.Controls.Add(this.Btn_AddZokuseiGroupAll);
            this.Pnl_Zokusei_Grp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Zokusei_Grp.Location = new System.Drawing.Point(4, 4);
            this.Pnl_Zokusei_Grp.Margin = new System.Windows.Forms.Padding(4);
            this.Pnl_Zokusei_Grp.Name = "Pnl_Zokusei_Grp";
            this.Pnl_Zokusei_Grp.Size = new System.Drawing.Size(592, 43);
            this.Pnl_Zokusei_Grp.TabIndex = 2;
            // 
            // Cmb_ZokuseiGroup
            // 
            this.Cmb_ZokuseiGroup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Cmb_ZokuseiGroup.Font = new System.Drawing.Font("メイリオ", 9F);
            this.Cmb_ZokuseiGroup.FormattingEnabled = true;
            this.Cmb_ZokuseiGroup.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Cmb_ZokuseiGroup.Location = new System.Drawing.Point(12, 5);
            this.Cmb_ZokuseiGroup.Margin = new System.Windows.Forms.Padding(4);
            this.Cmb_ZokuseiGroup.Name = "Cmb_ZokuseiGroup";
            this.Cmb_ZokuseiGroup.Size = new System.Drawing.Size(240, 26);
            this.Cmb_ZokuseiGroup.TabIndex = 1;
            // 
            // Btn_AddZokuseiGroup
            // 
            this.Btn_AddZokuseiGroup.LabelTypeId = DrawingManagementCommon.Lang.LabelId.AddZokuseiGroup;
            this.Btn_AddZokuseiGroup.Location = new System.Drawing.Point(260, 4);
            this.Btn_AddZokuseiGroup.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_AddZokuseiGroup.Name = "Btn_AddZokuseiGroup";
            this.Btn_AddZokuseiGroup.Size = new System.Drawing.Size(80, 28);
            this.Btn_AddZokuseiGroup.TabIndex = 2;
            this.Btn_AddZokuseiGroup.Click += new System.EventHandler(this.Cmb_ZokuseiGroup_SelectedIndexChanged);
            // 
            // Btn_AddZokuseiGroupAll
            // 
            this.Btn_AddZokuseiGroupAll.LabelTypeId = DrawingManagementCommon.Lang.LabelId.AddZokuseiGroupAll;
            this.Btn_AddZokuseiGroupAll.Location = new System.Drawing.Point(348, 4);
            this.Btn_AddZokuseiGroupAll.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_AddZokuseiGroupAll.Name = "Btn_AddZokuseiGroupAll";
            this.Btn_AddZokuseiGroupAll.Size = new System.Drawing.Size(80, 28);
            this.Btn_AddZokuseiGroupAll.TabIndex = 3;
            this.Btn_AddZokuseiGroupAll.Click += new System.EventHandler(this.Btn_ZokuseiGroupThisRecord_Click);
            // 
            // Lbl_CheckOutUser
            // 
            this.Lbl_CheckOutUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Lbl_CheckOutUser.AutoEllipsis = true;
            this.Lbl_CheckOutUser.AutoSize = true;
            this.Lbl_CheckOutUser.Location = new System.Drawing.Point(1037, 4);
            this.Lbl_CheckOutUser.Margin = new System.Windows.Forms.Padding(4, 4, 4, 0);
            this.Lbl_CheckOutUser.Name = "Lbl_CheckOutUser";
            this.Lbl_CheckOutUser.Size = new System.Drawing.Size(0, 18);
            this.Lbl_CheckOutUser.TabIndex = 3;
            this.Lbl_CheckOutUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Panel_Revision
            // 
            this.Panel_Revision.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Panel_Revision.AutoSize = true;
            this.Panel_Revision.BackColor = System.Drawing.Color.Transparent;
            this.Panel_Revision.Controls.Add(this.Btn_NextRevision);
            this.Panel_Revision.Controls.Add(this.Btn_PrevRevision);
            this.Panel_Revision.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.Panel_Revision.Location = new System.Drawing.Point(869, 4);
            this.Panel_Revision.Margin = new System.Windows.Forms.Padding(4);
            this.Panel_Revision.Name = "Panel_Revision";
            this.Panel_Revision.Size = new System.Drawing.Size(176, 36);
            this.Panel_Revision.TabIndex = 1;
            this.Panel_Revision.WrapContents = false;
            // 
            // Pnl_Gamen
            // 
            this.Pnl_Gamen.AutoSize = true;
            this.Pnl_Gamen.ColumnCount = 4;
            this.Pnl_Gamen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_Gamen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_Gamen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Gamen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_Gamen.Controls.Add(this.Panel_Record, 0, 0);
            this.Pnl_Gamen.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.Pnl_Gamen.Controls.Add(this.Panel_Revision, 3, 0);
            this.Pnl_Gamen.Controls.Add(this.Pnl_Regist, 0, 3);
            this.Pnl_Gamen.Controls.Add(this.Pnl_RecordStatus, 0, 2);
            this.Pnl_Gamen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Gamen.Location = new System.Drawing.Point(0, 0);
            this.Pnl_Gamen.Margin = new System.Windows.Forms.Padding(4);
            this.Pnl_Gamen.Name = "Pnl_Gamen";
            this.Pnl_Gamen.RowCount = 4;
            this.Pnl_Gamen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Gamen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Gamen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Gamen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Gamen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.Pnl_Gamen.Size = new System.Drawing.Size(1049, 584);
            this.Pnl_Gamen.TabIndex = 0;
            this.Pnl_Gamen.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.Pnl_Gamen_CellPaint);
            // 
            // Panel_Record
            // 
            this.Panel_Record.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Panel_Record.AutoScroll = true;
            this.Panel_Record.AutoSize = true;
            this.Panel_Record.BackColor = System.Drawing.Color.Transparent;
            this.Pnl_Gamen.SetColumnSpan(this.Panel_Record, 3);
            this.Panel_Record.Controls.Add(this.Lbl_RecordName);
            this.Panel_Record.Controls.Add(this.Lbl_Current);
            this.Panel_Record.Controls.Add(this.dmsLabel3);
            this.Panel_Record.Controls.Add(this.Lbl_Total);
            this.Panel_Record.Controls.Add(this.Btn_PrevRecord);
            this.Panel_Record.Controls.Add(this.Btn_NextRecord);
            this.Panel_Record.Location = new System.Drawing.Point(4, 4);
            this.Panel_Record.Margin = new System.Windows.Forms.Padding(4);
            this.Panel_Record.Name = "Panel_Record";
            this.Panel_Record.Size = new System.Drawing.Size(857, 36);
            this.Panel_Record.TabIndex = 0;
            // 
            // Lbl_RecordName
            // 
            this.Lbl_RecordName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_RecordName.AutoSize = true;
            this.Lbl_RecordName.Font = new System.Drawing.Font("メイリオ", 11F, System.Drawing.FontStyle.Bold);
            this.Lbl_RecordName.Location = new System.Drawing.Point(4, 6);
            this.Lbl_RecordName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_RecordName.MinimumSize = new System.Drawing.Size(249, 0);
            this.Lbl_RecordName.Name = "Lbl_RecordName";
            this.Lbl_RecordName.Size = new System.Drawing.Size(249, 23);
            this.Lbl_RecordName.TabIndex = 0;
            this.Lbl_RecordName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_Current
            // 
            this.Lbl_Current.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Current.AutoSize = true;
            this.Lbl_Current.Location = new System.Drawing.Point(261, 9);
            this.Lbl_Current.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_Current.MinimumSize = new System.Drawing.Size(13, 0);
            this.Lbl_Current.Name = "Lbl_Current";
            this.Lbl_Current.Size = new System.Drawing.Size(13, 18);
            this.Lbl_Current.TabIndex = 2;
            // 
            // dmsLabel3
            // 
            this.dmsLabel3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dmsLabel3.AutoSize = true;
            this.dmsLabel3.Location = new System.Drawing.Point(282, 9);
            this.dmsLabel3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dmsLabel3.Name = "dmsLabel3";
            this.dmsLabel3.Size = new System.Drawing.Size(13, 18);
            this.dmsLabel3.TabIndex = 3;
            this.dmsLabel3.Text = "/";
            this.dmsLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_Total
            // 
            this.Lbl_Total.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Total.AutoSize = true;
            this.Lbl_Total.Location = new System.Drawing.Point(303, 9);
            this.Lbl_Total.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_Total.MinimumSize = new System.Drawing.Size(13, 0);
            this.Lbl_Total.Name = "Lbl_Total";
            this.Lbl_Total.Size = new System.Drawing.Size(13, 18);
            this.Lbl_Total.TabIndex = 4;
            // 
            // Btn_PrevRecord
            // 
            this.Btn_PrevRecord.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_PrevRecord.LabelTypeId = DrawingManagementCommon.Lang.LabelId.PrevRecord;
            this.Btn_PrevRecord.Location = new System.Drawing.Point(324, 4);
            this.Btn_PrevRecord.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_PrevRecord.Name = "Btn_PrevRecord";
            this.Btn_PrevRecord.Size = new System.Drawing.Size(80, 28);
            this.Btn_PrevRecord.TabIndex = 5;
            this.Btn_PrevRecord.Click += new System.EventHandler(this.Btn_PrevRecord_Click);
            // 
            // Btn_NextRecord
            // 
            this.Btn_NextRecord.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_NextRecord.LabelTypeId = DrawingManagementCommon.Lang.LabelId.NextRecord;
            this.Btn_NextRecord.Location = new System.Drawing.Point(412, 4);
            this.Btn_NextRecord.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_NextRecord.Name = "Btn_NextRecord";
            this.Btn_NextRecord.Size = new System.Drawing.Size(80, 28);
            this.Btn_NextRecord.TabIndex = 6;
            this.Btn_NextRecord.Click += new System.EventHandler(this.Btn_NextRecord_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.Pnl_Gamen.SetColumnSpan(this.tableLayoutPanel1, 4);
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 600F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.Pnl_Zokusei_Grp, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.Lbl_CheckOutUser, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 48);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1041, 51);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // Pnl_Regist
            // 
            this.Pnl_Regist.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Pnl_Regist.AutoSize = true;
            this.Pnl_Gamen.SetColumnSpan(this.Pnl_Regist, 4);
            this.Pnl_Regist.Controls.Add(this.Btn_CheckOut);
            this.Pnl_Regist.Controls.Add(this.Btn_CheckCancel);
            this.Pnl_Regist.Controls.Add(this.Btn_TempSave);
            this.Pnl_Regist.Controls.Add(this.Btn_CheckIn);
            this.Pnl_Regist.Controls.Add(this.Btn_EditAttribute);
            this.Pnl_Regist.Controls.Add(this.Btn_EditAttributeCancel);
            this.Pnl_Regist.Controls.Add(this.Btn_EditAttributeUpdate);
            this.Pnl_Regist.Location = new System.Drawing.Point(9, 542);
            this.Pnl_Regist.Margin = new System.Windows.Forms.Padding(4);
            this.Pnl_Regist.Name = "Pnl_Regist";
            this.Pnl_Regist.Size = new System.Drawing.Size(1036, 38);
            this.Pnl_Regist.TabIndex = 5;
            // 
            // Btn_CheckOut
            // 
            this.Btn_CheckOut.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Btn_CheckOut.LabelTypeId = DrawingManagementCommon.Lang.LabelId.CheckOut;
            this.Btn_CheckOut.Location = new System.Drawing.Point(4, 4);
            this.Btn_CheckOut.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_CheckOut.Name = "Btn_CheckOut";
            this.Btn_CheckOut.Size = new System.Drawing.Size(140, 30);
            this.Btn_CheckOut.TabIndex = 0;
            this.Btn_CheckOut.Click += new System.EventHandler(this.Btn_CheckOut_Click);
            // 
            // Btn_CheckCancel
            // 
            this.Btn_CheckCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Btn_CheckCancel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.CheckCancel;
            this.Btn_CheckCancel.Location = new System.Drawing.Point(152, 4);
            this.Btn_CheckCancel.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_CheckCancel.Name = "Btn_CheckCancel";
            this.Btn_CheckCancel.Size = new System.Drawing.Size(140, 30);
            this.Btn_CheckCancel.TabIndex = 2;
            this.Btn_CheckCancel.Click += new System.EventHandler(this.Btn_CheckCancel_Click);
            // 
            // Btn_TempSave
            // 
            this.Btn_TempSave.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Btn_TempSave.LabelTypeId = DrawingManagementCommon.Lang.LabelId.TempSave;
            this.Btn_TempSave.Location = new System.Drawing.Point(300, 4);
            this.Btn_TempSave.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_TempSave.Name = "Btn_TempSave";
            this.Btn_TempSave.Size = new System.Drawing.Size(140, 30);
            this.Btn_TempSave.TabIndex = 3;
            this.Btn_TempSave.Click += new System.EventHandler(this.Btn_TempSave_Click);
            // 
            // Btn_CheckIn
            // 
            this.Btn_CheckIn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Btn_CheckIn.LabelTypeId = DrawingManagementCommon.Lang.LabelId.CheckIn;
            this.Btn_CheckIn.Location = new System.Drawing.Point(448, 4);
            this.Btn_CheckIn.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_CheckIn.Name = "Btn_CheckIn";
            this.Btn_CheckIn.Size = new System.Drawing.Size(140, 30);
            this.Btn_CheckIn.TabIndex = 1;
            this.Btn_CheckIn.Click += new System.EventHandler(this.Btn_CheckIn_Click);
            // 
            // Btn_EditAttribute
            // 
            this.Btn_EditAttribute.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Btn_EditAttribute.LabelTypeId = DrawingManagementCommon.Lang.LabelId.EditAttribute;
            this.Btn_EditAttribute.Location = new System.Drawing.Point(596, 4);
            this.Btn_EditAttribute.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_EditAttribute.Name = "Btn_EditAttribute";
            this.Btn_EditAttribute.Size = new System.Drawing.Size(140, 30);
            this.Btn_EditAttribute.TabIndex = 4;
            this.Btn_EditAttribute.Click += new System.EventHandler(this.Btn_EditAttribute_Click);
            // 
            // Btn_EditAttributeCancel
            // 
            this.Btn_EditAttributeCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Btn_EditAttributeCancel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.EditAttributeCancel;
            this.Btn_EditAttributeCancel.Location = new System.Drawing.Point(744, 4);
            this.Btn_EditAttributeCancel.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_EditAttributeCancel.Name = "Btn_EditAttributeCancel";
            this.Btn_EditAttributeCancel.Size = new System.Drawing.Size(140, 30);
            this.Btn_EditAttributeCancel.TabIndex = 5;
            this.Btn_EditAttributeCancel.Click += new System.EventHandler(this.Btn_EditAttributeCancel_Click);
            // 
            // Btn_EditAttributeUpdate
            // 
            this.Btn_EditAttributeUpdate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Btn_EditAttributeUpdate.LabelTypeId = DrawingManagementCommon.Lang.LabelId.EditAttributeUpdate;
            this.Btn_EditAttributeUpdate.Location = new System.Drawing.Point(892, 4);
            this.Btn_EditAttributeUpdate.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_EditAttributeUpdate.Name = "Btn_EditAttributeUpdate";
            this.Btn_EditAttributeUpdate.Size = new System.Drawing.Size(140, 30);
            this.Btn_EditAttributeUpdate.TabIndex = 6;
            this.Btn_EditAttributeUpdate.Click += new System.EventHandler(this.Btn_EditAttributeUpdate_Click);
            // 
            // Pnl_RecordStatus
            // 
            this.Pnl_Gamen.SetColumnSpan(this.Pnl_RecordStatus, 4);
            this.Pnl_RecordStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_RecordStatus.Location = new System.Drawing.Point(4, 107);
            this.Pnl_RecordStatus.Margin = new System.Windows.Forms.Padding(4);
            this.Pnl_RecordStatus.Name = "Pnl_RecordStatus";
            this.Pnl_RecordStatus.Panel1.AutoScroll = true;
            this.Pnl_RecordStatus.Panel1.Controls.Add(this.Tab_Property);
            this.Pnl_RecordStatus.Panel1MinSize = 300;
            this.Pnl_RecordStatus.Panel2.Controls.Add(this.Pnl_Preview);
            this.Pnl_RecordStatus.Size = new System.Drawing.Size(1041, 427);
            this.Pnl_RecordStatus.SplitterDistance = 490;
            this.Pnl_RecordStatus.SplitterWidth = 5;
            this.Pnl_RecordStatus.TabIndex = 4;
            // 
            // Tab_Property
            // 
            this.Tab_Property.Controls.Add(this.Page_Common);
            this.Tab_Property.Controls.Add(this.Page_File);
            this.Tab_Property.Controls.Add(this.Page_Rireki);
            this.Tab_Property.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tab_Property.ImageList = this.imageList1;
            this.Tab_Property.Location = new System.Drawing.Point(0, 0);
            this.Tab_Property.Margin = new System.Windows.Forms.Padding(4);
            this.Tab_Property.Name = "Tab_Property";
            this.Tab_Property.SelectedIndex = 0;
            this.Tab_Property.Size = new System.Drawing.Size(490, 427);
            this.Tab_Property.TabIndex = 0;
            this.Tab_Property.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.Tab_Property_DrawItem);
            this.Tab_Property.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Tab_Property_MouseDown);
            // 
            // Page_Common
            // 
            this.Page_Common.Controls.Add(this.Pnl_PropCommon);
            this.Page_Common.Location = new System.Drawing.Point(4, 27);
            this.Page_Common.Margin = new System.Windows.Forms.Padding(4);
            this.Page_Common.Name = "Page_Common";
            this.Page_Common.Padding = new System.Windows.Forms.Padding(4);
            this.Page_Common.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Page_Common.Size = new System.Drawing.Size(482, 396);
            this.Page_Common.TabIndex = 0;
            this.Page_Common.Text = "共通";
            this.Page_Common.UseVisualStyleBackColor = true;
            // 
            // Pnl_PropCommon
            // 
            this.Pnl_PropCommon.AutoSize = true;
            this.Pnl_PropCommon.ColumnCount = 2;
            this.Pnl_PropCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_PropCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_PropCommon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_PropCommon.Location = new System.Drawing.Point(4, 4);
            this.Pnl_PropCommon.Margin = new System.Windows.Forms.Padding(4);
            this.Pnl_PropCommon.Name = "Pnl_PropCommon";
            this.Pnl_PropCommon.RowCount = 1;
            this.Pnl_PropCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_PropCommon.Size = new System.Drawing.Size(474, 388);
            this.Pnl_PropCommon.TabIndex = 1;
            // 
            // Page_File
            // 
            this.Page_File.Controls.Add(this.Pnl_File);
            this.Page_File.Location = new System.Drawing.Point(4, 23);
            this.Page_File.Margin = new System.Windows.Forms.Padding(4);
            this.Page_File.Name = "Page_File";
            this.Page_File.Padding = new System.Windows.Forms.Padding(4);
            this.Page_File.Size = new System.Drawing.Size(482, 400);
            this.Page_File.TabIndex = 1;
            this.Page_File.Text = "ファイル";
            this.Page_File.UseVisualStyleBackColor = true;
            // 
            // Pnl_File
            // 
            this.Pnl_File.ColumnCount = 1;
            this.Pnl_File.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_File.Controls.Add(this.Lbl_FileMain, 0, 0);
            this.Pnl_File.Controls.Add(this.Btn_UploadMain, 0, 1);
            this.Pnl_File.Controls.Add(this.Spd_FileMain, 0, 2);
            this.Pnl_File.Controls.Add(this.Lbl_FileSub, 0, 3);
            this.Pnl_File.Controls.Add(this.Spd_FileRelated, 0, 5);
            this.Pnl_File.Controls.Add(this.Btn_UploadRelated, 0, 4);
            this.Pnl_File.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_File.Location = new System.Drawing.Point(4, 4);
            this.Pnl_File.Margin = new System.Windows.Forms.Padding(4);
            this.Pnl_File.Name = "Pnl_File";
            this.Pnl_File.RowCount = 6;
            this.Pnl_File.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_File.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_File.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 102F));
            this.Pnl_File.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_File.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_File.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_File.Size = new System.Drawing.Size(474, 392);
            this.Pnl_File.TabIndex = 0;
            // 
            // Lbl_FileMain
            // 
            this.Lbl_FileMain.AutoSize = true;
            this.Lbl_FileMain.LabelTypeId = DrawingManagementCommon.Lang.LabelId.FileMain;
            this.Lbl_FileMain.Location = new System.Drawing.Point(4, 4);
            this.Lbl_FileMain.Margin = new System.Windows.Forms.Padding(4);
            this.Lbl_FileMain.Name = "Lbl_FileMain";
            this.Lbl_FileMain.Size = new System.Drawing.Size(0, 18);
            this.Lbl_FileMain.TabIndex = 0;
            // 
            // Btn_UploadMain
            // 
            this.Btn_UploadMain.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Upload;
            this.Btn_UploadMain.Location = new System.Drawing.Point(4, 30);
            this.Btn_UploadMain.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_UploadMain.Name = "Btn_UploadMain";
            this.Btn_UploadMain.Size = new System.Drawing.Size(80, 28);
            this.Btn_UploadMain.TabIndex = 1;
            this.Btn_UploadMain.UseVisualStyleBackColor = false;
            this.Btn_UploadMain.Click += new System.EventHandler(this.Btn_UploadMain_Click);
            // 
            // Spd_FileMain
            // 
            this.Spd_FileMain.AccessibleDescription = "Spd_FileMain, Sheet1, Row 0, Column 0, ";
            this.Spd_FileMain.AllowUndo = false;
            this.Spd_FileMain.AllowUserZoom = false;
            this.Spd_FileMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Spd_FileMain.ColumnSplitBoxPolicy = (FarPoint.Win.Spread.SplitBoxPolicy)1;
            this.Spd_FileMain.DisplayControled = false;
            this.Spd_FileMain.FocusRenderer = focusIndicatorRenderer;
            this.Spd_FileMain.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spd_FileMain.HorizontalScrollBar.Name = "";
            this.Spd_FileMain.HorizontalScrollBar.Renderer = fileMainHorizontalRenderer;
            this.Spd_FileMain.Location = new System.Drawing.Point(4, 66);
            this.Spd_FileMain.Margin = new System.Windows.Forms.Padding(4);
            this.Spd_FileMain.Name = "Spd_FileMain";
            this.Spd_FileMain.NoSortColumnIndex = new int[0];
            this.Spd_FileMain.PerpetuationSerialId = null;
            this.Spd_FileMain.RowSplitBoxPolicy = (FarPoint.Win.Spread.SplitBoxPolicy)1;
            this.Spd_FileMain.SelectionBlockOptions = (FarPoint.Win.Spread.SelectionBlockOptions)1;
            this.Spd_FileMain.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spd_FileMain_Sheet1});
            this.Spd_FileMain.Size = new System.Drawing.Size(466, 78);
            this.Spd_FileMain.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spd_FileMain.TabIndex = 2;
            this.Spd_FileMain.TabStop = false;
            this.Spd_FileMain.UseClipboardCopy = false;
            this.Spd_FileMain.UseFrozen = false;
            this.Spd_FileMain.UseOutputCsv = false;
            this.Spd_FileMain.UseOutputExcel = false;
            this.Spd_FileMain.UsePreviewKeyDown = false;
            this.Spd_FileMain.UseSort = false;
            this.Spd_FileMain.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spd_FileMain.VerticalScrollBar.Name = "";
            this.Spd_FileMain.VerticalScrollBar.Renderer = fileMainVerticalRenderer;
            this.Spd_FileMain.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.Spd_FileMain.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.Spd_FileMain_CellClick);
            this.Spd_FileMain.ComboDropDown += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.Spd_FileMain_ComboDropDown);
            this.Spd_FileMain.DragDrop += new System.Windows.Forms.DragEventHandler(this.Spd_FileMain_DragDrop);
            this.Spd_FileMain.DragEnter += new System.Windows.Forms.DragEventHandler(this.Spd_FileMain_DragEnter);
            fileMainFocusedMap.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            this.Spd_FileMain.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, fileMainFocusedMap);
            fileMainAncestorMap.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            this.Spd_FileMain.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, fileMainAncestorMap);
            // 
            // Spd_FileMain_Sheet1
            // 
            this.Spd_FileMain_Sheet1.Reset();
            this.Spd_FileMain_Sheet1.SheetName = "Sheet1";
            this.Spd_FileMain_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.Spd_FileMain_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Default;
            this.Spd_FileMain_Sheet1.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileMain_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_FileMain_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_FileMain_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileMain_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.Spd_FileMain_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spd_FileMain_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileMain_Sheet1.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileMain_Sheet1.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileMain_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_FileMain_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_FileMain_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileMain_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.Spd_FileMain_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spd_FileMain_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileMain_Sheet1.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileMain_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileMain_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_FileMain_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_FileMain_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileMain_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.Spd_FileMain_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spd_FileMain_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileMain_Sheet1.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileMain_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileMain_Sheet1.DataAutoCellTypes = false;
            this.Spd_FileMain_Sheet1.DataAutoSizeColumns = false;
            this.Spd_FileMain_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_FileMain_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_FileMain_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileMain_Sheet1.DefaultStyle.Locked = false;
            this.Spd_FileMain_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.Spd_FileMain_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileMain_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_FileMain_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_FileMain_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileMain_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.Spd_FileMain_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spd_FileMain_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileMain_Sheet1.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileMain_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_FileMain_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_FileMain_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileMain_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.Spd_FileMain_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spd_FileMain_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileMain_Sheet1.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileMain_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileMain_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_FileMain_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_FileMain_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileMain_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.Spd_FileMain_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spd_FileMain_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileMain_Sheet1.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileMain_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileMain_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_FileMain_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_FileMain_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileMain_Sheet1.SheetCornerStyle.Locked = false;
            this.Spd_FileMain_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spd_FileMain_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileMain_Sheet1.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileMain_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // Lbl_FileSub
            // 
            this.Lbl_FileSub.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Lbl_FileSub.AutoSize = true;
            this.Lbl_FileSub.LabelTypeId = DrawingManagementCommon.Lang.LabelId.FileSub;
            this.Lbl_FileSub.Location = new System.Drawing.Point(4, 168);
            this.Lbl_FileSub.Margin = new System.Windows.Forms.Padding(4);
            this.Lbl_FileSub.Name = "Lbl_FileSub";
            this.Lbl_FileSub.Size = new System.Drawing.Size(0, 18);
            this.Lbl_FileSub.TabIndex = 3;
            // 
            // Spd_FileRelated
            // 
            this.Spd_FileRelated.AccessibleDescription = "Spd_FileRelated, Sheet1, Row 0, Column 0, ";
            this.Spd_FileRelated.AllowUndo = false;
            this.Spd_FileRelated.AllowUserZoom = false;
            this.Spd_FileRelated.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Spd_FileRelated.ColumnSplitBoxPolicy = (FarPoint.Win.Spread.SplitBoxPolicy)1;
            this.Spd_FileRelated.DisplayControled = false;
            this.Spd_FileRelated.FocusRenderer = focusIndicatorRenderer;
            this.Spd_FileRelated.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spd_FileRelated.HorizontalScrollBar.Name = "";
            this.Spd_FileRelated.HorizontalScrollBar.Renderer = fileRelatedHorizontalRenderer;
            this.Spd_FileRelated.Location = new System.Drawing.Point(4, 230);
            this.Spd_FileRelated.Margin = new System.Windows.Forms.Padding(4);
            this.Spd_FileRelated.Name = "Spd_FileRelated";
            this.Spd_FileRelated.NoSortColumnIndex = new int[0];
            this.Spd_FileRelated.PerpetuationSerialId = null;
            this.Spd_FileRelated.RowSplitBoxPolicy = (FarPoint.Win.Spread.SplitBoxPolicy)1;
            this.Spd_FileRelated.SelectionBlockOptions = (FarPoint.Win.Spread.SelectionBlockOptions)3;
            this.Spd_FileRelated.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spd_FileRelated_Sheet1});
            this.Spd_FileRelated.Size = new System.Drawing.Size(466, 158);
            this.Spd_FileRelated.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spd_FileRelated.TabIndex = 4;
            this.Spd_FileRelated.TabStop = false;
            this.Spd_FileRelated.UseClipboardCopy = false;
            this.Spd_FileRelated.UseFrozen = false;
            this.Spd_FileRelated.UseOutputCsv = false;
            this.Spd_FileRelated.UseOutputExcel = false;
            this.Spd_FileRelated.UsePreviewKeyDown = false;
            this.Spd_FileRelated.UseSort = false;
            this.Spd_FileRelated.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spd_FileRelated.VerticalScrollBar.Name = "";
            this.Spd_FileRelated.VerticalScrollBar.Renderer = fileRelatedVerticalRenderer;
            this.Spd_FileRelated.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.Spd_FileRelated.RowDragMoveCompleted += new FarPoint.Win.Spread.DragMoveCompletedEventHandler(this.Spd_FileRelated_RowDragMoveCompleted);
            this.Spd_FileRelated.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.Spd_FileRelated_CellClick);
            this.Spd_FileRelated.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.Spd_FileRelated_ButtonClicked);
            this.Spd_FileRelated.ComboDropDown += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.Spd_FileRelated_ComboDropDown);
            this.Spd_FileRelated.DragDrop += new System.Windows.Forms.DragEventHandler(this.Spd_FileRelated_DragDrop);
            this.Spd_FileRelated.DragEnter += new System.Windows.Forms.DragEventHandler(this.Spd_FileRelated_DragEnter);
            fileRelatedFocusedMap.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            this.Spd_FileRelated.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, fileRelatedFocusedMap);
            fileRelatedAncestorMap.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            this.Spd_FileRelated.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, fileRelatedAncestorMap);
            // 
            // Spd_FileRelated_Sheet1
            // 
            this.Spd_FileRelated_Sheet1.Reset();
            this.Spd_FileRelated_Sheet1.SheetName = "Sheet1";
            this.Spd_FileRelated_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.Spd_FileRelated_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Default;
            this.Spd_FileRelated_Sheet1.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_FileRelated_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_FileRelated_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileRelated_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.Spd_FileRelated_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spd_FileRelated_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileRelated_Sheet1.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_FileRelated_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_FileRelated_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileRelated_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.Spd_FileRelated_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spd_FileRelated_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileRelated_Sheet1.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_FileRelated_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_FileRelated_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileRelated_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.Spd_FileRelated_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spd_FileRelated_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileRelated_Sheet1.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.DataAutoCellTypes = false;
            this.Spd_FileRelated_Sheet1.DataAutoSizeColumns = false;
            this.Spd_FileRelated_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_FileRelated_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_FileRelated_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileRelated_Sheet1.DefaultStyle.Locked = false;
            this.Spd_FileRelated_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.Spd_FileRelated_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileRelated_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_FileRelated_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_FileRelated_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileRelated_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.Spd_FileRelated_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spd_FileRelated_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileRelated_Sheet1.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_FileRelated_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_FileRelated_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileRelated_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.Spd_FileRelated_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spd_FileRelated_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileRelated_Sheet1.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_FileRelated_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_FileRelated_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileRelated_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.Spd_FileRelated_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spd_FileRelated_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileRelated_Sheet1.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_FileRelated_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_FileRelated_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileRelated_Sheet1.SheetCornerStyle.Locked = false;
            this.Spd_FileRelated_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spd_FileRelated_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileRelated_Sheet1.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // Btn_UploadRelated
            // 
            this.Btn_UploadRelated.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Upload;
            this.Btn_UploadRelated.Location = new System.Drawing.Point(4, 194);
            this.Btn_UploadRelated.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_UploadRelated.Name = "Btn_UploadRelated";
            this.Btn_UploadRelated.Size = new System.Drawing.Size(80, 28);
            this.Btn_UploadRelated.TabIndex = 3;
            this.Btn_UploadRelated.Click += new System.EventHandler(this.Btn_UploadRelated_Click);
            // 
            // Page_Rireki
            // 
            this.Page_Rireki.Controls.Add(this.Pnl_Rireki);
            this.Page_Rireki.Location = new System.Drawing.Point(4, 27);
            this.Page_Rireki.Margin = new System.Windows.Forms.Padding(4);
            this.Page_Rireki.Name = "Page_Rireki";
            this.Page_Rireki.Padding = new System.Windows.Forms.Padding(4);
            this.Page_Rireki.Size = new System.Drawing.Size(482, 396);
            this.Page_Rireki.TabIndex = 2;
            this.Page_Rireki.Text = "履歴";
            this.Page_Rireki.UseVisualStyleBackColor = true;
            // 
            // Pnl_Rireki
            // 
            this.Pnl_Rireki.ColumnCount = 1;
            this.Pnl_Rireki.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Rireki.Controls.Add(this.Pnl_RirekiSearch, 0, 0);
            this.Pnl_Rireki.Controls.Add(this.Spd_Rireki, 0, 1);
            this.Pnl_Rireki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Rireki.Location = new System.Drawing.Point(4, 4);
            this.Pnl_Rireki.Margin = new System.Windows.Forms.Padding(4);
            this.Pnl_Rireki.Name = "Pnl_Rireki";
            this.Pnl_Rireki.RowCount = 2;
            this.Pnl_Rireki.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Rireki.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Rireki.Size = new System.Drawing.Size(474, 388);
            this.Pnl_Rireki.TabIndex = 0;
            // 
            // Pnl_RirekiSearch
            // 
            this.Pnl_RirekiSearch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Pnl_RirekiSearch.AutoSize = true;
            this.Pnl_RirekiSearch.Controls.Add(this.Chk_Shonin);
            this.Pnl_RirekiSearch.Controls.Add(this.Chk_CheckIn);
            this.Pnl_RirekiSearch.Controls.Add(this.Chk_Update);
            this.Pnl_RirekiSearch.Controls.Add(this.Btn_Search);
            this.Pnl_RirekiSearch.Location = new System.Drawing.Point(4, 4);
            this.Pnl_RirekiSearch.Margin = new System.Windows.Forms.Padding(4);
            this.Pnl_RirekiSearch.Name = "Pnl_RirekiSearch";
            this.Pnl_RirekiSearch.Size = new System.Drawing.Size(451, 36);
            this.Pnl_RirekiSearch.TabIndex = 0;
            this.Pnl_RirekiSearch.WrapContents = false;
            // 
            // Chk_Shonin
            // 
            this.Chk_Shonin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_Shonin.AutoSize = true;
            this.Chk_Shonin.Location = new System.Drawing.Point(4, 7);
            this.Chk_Shonin.Margin = new System.Windows.Forms.Padding(4, 4, 42, 4);
            this.Chk_Shonin.Name = "Chk_Shonin";
            this.Chk_Shonin.Size = new System.Drawing.Size(51, 22);
            this.Chk_Shonin.TabIndex = 0;
            this.Chk_Shonin.Text = "承認";
            this.Chk_Shonin.UseVisualStyleBackColor = true;
            // 
            // Chk_CheckIn
            // 
            this.Chk_CheckIn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_CheckIn.AutoSize = true;
            this.Chk_CheckIn.Location = new System.Drawing.Point(101, 7);
            this.Chk_CheckIn.Margin = new System.Windows.Forms.Padding(4, 4, 42, 4);
            this.Chk_CheckIn.Name = "Chk_CheckIn";
            this.Chk_CheckIn.Size = new System.Drawing.Size(99, 22);
            this.Chk_CheckIn.TabIndex = 1;
            this.Chk_CheckIn.Text = "チェックイン";
            this.Chk_CheckIn.UseVisualStyleBackColor = true;
            // 
            // Btn_Search
            // 
            this.Btn_Search.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_Search.AutoSize = true;
            this.Btn_Search.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Search;
            this.Btn_Search.Location = new System.Drawing.Point(367, 4);
            this.Btn_Search.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_Search.Name = "Btn_Search";
            this.Btn_Search.Size = new System.Drawing.Size(80, 28);
            this.Btn_Search.TabIndex = 2;
            this.Btn_Search.Click += new System.EventHandler(this.Btn_Search_Click);
            // 
            // Spd_Rireki
            // 
            this.Spd_Rireki.AccessibleDescription = "";
            this.Spd_Rireki.AllowUserZoom = false;
            this.Spd_Rireki.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Spd_Rireki.ColumnSplitBoxPolicy = (FarPoint.Win.Spread.SplitBoxPolicy)1;
            this.Spd_Rireki.DisplayControled = false;
            this.Spd_Rireki.FocusRenderer = focusIndicatorRenderer;
            this.Spd_Rireki.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spd_Rireki.HorizontalScrollBar.Name = "";
            this.Spd_Rireki.HorizontalScrollBar.Renderer = rirekiHorizontalRenderer;
            this.Spd_Rireki.Location = new System.Drawing.Point(4, 48);
            this.Spd_Rireki.Margin = new System.Windows.Forms.Padding(4);
            this.Spd_Rireki.Name = "Spd_Rireki";
            this.Spd_Rireki.NoSortColumnIndex = new int[0];
            this.Spd_Rireki.PerpetuationSerialId = null;
            this.Spd_Rireki.RowSplitBoxPolicy = (FarPoint.Win.Spread.SplitBoxPolicy)1;
            this.Spd_Rireki.SelectionBlockOptions = (FarPoint.Win.Spread.SelectionBlockOptions)1;
            this.Spd_Rireki.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spd_Rireki_Sheet1});
            this.Spd_Rireki.Size = new System.Drawing.Size(466, 336);
            this.Spd_Rireki.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spd_Rireki.TabIndex = 1;
            this.Spd_Rireki.UseClipboardCopy = false;
            this.Spd_Rireki.UseFrozen = false;
            this.Spd_Rireki.UseOutputCsv = false;
            this.Spd_Rireki.UseOutputExcel = false;
            this.Spd_Rireki.UsePreviewKeyDown = false;
            this.Spd_Rireki.UseSort = false;
            this.Spd_Rireki.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spd_Rireki.VerticalScrollBar.Name = "";
            this.Spd_Rireki.VerticalScrollBar.Renderer = rirekiVerticalRenderer;
            this.Spd_Rireki.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.Spd_Rireki.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.Spd_Rireki_CellClick);
            rirekiFocusedMap.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            this.Spd_Rireki.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, rirekiFocusedMap);
            rirekiAncestorMap.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            this.Spd_Rireki.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, rirekiAncestorMap);
            // 
            // Spd_Rireki_Sheet1
            // 
            this.Spd_Rireki_Sheet1.Reset();
            this.Spd_Rireki_Sheet1.SheetName = "Sheet1";
            this.Spd_Rireki_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.Spd_Rireki_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Default;
            this.Spd_Rireki_Sheet1.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_Rireki_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_Rireki_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_Rireki_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_Rireki_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.Spd_Rireki_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spd_Rireki_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_Rireki_Sheet1.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_Rireki_Sheet1.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_Rireki_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_Rireki_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_Rireki_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_Rireki_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.Spd_Rireki_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spd_Rireki_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_Rireki_Sheet1.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_Rireki_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_Rireki_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_Rireki_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_Rireki_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_Rireki_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.Spd_Rireki_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spd_Rireki_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_Rireki_Sheet1.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_Rireki_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_Rireki_Sheet1.DataAutoCellTypes = false;
            this.Spd_Rireki_Sheet1.DataAutoSizeColumns = false;
            this.Spd_Rireki_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_Rireki_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_Rireki_Sheet1.DefaultStyle.Locked = false;
            this.Spd_Rireki_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.Spd_Rireki_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_Rireki_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_Rireki_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_Rireki_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.Spd_Rireki_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spd_Rireki_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_Rireki_Sheet1.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_Rireki_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_Rireki_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_Rireki_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_Rireki_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.Spd_Rireki_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spd_Rireki_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_Rireki_Sheet1.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_Rireki_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_Rireki_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_Rireki_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_Rireki_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_Rireki_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.Spd_Rireki_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spd_Rireki_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_Rireki_Sheet1.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_Rireki_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_Rireki_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_Rireki_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_Rireki_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_Rireki_Sheet1.SheetCornerStyle.Locked = false;
            this.Spd_Rireki_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spd_Rireki_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_Rireki_Sheet1.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_Rireki_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            global::DrawingManagement.Properties.Resources.AddBlankImages(this.imageList1, 1);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "minus.gif");
            // 
            // Pnl_Preview
            // 
            this.Pnl_Preview.ColumnCount = 7;
            this.Pnl_Preview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Preview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.Pnl_Preview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.Pnl_Preview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.Pnl_Preview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_Preview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.Pnl_Preview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_Preview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Pnl_Preview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Pnl_Preview.Controls.Add(this.Pnl_Thumbnail, 0, 1);
            this.Pnl_Preview.Controls.Add(this.Img_ZoomOut, 3, 0);
            this.Pnl_Preview.Controls.Add(this.Img_ZoomIn, 5, 0);
            this.Pnl_Preview.Controls.Add(this.Bar_ZoomLevel, 4, 0);
            this.Pnl_Preview.Controls.Add(this.Btn_Print, 6, 0);
            this.Pnl_Preview.Controls.Add(this.Btn_BeforePrevPage, 1, 0);
            this.Pnl_Preview.Controls.Add(this.Btn_NextPrevPage, 2, 0);
            this.Pnl_Preview.Controls.Add(this.Pnl_Jamp, 0, 0);
            this.Pnl_Preview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Preview.Location = new System.Drawing.Point(0, 0);
            this.Pnl_Preview.Margin = new System.Windows.Forms.Padding(4);
            this.Pnl_Preview.Name = "Pnl_Preview";
            this.Pnl_Preview.RowCount = 2;
            this.Pnl_Preview.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.Pnl_Preview.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Preview.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Pnl_Preview.Size = new System.Drawing.Size(546, 427);
            this.Pnl_Preview.TabIndex = 0;
            // 
            // Pnl_Thumbnail
            // 
            this.Pnl_Thumbnail.AutoScroll = true;
            this.Pnl_Preview.SetColumnSpan(this.Pnl_Thumbnail, 7);
            this.Pnl_Thumbnail.Controls.Add(this.Pic_Thumbnail);
            this.Pnl_Thumbnail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Thumbnail.Location = new System.Drawing.Point(4, 40);
            this.Pnl_Thumbnail.Margin = new System.Windows.Forms.Padding(4);
            this.Pnl_Thumbnail.Name = "Pnl_Thumbnail";
            this.Pnl_Thumbnail.Size = new System.Drawing.Size(538, 383);
            this.Pnl_Thumbnail.TabIndex = 5;
            this.Pnl_Thumbnail.SizeChanged += new System.EventHandler(this.Pnl_Thumbnail_SizeChanged);
            // 
            // Pic_Thumbnail
            // 
            this.Pic_Thumbnail.Cursor = System.Windows.Forms.Cursors.SizeNESW;
            this.Pic_Thumbnail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pic_Thumbnail.Location = new System.Drawing.Point(0, 0);
            this.Pic_Thumbnail.Margin = new System.Windows.Forms.Padding(4);
            this.Pic_Thumbnail.Name = "Pic_Thumbnail";
            this.Pic_Thumbnail.Size = new System.Drawing.Size(538, 383);
            this.Pic_Thumbnail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.Pic_Thumbnail.TabIndex = 3;
            this.Pic_Thumbnail.TabStop = false;
            // 
            // Img_ZoomOut
            // 
            this.Img_ZoomOut.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Img_ZoomOut.Image = global::DrawingManagement.Properties.Resources.zoom_out;
            this.Img_ZoomOut.Location = new System.Drawing.Point(202, 4);
            this.Img_ZoomOut.Margin = new System.Windows.Forms.Padding(4);
            this.Img_ZoomOut.Name = "Img_ZoomOut";
            this.Img_ZoomOut.Size = new System.Drawing.Size(24, 27);
            this.Img_ZoomOut.TabIndex = 1;
            this.Img_ZoomOut.TabStop = false;
            this.Img_ZoomOut.Click += new System.EventHandler(this.Img_ZoomOut_Click);
            // 
            // Img_ZoomIn
            // 
            this.Img_ZoomIn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Img_ZoomIn.Image = global::DrawingManagement.Properties.Resources.zoom_in;
            this.Img_ZoomIn.Location = new System.Drawing.Point(407, 4);
            this.Img_ZoomIn.Margin = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.Img_ZoomIn.Name = "Img_ZoomIn";
            this.Img_ZoomIn.Size = new System.Drawing.Size(24, 27);
            this.Img_ZoomIn.TabIndex = 2;
            this.Img_ZoomIn.TabStop = false;
            this.Img_ZoomIn.Click += new System.EventHandler(this.Img_ZoomIn_Click);
            // 
            // Bar_ZoomLevel
            // 
            this.Bar_ZoomLevel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Bar_ZoomLevel.AutoSize = false;
            this.Bar_ZoomLevel.LargeChange = 10;
            this.Bar_ZoomLevel.Location = new System.Drawing.Point(230, 0);
            this.Bar_ZoomLevel.Margin = new System.Windows.Forms.Padding(0);
            this.Bar_ZoomLevel.Maximum = 200;
            this.Bar_ZoomLevel.Minimum = 1;
            this.Bar_ZoomLevel.Name = "Bar_ZoomLevel";
            this.Bar_ZoomLevel.Size = new System.Drawing.Size(175, 35);
            this.Bar_ZoomLevel.TabIndex = 3;
            this.Bar_ZoomLevel.TickStyle = System.Windows.Forms.TickStyle.None;
            this.Bar_ZoomLevel.Value = 100;
            this.Bar_ZoomLevel.ValueChanged += new System.EventHandler(this.Bar_ZoomLevel_ValueChanged);
            // 
            // Btn_Print
            // 
            this.Btn_Print.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_Print.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Btn_Print.Image = global::DrawingManagement.Properties.Resources.print;
            this.Btn_Print.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Btn_Print.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Print;
            this.Btn_Print.Location = new System.Drawing.Point(441, 4);
            this.Btn_Print.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Btn_Print.Name = "Btn_Print";
            this.Btn_Print.Size = new System.Drawing.Size(101, 28);
            this.Btn_Print.TabIndex = 4;
            this.Btn_Print.Click += new System.EventHandler(this.Btn_Print_Click);
            // 
            // Btn_BeforePrevPage
            // 
            this.Btn_BeforePrevPage.LabelTypeId = DrawingManagementCommon.Lang.LabelId.BeforePrevPage;
            this.Btn_BeforePrevPage.Location = new System.Drawing.Point(127, 4);
            this.Btn_BeforePrevPage.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_BeforePrevPage.Name = "Btn_BeforePrevPage";
            this.Btn_BeforePrevPage.Size = new System.Drawing.Size(30, 28);
            this.Btn_BeforePrevPage.TabIndex = 1;
            this.Btn_BeforePrevPage.Click += new System.EventHandler(this.Btn_BeforePrevPage_Click);
            // 
            // Btn_NextPrevPage
            // 
            this.Btn_NextPrevPage.LabelTypeId = DrawingManagementCommon.Lang.LabelId.NextPrevPage;
            this.Btn_NextPrevPage.Location = new System.Drawing.Point(166, 4);
            this.Btn_NextPrevPage.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_NextPrevPage.Name = "Btn_NextPrevPage";
            this.Btn_NextPrevPage.Size = new System.Drawing.Size(28, 28);
            this.Btn_NextPrevPage.TabIndex = 2;
            this.Btn_NextPrevPage.Click += new System.EventHandler(this.Btn_NextPrevPage_Click);
            // 
            // Pnl_Jamp
            // 
            this.Pnl_Jamp.Controls.Add(this.Txt_JampPage);
            this.Pnl_Jamp.Controls.Add(this.Lbl_PDFMaxPage);
            this.Pnl_Jamp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Jamp.Location = new System.Drawing.Point(3, 3);
            this.Pnl_Jamp.Name = "Pnl_Jamp";
            this.Pnl_Jamp.Size = new System.Drawing.Size(117, 30);
            this.Pnl_Jamp.TabIndex = 0;
            // 
            // Txt_JampPage
            // 
            this.Txt_JampPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_JampPage.Location = new System.Drawing.Point(37, 4);
            this.Txt_JampPage.Margin = new System.Windows.Forms.Padding(4);
            this.Txt_JampPage.MaxLength = 4;
            this.Txt_JampPage.Name = "Txt_JampPage";
            this.Txt_JampPage.Size = new System.Drawing.Size(37, 24);
            this.Txt_JampPage.TabIndex = 0;
            this.Txt_JampPage.WordWrap = false;
            this.Txt_JampPage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_JampPage_KeyPress);
            this.Txt_JampPage.Leave += new System.EventHandler(this.Txt_JampPage_Leave);
            // 
            // Lbl_PDFMaxPage
            // 
            this.Lbl_PDFMaxPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Lbl_PDFMaxPage.Location = new System.Drawing.Point(71, 2);
            this.Lbl_PDFMaxPage.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.Lbl_PDFMaxPage.Name = "Lbl_PDFMaxPage";
            this.Lbl_PDFMaxPage.Size = new System.Drawing.Size(44, 28);
            this.Lbl_PDFMaxPage.TabIndex = 9;
            this.Lbl_PDFMaxPage.Text = "/0";
            this.Lbl_PDFMaxPage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Chk_Update
            // 
            this.Chk_Update.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_Update.AutoSize = true;
            this.Chk_Update.Location = new System.Drawing.Point(246, 7);
            this.Chk_Update.Margin = new System.Windows.Forms.Padding(4, 4, 42, 4);
            this.Chk_Update.Name = "Chk_Update";
            this.Chk_Update.Size = new System.Drawing.Size(75, 22);
            this.Chk_Update.TabIndex = 3;
            this.Chk_Update.Text = "属性更新";
            this.Chk_Update.UseVisualStyleBackColor = true;
            // 
            // G0004_Property
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(1049, 609);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.G0004_Property;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "G0004_Property";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.LoadVisibleAfter += new DrawingManagementCommon.FormControl.DmsBaseForm.LoadVisibleAfterHandler(this.G0004_Property_LoadVisibleAfter);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.G0004_Property_FormClosed);
            this.Load += new System.EventHandler(this.G0004_Property_Load);
            this.Shown += new System.EventHandler(this.G0004_Property_Shown);
            this.LocationChanged += new System.EventHandler(this.G0004_Property_LocationChanged);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.Pnl_Zokusei_Grp.ResumeLayout(false);
            this.Pnl_Zokusei_Grp.PerformLayout();
            this.Panel_Revision.ResumeLayout(false);
            this.Pnl_Gamen.ResumeLayout(false);
            this.Pnl_Gamen.PerformLayout();
            this.Panel_Record.ResumeLayout(false);
            this.Panel_Record.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.Pnl_Regist.ResumeLayout(false);
            this.Pnl_RecordStatus.Panel1.ResumeLayout(false);
            this.Pnl_RecordStatus.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Pnl_RecordStatus)).EndInit();
            this.Pnl_RecordStatus.ResumeLayout(false);
            this.Tab_Property.ResumeLayout(false);
            this.Page_Common.ResumeLayout(false);
            this.Page_Common.PerformLayout();
            this.Page_File.ResumeLayout(false);
            this.Pnl_File.ResumeLayout(false);
            this.Pnl_File.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_FileMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_FileMain_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_FileRelated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_FileRelated_Sheet1)).EndInit();
            this.Page_Rireki.ResumeLayout(false);
            this.Pnl_Rireki.ResumeLayout(false);
            this.Pnl_Rireki.PerformLayout();
            this.Pnl_RirekiSearch.ResumeLayout(false);
            this.Pnl_RirekiSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_Rireki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_Rireki_Sheet1)).EndInit();
            this.Pnl_Preview.ResumeLayout(false);
            this.Pnl_Thumbnail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Thumbnail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Img_ZoomOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Img_ZoomIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Bar_ZoomLevel)).EndInit();
            this.Pnl_Jamp.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
