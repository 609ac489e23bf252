namespace DrawingManagement.Window
{
    public partial class G0007_Shinsei : DrawingManagementCommon.FormControl.DmsBaseForm
    {
        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle1 = new FarPoint.Win.Spread.NamedStyle("ColumnHeaders", "ColumnHeaderEnhanced");
            FarPoint.Win.Spread.NamedStyle namedStyle2 = new FarPoint.Win.Spread.NamedStyle("RowHeaders", "RowHeaderEnhanced");
            FarPoint.Win.Spread.NamedStyle namedStyle3 = new FarPoint.Win.Spread.NamedStyle("CornerHeaders", "CornerEnhanced");
            FarPoint.Win.Spread.NamedStyle namedStyle4 = new FarPoint.Win.Spread.NamedStyle("Default", "DataAreaDefault");
            FarPoint.Win.Spread.EnhancedScrollBarRenderer enhancedScrollBarRenderer1 = new FarPoint.Win.Spread.EnhancedScrollBarRenderer();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.Lbl_RequestId = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_RequestId = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_ShoninRoute = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Cmb_ShoninRoute = new DrawingManagementCommon.FormControl.DmsComboAutoComplete();
            this.Btn_Clear = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Copy = new DrawingManagementCommon.FormControl.DmsButton();
            this.Panel_ShoninList = new System.Windows.Forms.TableLayoutPanel();
            this.dmsLabel4 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.dmsLabel3 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.dmsLabel2 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.dmsLabel1 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninLv0 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninLv1 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninLv2 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninLv3 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninLv4 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninLv5 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninLv6 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninLv7 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninLv8 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninLv9 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninLv10 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Cmb_ShoninKbnLv1 = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Cmb_ShoninKbnLv2 = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Cmb_ShoninKbnLv3 = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Cmb_ShoninKbnLv4 = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Cmb_ShoninKbnLv5 = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Cmb_ShoninKbnLv6 = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Cmb_ShoninKbnLv7 = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Cmb_ShoninKbnLv8 = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Cmb_ShoninKbnLv9 = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Cmb_ShoninKbnLv10 = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Lbl_ShoninKbnLv0 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_ShoninUserLv0 = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Cmb_ShoninUserLv1 = new DrawingManagementCommon.FormControl.DmsComboAutoComplete();
            this.Cmb_ShoninUserLv2 = new DrawingManagementCommon.FormControl.DmsComboAutoComplete();
            this.Cmb_ShoninUserLv3 = new DrawingManagementCommon.FormControl.DmsComboAutoComplete();
            this.Cmb_ShoninUserLv4 = new DrawingManagementCommon.FormControl.DmsComboAutoComplete();
            this.Cmb_ShoninUserLv5 = new DrawingManagementCommon.FormControl.DmsComboAutoComplete();
            this.Cmb_ShoninUserLv6 = new DrawingManagementCommon.FormControl.DmsComboAutoComplete();
            this.Cmb_ShoninUserLv7 = new DrawingManagementCommon.FormControl.DmsComboAutoComplete();
            this.Cmb_ShoninUserLv8 = new DrawingManagementCommon.FormControl.DmsComboAutoComplete();
            this.Cmb_ShoninUserLv9 = new DrawingManagementCommon.FormControl.DmsComboAutoComplete();
            this.Cmb_ShoninUserLv10 = new DrawingManagementCommon.FormControl.DmsComboAutoComplete();
            this.Lbl_ShoninStatusLv1 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninStatusLv2 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninStatusLv3 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninStatusLv4 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninStatusLv5 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninStatusLv6 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninStatusLv7 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninStatusLv8 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninStatusLv9 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninStatusLv10 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninCommentLv0 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninCommentLv1 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninCommentLv2 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninCommentLv3 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninCommentLv4 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninCommentLv5 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninCommentLv6 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninCommentLv7 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninCommentLv8 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninCommentLv9 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninCommentLv10 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninTimeLv0 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninTimeLv1 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninTimeLv2 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninTimeLv3 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninTimeLv4 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninTimeLv5 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninTimeLv6 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninTimeLv7 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninTimeLv8 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninTimeLv9 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninTimeLv10 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninTime = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Spr_RecordList = new DrawingManagementCommon.FormControl.DmsSpread();
            this.Spr_RecordList_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_Request = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_CancelShinsei = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Approval = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Remand = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Cancel = new DrawingManagementCommon.FormControl.DmsButton();
            this.Txt_ShoninComment = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_Comment = new DrawingManagementCommon.FormControl.DmsLabel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.Chk_RegisterShoninRoute = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Txt_ShoninRouteName = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.panel.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.Panel_ShoninList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_RecordList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_RecordList_Sheet1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.AutoSize = true;
            this.panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel.Controls.Add(this.tableLayoutPanel1);
            this.panel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel.Padding = new System.Windows.Forms.Padding(10);
            this.panel.Size = new System.Drawing.Size(913, 678);
            this.panel.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.Lbl_RequestId);
            this.flowLayoutPanel1.Controls.Add(this.Txt_RequestId);
            this.flowLayoutPanel1.Controls.Add(this.Lbl_ShoninRoute);
            this.flowLayoutPanel1.Controls.Add(this.Cmb_ShoninRoute);
            this.flowLayoutPanel1.Controls.Add(this.Btn_Clear);
            this.flowLayoutPanel1.Controls.Add(this.Btn_Copy);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(557, 34);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // Lbl_RequestId
            // 
            this.Lbl_RequestId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_RequestId.AutoSize = true;
            this.Lbl_RequestId.LabelTypeId = DrawingManagementCommon.Lang.LabelId.IkkatsuHenkouGamenTeisei;
            this.Lbl_RequestId.Location = new System.Drawing.Point(3, 8);
            this.Lbl_RequestId.MinimumSize = new System.Drawing.Size(50, 0);
            this.Lbl_RequestId.Name = "Lbl_RequestId";
            this.Lbl_RequestId.Size = new System.Drawing.Size(50, 18);
            this.Lbl_RequestId.TabIndex = 0;
            // 
            // Txt_RequestId
            // 
            this.Txt_RequestId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_RequestId.Enabled = false;
            this.Txt_RequestId.Location = new System.Drawing.Point(59, 5);
            this.Txt_RequestId.Margin = new System.Windows.Forms.Padding(3, 3, 23, 3);
            this.Txt_RequestId.Name = "Txt_RequestId";
            this.Txt_RequestId.Placeholder = "";
            this.Txt_RequestId.Size = new System.Drawing.Size(100, 24);
            this.Txt_RequestId.TabIndex = 1;
            this.Txt_RequestId.WordWrap = false;
            // 
            // Lbl_ShoninRoute
            // 
            this.Lbl_ShoninRoute.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShoninRoute.AutoSize = true;
            this.Lbl_ShoninRoute.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ShoninRoute;
            this.Lbl_ShoninRoute.Location = new System.Drawing.Point(185, 8);
            this.Lbl_ShoninRoute.MinimumSize = new System.Drawing.Size(70, 0);
            this.Lbl_ShoninRoute.Name = "Lbl_ShoninRoute";
            this.Lbl_ShoninRoute.Size = new System.Drawing.Size(70, 18);
            this.Lbl_ShoninRoute.TabIndex = 2;
            // 
            // Cmb_ShoninRoute
            // 
            this.Cmb_ShoninRoute.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Cmb_ShoninRoute.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.Cmb_ShoninRoute.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Cmb_ShoninRoute.DropDownWidth = 130;
            this.Cmb_ShoninRoute.FormattingEnabled = true;
            this.Cmb_ShoninRoute.Location = new System.Drawing.Point(261, 2);
            this.Cmb_ShoninRoute.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.Cmb_ShoninRoute.Name = "Cmb_ShoninRoute";
            this.Cmb_ShoninRoute.Size = new System.Drawing.Size(121, 26);
            this.Cmb_ShoninRoute.TabIndex = 3;
            this.Cmb_ShoninRoute.SelectedIndexChanged += new System.EventHandler(this.Cmb_ShoninRoute_SelectedIndexChanged);
            // 
            // Btn_Clear
            // 
            this.Btn_Clear.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Del;
            this.Btn_Clear.Location = new System.Drawing.Point(388, 3);
            this.Btn_Clear.Name = "Btn_Clear";
            this.Btn_Clear.Size = new System.Drawing.Size(80, 28);
            this.Btn_Clear.TabIndex = 4;
            this.Btn_Clear.Click += new System.EventHandler(this.Btn_Clear_Click);
            // 
            // Btn_Copy
            // 
            this.Btn_Copy.Enabled = false;
            this.Btn_Copy.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Copy;
            this.Btn_Copy.Location = new System.Drawing.Point(474, 3);
            this.Btn_Copy.Name = "Btn_Copy";
            this.Btn_Copy.Size = new System.Drawing.Size(80, 28);
            this.Btn_Copy.TabIndex = 5;
            this.Btn_Copy.Click += new System.EventHandler(this.Btn_Copy_Click);
            // 
            // Panel_ShoninList
            // 
            this.Panel_ShoninList.AutoSize = true;
            this.Panel_ShoninList.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Panel_ShoninList.ColumnCount = 6;
            this.Panel_ShoninList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.Panel_ShoninList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Panel_ShoninList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Panel_ShoninList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Panel_ShoninList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Panel_ShoninList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Panel_ShoninList.Controls.Add(this.dmsLabel4, 3, 0);
            this.Panel_ShoninList.Controls.Add(this.dmsLabel3, 2, 0);
            this.Panel_ShoninList.Controls.Add(this.dmsLabel2, 1, 0);
            this.Panel_ShoninList.Controls.Add(this.dmsLabel1, 4, 0);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninLv0, 1, 1);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninLv1, 1, 2);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninLv2, 1, 3);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninLv3, 1, 4);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninLv4, 1, 5);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninLv5, 1, 6);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninLv6, 1, 7);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninLv7, 1, 8);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninLv8, 1, 9);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninLv9, 1, 10);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninLv10, 1, 11);
            this.Panel_ShoninList.Controls.Add(this.Cmb_ShoninKbnLv1, 2, 2);
            this.Panel_ShoninList.Controls.Add(this.Cmb_ShoninKbnLv2, 2, 3);
            this.Panel_ShoninList.Controls.Add(this.Cmb_ShoninKbnLv3, 2, 4);
            this.Panel_ShoninList.Controls.Add(this.Cmb_ShoninKbnLv4, 2, 5);
            this.Panel_ShoninList.Controls.Add(this.Cmb_ShoninKbnLv5, 2, 6);
            this.Panel_ShoninList.Controls.Add(this.Cmb_ShoninKbnLv6, 2, 7);
            this.Panel_ShoninList.Controls.Add(this.Cmb_ShoninKbnLv7, 2, 8);
            this.Panel_ShoninList.Controls.Add(this.Cmb_ShoninKbnLv8, 2, 9);
            this.Panel_ShoninList.Controls.Add(this.Cmb_ShoninKbnLv9, 2, 10);
            this.Panel_ShoninList.Controls.Add(this.Cmb_ShoninKbnLv10, 2, 11);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninKbnLv0, 2, 1);
            this.Panel_ShoninList.Controls.Add(this.Txt_ShoninUserLv0, 3, 1);
            this.Panel_ShoninList.Controls.Add(this.Cmb_ShoninUserLv1, 3, 2);
            this.Panel_ShoninList.Controls.Add(this.Cmb_ShoninUserLv2, 3, 3);
            this.Panel_ShoninList.Controls.Add(this.Cmb_ShoninUserLv3, 3, 4);
            this.Panel_ShoninList.Controls.Add(this.Cmb_ShoninUserLv4, 3, 5);
            this.Panel_ShoninList.Controls.Add(this.Cmb_ShoninUserLv5, 3, 6);
            this.Panel_ShoninList.Controls.Add(this.Cmb_ShoninUserLv6, 3, 7);
            this.Panel_ShoninList.Controls.Add(this.Cmb_ShoninUserLv7, 3, 8);
            this.Panel_ShoninList.Controls.Add(this.Cmb_ShoninUserLv8, 3, 9);
            this.Panel_ShoninList.Controls.Add(this.Cmb_ShoninUserLv9, 3, 10);
            this.Panel_ShoninList.Controls.Add(this.Cmb_ShoninUserLv10, 3, 11);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninStatusLv1, 0, 2);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninStatusLv2, 0, 3);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninStatusLv3, 0, 4);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninStatusLv4, 0, 5);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninStatusLv5, 0, 6);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninStatusLv6, 0, 7);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninStatusLv7, 0, 8);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninStatusLv8, 0, 9);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninStatusLv9, 0, 10);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninStatusLv10, 0, 11);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninCommentLv0, 4, 1);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninCommentLv1, 4, 2);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninCommentLv2, 4, 3);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninCommentLv3, 4, 4);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninCommentLv4, 4, 5);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninCommentLv5, 4, 6);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninCommentLv6, 4, 7);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninCommentLv7, 4, 8);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninCommentLv8, 4, 9);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninCommentLv9, 4, 10);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninCommentLv10, 4, 11);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninTimeLv0, 5, 1);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninTimeLv1, 5, 2);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninTimeLv2, 5, 3);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninTimeLv3, 5, 4);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninTimeLv4, 5, 5);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninTimeLv5, 5, 6);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninTimeLv6, 5, 7);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninTimeLv7, 5, 8);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninTimeLv8, 5, 9);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninTimeLv9, 5, 10);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninTimeLv10, 5, 11);
            this.Panel_ShoninList.Controls.Add(this.Lbl_ShoninTime, 5, 0);
            this.Panel_ShoninList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_ShoninList.Location = new System.Drawing.Point(3, 43);
            this.Panel_ShoninList.Name = "Panel_ShoninList";
            this.Panel_ShoninList.RowCount = 12;
            this.Panel_ShoninList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.Panel_ShoninList.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Panel_ShoninList.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Panel_ShoninList.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Panel_ShoninList.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Panel_ShoninList.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Panel_ShoninList.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Panel_ShoninList.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Panel_ShoninList.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Panel_ShoninList.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Panel_ShoninList.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Panel_ShoninList.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Panel_ShoninList.Size = new System.Drawing.Size(557, 385);
            this.Panel_ShoninList.TabIndex = 2;
            // 
            // dmsLabel4
            // 
            this.dmsLabel4.AutoSize = true;
            this.dmsLabel4.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.dmsLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dmsLabel4.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ShoninNinCommentbar;
            this.dmsLabel4.Location = new System.Drawing.Point(146, 2);
            this.dmsLabel4.Margin = new System.Windows.Forms.Padding(2);
            this.dmsLabel4.Name = "dmsLabel4";
            this.dmsLabel4.Size = new System.Drawing.Size(126, 24);
            this.dmsLabel4.TabIndex = 58;
            this.dmsLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dmsLabel3
            // 
            this.dmsLabel3.AutoSize = true;
            this.dmsLabel3.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.dmsLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dmsLabel3.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ShoninHoho;
            this.dmsLabel3.Location = new System.Drawing.Point(71, 2);
            this.dmsLabel3.Margin = new System.Windows.Forms.Padding(2);
            this.dmsLabel3.Name = "dmsLabel3";
            this.dmsLabel3.Size = new System.Drawing.Size(71, 24);
            this.dmsLabel3.TabIndex = 57;
            this.dmsLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dmsLabel2
            // 
            this.dmsLabel2.AutoSize = true;
            this.dmsLabel2.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.dmsLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dmsLabel2.Location = new System.Drawing.Point(37, 2);
            this.dmsLabel2.Margin = new System.Windows.Forms.Padding(2);
            this.dmsLabel2.MinimumSize = new System.Drawing.Size(30, 0);
            this.dmsLabel2.Name = "dmsLabel2";
            this.dmsLabel2.Size = new System.Drawing.Size(30, 24);
            this.dmsLabel2.TabIndex = 56;
            this.dmsLabel2.Text = "Lv.";
            this.dmsLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dmsLabel1
            // 
            this.dmsLabel1.AutoSize = true;
            this.dmsLabel1.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.dmsLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dmsLabel1.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Shonin;
            this.dmsLabel1.Location = new System.Drawing.Point(276, 2);
            this.dmsLabel1.Margin = new System.Windows.Forms.Padding(2);
            this.dmsLabel1.Name = "dmsLabel1";
            this.dmsLabel1.Size = new System.Drawing.Size(190, 24);
            this.dmsLabel1.TabIndex = 55;
            this.dmsLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lbl_ShoninLv0
            // 
            this.Lbl_ShoninLv0.AutoSize = true;
            this.Lbl_ShoninLv0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_ShoninLv0.Font = new System.Drawing.Font("メイリオ", 8F);
            this.Lbl_ShoninLv0.Location = new System.Drawing.Point(35, 28);
            this.Lbl_ShoninLv0.Margin = new System.Windows.Forms.Padding(0);
            this.Lbl_ShoninLv0.MinimumSize = new System.Drawing.Size(30, 0);
            this.Lbl_ShoninLv0.Name = "Lbl_ShoninLv0";
            this.Lbl_ShoninLv0.Size = new System.Drawing.Size(34, 32);
            this.Lbl_ShoninLv0.TabIndex = 0;
            this.Lbl_ShoninLv0.Text = "LV.0";
            this.Lbl_ShoninLv0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_ShoninLv1
            // 
            this.Lbl_ShoninLv1.AutoSize = true;
            this.Lbl_ShoninLv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_ShoninLv1.Font = new System.Drawing.Font("メイリオ", 8F);
            this.Lbl_ShoninLv1.Location = new System.Drawing.Point(35, 60);
            this.Lbl_ShoninLv1.Margin = new System.Windows.Forms.Padding(0);
            this.Lbl_ShoninLv1.MinimumSize = new System.Drawing.Size(30, 0);
            this.Lbl_ShoninLv1.Name = "Lbl_ShoninLv1";
            this.Lbl_ShoninLv1.Size = new System.Drawing.Size(34, 32);
            this.Lbl_ShoninLv1.TabIndex = 5;
            this.Lbl_ShoninLv1.Text = "LV.1";
            this.Lbl_ShoninLv1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_ShoninLv2
            // 
            this.Lbl_ShoninLv2.AutoSize = true;
            this.Lbl_ShoninLv2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_ShoninLv2.Font = new System.Drawing.Font("メイリオ", 8F);
            this.Lbl_ShoninLv2.Location = new System.Drawing.Point(35, 92);
            this.Lbl_ShoninLv2.Margin = new System.Windows.Forms.Padding(0);
            this.Lbl_ShoninLv2.MinimumSize = new System.Drawing.Size(30, 0);
            this.Lbl_ShoninLv2.Name = "Lbl_ShoninLv2";
            this.Lbl_ShoninLv2.Size = new System.Drawing.Size(34, 32);
            this.Lbl_ShoninLv2.TabIndex = 10;
            this.Lbl_ShoninLv2.Text = "LV.2";
            this.Lbl_ShoninLv2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_ShoninLv3
            // 
            this.Lbl_ShoninLv3.AutoSize = true;
            this.Lbl_ShoninLv3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_ShoninLv3.Font = new System.Drawing.Font("メイリオ", 8F);
            this.Lbl_ShoninLv3.Location = new System.Drawing.Point(35, 124);
            this.Lbl_ShoninLv3.Margin = new System.Windows.Forms.Padding(0);
            this.Lbl_ShoninLv3.MinimumSize = new System.Drawing.Size(30, 0);
            this.Lbl_ShoninLv3.Name = "Lbl_ShoninLv3";
            this.Lbl_ShoninLv3.Size = new System.Drawing.Size(34, 32);
            this.Lbl_ShoninLv3.TabIndex = 15;
            this.Lbl_ShoninLv3.Text = "LV.3";
            this.Lbl_ShoninLv3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_ShoninLv4
            // 
            this.Lbl_ShoninLv4.AutoSize = true;
            this.Lbl_ShoninLv4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_ShoninLv4.Font = new System.Drawing.Font("メイリオ", 8F);
            this.Lbl_ShoninLv4.Location = new System.Drawing.Point(35, 156);
            this.Lbl_ShoninLv4.Margin = new System.Windows.Forms.Padding(0);
            this.Lbl_ShoninLv4.MinimumSize = new System.Drawing.Size(30, 0);
            this.Lbl_ShoninLv4.Name = "Lbl_ShoninLv4";
            this.Lbl_ShoninLv4.Size = new System.Drawing.Size(34, 32);
            this.Lbl_ShoninLv4.TabIndex = 20;
            this.Lbl_ShoninLv4.Text = "LV.4";
            this.Lbl_ShoninLv4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_ShoninLv5
            // 
            this.Lbl_ShoninLv5.AutoSize = true;
            this.Lbl_ShoninLv5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_ShoninLv5.Font = new System.Drawing.Font("メイリオ", 8F);
            this.Lbl_ShoninLv5.Location = new System.Drawing.Point(35, 188);
            this.Lbl_ShoninLv5.Margin = new System.Windows.Forms.Padding(0);
            this.Lbl_ShoninLv5.MinimumSize = new System.Drawing.Size(30, 0);
            this.Lbl_ShoninLv5.Name = "Lbl_ShoninLv5";
            this.Lbl_ShoninLv5.Size = new System.Drawing.Size(34, 32);
            this.Lbl_ShoninLv5.TabIndex = 25;
            this.Lbl_ShoninLv5.Text = "LV.5";
            this.Lbl_ShoninLv5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_ShoninLv6
            // 
            this.Lbl_ShoninLv6.AutoSize = true;
            this.Lbl_ShoninLv6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_ShoninLv6.Font = new System.Drawing.Font("メイリオ", 8F);
            this.Lbl_ShoninLv6.Location = new System.Drawing.Point(35, 220);
            this.Lbl_ShoninLv6.Margin = new System.Windows.Forms.Padding(0);
            this.Lbl_ShoninLv6.MinimumSize = new System.Drawing.Size(30, 0);
            this.Lbl_ShoninLv6.Name = "Lbl_ShoninLv6";
            this.Lbl_ShoninLv6.Size = new System.Drawing.Size(34, 32);
            this.Lbl_ShoninLv6.TabIndex = 30;
            this.Lbl_ShoninLv6.Text = "LV.6";
            this.Lbl_ShoninLv6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_ShoninLv7
            // 
            this.Lbl_ShoninLv7.AutoSize = true;
            this.Lbl_ShoninLv7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_ShoninLv7.Font = new System.Drawing.Font("メイリオ", 8F);
            this.Lbl_ShoninLv7.Location = new System.Drawing.Point(35, 252);
            this.Lbl_ShoninLv7.Margin = new System.Windows.Forms.Padding(0);
            this.Lbl_ShoninLv7.MinimumSize = new System.Drawing.Size(30, 0);
            this.Lbl_ShoninLv7.Name = "Lbl_ShoninLv7";
            this.Lbl_ShoninLv7.Size = new System.Drawing.Size(34, 32);
            this.Lbl_ShoninLv7.TabIndex = 36;
            this.Lbl_ShoninLv7.Text = "LV.7";
            this.Lbl_ShoninLv7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_ShoninLv8
            // 
            this.Lbl_ShoninLv8.AutoSize = true;
            this.Lbl_ShoninLv8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_ShoninLv8.Font = new System.Drawing.Font("メイリオ", 8F);
            this.Lbl_ShoninLv8.Location = new System.Drawing.Point(35, 284);
            this.Lbl_ShoninLv8.Margin = new System.Windows.Forms.Padding(0);
            this.Lbl_ShoninLv8.MinimumSize = new System.Drawing.Size(30, 0);
            this.Lbl_ShoninLv8.Name = "Lbl_ShoninLv8";
            this.Lbl_ShoninLv8.Size = new System.Drawing.Size(34, 32);
            this.Lbl_ShoninLv8.TabIndex = 41;
            this.Lbl_ShoninLv8.Text = "LV.8";
            this.Lbl_ShoninLv8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_ShoninLv9
            // 
            this.Lbl_ShoninLv9.AutoSize = true;
            this.Lbl_ShoninLv9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_ShoninLv9.Font = new System.Drawing.Font("メイリオ", 8F);
            this.Lbl_ShoninLv9.Location = new System.Drawing.Point(35, 316);
            this.Lbl_ShoninLv9.Margin = new System.Windows.Forms.Padding(0);
            this.Lbl_ShoninLv9.MinimumSize = new System.Drawing.Size(30, 0);
            this.Lbl_ShoninLv9.Name = "Lbl_ShoninLv9";
            this.Lbl_ShoninLv9.Size = new System.Drawing.Size(34, 32);
            this.Lbl_ShoninLv9.TabIndex = 46;
            this.Lbl_ShoninLv9.Text = "LV.9";
            this.Lbl_ShoninLv9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_ShoninLv10
            // 
            this.Lbl_ShoninLv10.AutoSize = true;
            this.Lbl_ShoninLv10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_ShoninLv10.Font = new System.Drawing.Font("メイリオ", 7F);
            this.Lbl_ShoninLv10.Location = new System.Drawing.Point(35, 348);
            this.Lbl_ShoninLv10.Margin = new System.Windows.Forms.Padding(0);
            this.Lbl_ShoninLv10.MinimumSize = new System.Drawing.Size(30, 0);
            this.Lbl_ShoninLv10.Name = "Lbl_ShoninLv10";
            this.Lbl_ShoninLv10.Size = new System.Drawing.Size(34, 37);
            this.Lbl_ShoninLv10.TabIndex = 51;
            this.Lbl_ShoninLv10.Text = "LV.10";
            this.Lbl_ShoninLv10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Cmb_ShoninKbnLv1
            // 
            this.Cmb_ShoninKbnLv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Cmb_ShoninKbnLv1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ShoninKbnLv1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ShoninKbnLv1.FormattingEnabled = true;
            this.Cmb_ShoninKbnLv1.Location = new System.Drawing.Point(72, 63);
            this.Cmb_ShoninKbnLv1.Name = "Cmb_ShoninKbnLv1";
            this.Cmb_ShoninKbnLv1.Size = new System.Drawing.Size(69, 26);
            this.Cmb_ShoninKbnLv1.TabIndex = 6;
            this.Cmb_ShoninKbnLv1.SelectedIndexChanged += new System.EventHandler(this.Cmb_ShoninKbnLv1_SelectedIndexChanged);
            // 
            // Cmb_ShoninKbnLv2
            // 
            this.Cmb_ShoninKbnLv2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Cmb_ShoninKbnLv2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ShoninKbnLv2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ShoninKbnLv2.FormattingEnabled = true;
            this.Cmb_ShoninKbnLv2.Location = new System.Drawing.Point(72, 95);
            this.Cmb_ShoninKbnLv2.Name = "Cmb_ShoninKbnLv2";
            this.Cmb_ShoninKbnLv2.Size = new System.Drawing.Size(69, 26);
            this.Cmb_ShoninKbnLv2.TabIndex = 11;
            this.Cmb_ShoninKbnLv2.SelectedIndexChanged += new System.EventHandler(this.Cmb_ShoninKbnLv2_SelectedIndexChanged);
            // 
            // Cmb_ShoninKbnLv3
            // 
            this.Cmb_ShoninKbnLv3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Cmb_ShoninKbnLv3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ShoninKbnLv3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ShoninKbnLv3.FormattingEnabled = true;
            this.Cmb_ShoninKbnLv3.Location = new System.Drawing.Point(72, 127);
            this.Cmb_ShoninKbnLv3.Name = "Cmb_ShoninKbnLv3";
            this.Cmb_ShoninKbnLv3.Size = new System.Drawing.Size(69, 26);
            this.Cmb_ShoninKbnLv3.TabIndex = 16;
            this.Cmb_ShoninKbnLv3.SelectedIndexChanged += new System.EventHandler(this.Cmb_ShoninKbnLv3_SelectedIndexChanged);
            // 
            // Cmb_ShoninKbnLv4
            // 
            this.Cmb_ShoninKbnLv4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Cmb_ShoninKbnLv4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ShoninKbnLv4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ShoninKbnLv4.FormattingEnabled = true;
            this.Cmb_ShoninKbnLv4.Location = new System.Drawing.Point(72, 159);
            this.Cmb_ShoninKbnLv4.Name = "Cmb_ShoninKbnLv4";
            this.Cmb_ShoninKbnLv4.Size = new System.Drawing.Size(69, 26);
            this.Cmb_ShoninKbnLv4.TabIndex = 21;
            this.Cmb_ShoninKbnLv4.SelectedIndexChanged += new System.EventHandler(this.Cmb_ShoninKbnLv4_SelectedIndexChanged);
            // 
            // Cmb_ShoninKbnLv5
            // 
            this.Cmb_ShoninKbnLv5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Cmb_ShoninKbnLv5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ShoninKbnLv5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ShoninKbnLv5.FormattingEnabled = true;
            this.Cmb_ShoninKbnLv5.Location = new System.Drawing.Point(72, 191);
            this.Cmb_ShoninKbnLv5.Name = "Cmb_ShoninKbnLv5";
            this.Cmb_ShoninKbnLv5.Size = new System.Drawing.Size(69, 26);
            this.Cmb_ShoninKbnLv5.TabIndex = 26;
            this.Cmb_ShoninKbnLv5.SelectedIndexChanged += new System.EventHandler(this.Cmb_ShoninKbnLv5_SelectedIndexChanged);
            // 
            // Cmb_ShoninKbnLv6
            // 
            this.Cmb_ShoninKbnLv6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Cmb_ShoninKbnLv6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ShoninKbnLv6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ShoninKbnLv6.FormattingEnabled = true;
            this.Cmb_ShoninKbnLv6.Location = new System.Drawing.Point(72, 223);
            this.Cmb_ShoninKbnLv6.Name = "Cmb_ShoninKbnLv6";
            this.Cmb_ShoninKbnLv6.Size = new System.Drawing.Size(69, 26);
            this.Cmb_ShoninKbnLv6.TabIndex = 31;
            this.Cmb_ShoninKbnLv6.SelectedIndexChanged += new System.EventHandler(this.Cmb_ShoninKbnLv6_SelectedIndexChanged);
            // 
            // Cmb_ShoninKbnLv7
            // 
            this.Cmb_ShoninKbnLv7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Cmb_ShoninKbnLv7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ShoninKbnLv7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ShoninKbnLv7.FormattingEnabled = true;
            this.Cmb_ShoninKbnLv7.Location = new System.Drawing.Point(72, 255);
            this.Cmb_ShoninKbnLv7.Name = "Cmb_ShoninKbnLv7";
            this.Cmb_ShoninKbnLv7.Size = new System.Drawing.Size(69, 26);
            this.Cmb_ShoninKbnLv7.TabIndex = 37;
            this.Cmb_ShoninKbnLv7.SelectedIndexChanged += new System.EventHandler(this.Cmb_ShoninKbnLv7_SelectedIndexChanged);
            // 
            // Cmb_ShoninKbnLv8
            // 
            this.Cmb_ShoninKbnLv8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Cmb_ShoninKbnLv8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ShoninKbnLv8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ShoninKbnLv8.FormattingEnabled = true;
            this.Cmb_ShoninKbnLv8.Location = new System.Drawing.Point(72, 287);
            this.Cmb_ShoninKbnLv8.Name = "Cmb_ShoninKbnLv8";
            this.Cmb_ShoninKbnLv8.Size = new System.Drawing.Size(69, 26);
            this.Cmb_ShoninKbnLv8.TabIndex = 42;
            this.Cmb_ShoninKbnLv8.SelectedIndexChanged += new System.EventHandler(this.Cmb_ShoninKbnLv8_SelectedIndexChanged);
            // 
            // Cmb_ShoninKbnLv9
            // 
            this.Cmb_ShoninKbnLv9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Cmb_ShoninKbnLv9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ShoninKbnLv9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ShoninKbnLv9.FormattingEnabled = true;
            this.Cmb_ShoninKbnLv9.Location = new System.Drawing.Point(72, 319);
            this.Cmb_ShoninKbnLv9.Name = "Cmb_ShoninKbnLv9";
            this.Cmb_ShoninKbnLv9.Size = new System.Drawing.Size(69, 26);
            this.Cmb_ShoninKbnLv9.TabIndex = 47;
            this.Cmb_ShoninKbnLv9.SelectedIndexChanged += new System.EventHandler(this.Cmb_ShoninKbnLv9_SelectedIndexChanged);
            // 
            // Cmb_ShoninKbnLv10
            // 
            this.Cmb_ShoninKbnLv10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Cmb_ShoninKbnLv10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ShoninKbnLv10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ShoninKbnLv10.FormattingEnabled = true;
            this.Cmb_ShoninKbnLv10.Location = new System.Drawing.Point(72, 351);
            this.Cmb_ShoninKbnLv10.Name = "Cmb_ShoninKbnLv10";
            this.Cmb_ShoninKbnLv10.Size = new System.Drawing.Size(69, 26);
            this.Cmb_ShoninKbnLv10.TabIndex = 52;
            this.Cmb_ShoninKbnLv10.SelectedIndexChanged += new System.EventHandler(this.Cmb_ShoninKbnLv10_SelectedIndexChanged);
            // 
            // Lbl_ShoninKbnLv0
            // 
            this.Lbl_ShoninKbnLv0.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShoninKbnLv0.AutoSize = true;
            this.Lbl_ShoninKbnLv0.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ShoninKbn;
            this.Lbl_ShoninKbnLv0.Location = new System.Drawing.Point(72, 35);
            this.Lbl_ShoninKbnLv0.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
            this.Lbl_ShoninKbnLv0.MinimumSize = new System.Drawing.Size(30, 0);
            this.Lbl_ShoninKbnLv0.Name = "Lbl_ShoninKbnLv0";
            this.Lbl_ShoninKbnLv0.Size = new System.Drawing.Size(30, 18);
            this.Lbl_ShoninKbnLv0.TabIndex = 1;
            // 
            // Txt_ShoninUserLv0
            // 
            this.Txt_ShoninUserLv0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Txt_ShoninUserLv0.Enabled = false;
            this.Txt_ShoninUserLv0.Location = new System.Drawing.Point(147, 31);
            this.Txt_ShoninUserLv0.Name = "Txt_ShoninUserLv0";
            this.Txt_ShoninUserLv0.Placeholder = "";
            this.Txt_ShoninUserLv0.Size = new System.Drawing.Size(124, 26);
            this.Txt_ShoninUserLv0.TabIndex = 2;
            this.Txt_ShoninUserLv0.WordWrap = false;
            // 
            // Cmb_ShoninUserLv1
            // 
            this.Cmb_ShoninUserLv1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.Cmb_ShoninUserLv1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Cmb_ShoninUserLv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Cmb_ShoninUserLv1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ShoninUserLv1.FormattingEnabled = true;
            this.Cmb_ShoninUserLv1.Location = new System.Drawing.Point(147, 63);
            this.Cmb_ShoninUserLv1.MaxDropDownItems = 4;
            this.Cmb_ShoninUserLv1.Name = "Cmb_ShoninUserLv1";
            this.Cmb_ShoninUserLv1.Size = new System.Drawing.Size(124, 26);
            this.Cmb_ShoninUserLv1.TabIndex = 7;
            // 
            // Cmb_ShoninUserLv2
            // 
            this.Cmb_ShoninUserLv2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.Cmb_ShoninUserLv2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Cmb_ShoninUserLv2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Cmb_ShoninUserLv2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ShoninUserLv2.FormattingEnabled = true;
            this.Cmb_ShoninUserLv2.Location = new System.Drawing.Point(147, 95);
            this.Cmb_ShoninUserLv2.MaxDropDownItems = 4;
            this.Cmb_ShoninUserLv2.Name = "Cmb_ShoninUserLv2";
            this.Cmb_ShoninUserLv2.Size = new System.Drawing.Size(124, 26);
            this.Cmb_ShoninUserLv2.TabIndex = 12;
            // 
            // Cmb_ShoninUserLv3
            // 
            this.Cmb_ShoninUserLv3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.Cmb_ShoninUserLv3.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Cmb_ShoninUserLv3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Cmb_ShoninUserLv3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ShoninUserLv3.FormattingEnabled = true;
            this.Cmb_ShoninUserLv3.Location = new System.Drawing.Point(147, 127);
            this.Cmb_ShoninUserLv3.MaxDropDownItems = 4;
            this.Cmb_ShoninUserLv3.Name = "Cmb_ShoninUserLv3";
            this.Cmb_ShoninUserLv3.Size = new System.Drawing.Size(124, 26);
            this.Cmb_ShoninUserLv3.TabIndex = 17;
            // 
            // Cmb_ShoninUserLv4
            // 
            this.Cmb_ShoninUserLv4.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.Cmb_ShoninUserLv4.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Cmb_ShoninUserLv4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Cmb_ShoninUserLv4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ShoninUserLv4.FormattingEnabled = true;
            this.Cmb_ShoninUserLv4.Location = new System.Drawing.Point(147, 159);
            this.Cmb_ShoninUserLv4.MaxDropDownItems = 4;
            this.Cmb_ShoninUserLv4.Name = "Cmb_ShoninUserLv4";
            this.Cmb_ShoninUserLv4.Size = new System.Drawing.Size(124, 26);
            this.Cmb_ShoninUserLv4.TabIndex = 22;
            // 
            // Cmb_ShoninUserLv5
            // 
            this.Cmb_ShoninUserLv5.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.Cmb_ShoninUserLv5.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Cmb_ShoninUserLv5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Cmb_ShoninUserLv5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ShoninUserLv5.FormattingEnabled = true;
            this.Cmb_ShoninUserLv5.Location = new System.Drawing.Point(147, 191);
            this.Cmb_ShoninUserLv5.MaxDropDownItems = 4;
            this.Cmb_ShoninUserLv5.Name = "Cmb_ShoninUserLv5";
            this.Cmb_ShoninUserLv5.Size = new System.Drawing.Size(124, 26);
            this.Cmb_ShoninUserLv5.TabIndex = 27;
            // 
            // Cmb_ShoninUserLv6
            // 
            this.Cmb_ShoninUserLv6.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.Cmb_ShoninUserLv6.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Cmb_ShoninUserLv6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Cmb_ShoninUserLv6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ShoninUserLv6.FormattingEnabled = true;
            this.Cmb_ShoninUserLv6.Location = new System.Drawing.Point(147, 223);
            this.Cmb_ShoninUserLv6.MaxDropDownItems = 4;
            this.Cmb_ShoninUserLv6.Name = "Cmb_ShoninUserLv6";
            this.Cmb_ShoninUserLv6.Size = new System.Drawing.Size(124, 26);
            this.Cmb_ShoninUserLv6.TabIndex = 32;
            // 
            // Cmb_ShoninUserLv7
            // 
            this.Cmb_ShoninUserLv7.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.Cmb_ShoninUserLv7.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Cmb_ShoninUserLv7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Cmb_ShoninUserLv7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ShoninUserLv7.FormattingEnabled = true;
            this.Cmb_ShoninUserLv7.Location = new System.Drawing.Point(147, 255);
            this.Cmb_ShoninUserLv7.MaxDropDownItems = 4;
            this.Cmb_ShoninUserLv7.Name = "Cmb_ShoninUserLv7";
            this.Cmb_ShoninUserLv7.Size = new System.Drawing.Size(124, 26);
            this.Cmb_ShoninUserLv7.TabIndex = 38;
            // 
            // Cmb_ShoninUserLv8
            // 
            this.Cmb_ShoninUserLv8.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.Cmb_ShoninUserLv8.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Cmb_ShoninUserLv8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Cmb_ShoninUserLv8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ShoninUserLv8.FormattingEnabled = true;
            this.Cmb_ShoninUserLv8.Location = new System.Drawing.Point(147, 287);
            this.Cmb_ShoninUserLv8.MaxDropDownItems = 4;
            this.Cmb_ShoninUserLv8.Name = "Cmb_ShoninUserLv8";
            this.Cmb_ShoninUserLv8.Size = new System.Drawing.Size(124, 26);
            this.Cmb_ShoninUserLv8.TabIndex = 43;
            // 
            // Cmb_ShoninUserLv9
            // 
            this.Cmb_ShoninUserLv9.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.Cmb_ShoninUserLv9.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Cmb_ShoninUserLv9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Cmb_ShoninUserLv9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ShoninUserLv9.FormattingEnabled = true;
            this.Cmb_ShoninUserLv9.Location = new System.Drawing.Point(147, 319);
            this.Cmb_ShoninUserLv9.MaxDropDownItems = 4;
            this.Cmb_ShoninUserLv9.Name = "Cmb_ShoninUserLv9";
            this.Cmb_ShoninUserLv9.Size = new System.Drawing.Size(124, 26);
            this.Cmb_ShoninUserLv9.TabIndex = 48;
            // 
            // Cmb_ShoninUserLv10
            // 
            this.Cmb_ShoninUserLv10.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.Cmb_ShoninUserLv10.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Cmb_ShoninUserLv10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Cmb_ShoninUserLv10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ShoninUserLv10.FormattingEnabled = true;
            this.Cmb_ShoninUserLv10.Location = new System.Drawing.Point(147, 351);
            this.Cmb_ShoninUserLv10.MaxDropDownItems = 4;
            this.Cmb_ShoninUserLv10.Name = "Cmb_ShoninUserLv10";
            this.Cmb_ShoninUserLv10.Size = new System.Drawing.Size(124, 26);
            this.Cmb_ShoninUserLv10.TabIndex = 53;
            // 
            // Lbl_ShoninStatusLv1
            // 
            this.Lbl_ShoninStatusLv1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShoninStatusLv1.Font = new System.Drawing.Font("メイリオ", 8F);
            this.Lbl_ShoninStatusLv1.Location = new System.Drawing.Point(3, 65);
            this.Lbl_ShoninStatusLv1.Name = "Lbl_ShoninStatusLv1";
            this.Lbl_ShoninStatusLv1.Size = new System.Drawing.Size(1, 22);
            this.Lbl_ShoninStatusLv1.TabIndex = 4;
            // 
            // Lbl_ShoninStatusLv2
            // 
            this.Lbl_ShoninStatusLv2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShoninStatusLv2.Font = new System.Drawing.Font("メイリオ", 8F);
            this.Lbl_ShoninStatusLv2.Location = new System.Drawing.Point(3, 97);
            this.Lbl_ShoninStatusLv2.Name = "Lbl_ShoninStatusLv2";
            this.Lbl_ShoninStatusLv2.Size = new System.Drawing.Size(1, 22);
            this.Lbl_ShoninStatusLv2.TabIndex = 9;
            // 
            // Lbl_ShoninStatusLv3
            // 
            this.Lbl_ShoninStatusLv3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShoninStatusLv3.Font = new System.Drawing.Font("メイリオ", 8F);
            this.Lbl_ShoninStatusLv3.Location = new System.Drawing.Point(3, 129);
            this.Lbl_ShoninStatusLv3.Name = "Lbl_ShoninStatusLv3";
            this.Lbl_ShoninStatusLv3.Size = new System.Drawing.Size(1, 22);
            this.Lbl_ShoninStatusLv3.TabIndex = 14;
            // 
            // Lbl_ShoninStatusLv4
            // 
            this.Lbl_ShoninStatusLv4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShoninStatusLv4.Font = new System.Drawing.Font("メイリオ", 8F);
            this.Lbl_ShoninStatusLv4.Location = new System.Drawing.Point(3, 161);
            this.Lbl_ShoninStatusLv4.Name = "Lbl_ShoninStatusLv4";
            this.Lbl_ShoninStatusLv4.Size = new System.Drawing.Size(1, 22);
            this.Lbl_ShoninStatusLv4.TabIndex = 19;
            // 
            // Lbl_ShoninStatusLv5
            // 
            this.Lbl_ShoninStatusLv5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShoninStatusLv5.Font = new System.Drawing.Font("メイリオ", 8F);
            this.Lbl_ShoninStatusLv5.Location = new System.Drawing.Point(3, 193);
            this.Lbl_ShoninStatusLv5.Name = "Lbl_ShoninStatusLv5";
            this.Lbl_ShoninStatusLv5.Size = new System.Drawing.Size(1, 22);
            this.Lbl_ShoninStatusLv5.TabIndex = 24;
            // 
            // Lbl_ShoninStatusLv6
            // 
            this.Lbl_ShoninStatusLv6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShoninStatusLv6.Font = new System.Drawing.Font("メイリオ", 8F);
            this.Lbl_ShoninStatusLv6.Location = new System.Drawing.Point(3, 225);
            this.Lbl_ShoninStatusLv6.Name = "Lbl_ShoninStatusLv6";
            this.Lbl_ShoninStatusLv6.Size = new System.Drawing.Size(1, 22);
            this.Lbl_ShoninStatusLv6.TabIndex = 29;
            // 
            // Lbl_ShoninStatusLv7
            // 
            this.Lbl_ShoninStatusLv7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShoninStatusLv7.Font = new System.Drawing.Font("メイリオ", 8F);
            this.Lbl_ShoninStatusLv7.Location = new System.Drawing.Point(3, 257);
            this.Lbl_ShoninStatusLv7.Name = "Lbl_ShoninStatusLv7";
            this.Lbl_ShoninStatusLv7.Size = new System.Drawing.Size(1, 22);
            this.Lbl_ShoninStatusLv7.TabIndex = 34;
            // 
            // Lbl_ShoninStatusLv8
            // 
            this.Lbl_ShoninStatusLv8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShoninStatusLv8.Font = new System.Drawing.Font("メイリオ", 8F);
            this.Lbl_ShoninStatusLv8.Location = new System.Drawing.Point(3, 289);
            this.Lbl_ShoninStatusLv8.Name = "Lbl_ShoninStatusLv8";
            this.Lbl_ShoninStatusLv8.Size = new System.Drawing.Size(1, 22);
            this.Lbl_ShoninStatusLv8.TabIndex = 40;
            // 
            // Lbl_ShoninStatusLv9
            // 
            this.Lbl_ShoninStatusLv9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShoninStatusLv9.Font = new System.Drawing.Font("メイリオ", 8F);
            this.Lbl_ShoninStatusLv9.Location = new System.Drawing.Point(3, 321);
            this.Lbl_ShoninStatusLv9.Name = "Lbl_ShoninStatusLv9";
            this.Lbl_ShoninStatusLv9.Size = new System.Drawing.Size(1, 22);
            this.Lbl_ShoninStatusLv9.TabIndex = 45;
            // 
            // Lbl_ShoninStatusLv10
            // 
            this.Lbl_ShoninStatusLv10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShoninStatusLv10.Font = new System.Drawing.Font("メイリオ", 8F);
            this.Lbl_ShoninStatusLv10.Location = new System.Drawing.Point(3, 355);
            this.Lbl_ShoninStatusLv10.Name = "Lbl_ShoninStatusLv10";
            this.Lbl_ShoninStatusLv10.Size = new System.Drawing.Size(1, 22);
            this.Lbl_ShoninStatusLv10.TabIndex = 50;
            // 
            // Lbl_ShoninCommentLv0
            // 
            this.Lbl_ShoninCommentLv0.AutoEllipsis = true;
            this.Lbl_ShoninCommentLv0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_ShoninCommentLv0.Location = new System.Drawing.Point(277, 31);
            this.Lbl_ShoninCommentLv0.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_ShoninCommentLv0.Name = "Lbl_ShoninCommentLv0";
            this.Lbl_ShoninCommentLv0.Size = new System.Drawing.Size(188, 26);
            this.Lbl_ShoninCommentLv0.TabIndex = 3;
            this.Lbl_ShoninCommentLv0.Text = "　";
            this.Lbl_ShoninCommentLv0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_ShoninCommentLv1
            // 
            this.Lbl_ShoninCommentLv1.AutoEllipsis = true;
            this.Lbl_ShoninCommentLv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_ShoninCommentLv1.Location = new System.Drawing.Point(277, 63);
            this.Lbl_ShoninCommentLv1.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_ShoninCommentLv1.Name = "Lbl_ShoninCommentLv1";
            this.Lbl_ShoninCommentLv1.Size = new System.Drawing.Size(188, 26);
            this.Lbl_ShoninCommentLv1.TabIndex = 8;
            this.Lbl_ShoninCommentLv1.Text = "　";
            this.Lbl_ShoninCommentLv1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_ShoninCommentLv2
            // 
            this.Lbl_ShoninCommentLv2.AutoEllipsis = true;
            this.Lbl_ShoninCommentLv2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_ShoninCommentLv2.Location = new System.Drawing.Point(277, 95);
            this.Lbl_ShoninCommentLv2.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_ShoninCommentLv2.Name = "Lbl_ShoninCommentLv2";
            this.Lbl_ShoninCommentLv2.Size = new System.Drawing.Size(188, 26);
            this.Lbl_ShoninCommentLv2.TabIndex = 13;
            this.Lbl_ShoninCommentLv2.Text = "　";
            this.Lbl_ShoninCommentLv2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_ShoninCommentLv3
            // 
            this.Lbl_ShoninCommentLv3.AutoEllipsis = true;
            this.Lbl_ShoninCommentLv3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_ShoninCommentLv3.Location = new System.Drawing.Point(277, 127);
            this.Lbl_ShoninCommentLv3.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_ShoninCommentLv3.Name = "Lbl_ShoninCommentLv3";
            this.Lbl_ShoninCommentLv3.Size = new System.Drawing.Size(188, 26);
            this.Lbl_ShoninCommentLv3.TabIndex = 18;
            this.Lbl_ShoninCommentLv3.Text = "　";
            this.Lbl_ShoninCommentLv3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_ShoninCommentLv4
            // 
            this.Lbl_ShoninCommentLv4.AutoEllipsis = true;
            this.Lbl_ShoninCommentLv4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_ShoninCommentLv4.Location = new System.Drawing.Point(277, 159);
            this.Lbl_ShoninCommentLv4.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_ShoninCommentLv4.Name = "Lbl_ShoninCommentLv4";
            this.Lbl_ShoninCommentLv4.Size = new System.Drawing.Size(188, 26);
            this.Lbl_ShoninCommentLv4.TabIndex = 23;
            this.Lbl_ShoninCommentLv4.Text = "　";
            this.Lbl_ShoninCommentLv4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_ShoninCommentLv5
            // 
            this.Lbl_ShoninCommentLv5.AutoEllipsis = true;
            this.Lbl_ShoninCommentLv5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_ShoninCommentLv5.Location = new System.Drawing.Point(277, 191);
            this.Lbl_ShoninCommentLv5.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_ShoninCommentLv5.Name = "Lbl_ShoninCommentLv5";
            this.Lbl_ShoninCommentLv5.Size = new System.Drawing.Size(188, 26);
            this.Lbl_ShoninCommentLv5.TabIndex = 28;
            this.Lbl_ShoninCommentLv5.Text = "　";
            this.Lbl_ShoninCommentLv5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_ShoninCommentLv6
            // 
            this.Lbl_ShoninCommentLv6.AutoEllipsis = true;
            this.Lbl_ShoninCommentLv6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_ShoninCommentLv6.Location = new System.Drawing.Point(277, 223);
            this.Lbl_ShoninCommentLv6.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_ShoninCommentLv6.Name = "Lbl_ShoninCommentLv6";
            this.Lbl_ShoninCommentLv6.Size = new System.Drawing.Size(188, 26);
            this.Lbl_ShoninCommentLv6.TabIndex = 33;
            this.Lbl_ShoninCommentLv6.Text = "　";
            this.Lbl_ShoninCommentLv6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_ShoninCommentLv7
            // 
            this.Lbl_ShoninCommentLv7.AutoEllipsis = true;
            this.Lbl_ShoninCommentLv7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_ShoninCommentLv7.Location = new System.Drawing.Point(277, 255);
            this.Lbl_ShoninCommentLv7.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_ShoninCommentLv7.Name = "Lbl_ShoninCommentLv7";
            this.Lbl_ShoninCommentLv7.Size = new System.Drawing.Size(188, 26);
            this.Lbl_ShoninCommentLv7.TabIndex = 39;
            this.Lbl_ShoninCommentLv7.Text = "　";
            this.Lbl_ShoninCommentLv7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_ShoninCommentLv8
            // 
            this.Lbl_ShoninCommentLv8.AutoEllipsis = true;
            this.Lbl_ShoninCommentLv8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_ShoninCommentLv8.Location = new System.Drawing.Point(277, 287);
            this.Lbl_ShoninCommentLv8.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_ShoninCommentLv8.Name = "Lbl_ShoninCommentLv8";
            this.Lbl_ShoninCommentLv8.Size = new System.Drawing.Size(188, 26);
            this.Lbl_ShoninCommentLv8.TabIndex = 44;
            this.Lbl_ShoninCommentLv8.Text = "　";
            this.Lbl_ShoninCommentLv8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_ShoninCommentLv9
            // 
            this.Lbl_ShoninCommentLv9.AutoEllipsis = true;
            this.Lbl_ShoninCommentLv9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_ShoninCommentLv9.Location = new System.Drawing.Point(277, 319);
            this.Lbl_ShoninCommentLv9.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_ShoninCommentLv9.Name = "Lbl_ShoninCommentLv9";
            this.Lbl_ShoninCommentLv9.Size = new System.Drawing.Size(188, 26);
            this.Lbl_ShoninCommentLv9.TabIndex = 49;
            this.Lbl_ShoninCommentLv9.Text = "　";
            this.Lbl_ShoninCommentLv9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_ShoninCommentLv10
            // 
            this.Lbl_ShoninCommentLv10.AutoEllipsis = true;
            this.Lbl_ShoninCommentLv10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_ShoninCommentLv10.Location = new System.Drawing.Point(277, 351);
            this.Lbl_ShoninCommentLv10.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_ShoninCommentLv10.Name = "Lbl_ShoninCommentLv10";
            this.Lbl_ShoninCommentLv10.Size = new System.Drawing.Size(188, 31);
            this.Lbl_ShoninCommentLv10.TabIndex = 0;
            this.Lbl_ShoninCommentLv10.Text = "　";
            // 
            // Lbl_ShoninTimeLv0
            // 
            this.Lbl_ShoninTimeLv0.AutoSize = true;
            this.Lbl_ShoninTimeLv0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_ShoninTimeLv0.Location = new System.Drawing.Point(471, 31);
            this.Lbl_ShoninTimeLv0.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_ShoninTimeLv0.Name = "Lbl_ShoninTimeLv0";
            this.Lbl_ShoninTimeLv0.Size = new System.Drawing.Size(83, 26);
            this.Lbl_ShoninTimeLv0.TabIndex = 54;
            this.Lbl_ShoninTimeLv0.Text = "  ";
            this.Lbl_ShoninTimeLv0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_ShoninTimeLv1
            // 
            this.Lbl_ShoninTimeLv1.AutoSize = true;
            this.Lbl_ShoninTimeLv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_ShoninTimeLv1.Location = new System.Drawing.Point(471, 63);
            this.Lbl_ShoninTimeLv1.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_ShoninTimeLv1.Name = "Lbl_ShoninTimeLv1";
            this.Lbl_ShoninTimeLv1.Size = new System.Drawing.Size(83, 26);
            this.Lbl_ShoninTimeLv1.TabIndex = 54;
            this.Lbl_ShoninTimeLv1.Text = "  ";
            this.Lbl_ShoninTimeLv1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_ShoninTimeLv2
            // 
            this.Lbl_ShoninTimeLv2.AutoSize = true;
            this.Lbl_ShoninTimeLv2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_ShoninTimeLv2.Location = new System.Drawing.Point(471, 95);
            this.Lbl_ShoninTimeLv2.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_ShoninTimeLv2.Name = "Lbl_ShoninTimeLv2";
            this.Lbl_ShoninTimeLv2.Size = new System.Drawing.Size(83, 26);
            this.Lbl_ShoninTimeLv2.TabIndex = 54;
            this.Lbl_ShoninTimeLv2.Text = "  ";
            this.Lbl_ShoninTimeLv2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_ShoninTimeLv3
            // 
            this.Lbl_ShoninTimeLv3.AutoSize = true;
            this.Lbl_ShoninTimeLv3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_ShoninTimeLv3.Location = new System.Drawing.Point(471, 127);
            this.Lbl_ShoninTimeLv3.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_ShoninTimeLv3.Name = "Lbl_ShoninTimeLv3";
            this.Lbl_ShoninTimeLv3.Size = new System.Drawing.Size(83, 26);
            this.Lbl_ShoninTimeLv3.TabIndex = 54;
            this.Lbl_ShoninTimeLv3.Text = "  ";
            this.Lbl_ShoninTimeLv3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_ShoninTimeLv4
            // 
            this.Lbl_ShoninTimeLv4.AutoSize = true;
            this.Lbl_ShoninTimeLv4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_ShoninTimeLv4.Location = new System.Drawing.Point(471, 159);
            this.Lbl_ShoninTimeLv4.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_ShoninTimeLv4.Name = "Lbl_ShoninTimeLv4";
            this.Lbl_ShoninTimeLv4.Size = new System.Drawing.Size(83, 26);
            this.Lbl_ShoninTimeLv4.TabIndex = 54;
            this.Lbl_ShoninTimeLv4.Text = "  ";
            this.Lbl_ShoninTimeLv4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_ShoninTimeLv5
            // 
            this.Lbl_ShoninTimeLv5.AutoSize = true;
            this.Lbl_ShoninTimeLv5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_ShoninTimeLv5.Location = new System.Drawing.Point(471, 191);
            this.Lbl_ShoninTimeLv5.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_ShoninTimeLv5.Name = "Lbl_ShoninTimeLv5";
            this.Lbl_ShoninTimeLv5.Size = new System.Drawing.Size(83, 26);
            this.Lbl_ShoninTimeLv5.TabIndex = 54;
            this.Lbl_ShoninTimeLv5.Text = "  ";
            this.Lbl_ShoninTimeLv5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_ShoninTimeLv6
            // 
            this.Lbl_ShoninTimeLv6.AutoSize = true;
            this.Lbl_ShoninTimeLv6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_ShoninTimeLv6.Location = new System.Drawing.Point(471, 223);
            this.Lbl_ShoninTimeLv6.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_ShoninTimeLv6.Name = "Lbl_ShoninTimeLv6";
            this.Lbl_ShoninTimeLv6.Size = new System.Drawing.Size(83, 26);
            this.Lbl_ShoninTimeLv6.TabIndex = 54;
            this.Lbl_ShoninTimeLv6.Text = "  ";
            this.Lbl_ShoninTimeLv6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_ShoninTimeLv7
            // 
            this.Lbl_ShoninTimeLv7.AutoSize = true;
            this.Lbl_ShoninTimeLv7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_ShoninTimeLv7.Location = new System.Drawing.Point(471, 255);
            this.Lbl_ShoninTimeLv7.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_ShoninTimeLv7.Name = "Lbl_ShoninTimeLv7";
            this.Lbl_ShoninTimeLv7.Size = new System.Drawing.Size(83, 26);
            this.Lbl_ShoninTimeLv7.TabIndex = 54;
            this.Lbl_ShoninTimeLv7.Text = "  ";
            this.Lbl_ShoninTimeLv7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_ShoninTimeLv8
            // 
            this.Lbl_ShoninTimeLv8.AutoSize = true;
            this.Lbl_ShoninTimeLv8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_ShoninTimeLv8.Location = new System.Drawing.Point(471, 287);
            this.Lbl_ShoninTimeLv8.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_ShoninTimeLv8.Name = "Lbl_ShoninTimeLv8";
            this.Lbl_ShoninTimeLv8.Size = new System.Drawing.Size(83, 26);
            this.Lbl_ShoninTimeLv8.TabIndex = 54;
            this.Lbl_ShoninTimeLv8.Text = "  ";
            this.Lbl_ShoninTimeLv8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_ShoninTimeLv9
            // 
            this.Lbl_ShoninTimeLv9.AutoSize = true;
            this.Lbl_ShoninTimeLv9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_ShoninTimeLv9.Location = new System.Drawing.Point(471, 319);
            this.Lbl_ShoninTimeLv9.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_ShoninTimeLv9.Name = "Lbl_ShoninTimeLv9";
            this.Lbl_ShoninTimeLv9.Size = new System.Drawing.Size(83, 26);
            this.Lbl_ShoninTimeLv9.TabIndex = 54;
            this.Lbl_ShoninTimeLv9.Text = "  ";
            this.Lbl_ShoninTimeLv9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_ShoninTimeLv10
            // 
            this.Lbl_ShoninTimeLv10.AutoSize = true;
            this.Lbl_ShoninTimeLv10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_ShoninTimeLv10.Location = new System.Drawing.Point(471, 351);
            this.Lbl_ShoninTimeLv10.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_ShoninTimeLv10.Name = "Lbl_ShoninTimeLv10";
            this.Lbl_ShoninTimeLv10.Size = new System.Drawing.Size(83, 31);
            this.Lbl_ShoninTimeLv10.TabIndex = 54;
            this.Lbl_ShoninTimeLv10.Text = "  ";
            this.Lbl_ShoninTimeLv10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_ShoninTime
            // 
            this.Lbl_ShoninTime.AutoSize = true;
            this.Lbl_ShoninTime.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.Lbl_ShoninTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_ShoninTime.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Shinsei;
            this.Lbl_ShoninTime.Location = new System.Drawing.Point(470, 2);
            this.Lbl_ShoninTime.Margin = new System.Windows.Forms.Padding(2);
            this.Lbl_ShoninTime.MinimumSize = new System.Drawing.Size(85, 0);
            this.Lbl_ShoninTime.Name = "Lbl_ShoninTime";
            this.Lbl_ShoninTime.Size = new System.Drawing.Size(85, 24);
            this.Lbl_ShoninTime.TabIndex = 54;
            this.Lbl_ShoninTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Spr_RecordList
            // 
            this.Spr_RecordList.AccessibleDescription = "";
            this.Spr_RecordList.AllowUserZoom = false;
            this.Spr_RecordList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Spr_RecordList.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spr_RecordList.DisplayControled = false;
            this.Spr_RecordList.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.Spr_RecordList.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_RecordList.HorizontalScrollBar.Name = "";
            this.Spr_RecordList.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.Spr_RecordList.Location = new System.Drawing.Point(566, 43);
            this.Spr_RecordList.Name = "Spr_RecordList";
            namedStyle1.BackColor = System.Drawing.Color.Empty;
            namedStyle1.ForeColor = System.Drawing.Color.Empty;
            namedStyle1.Parent = "ColumnHeaderEnhanced";
            namedStyle2.BackColor = System.Drawing.Color.Empty;
            namedStyle2.ForeColor = System.Drawing.Color.Empty;
            namedStyle2.Parent = "RowHeaderEnhanced";
            namedStyle3.BackColor = System.Drawing.Color.Empty;
            namedStyle3.ForeColor = System.Drawing.Color.Empty;
            namedStyle3.Parent = "CornerEnhanced";
            namedStyle4.BackColor = System.Drawing.Color.Empty;
            namedStyle4.ForeColor = System.Drawing.Color.Empty;
            namedStyle4.Parent = "DataAreaDefault";
            this.Spr_RecordList.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
            namedStyle1,
            namedStyle2,
            namedStyle3,
            namedStyle4});
            this.Spr_RecordList.NoSortColumnIndex = new int[0];
            this.Spr_RecordList.PerpetuationSerialId = null;
            this.Spr_RecordList.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spr_RecordList.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spr_RecordList_Sheet1});
            this.Spr_RecordList.Size = new System.Drawing.Size(324, 378);
            this.Spr_RecordList.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spr_RecordList.TabIndex = 1;
            this.Spr_RecordList.TabStop = false;
            this.Spr_RecordList.UseClipboardCopy = false;
            this.Spr_RecordList.UseFrozen = false;
            this.Spr_RecordList.UseOutputCsv = false;
            this.Spr_RecordList.UseOutputExcel = false;
            this.Spr_RecordList.UsePreviewKeyDown = false;
            this.Spr_RecordList.UseSort = false;
            this.Spr_RecordList.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_RecordList.VerticalScrollBar.Name = "";
            this.Spr_RecordList.VerticalScrollBar.Renderer = enhancedScrollBarRenderer1;
            this.Spr_RecordList.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.Spr_RecordList.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.Spr_RecordList_CellClick);
            this.Spr_RecordList.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.Spr_RecordList_CellDoubleClick);

            FarPoint.Win.Spread.InputMap normal = new FarPoint.Win.Spread.InputMap();
            normal.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            normal.Parent = new FarPoint.Win.Spread.InputMap();
            normal.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Back, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            normal.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            normal.Parent.Put(new FarPoint.Win.Spread.Keystroke('='), FarPoint.Win.Spread.SpreadActions.StartEditingFormula);
            normal.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.C, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopy);
            normal.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.V, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAll);
            normal.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.X, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCut);
            normal.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopy);
            normal.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Delete, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardCut);
            normal.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAll);
            normal.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            normal.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.SelectRow);
            normal.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Z, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Undo);
            normal.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Y, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Redo);
            this.Spr_RecordList.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, normal);

            FarPoint.Win.Spread.InputMap readOnly = new FarPoint.Win.Spread.InputMap();
            readOnly.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            readOnly.Parent = new FarPoint.Win.Spread.InputMap();
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfRows);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfRows);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfColumns);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfColumns);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfRows);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfRows);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfColumns);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfColumns);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToFirstColumn);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToLastColumn);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToFirstCell);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToLastCell);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToFirstColumn);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToLastColumn);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToFirstCell);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToLastCell);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectColumn);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectSheet);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.CancelEditing);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StopEditing);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnWrap);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnWrap);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F2, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ClearCell);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F3, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.DateTimeNow);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            readOnly.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            this.Spr_RecordList.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, readOnly);

            // 
            // Spr_RecordList_Sheet1
            // 
            this.Spr_RecordList_Sheet1.Reset();
            this.Spr_RecordList_Sheet1.SheetName = "Sheet1";
            this.Spr_RecordList_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.Spr_RecordList_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Default;
            this.Spr_RecordList_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_RecordList_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_RecordList_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_RecordList_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.Spr_RecordList_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_RecordList_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_RecordList_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_RecordList_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_RecordList_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_RecordList_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.Spr_RecordList_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_RecordList_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_RecordList_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_RecordList_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_RecordList_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_RecordList_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.Spr_RecordList_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_RecordList_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_RecordList_Sheet1.DataAutoCellTypes = false;
            this.Spr_RecordList_Sheet1.DataAutoSizeColumns = false;
            this.Spr_RecordList_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_RecordList_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_RecordList_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_RecordList_Sheet1.DefaultStyle.Locked = false;
            this.Spr_RecordList_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.Spr_RecordList_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_RecordList_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_RecordList_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_RecordList_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_RecordList_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.Spr_RecordList_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spr_RecordList_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_RecordList_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_RecordList_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_RecordList_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_RecordList_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.Spr_RecordList_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spr_RecordList_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_RecordList_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_RecordList_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_RecordList_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_RecordList_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.Spr_RecordList_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spr_RecordList_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_RecordList_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_RecordList_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_RecordList_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_RecordList_Sheet1.SheetCornerStyle.Locked = false;
            this.Spr_RecordList_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_RecordList_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;

            this.Spr_RecordList_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel2, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.Txt_ShoninComment, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.Lbl_Comment, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.Spr_RecordList, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.Panel_ShoninList, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel3, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(893, 658);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.flowLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.flowLayoutPanel2, 2);
            this.flowLayoutPanel2.Controls.Add(this.Btn_Request);
            this.flowLayoutPanel2.Controls.Add(this.Btn_CancelShinsei);
            this.flowLayoutPanel2.Controls.Add(this.Btn_Approval);
            this.flowLayoutPanel2.Controls.Add(this.Btn_Remand);
            this.flowLayoutPanel2.Controls.Add(this.Btn_Cancel);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(460, 612);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.flowLayoutPanel2.Size = new System.Drawing.Size(430, 34);
            this.flowLayoutPanel2.TabIndex = 5;
            // 
            // Btn_Request
            // 
            this.Btn_Request.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ShoninKbn;
            this.Btn_Request.Location = new System.Drawing.Point(3, 3);
            this.Btn_Request.Name = "Btn_Request";
            this.Btn_Request.Size = new System.Drawing.Size(80, 28);
            this.Btn_Request.TabIndex = 0;
            this.Btn_Request.Click += new System.EventHandler(this.registerShoninShinsei);
            // 
            // Btn_CancelShinsei
            // 
            this.Btn_CancelShinsei.Enabled = false;
            this.Btn_CancelShinsei.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ShoninShoninCancel;
            this.Btn_CancelShinsei.Location = new System.Drawing.Point(89, 3);
            this.Btn_CancelShinsei.Name = "Btn_CancelShinsei";
            this.Btn_CancelShinsei.Size = new System.Drawing.Size(80, 28);
            this.Btn_CancelShinsei.TabIndex = 1;
            this.Btn_CancelShinsei.Click += new System.EventHandler(this.cancelShoninShinsei);
            // 
            // Btn_Approval
            // 
            this.Btn_Approval.Enabled = false;
            this.Btn_Approval.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ShoninKakunin;
            this.Btn_Approval.Location = new System.Drawing.Point(175, 3);
            this.Btn_Approval.Name = "Btn_Approval";
            this.Btn_Approval.Size = new System.Drawing.Size(80, 28);
            this.Btn_Approval.TabIndex = 2;
            this.Btn_Approval.Click += new System.EventHandler(this.approveShoninShinsei);
            // 
            // Btn_Remand
            // 
            this.Btn_Remand.Enabled = false;
            this.Btn_Remand.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Remand;
            this.Btn_Remand.Location = new System.Drawing.Point(261, 3);
            this.Btn_Remand.Name = "Btn_Remand";
            this.Btn_Remand.Size = new System.Drawing.Size(80, 28);
            this.Btn_Remand.TabIndex = 3;
            this.Btn_Remand.Click += new System.EventHandler(this.remandShoninShinsei);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Cancel;
            this.Btn_Cancel.Location = new System.Drawing.Point(347, 3);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(80, 28);
            this.Btn_Cancel.TabIndex = 4;
            this.Btn_Cancel.Click += new System.EventHandler(this.closeShinseiGamen);
            // 
            // Txt_ShoninComment
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.Txt_ShoninComment, 2);
            this.Txt_ShoninComment.Location = new System.Drawing.Point(3, 494);
            this.Txt_ShoninComment.MaxLength = 256;
            this.Txt_ShoninComment.Multiline = true;
            this.Txt_ShoninComment.Name = "Txt_ShoninComment";
            this.Txt_ShoninComment.Placeholder = "";
            this.Txt_ShoninComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Txt_ShoninComment.Size = new System.Drawing.Size(553, 100);
            this.Txt_ShoninComment.TabIndex = 4;
            this.Txt_ShoninComment.WordWrap = false;
            // 
            // Lbl_Comment
            // 
            this.Lbl_Comment.AutoSize = true;
            this.Lbl_Comment.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Shonin;
            this.Lbl_Comment.Location = new System.Drawing.Point(3, 470);
            this.Lbl_Comment.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_Comment.MinimumSize = new System.Drawing.Size(30, 0);
            this.Lbl_Comment.Name = "Lbl_Comment";
            this.Lbl_Comment.Size = new System.Drawing.Size(30, 18);
            this.Lbl_Comment.TabIndex = 0;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.flowLayoutPanel3, 2);
            this.flowLayoutPanel3.Controls.Add(this.Chk_RegisterShoninRoute);
            this.flowLayoutPanel3.Controls.Add(this.Txt_ShoninRouteName);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 434);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(404, 30);
            this.flowLayoutPanel3.TabIndex = 3;
            this.flowLayoutPanel3.WrapContents = false;
            // 
            // Chk_RegisterShoninRoute
            // 
            this.Chk_RegisterShoninRoute.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_RegisterShoninRoute.AutoSize = true;
            this.Chk_RegisterShoninRoute.Location = new System.Drawing.Point(3, 4);
            this.Chk_RegisterShoninRoute.Name = "Chk_RegisterShoninRoute";
            this.Chk_RegisterShoninRoute.Size = new System.Drawing.Size(183, 22);
            this.Chk_RegisterShoninRoute.TabIndex = 0;
            this.Chk_RegisterShoninRoute.Text = "承認ルートマスタに保存する";
            this.Chk_RegisterShoninRoute.UseVisualStyleBackColor = true;
            this.Chk_RegisterShoninRoute.CheckedChanged += new System.EventHandler(this.toggleRegisterMode);
            // 
            // Txt_ShoninRouteName
            // 
            this.Txt_ShoninRouteName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_ShoninRouteName.Enabled = false;
            this.Txt_ShoninRouteName.Location = new System.Drawing.Point(192, 3);
            this.Txt_ShoninRouteName.Name = "Txt_ShoninRouteName";
            this.Txt_ShoninRouteName.Placeholder = "";
            this.Txt_ShoninRouteName.Size = new System.Drawing.Size(209, 24);
            this.Txt_ShoninRouteName.TabIndex = 1;
            this.Txt_ShoninRouteName.WordWrap = false;
            // 
            // G0007_Shinsei
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BeforeLoadControlDisable = true;
            this.ClientSize = new System.Drawing.Size(913, 703);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.Shinsei;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "G0007_Shinsei";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.G0007_Shinsei_FormClosed);
            this.Load += new System.EventHandler(this.G0007_Shinsei_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.Panel_ShoninList.ResumeLayout(false);
            this.Panel_ShoninList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_RecordList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_RecordList_Sheet1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
