namespace DrawingManagement.Window
{
    using DrawingManagement.Common;
    using DrawingManagementCommon.Const;
    using DrawingManagementCommon.Lang;
    using DrawingManagementCommon.FormControl;
    using FarPoint.Win.Spread;
    using FarPoint.Win.Spread.CellType;
    public partial class M0002_ShoninRouteMaster
    {
        /// <summary>
        /// Lays out the screen: the result grid spans three rows on the left, grid row N holds
        /// level N's type and approver combos, and the route user ID box is hidden.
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
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.Panel_ShoninRouteList = new System.Windows.Forms.TableLayoutPanel();
            this.Cmb_ShoninUserLv5 = new DrawingManagementCommon.FormControl.DmsComboAutoComplete();
            this.Cmb_ShoninUserLv3 = new DrawingManagementCommon.FormControl.DmsComboAutoComplete();
            this.Lbl_ShoninLv1 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Cmb_ShoninKbnLv5 = new DrawingManagementCommon.FormControl.DmsComboAutoComplete();
            this.Cmb_ShoninKbnLv3 = new DrawingManagementCommon.FormControl.DmsComboAutoComplete();
            this.Cmb_ShoninUserLv10 = new DrawingManagementCommon.FormControl.DmsComboAutoComplete();
            this.Cmb_ShoninUserLv7 = new DrawingManagementCommon.FormControl.DmsComboAutoComplete();
            this.Cmb_ShoninKbnLv7 = new DrawingManagementCommon.FormControl.DmsComboAutoComplete();
            this.Cmb_ShoninUserLv4 = new DrawingManagementCommon.FormControl.DmsComboAutoComplete();
            this.Cmb_ShoninUserLv1 = new DrawingManagementCommon.FormControl.DmsComboAutoComplete();
            this.Lbl_ShoninKbn = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninUser2 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninLv2 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninLv3 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninLv4 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninLv5 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninLv6 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninLv7 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninLv8 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninLv9 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninLv10 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Cmb_ShoninKbnLv2 = new DrawingManagementCommon.FormControl.DmsComboAutoComplete();
            this.Cmb_ShoninKbnLv4 = new DrawingManagementCommon.FormControl.DmsComboAutoComplete();
            this.Cmb_ShoninKbnLv10 = new DrawingManagementCommon.FormControl.DmsComboAutoComplete();
            this.Cmb_ShoninKbnLv1 = new DrawingManagementCommon.FormControl.DmsComboAutoComplete();
            this.Cmb_ShoninKbnLv6 = new DrawingManagementCommon.FormControl.DmsComboAutoComplete();
            this.Cmb_ShoninKbnLv8 = new DrawingManagementCommon.FormControl.DmsComboAutoComplete();
            this.Cmb_ShoninKbnLv9 = new DrawingManagementCommon.FormControl.DmsComboAutoComplete();
            this.Cmb_ShoninUserLv6 = new DrawingManagementCommon.FormControl.DmsComboAutoComplete();
            this.Cmb_ShoninUserLv8 = new DrawingManagementCommon.FormControl.DmsComboAutoComplete();
            this.Cmb_ShoninUserLv9 = new DrawingManagementCommon.FormControl.DmsComboAutoComplete();
            this.Cmb_ShoninUserLv2 = new DrawingManagementCommon.FormControl.DmsComboAutoComplete();
            this.Spr_Result = new DrawingManagementCommon.FormControl.DmsSpread();
            this.Spr_Result_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.Panel_Search = new System.Windows.Forms.FlowLayoutPanel();
            this.Lbl_RouteName = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_RouteName = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_ShoninUser = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_ShoninUser = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Btn_Search = new DrawingManagementCommon.FormControl.DmsButton();
            this.Panel_ShoninRouteInfo = new System.Windows.Forms.TableLayoutPanel();
            this.Panel_ShoninRouteKbn = new System.Windows.Forms.FlowLayoutPanel();
            this.Rad_ShoninRouteKbnPublic = new DrawingManagementCommon.FormControl.DmsRadioButton();
            this.Rad_ShoninRouteKbnPrivate = new DrawingManagementCommon.FormControl.DmsRadioButton();
            this.Txt_ShoninRouteName = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_ShoninRouteId = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_ShoninRouteName = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninRouteKbn = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninRouteId = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninRouteUserId = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_ShoninRouteUserName = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_Delete = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Add = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Clear = new DrawingManagementCommon.FormControl.DmsButton();
            this.Txt_ShoninRouteUserId = new DrawingManagementCommon.FormControl.DmsTextBox();
            FarPoint.Win.Spread.InputMap inputMap1 = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap inputMap2 = new FarPoint.Win.Spread.InputMap();
            this.panel.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.Panel_ShoninRouteList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Result)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Result_Sheet1)).BeginInit();
            this.Panel_Search.SuspendLayout();
            this.Panel_ShoninRouteInfo.SuspendLayout();
            this.Panel_ShoninRouteKbn.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel.Controls.Add(this.tableLayoutPanel3);
            this.panel.Dock = System.Windows.Forms.DockStyle.None;
            this.panel.Margin = new System.Windows.Forms.Padding(4);
            this.panel.Size = new System.Drawing.Size(1017, 556);
            this.panel.TabIndex = 0;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.Panel_ShoninRouteList, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.Spr_Result, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.Panel_Search, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.Panel_ShoninRouteInfo, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel3, 1, 3);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(15, 15);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 5;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 360F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(986, 685);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // Panel_ShoninRouteList
            // 
            this.Panel_ShoninRouteList.AutoSize = true;
            this.Panel_ShoninRouteList.ColumnCount = 3;
            this.Panel_ShoninRouteList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 103F));
            this.Panel_ShoninRouteList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Panel_ShoninRouteList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Panel_ShoninRouteList.Controls.Add(this.Cmb_ShoninUserLv5, 2, 5);
            this.Panel_ShoninRouteList.Controls.Add(this.Cmb_ShoninUserLv3, 2, 3);
            this.Panel_ShoninRouteList.Controls.Add(this.Lbl_ShoninLv1, 0, 1);
            this.Panel_ShoninRouteList.Controls.Add(this.Cmb_ShoninKbnLv5, 1, 5);
            this.Panel_ShoninRouteList.Controls.Add(this.Cmb_ShoninKbnLv3, 1, 3);
            this.Panel_ShoninRouteList.Controls.Add(this.Cmb_ShoninUserLv10, 2, 10);
            this.Panel_ShoninRouteList.Controls.Add(this.Cmb_ShoninUserLv7, 2, 7);
            this.Panel_ShoninRouteList.Controls.Add(this.Cmb_ShoninKbnLv7, 1, 7);
            this.Panel_ShoninRouteList.Controls.Add(this.Cmb_ShoninUserLv4, 2, 4);
            this.Panel_ShoninRouteList.Controls.Add(this.Cmb_ShoninUserLv1, 2, 1);
            this.Panel_ShoninRouteList.Controls.Add(this.Lbl_ShoninKbn, 1, 0);
            this.Panel_ShoninRouteList.Controls.Add(this.Lbl_ShoninUser2, 2, 0);
            this.Panel_ShoninRouteList.Controls.Add(this.Lbl_ShoninLv2, 0, 2);
            this.Panel_ShoninRouteList.Controls.Add(this.Lbl_ShoninLv3, 0, 3);
            this.Panel_ShoninRouteList.Controls.Add(this.Lbl_ShoninLv4, 0, 4);
            this.Panel_ShoninRouteList.Controls.Add(this.Lbl_ShoninLv5, 0, 5);
            this.Panel_ShoninRouteList.Controls.Add(this.Lbl_ShoninLv6, 0, 6);
            this.Panel_ShoninRouteList.Controls.Add(this.Lbl_ShoninLv7, 0, 7);
            this.Panel_ShoninRouteList.Controls.Add(this.Lbl_ShoninLv8, 0, 8);
            this.Panel_ShoninRouteList.Controls.Add(this.Lbl_ShoninLv9, 0, 9);
            this.Panel_ShoninRouteList.Controls.Add(this.Lbl_ShoninLv10, 0, 10);
            this.Panel_ShoninRouteList.Controls.Add(this.Cmb_ShoninKbnLv2, 1, 2);
            this.Panel_ShoninRouteList.Controls.Add(this.Cmb_ShoninKbnLv4, 1, 4);
            this.Panel_ShoninRouteList.Controls.Add(this.Cmb_ShoninKbnLv10, 1, 10);
            this.Panel_ShoninRouteList.Controls.Add(this.Cmb_ShoninKbnLv1, 1, 1);
            this.Panel_ShoninRouteList.Controls.Add(this.Cmb_ShoninKbnLv6, 1, 6);
            this.Panel_ShoninRouteList.Controls.Add(this.Cmb_ShoninKbnLv8, 1, 8);
            this.Panel_ShoninRouteList.Controls.Add(this.Cmb_ShoninKbnLv9, 1, 9);
            this.Panel_ShoninRouteList.Controls.Add(this.Cmb_ShoninUserLv6, 2, 6);
            this.Panel_ShoninRouteList.Controls.Add(this.Cmb_ShoninUserLv8, 2, 8);
            this.Panel_ShoninRouteList.Controls.Add(this.Cmb_ShoninUserLv9, 2, 9);
            this.Panel_ShoninRouteList.Controls.Add(this.Cmb_ShoninUserLv2, 2, 2);
            this.Panel_ShoninRouteList.Location = new System.Drawing.Point(559, 136);
            this.Panel_ShoninRouteList.Margin = new System.Windows.Forms.Padding(4);
            this.Panel_ShoninRouteList.Name = "Panel_ShoninRouteList";
            this.Panel_ShoninRouteList.RowCount = 11;
            this.Panel_ShoninRouteList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.Panel_ShoninRouteList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Panel_ShoninRouteList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Panel_ShoninRouteList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Panel_ShoninRouteList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Panel_ShoninRouteList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Panel_ShoninRouteList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Panel_ShoninRouteList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Panel_ShoninRouteList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Panel_ShoninRouteList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Panel_ShoninRouteList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Panel_ShoninRouteList.Size = new System.Drawing.Size(423, 338);
            this.Panel_ShoninRouteList.TabIndex = 4;
            // 
            // Cmb_ShoninUserLv5
            // 
            this.Cmb_ShoninUserLv5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Cmb_ShoninUserLv5.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.Cmb_ShoninUserLv5.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Cmb_ShoninUserLv5.FormattingEnabled = true;
            this.Cmb_ShoninUserLv5.Location = new System.Drawing.Point(266, 163);
            this.Cmb_ShoninUserLv5.Name = "Cmb_ShoninUserLv5";
            this.Cmb_ShoninUserLv5.Size = new System.Drawing.Size(154, 26);
            this.Cmb_ShoninUserLv5.TabIndex = 18;
            // 
            // Cmb_ShoninUserLv3
            // 
            this.Cmb_ShoninUserLv3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Cmb_ShoninUserLv3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.Cmb_ShoninUserLv3.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Cmb_ShoninUserLv3.FormattingEnabled = true;
            this.Cmb_ShoninUserLv3.Location = new System.Drawing.Point(266, 103);
            this.Cmb_ShoninUserLv3.Name = "Cmb_ShoninUserLv3";
            this.Cmb_ShoninUserLv3.Size = new System.Drawing.Size(154, 26);
            this.Cmb_ShoninUserLv3.TabIndex = 14;
            // 
            // Lbl_ShoninLv1
            // 
            this.Lbl_ShoninLv1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShoninLv1.AutoSize = true;
            this.Lbl_ShoninLv1.LabelTypeId = DrawingManagementCommon.Lang.LabelId.M0002_Label_Lv1;
            this.Lbl_ShoninLv1.Location = new System.Drawing.Point(4, LIST_COL_SIZE_TOTAL);
            this.Lbl_ShoninLv1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_ShoninLv1.Name = "Lbl_ShoninLv1";
            this.Lbl_ShoninLv1.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ShoninLv1.TabIndex = 2;
            // 
            // Cmb_ShoninKbnLv5
            // 
            this.Cmb_ShoninKbnLv5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Cmb_ShoninKbnLv5.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.Cmb_ShoninKbnLv5.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Cmb_ShoninKbnLv5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ShoninKbnLv5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ShoninKbnLv5.FormattingEnabled = true;
            this.Cmb_ShoninKbnLv5.Location = new System.Drawing.Point(106, 163);
            this.Cmb_ShoninKbnLv5.Name = "Cmb_ShoninKbnLv5";
            this.Cmb_ShoninKbnLv5.Size = new System.Drawing.Size(100, 26);
            this.Cmb_ShoninKbnLv5.TabIndex = 17;
            this.Cmb_ShoninKbnLv5.SelectedIndexChanged += new System.EventHandler(this.Cmb_ShoninKbnLv5_SelectedIndexChanged);
            // 
            // Cmb_ShoninKbnLv3
            // 
            this.Cmb_ShoninKbnLv3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Cmb_ShoninKbnLv3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.Cmb_ShoninKbnLv3.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Cmb_ShoninKbnLv3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ShoninKbnLv3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ShoninKbnLv3.FormattingEnabled = true;
            this.Cmb_ShoninKbnLv3.Location = new System.Drawing.Point(106, 103);
            this.Cmb_ShoninKbnLv3.Name = "Cmb_ShoninKbnLv3";
            this.Cmb_ShoninKbnLv3.Size = new System.Drawing.Size(100, 26);
            this.Cmb_ShoninKbnLv3.TabIndex = 13;
            this.Cmb_ShoninKbnLv3.SelectedIndexChanged += new System.EventHandler(this.Cmb_ShoninKbnLv3_SelectedIndexChanged);
            // 
            // Cmb_ShoninUserLv10
            // 
            this.Cmb_ShoninUserLv10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Cmb_ShoninUserLv10.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.Cmb_ShoninUserLv10.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Cmb_ShoninUserLv10.FormattingEnabled = true;
            this.Cmb_ShoninUserLv10.Location = new System.Drawing.Point(266, 313);
            this.Cmb_ShoninUserLv10.Name = "Cmb_ShoninUserLv10";
            this.Cmb_ShoninUserLv10.Size = new System.Drawing.Size(154, 26);
            this.Cmb_ShoninUserLv10.TabIndex = 28;
            // 
            // Cmb_ShoninUserLv7
            // 
            this.Cmb_ShoninUserLv7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Cmb_ShoninUserLv7.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.Cmb_ShoninUserLv7.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Cmb_ShoninUserLv7.FormattingEnabled = true;
            this.Cmb_ShoninUserLv7.Location = new System.Drawing.Point(266, 223);
            this.Cmb_ShoninUserLv7.Name = "Cmb_ShoninUserLv7";
            this.Cmb_ShoninUserLv7.Size = new System.Drawing.Size(154, 26);
            this.Cmb_ShoninUserLv7.TabIndex = 22;
            // 
            // Cmb_ShoninKbnLv7
            // 
            this.Cmb_ShoninKbnLv7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Cmb_ShoninKbnLv7.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.Cmb_ShoninKbnLv7.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Cmb_ShoninKbnLv7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ShoninKbnLv7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ShoninKbnLv7.FormattingEnabled = true;
            this.Cmb_ShoninKbnLv7.Location = new System.Drawing.Point(106, 223);
            this.Cmb_ShoninKbnLv7.Name = "Cmb_ShoninKbnLv7";
            this.Cmb_ShoninKbnLv7.Size = new System.Drawing.Size(100, 26);
            this.Cmb_ShoninKbnLv7.TabIndex = 21;
            this.Cmb_ShoninKbnLv7.SelectedIndexChanged += new System.EventHandler(this.Cmb_ShoninKbnLv7_SelectedIndexChanged);
            // 
            // Cmb_ShoninUserLv4
            // 
            this.Cmb_ShoninUserLv4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Cmb_ShoninUserLv4.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.Cmb_ShoninUserLv4.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Cmb_ShoninUserLv4.FormattingEnabled = true;
            this.Cmb_ShoninUserLv4.Location = new System.Drawing.Point(266, 133);
            this.Cmb_ShoninUserLv4.Name = "Cmb_ShoninUserLv4";
            this.Cmb_ShoninUserLv4.Size = new System.Drawing.Size(154, 26);
            this.Cmb_ShoninUserLv4.TabIndex = 16;
            // 
            // Cmb_ShoninUserLv1
            // 
            this.Cmb_ShoninUserLv1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.Cmb_ShoninUserLv1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Cmb_ShoninUserLv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Cmb_ShoninUserLv1.FormattingEnabled = true;
            this.Cmb_ShoninUserLv1.Location = new System.Drawing.Point(266, 41);
            this.Cmb_ShoninUserLv1.Name = "Cmb_ShoninUserLv1";
            this.Cmb_ShoninUserLv1.Size = new System.Drawing.Size(154, 26);
            this.Cmb_ShoninUserLv1.TabIndex = 10;
            // 
            // Lbl_ShoninKbn
            // 
            this.Lbl_ShoninKbn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShoninKbn.AutoSize = true;
            this.Lbl_ShoninKbn.LabelTypeId = DrawingManagementCommon.Lang.LabelId.M0002_Label_ShoninKbn;
            this.Lbl_ShoninKbn.Location = new System.Drawing.Point(107, 10);
            this.Lbl_ShoninKbn.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_ShoninKbn.Name = "Lbl_ShoninKbn";
            this.Lbl_ShoninKbn.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ShoninKbn.TabIndex = 0;
            // 
            // Lbl_ShoninUser2
            // 
            this.Lbl_ShoninUser2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShoninUser2.AutoSize = true;
            this.Lbl_ShoninUser2.LabelTypeId = DrawingManagementCommon.Lang.LabelId.M0002_Label_ShoninUser;
            this.Lbl_ShoninUser2.Location = new System.Drawing.Point(267, 10);
            this.Lbl_ShoninUser2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_ShoninUser2.Name = "Lbl_ShoninUser2";
            this.Lbl_ShoninUser2.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ShoninUser2.TabIndex = 1;
            // 
            // Lbl_ShoninLv2
            // 
            this.Lbl_ShoninLv2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShoninLv2.AutoSize = true;
            this.Lbl_ShoninLv2.LabelTypeId = DrawingManagementCommon.Lang.LabelId.M0002_Label_Lv2;
            this.Lbl_ShoninLv2.Location = new System.Drawing.Point(4, 74);
            this.Lbl_ShoninLv2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_ShoninLv2.Name = "Lbl_ShoninLv2";
            this.Lbl_ShoninLv2.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ShoninLv2.TabIndex = 5;
            // 
            // Lbl_ShoninLv3
            // 
            this.Lbl_ShoninLv3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShoninLv3.AutoSize = true;
            this.Lbl_ShoninLv3.LabelTypeId = DrawingManagementCommon.Lang.LabelId.M0002_Label_Lv3;
            this.Lbl_ShoninLv3.Location = new System.Drawing.Point(4, 104);
            this.Lbl_ShoninLv3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_ShoninLv3.Name = "Lbl_ShoninLv3";
            this.Lbl_ShoninLv3.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ShoninLv3.TabIndex = 8;
            // 
            // Lbl_ShoninLv4
            // 
            this.Lbl_ShoninLv4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShoninLv4.AutoSize = true;
            this.Lbl_ShoninLv4.LabelTypeId = DrawingManagementCommon.Lang.LabelId.M0002_Label_Lv4;
            this.Lbl_ShoninLv4.Location = new System.Drawing.Point(4, 134);
            this.Lbl_ShoninLv4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_ShoninLv4.Name = "Lbl_ShoninLv4";
            this.Lbl_ShoninLv4.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ShoninLv4.TabIndex = 11;
            // 
            // Lbl_ShoninLv5
            // 
            this.Lbl_ShoninLv5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShoninLv5.AutoSize = true;
            this.Lbl_ShoninLv5.LabelTypeId = DrawingManagementCommon.Lang.LabelId.M0002_Label_Lv5;
            this.Lbl_ShoninLv5.Location = new System.Drawing.Point(4, 164);
            this.Lbl_ShoninLv5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_ShoninLv5.Name = "Lbl_ShoninLv5";
            this.Lbl_ShoninLv5.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ShoninLv5.TabIndex = 14;
            // 
            // Lbl_ShoninLv6
            // 
            this.Lbl_ShoninLv6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShoninLv6.AutoSize = true;
            this.Lbl_ShoninLv6.LabelTypeId = DrawingManagementCommon.Lang.LabelId.M0002_Label_Lv6;
            this.Lbl_ShoninLv6.Location = new System.Drawing.Point(4, 194);
            this.Lbl_ShoninLv6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_ShoninLv6.Name = "Lbl_ShoninLv6";
            this.Lbl_ShoninLv6.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ShoninLv6.TabIndex = 17;
            // 
            // Lbl_ShoninLv7
            // 
            this.Lbl_ShoninLv7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShoninLv7.AutoSize = true;
            this.Lbl_ShoninLv7.LabelTypeId = DrawingManagementCommon.Lang.LabelId.M0002_Label_Lv7;
            this.Lbl_ShoninLv7.Location = new System.Drawing.Point(4, 224);
            this.Lbl_ShoninLv7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_ShoninLv7.Name = "Lbl_ShoninLv7";
            this.Lbl_ShoninLv7.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ShoninLv7.TabIndex = 20;
            // 
            // Lbl_ShoninLv8
            // 
            this.Lbl_ShoninLv8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShoninLv8.AutoSize = true;
            this.Lbl_ShoninLv8.LabelTypeId = DrawingManagementCommon.Lang.LabelId.M0002_Label_Lv8;
            this.Lbl_ShoninLv8.Location = new System.Drawing.Point(4, 254);
            this.Lbl_ShoninLv8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_ShoninLv8.Name = "Lbl_ShoninLv8";
            this.Lbl_ShoninLv8.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ShoninLv8.TabIndex = 23;
            // 
            // Lbl_ShoninLv9
            // 
            this.Lbl_ShoninLv9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShoninLv9.AutoSize = true;
            this.Lbl_ShoninLv9.LabelTypeId = DrawingManagementCommon.Lang.LabelId.M0002_Label_Lv9;
            this.Lbl_ShoninLv9.Location = new System.Drawing.Point(4, 284);
            this.Lbl_ShoninLv9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_ShoninLv9.Name = "Lbl_ShoninLv9";
            this.Lbl_ShoninLv9.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ShoninLv9.TabIndex = 26;
            // 
            // Lbl_ShoninLv10
            // 
            this.Lbl_ShoninLv10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShoninLv10.AutoSize = true;
            this.Lbl_ShoninLv10.LabelTypeId = DrawingManagementCommon.Lang.LabelId.M0002_Label_Lv10;
            this.Lbl_ShoninLv10.Location = new System.Drawing.Point(4, 314);
            this.Lbl_ShoninLv10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_ShoninLv10.Name = "Lbl_ShoninLv10";
            this.Lbl_ShoninLv10.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ShoninLv10.TabIndex = 29;
            // 
            // Cmb_ShoninKbnLv2
            // 
            this.Cmb_ShoninKbnLv2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Cmb_ShoninKbnLv2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.Cmb_ShoninKbnLv2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Cmb_ShoninKbnLv2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ShoninKbnLv2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ShoninKbnLv2.FormattingEnabled = true;
            this.Cmb_ShoninKbnLv2.Location = new System.Drawing.Point(106, 73);
            this.Cmb_ShoninKbnLv2.Name = "Cmb_ShoninKbnLv2";
            this.Cmb_ShoninKbnLv2.Size = new System.Drawing.Size(100, 26);
            this.Cmb_ShoninKbnLv2.TabIndex = 11;
            this.Cmb_ShoninKbnLv2.SelectedIndexChanged += new System.EventHandler(this.Cmb_ShoninKbnLv2_SelectedIndexChanged);
            // 
            // Cmb_ShoninKbnLv4
            // 
            this.Cmb_ShoninKbnLv4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Cmb_ShoninKbnLv4.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.Cmb_ShoninKbnLv4.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Cmb_ShoninKbnLv4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ShoninKbnLv4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ShoninKbnLv4.FormattingEnabled = true;
            this.Cmb_ShoninKbnLv4.Location = new System.Drawing.Point(106, 133);
            this.Cmb_ShoninKbnLv4.Name = "Cmb_ShoninKbnLv4";
            this.Cmb_ShoninKbnLv4.Size = new System.Drawing.Size(100, 26);
            this.Cmb_ShoninKbnLv4.TabIndex = 15;
            this.Cmb_ShoninKbnLv4.SelectedIndexChanged += new System.EventHandler(this.Cmb_ShoninKbnLv4_SelectedIndexChanged);
            // 
            // Cmb_ShoninKbnLv10
            // 
            this.Cmb_ShoninKbnLv10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Cmb_ShoninKbnLv10.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.Cmb_ShoninKbnLv10.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Cmb_ShoninKbnLv10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ShoninKbnLv10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ShoninKbnLv10.FormattingEnabled = true;
            this.Cmb_ShoninKbnLv10.Location = new System.Drawing.Point(106, 313);
            this.Cmb_ShoninKbnLv10.Name = "Cmb_ShoninKbnLv10";
            this.Cmb_ShoninKbnLv10.Size = new System.Drawing.Size(100, 26);
            this.Cmb_ShoninKbnLv10.TabIndex = 27;
            this.Cmb_ShoninKbnLv10.SelectedIndexChanged += new System.EventHandler(this.Cmb_ShoninKbnLv10_SelectedIndexChanged);
            // 
            // Cmb_ShoninKbnLv1
            // 
            this.Cmb_ShoninKbnLv1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Cmb_ShoninKbnLv1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.Cmb_ShoninKbnLv1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Cmb_ShoninKbnLv1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ShoninKbnLv1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ShoninKbnLv1.FormattingEnabled = true;
            this.Cmb_ShoninKbnLv1.Location = new System.Drawing.Point(106, 41);
            this.Cmb_ShoninKbnLv1.Name = "Cmb_ShoninKbnLv1";
            this.Cmb_ShoninKbnLv1.Size = new System.Drawing.Size(100, 26);
            this.Cmb_ShoninKbnLv1.TabIndex = 9;
            this.Cmb_ShoninKbnLv1.SelectedIndexChanged += new System.EventHandler(this.Cmb_ShoninKbnLv1_SelectedIndexChanged);
            // 
            // Cmb_ShoninKbnLv6
            // 
            this.Cmb_ShoninKbnLv6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Cmb_ShoninKbnLv6.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.Cmb_ShoninKbnLv6.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Cmb_ShoninKbnLv6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ShoninKbnLv6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ShoninKbnLv6.FormattingEnabled = true;
            this.Cmb_ShoninKbnLv6.Location = new System.Drawing.Point(106, 193);
            this.Cmb_ShoninKbnLv6.Name = "Cmb_ShoninKbnLv6";
            this.Cmb_ShoninKbnLv6.Size = new System.Drawing.Size(100, 26);
            this.Cmb_ShoninKbnLv6.TabIndex = 19;
            this.Cmb_ShoninKbnLv6.SelectedIndexChanged += new System.EventHandler(this.Cmb_ShoninKbnLv6_SelectedIndexChanged);
            // 
            // Cmb_ShoninKbnLv8
            // 
            this.Cmb_ShoninKbnLv8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Cmb_ShoninKbnLv8.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.Cmb_ShoninKbnLv8.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Cmb_ShoninKbnLv8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ShoninKbnLv8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ShoninKbnLv8.FormattingEnabled = true;
            this.Cmb_ShoninKbnLv8.Location = new System.Drawing.Point(106, 253);
            this.Cmb_ShoninKbnLv8.Name = "Cmb_ShoninKbnLv8";
            this.Cmb_ShoninKbnLv8.Size = new System.Drawing.Size(100, 26);
            this.Cmb_ShoninKbnLv8.TabIndex = 23;
            this.Cmb_ShoninKbnLv8.SelectedIndexChanged += new System.EventHandler(this.Cmb_ShoninKbnLv8_SelectedIndexChanged);
            // 
            // Cmb_ShoninKbnLv9
            // 
            this.Cmb_ShoninKbnLv9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Cmb_ShoninKbnLv9.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.Cmb_ShoninKbnLv9.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Cmb_ShoninKbnLv9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ShoninKbnLv9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ShoninKbnLv9.FormattingEnabled = true;
            this.Cmb_ShoninKbnLv9.Location = new System.Drawing.Point(106, 283);
            this.Cmb_ShoninKbnLv9.Name = "Cmb_ShoninKbnLv9";
            this.Cmb_ShoninKbnLv9.Size = new System.Drawing.Size(100, 26);
            this.Cmb_ShoninKbnLv9.TabIndex = 25;
            this.Cmb_ShoninKbnLv9.SelectedIndexChanged += new System.EventHandler(this.Cmb_ShoninKbnLv9_SelectedIndexChanged);
            // 
            // Cmb_ShoninUserLv6
            // 
            this.Cmb_ShoninUserLv6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Cmb_ShoninUserLv6.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.Cmb_ShoninUserLv6.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Cmb_ShoninUserLv6.FormattingEnabled = true;
            this.Cmb_ShoninUserLv6.Location = new System.Drawing.Point(266, 193);
            this.Cmb_ShoninUserLv6.Name = "Cmb_ShoninUserLv6";
            this.Cmb_ShoninUserLv6.Size = new System.Drawing.Size(154, 26);
            this.Cmb_ShoninUserLv6.TabIndex = 20;
            // 
            // Cmb_ShoninUserLv8
            // 
            this.Cmb_ShoninUserLv8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Cmb_ShoninUserLv8.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.Cmb_ShoninUserLv8.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Cmb_ShoninUserLv8.FormattingEnabled = true;
            this.Cmb_ShoninUserLv8.Location = new System.Drawing.Point(266, 253);
            this.Cmb_ShoninUserLv8.Name = "Cmb_ShoninUserLv8";
            this.Cmb_ShoninUserLv8.Size = new System.Drawing.Size(154, 26);
            this.Cmb_ShoninUserLv8.TabIndex = 24;
            // 
            // Cmb_ShoninUserLv9
            // 
            this.Cmb_ShoninUserLv9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Cmb_ShoninUserLv9.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.Cmb_ShoninUserLv9.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Cmb_ShoninUserLv9.FormattingEnabled = true;
            this.Cmb_ShoninUserLv9.Location = new System.Drawing.Point(266, 283);
            this.Cmb_ShoninUserLv9.Name = "Cmb_ShoninUserLv9";
            this.Cmb_ShoninUserLv9.Size = new System.Drawing.Size(154, 26);
            this.Cmb_ShoninUserLv9.TabIndex = 26;
            // 
            // Cmb_ShoninUserLv2
            // 
            this.Cmb_ShoninUserLv2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.Cmb_ShoninUserLv2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.Cmb_ShoninUserLv2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Cmb_ShoninUserLv2.FormattingEnabled = true;
            this.Cmb_ShoninUserLv2.Location = new System.Drawing.Point(266, 71);
            this.Cmb_ShoninUserLv2.Name = "Cmb_ShoninUserLv2";
            this.Cmb_ShoninUserLv2.Size = new System.Drawing.Size(154, 26);
            this.Cmb_ShoninUserLv2.TabIndex = 12;
            // 
            // Spr_Result
            // 
            this.Spr_Result.AccessibleDescription = "sprResultw, Sheet1, Row 0, Column 0, ";
            this.Spr_Result.AllowUserZoom = false;
            this.Spr_Result.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Spr_Result.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spr_Result.DisplayControled = false;
            this.Spr_Result.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.Spr_Result.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_Result.HorizontalScrollBar.Name = "";
            this.Spr_Result.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.Spr_Result.Location = new System.Drawing.Point(4, 48);
            this.Spr_Result.Margin = new System.Windows.Forms.Padding(4);
            this.Spr_Result.Name = "Spr_Result";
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
            this.Spr_Result.NoSortColumnIndex = new int[0];
            this.Spr_Result.PerpetuationSerialId = null;
            this.tableLayoutPanel3.SetRowSpan(this.Spr_Result, 3);
            this.Spr_Result.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spr_Result.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spr_Result_Sheet1});
            this.Spr_Result.Size = new System.Drawing.Size(547, 633);
            this.Spr_Result.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spr_Result.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
            namedStyle1,
            namedStyle2,
            namedStyle3,
            namedStyle4});
            this.Spr_Result.TabIndex = 2;
            this.Spr_Result.TabStop = false;
            this.Spr_Result.UseClipboardCopy = false;
            this.Spr_Result.UseFrozen = false;
            this.Spr_Result.UseOutputCsv = false;
            this.Spr_Result.UseOutputExcel = false;
            this.Spr_Result.UsePreviewKeyDown = false;
            this.Spr_Result.UseSort = false;
            this.Spr_Result.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_Result.VerticalScrollBar.Name = "";
            this.Spr_Result.VerticalScrollBar.Renderer = enhancedScrollBarRenderer1;
            this.Spr_Result.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.Spr_Result.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.Spr_Result_CellClick);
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
            this.Spr_Result.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap1);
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
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToFirstColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToLastColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToFirstCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToLastCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToFirstColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToLastColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToFirstCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToLastCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectSheet);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.CancelEditing);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StopEditing);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnWrap);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnWrap);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F2, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ClearCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F3, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.DateTimeNow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            this.Spr_Result.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap2);
            // 
            // Spr_Result_Sheet1
            // 
            this.Spr_Result_Sheet1.Reset();
            this.Spr_Result_Sheet1.SheetName = "Sheet1";
            this.Spr_Result_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.Spr_Result_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Default;
            this.Spr_Result_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Result_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Result_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Result_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.Spr_Result_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_Result_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Result_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Result_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Result_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Result_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.Spr_Result_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_Result_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Result_Sheet1.DataAutoCellTypes = false;
            this.Spr_Result_Sheet1.DataAutoSizeColumns = false;
            this.Spr_Result_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Result_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Result_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Result_Sheet1.DefaultStyle.Locked = false;
            this.Spr_Result_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.Spr_Result_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Result_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Result_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Result_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Result_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.Spr_Result_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spr_Result_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Result_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Result_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Result_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Result_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.Spr_Result_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spr_Result_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Result_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Result_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Result_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Result_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.Spr_Result_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spr_Result_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Result_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Result_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Result_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Result_Sheet1.SheetCornerStyle.Locked = false;
            this.Spr_Result_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_Result_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Result_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // Panel_Search
            // 
            this.Panel_Search.AutoSize = true;
            this.Panel_Search.Controls.Add(this.Lbl_RouteName);
            this.Panel_Search.Controls.Add(this.Txt_RouteName);
            this.Panel_Search.Controls.Add(this.Lbl_ShoninUser);
            this.Panel_Search.Controls.Add(this.Txt_ShoninUser);
            this.Panel_Search.Controls.Add(this.Btn_Search);
            this.Panel_Search.Location = new System.Drawing.Point(4, 4);
            this.Panel_Search.Margin = new System.Windows.Forms.Padding(4);
            this.Panel_Search.Name = "Panel_Search";
            this.Panel_Search.Size = new System.Drawing.Size(383, 36);
            this.Panel_Search.TabIndex = 0;
            // 
            // Lbl_RouteName
            // 
            this.Lbl_RouteName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_RouteName.AutoSize = true;
            this.Lbl_RouteName.LabelTypeId = DrawingManagementCommon.Lang.LabelId.M0002_Label_RouteName;
            this.Lbl_RouteName.Location = new System.Drawing.Point(4, 9);
            this.Lbl_RouteName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_RouteName.Name = "Lbl_RouteName";
            this.Lbl_RouteName.Size = new System.Drawing.Size(0, 18);
            this.Lbl_RouteName.TabIndex = 0;
            // 
            // Txt_RouteName
            // 
            this.Txt_RouteName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_RouteName.Location = new System.Drawing.Point(11, 5);
            this.Txt_RouteName.Name = "Txt_RouteName";
            this.Txt_RouteName.Placeholder = "";
            this.Txt_RouteName.Size = new System.Drawing.Size(100, 25);
            this.Txt_RouteName.TabIndex = 1;
            this.Txt_RouteName.WordWrap = false;
            // 
            // Lbl_ShoninUser
            // 
            this.Lbl_ShoninUser.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShoninUser.AutoSize = true;
            this.Lbl_ShoninUser.LabelTypeId = DrawingManagementCommon.Lang.LabelId.M0002_Label_ShoninUser;
            this.Lbl_ShoninUser.Location = new System.Drawing.Point(118, 9);
            this.Lbl_ShoninUser.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_ShoninUser.Name = "Lbl_ShoninUser";
            this.Lbl_ShoninUser.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ShoninUser.TabIndex = 2;
            // 
            // Txt_ShoninUser
            // 
            this.Txt_ShoninUser.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_ShoninUser.Location = new System.Drawing.Point(126, 5);
            this.Txt_ShoninUser.Margin = new System.Windows.Forms.Padding(4, 4, 42, 4);
            this.Txt_ShoninUser.Name = "Txt_ShoninUser";
            this.Txt_ShoninUser.Placeholder = "";
            this.Txt_ShoninUser.Size = new System.Drawing.Size(127, 25);
            this.Txt_ShoninUser.TabIndex = 2;
            this.Txt_ShoninUser.WordWrap = false;
            // 
            // Btn_Search
            // 
            this.Btn_Search.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_Search.LabelTypeId = DrawingManagementCommon.Lang.LabelId.M0002_Button_Search;
            this.Btn_Search.Location = new System.Drawing.Point(299, 4);
            this.Btn_Search.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_Search.Name = "Btn_Search";
            this.Btn_Search.Size = new System.Drawing.Size(80, 28);
            this.Btn_Search.TabIndex = 3;
            this.Btn_Search.Click += new System.EventHandler(this.Btn_Search_Click);
            // 
            // Panel_ShoninRouteInfo
            // 
            this.Panel_ShoninRouteInfo.AutoSize = true;
            this.Panel_ShoninRouteInfo.ColumnCount = 2;
            this.Panel_ShoninRouteInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Panel_ShoninRouteInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Panel_ShoninRouteInfo.Controls.Add(this.Panel_ShoninRouteKbn, 1, 2);
            this.Panel_ShoninRouteInfo.Controls.Add(this.Txt_ShoninRouteName, 1, 1);
            this.Panel_ShoninRouteInfo.Controls.Add(this.Txt_ShoninRouteId, 1, 0);
            this.Panel_ShoninRouteInfo.Controls.Add(this.Lbl_ShoninRouteName, 0, 1);
            this.Panel_ShoninRouteInfo.Controls.Add(this.Lbl_ShoninRouteKbn, 0, 2);
            this.Panel_ShoninRouteInfo.Controls.Add(this.Lbl_ShoninRouteId, 0, 0);
            this.Panel_ShoninRouteInfo.Controls.Add(this.Lbl_ShoninRouteUserId, 0, 3);
            this.Panel_ShoninRouteInfo.Controls.Add(this.Txt_ShoninRouteUserName, 1, 3);
            this.Panel_ShoninRouteInfo.Location = new System.Drawing.Point(559, 4);
            this.Panel_ShoninRouteInfo.Margin = new System.Windows.Forms.Padding(4);
            this.Panel_ShoninRouteInfo.Name = "Panel_ShoninRouteInfo";
            this.Panel_ShoninRouteInfo.RowCount = 4;
            this.tableLayoutPanel3.SetRowSpan(this.Panel_ShoninRouteInfo, 2);
            this.Panel_ShoninRouteInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.Panel_ShoninRouteInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.Panel_ShoninRouteInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.Panel_ShoninRouteInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.Panel_ShoninRouteInfo.Size = new System.Drawing.Size(295, 124);
            this.Panel_ShoninRouteInfo.TabIndex = 3;
            // 
            // Panel_ShoninRouteKbn
            // 
            this.Panel_ShoninRouteKbn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Panel_ShoninRouteKbn.AutoSize = true;
            this.Panel_ShoninRouteKbn.Controls.Add(this.Rad_ShoninRouteKbnPublic);
            this.Panel_ShoninRouteKbn.Controls.Add(this.Rad_ShoninRouteKbnPrivate);
            this.Panel_ShoninRouteKbn.Location = new System.Drawing.Point(12, 67);
            this.Panel_ShoninRouteKbn.Margin = new System.Windows.Forms.Padding(4);
            this.Panel_ShoninRouteKbn.Name = "Panel_ShoninRouteKbn";
            this.Panel_ShoninRouteKbn.Size = new System.Drawing.Size(LIST_COL_SIZE_TOTAL, 21);
            this.Panel_ShoninRouteKbn.TabIndex = 6;
            // 
            // Rad_ShoninRouteKbnPublic
            // 
            this.Rad_ShoninRouteKbnPublic.AutoSize = true;
            this.Rad_ShoninRouteKbnPublic.Location = new System.Drawing.Point(4, 4);
            this.Rad_ShoninRouteKbnPublic.Margin = new System.Windows.Forms.Padding(4);
            this.Rad_ShoninRouteKbnPublic.Name = "Rad_ShoninRouteKbnPublic";
            this.Rad_ShoninRouteKbnPublic.Size = new System.Drawing.Size(14, 13);
            this.Rad_ShoninRouteKbnPublic.TabIndex = 6;
            this.Rad_ShoninRouteKbnPublic.UseVisualStyleBackColor = true;
            this.Rad_ShoninRouteKbnPublic.CheckedChanged += new System.EventHandler(this.Rad_ShoninRouteKbnPublic_CheckedChanged);
            this.Rad_ShoninRouteKbnPublic.CheckedChanged += new System.EventHandler(this.rad_ShoninRouteKbnPublic_CheckedChanged);
            // 
            // Rad_ShoninRouteKbnPrivate
            // 
            this.Rad_ShoninRouteKbnPrivate.AutoSize = true;
            this.Rad_ShoninRouteKbnPrivate.Location = new System.Drawing.Point(26, 4);
            this.Rad_ShoninRouteKbnPrivate.Margin = new System.Windows.Forms.Padding(4);
            this.Rad_ShoninRouteKbnPrivate.Name = "Rad_ShoninRouteKbnPrivate";
            this.Rad_ShoninRouteKbnPrivate.Size = new System.Drawing.Size(14, 13);
            this.Rad_ShoninRouteKbnPrivate.TabIndex = 7;
            this.Rad_ShoninRouteKbnPrivate.UseVisualStyleBackColor = true;
            this.Rad_ShoninRouteKbnPrivate.CheckedChanged += new System.EventHandler(this.Rad_ShoninRouteKbnPrivate_CheckedChanged);
            this.Rad_ShoninRouteKbnPrivate.CheckedChanged += new System.EventHandler(this.rad_ShoninRouteKbnPrivate_CheckedChanged);
            // 
            // Txt_ShoninRouteName
            // 
            this.Txt_ShoninRouteName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Txt_ShoninRouteName.Location = new System.Drawing.Point(11, 34);
            this.Txt_ShoninRouteName.Name = "Txt_ShoninRouteName";
            this.Txt_ShoninRouteName.Placeholder = "";
            this.Txt_ShoninRouteName.Size = new System.Drawing.Size(281, 25);
            this.Txt_ShoninRouteName.TabIndex = 5;
            this.Txt_ShoninRouteName.WordWrap = false;
            // 
            // Txt_ShoninRouteId
            // 
            this.Txt_ShoninRouteId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_ShoninRouteId.Enabled = false;
            this.Txt_ShoninRouteId.Location = new System.Drawing.Point(11, 3);
            this.Txt_ShoninRouteId.Name = "Txt_ShoninRouteId";
            this.Txt_ShoninRouteId.Placeholder = "";
            this.Txt_ShoninRouteId.Size = new System.Drawing.Size(100, 25);
            this.Txt_ShoninRouteId.TabIndex = 4;
            this.Txt_ShoninRouteId.WordWrap = false;
            // 
            // Lbl_ShoninRouteName
            // 
            this.Lbl_ShoninRouteName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShoninRouteName.AutoSize = true;
            this.Lbl_ShoninRouteName.LabelTypeId = DrawingManagementCommon.Lang.LabelId.M0002_Label_RouteName;
            this.Lbl_ShoninRouteName.Location = new System.Drawing.Point(4, 37);
            this.Lbl_ShoninRouteName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_ShoninRouteName.Name = "Lbl_ShoninRouteName";
            this.Lbl_ShoninRouteName.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ShoninRouteName.TabIndex = 2;
            // 
            // Lbl_ShoninRouteKbn
            // 
            this.Lbl_ShoninRouteKbn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShoninRouteKbn.AutoSize = true;
            this.Lbl_ShoninRouteKbn.LabelTypeId = DrawingManagementCommon.Lang.LabelId.M0002_Label_RouteKbn;
            this.Lbl_ShoninRouteKbn.Location = new System.Drawing.Point(4, 68);
            this.Lbl_ShoninRouteKbn.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_ShoninRouteKbn.Name = "Lbl_ShoninRouteKbn";
            this.Lbl_ShoninRouteKbn.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ShoninRouteKbn.TabIndex = 4;
            // 
            // Lbl_ShoninRouteId
            // 
            this.Lbl_ShoninRouteId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShoninRouteId.AutoSize = true;
            this.Lbl_ShoninRouteId.LabelTypeId = DrawingManagementCommon.Lang.LabelId.M0002_Label_RouteId;
            this.Lbl_ShoninRouteId.Location = new System.Drawing.Point(4, 6);
            this.Lbl_ShoninRouteId.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_ShoninRouteId.Name = "Lbl_ShoninRouteId";
            this.Lbl_ShoninRouteId.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ShoninRouteId.TabIndex = 0;
            // 
            // Lbl_ShoninRouteUserId
            // 
            this.Lbl_ShoninRouteUserId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShoninRouteUserId.AutoSize = true;
            this.Lbl_ShoninRouteUserId.LabelTypeId = DrawingManagementCommon.Lang.LabelId.M0002_Label_RouteUserId;
            this.Lbl_ShoninRouteUserId.Location = new System.Drawing.Point(4, 99);
            this.Lbl_ShoninRouteUserId.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_ShoninRouteUserId.Name = "Lbl_ShoninRouteUserId";
            this.Lbl_ShoninRouteUserId.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ShoninRouteUserId.TabIndex = 6;
            // 
            // Txt_ShoninRouteUserName
            // 
            this.Txt_ShoninRouteUserName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_ShoninRouteUserName.Enabled = false;
            this.Txt_ShoninRouteUserName.Location = new System.Drawing.Point(12, 97);
            this.Txt_ShoninRouteUserName.Margin = new System.Windows.Forms.Padding(4);
            this.Txt_ShoninRouteUserName.Name = "Txt_ShoninRouteUserName";
            this.Txt_ShoninRouteUserName.Placeholder = "";
            this.Txt_ShoninRouteUserName.Size = new System.Drawing.Size(279, 23);
            this.Txt_ShoninRouteUserName.TabIndex = 8;
            this.Txt_ShoninRouteUserName.WordWrap = false;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel3.AutoSize = true;
            this.flowLayoutPanel3.Controls.Add(this.Btn_Delete);
            this.flowLayoutPanel3.Controls.Add(this.Btn_Add);
            this.flowLayoutPanel3.Controls.Add(this.Btn_Clear);
            this.flowLayoutPanel3.Controls.Add(this.Txt_ShoninRouteUserId);
            this.flowLayoutPanel3.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(645, 496);
            this.flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(337, 36);
            this.flowLayoutPanel3.TabIndex = 6;
            // 
            // Btn_Delete
            // 
            this.Btn_Delete.LabelTypeId = DrawingManagementCommon.Lang.LabelId.M0002_Button_Del;
            this.Btn_Delete.Location = new System.Drawing.Point(233, 4);
            this.Btn_Delete.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_Delete.Name = "Btn_Delete";
            this.Btn_Delete.Size = new System.Drawing.Size(100, 28);
            this.Btn_Delete.TabIndex = 31;
            this.Btn_Delete.Click += new System.EventHandler(this.Btn_Delete_Click);
            // 
            // Btn_Add
            // 
            this.Btn_Add.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_Add.LabelTypeId = DrawingManagementCommon.Lang.LabelId.M0002_Button_Add;
            this.Btn_Add.Location = new System.Drawing.Point(125, 4);
            this.Btn_Add.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_Add.Name = "Btn_Add";
            this.Btn_Add.Size = new System.Drawing.Size(100, 28);
            this.Btn_Add.TabIndex = 30;
            this.Btn_Add.Click += new System.EventHandler(this.Btn_Add_Click);
            // 
            // Btn_Clear
            // 
            this.Btn_Clear.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_Clear.LabelTypeId = DrawingManagementCommon.Lang.LabelId.M0002_Button_Clear;
            this.Btn_Clear.Location = new System.Drawing.Point(17, 4);
            this.Btn_Clear.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_Clear.Name = "Btn_Clear";
            this.Btn_Clear.Size = new System.Drawing.Size(100, 28);
            this.Btn_Clear.TabIndex = 29;
            this.Btn_Clear.Click += new System.EventHandler(this.Btn_Clear_Click);
            // 
            // Txt_ShoninRouteUserId
            // 
            this.Txt_ShoninRouteUserId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_ShoninRouteUserId.Location = new System.Drawing.Point(4, 15);
            this.Txt_ShoninRouteUserId.Margin = new System.Windows.Forms.Padding(4);
            this.Txt_ShoninRouteUserId.Name = "Txt_ShoninRouteUserId";
            this.Txt_ShoninRouteUserId.Placeholder = "";
            this.Txt_ShoninRouteUserId.Size = new System.Drawing.Size(5, 5);
            this.Txt_ShoninRouteUserId.TabIndex = 6;
            this.Txt_ShoninRouteUserId.TabStop = false;
            this.Txt_ShoninRouteUserId.Visible = false;
            this.Txt_ShoninRouteUserId.WordWrap = false;
            // 
            // M0002_ShoninRouteMaster
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BeforeLoadControlDisable = true;
            this.ClientSize = new System.Drawing.Size(1017, 588);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.FORMID_M_SHONINROUTE;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "M0002_ShoninRouteMaster";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.M0002_ShoninRouteMaster_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.Panel_ShoninRouteList.ResumeLayout(false);
            this.Panel_ShoninRouteList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Result)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Result_Sheet1)).EndInit();
            this.Panel_Search.ResumeLayout(false);
            this.Panel_Search.PerformLayout();
            this.Panel_ShoninRouteInfo.ResumeLayout(false);
            this.Panel_ShoninRouteInfo.PerformLayout();
            this.Panel_ShoninRouteKbn.ResumeLayout(false);
            this.Panel_ShoninRouteKbn.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
