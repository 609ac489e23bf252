namespace DrawingManagement.Window
{
    partial class G0016_RecordSecuritySetting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.Lay_Gamen = new System.Windows.Forms.TableLayoutPanel();
            this.Grp_Record = new DrawingManagementCommon.FormControl.DmsRadioGroup();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.List_Record = new System.Windows.Forms.ListView();
            this.RECORD_NAME = new System.Windows.Forms.ColumnHeader();
            this.RECORD_ID = new System.Windows.Forms.ColumnHeader();
            this.Btn_FilterRecord = new DrawingManagementCommon.FormControl.DmsButton();
            this.Txt_FilterRecord = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Grp_SecurityEdit = new DrawingManagementCommon.FormControl.DmsRadioGroup();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_EditingUser = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Grp_Security = new DrawingManagementCommon.FormControl.DmsRadioGroup();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.Btn_AddUser = new DrawingManagementCommon.FormControl.DmsButton();
            this.List_User = new System.Windows.Forms.ListView();
            this.GroupName = new System.Windows.Forms.ColumnHeader();
            this.GroupId = new System.Windows.Forms.ColumnHeader();
            this.Btn_FilterGroup = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lbl_Group = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_FilterGroup = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.List_Group = new System.Windows.Forms.ListView();
            this.UserName = new System.Windows.Forms.ColumnHeader();
            this.UserId = new System.Windows.Forms.ColumnHeader();
            this.Btn_FilterUser = new DrawingManagementCommon.FormControl.DmsButton();
            this.Txt_FilterUser = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Btn_AddGroup = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lbl_User = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Spd_Security = new DrawingManagementCommon.FormControl.DmsSpread();
            this.Spd_Security_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.Lay_Register = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_RegistAll = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Close = new DrawingManagementCommon.FormControl.DmsButton();
            FarPoint.Win.Spread.InputMap inputMap1 = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap inputMap2 = new FarPoint.Win.Spread.InputMap();
            this.panel.SuspendLayout();
            this.Lay_Gamen.SuspendLayout();
            this.Grp_Record.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.Grp_SecurityEdit.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.Grp_Security.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_Security)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_Security_Sheet1)).BeginInit();
            this.Lay_Register.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.Lay_Gamen);
            this.panel.Size = new System.Drawing.Size(1314, 563);
            this.panel.TabIndex = 0;
            // 
            // Lay_Gamen
            // 
            this.Lay_Gamen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Lay_Gamen.AutoSize = true;
            this.Lay_Gamen.ColumnCount = 3;
            this.Lay_Gamen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_Gamen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_Gamen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_Gamen.Controls.Add(this.Grp_Record, 0, 0);
            this.Lay_Gamen.Controls.Add(this.Grp_SecurityEdit, 2, 0);
            this.Lay_Gamen.Location = new System.Drawing.Point(12, 12);
            this.Lay_Gamen.Name = "Lay_Gamen";
            this.Lay_Gamen.RowCount = 2;
            this.Lay_Gamen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Lay_Gamen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Lay_Gamen.Size = new System.Drawing.Size(1300, 548);
            this.Lay_Gamen.TabIndex = 0;
            // 
            // Grp_Record
            // 
            this.Grp_Record.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Grp_Record.Controls.Add(this.tableLayoutPanel1);
            this.Grp_Record.Location = new System.Drawing.Point(3, 3);
            this.Grp_Record.Name = "Grp_Record";
            this.Lay_Gamen.SetRowSpan(this.Grp_Record, 2);
            this.Grp_Record.Size = new System.Drawing.Size(206, 542);
            this.Grp_Record.TabIndex = 0;
            this.Grp_Record.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.List_Record, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.Btn_FilterRecord, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.Txt_FilterRecord, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 21);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(200, 518);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // List_Record
            // 
            this.List_Record.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.RECORD_NAME,
            this.RECORD_ID});
            this.tableLayoutPanel1.SetColumnSpan(this.List_Record, 2);
            this.List_Record.FullRowSelect = true;
            this.List_Record.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.List_Record.HideSelection = false;
            this.List_Record.Location = new System.Drawing.Point(3, 37);
            this.List_Record.MultiSelect = false;
            this.List_Record.Name = "List_Record";
            this.List_Record.Size = new System.Drawing.Size(200, 478);
            this.List_Record.TabIndex = 2;
            this.List_Record.UseCompatibleStateImageBehavior = false;
            this.List_Record.View = System.Windows.Forms.View.Details;
            this.List_Record.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.List_Record_ItemMouseHover);
            this.List_Record.SelectedIndexChanged += new System.EventHandler(this.List_Record_SelectedIndexChanged);
            this.List_Record.MouseMove += new System.Windows.Forms.MouseEventHandler(this.List_Record_MouseMove);
            // 
            // RECORD_NAME
            // 
            this.RECORD_NAME.Text = "RECORD_NAME";
            this.RECORD_NAME.Width = 196;
            // 
            // RECORD_ID
            // 
            this.RECORD_ID.Text = "RECORD_ID";
            this.RECORD_ID.Width = 0;
            // 
            // Btn_FilterRecord
            // 
            this.Btn_FilterRecord.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_FilterRecord.Image = global::DrawingManagement.Properties.Resources.search;
            this.Btn_FilterRecord.Location = new System.Drawing.Point(159, 3);
            this.Btn_FilterRecord.Name = "Btn_FilterRecord";
            this.Btn_FilterRecord.Size = new System.Drawing.Size(30, 28);
            this.Btn_FilterRecord.TabIndex = 1;
            this.Btn_FilterRecord.Click += new System.EventHandler(this.Btn_Click);
            // 
            // Txt_FilterRecord
            // 
            this.Txt_FilterRecord.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_FilterRecord.Location = new System.Drawing.Point(3, 5);
            this.Txt_FilterRecord.Name = "Txt_FilterRecord";
            this.Txt_FilterRecord.Size = new System.Drawing.Size(150, 23);
            this.Txt_FilterRecord.TabIndex = 0;
            this.Txt_FilterRecord.WordWrap = false;
            this.Txt_FilterRecord.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            // 
            // Grp_SecurityEdit
            // 
            this.Grp_SecurityEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Grp_SecurityEdit.Controls.Add(this.tableLayoutPanel2);
            this.Grp_SecurityEdit.Location = new System.Drawing.Point(215, 3);
            this.Grp_SecurityEdit.Name = "Grp_SecurityEdit";
            this.Lay_Gamen.SetRowSpan(this.Grp_SecurityEdit, 2);
            this.Grp_SecurityEdit.Size = new System.Drawing.Size(1082, 542);
            this.Grp_SecurityEdit.TabIndex = 1;
            this.Grp_SecurityEdit.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.Lbl_EditingUser, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.Grp_Security, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 21);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1076, 518);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // Lbl_EditingUser
            // 
            this.Lbl_EditingUser.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Lbl_EditingUser.AutoEllipsis = true;
            this.Lbl_EditingUser.BackColor = System.Drawing.SystemColors.Window;
            this.Lbl_EditingUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lbl_EditingUser.Location = new System.Drawing.Point(823, 5);
            this.Lbl_EditingUser.Name = "Lbl_EditingUser";
            this.Lbl_EditingUser.Size = new System.Drawing.Size(250, 20);
            this.Lbl_EditingUser.TabIndex = 0;
            // 
            // Grp_Security
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.Grp_Security, 2);
            this.Grp_Security.Controls.Add(this.tableLayoutPanel3);
            this.Grp_Security.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grp_Security.Location = new System.Drawing.Point(3, 33);
            this.Grp_Security.Name = "Grp_Security";
            this.Grp_Security.Size = new System.Drawing.Size(1070, 482);
            this.Grp_Security.TabIndex = 1;
            this.Grp_Security.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.Spd_Security, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.Lay_Register, 1, 2);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 21);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1064, 458);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.ColumnCount = 4;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.Controls.Add(this.Btn_AddUser, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.List_User, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.Btn_FilterGroup, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.Lbl_Group, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.Txt_FilterGroup, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.List_Group, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.Btn_FilterUser, 3, 2);
            this.tableLayoutPanel4.Controls.Add(this.Txt_FilterUser, 2, 2);
            this.tableLayoutPanel4.Controls.Add(this.Btn_AddGroup, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.Lbl_User, 1, 2);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(717, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 4;
            this.tableLayoutPanel3.SetRowSpan(this.tableLayoutPanel4, 2);
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(344, 412);
            this.tableLayoutPanel4.TabIndex = 1;
            // 
            // Btn_AddUser
            // 
            this.Btn_AddUser.Enabled = false;
            this.Btn_AddUser.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LABEL_162;
            this.Btn_AddUser.Location = new System.Drawing.Point(3, 209);
            this.Btn_AddUser.Name = "Btn_AddUser";
            this.Btn_AddUser.Size = new System.Drawing.Size(80, 28);
            this.Btn_AddUser.TabIndex = 5;
            this.Btn_AddUser.Click += new System.EventHandler(this.Btn_Click);
            // 
            // List_User
            // 
            this.List_User.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.GroupName,
            this.GroupId});
            this.tableLayoutPanel4.SetColumnSpan(this.List_User, 3);
            this.List_User.Dock = System.Windows.Forms.DockStyle.Fill;
            this.List_User.Enabled = false;
            this.List_User.FullRowSelect = true;
            this.List_User.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.List_User.HideSelection = false;
            this.List_User.Location = new System.Drawing.Point(89, 243);
            this.List_User.Name = "List_User";
            this.List_User.Size = new System.Drawing.Size(252, 166);
            this.List_User.TabIndex = 9;
            this.List_User.UseCompatibleStateImageBehavior = false;
            this.List_User.View = System.Windows.Forms.View.Details;
            // 
            // GroupName
            // 
            this.GroupName.Text = "GroupName";
            this.GroupName.Width = 248;
            // 
            // GroupId
            // 
            this.GroupId.Text = "GroupId";
            this.GroupId.Width = 0;
            // 
            // Btn_FilterGroup
            // 
            this.Btn_FilterGroup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_FilterGroup.Enabled = false;
            this.Btn_FilterGroup.Image = global::DrawingManagement.Properties.Resources.search;
            this.Btn_FilterGroup.Location = new System.Drawing.Point(251, 3);
            this.Btn_FilterGroup.Name = "Btn_FilterGroup";
            this.Btn_FilterGroup.Size = new System.Drawing.Size(30, 28);
            this.Btn_FilterGroup.TabIndex = 3;
            this.Btn_FilterGroup.Click += new System.EventHandler(this.Btn_Click);
            // 
            // Lbl_Group
            // 
            this.Lbl_Group.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Group.AutoSize = true;
            this.Lbl_Group.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LABEL_120;
            this.Lbl_Group.Location = new System.Drawing.Point(89, 8);
            this.Lbl_Group.Name = "Lbl_Group";
            this.Lbl_Group.Size = new System.Drawing.Size(0, 18);
            this.Lbl_Group.TabIndex = 1;
            // 
            // Txt_FilterGroup
            // 
            this.Txt_FilterGroup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_FilterGroup.Enabled = false;
            this.Txt_FilterGroup.Location = new System.Drawing.Point(95, 5);
            this.Txt_FilterGroup.Name = "Txt_FilterGroup";
            this.Txt_FilterGroup.Size = new System.Drawing.Size(150, 23);
            this.Txt_FilterGroup.TabIndex = 2;
            this.Txt_FilterGroup.WordWrap = false;
            this.Txt_FilterGroup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            // 
            // List_Group
            // 
            this.List_Group.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.UserName,
            this.UserId});
            this.tableLayoutPanel4.SetColumnSpan(this.List_Group, 3);
            this.List_Group.Dock = System.Windows.Forms.DockStyle.Fill;
            this.List_Group.Enabled = false;
            this.List_Group.FullRowSelect = true;
            this.List_Group.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.List_Group.HideSelection = false;
            this.List_Group.Location = new System.Drawing.Point(89, 37);
            this.List_Group.Name = "List_Group";
            this.List_Group.Size = new System.Drawing.Size(252, 166);
            this.List_Group.TabIndex = 4;
            this.List_Group.UseCompatibleStateImageBehavior = false;
            this.List_Group.View = System.Windows.Forms.View.Details;
            // 
            // UserName
            // 
            this.UserName.Text = "UserName";
            this.UserName.Width = 248;
            // 
            // UserId
            // 
            this.UserId.Text = "UserId";
            this.UserId.Width = 0;
            // 
            // Btn_FilterUser
            // 
            this.Btn_FilterUser.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_FilterUser.Enabled = false;
            this.Btn_FilterUser.Image = global::DrawingManagement.Properties.Resources.search;
            this.Btn_FilterUser.Location = new System.Drawing.Point(251, 209);
            this.Btn_FilterUser.Name = "Btn_FilterUser";
            this.Btn_FilterUser.Size = new System.Drawing.Size(30, 28);
            this.Btn_FilterUser.TabIndex = 8;
            this.Btn_FilterUser.Click += new System.EventHandler(this.Btn_Click);
            // 
            // Txt_FilterUser
            // 
            this.Txt_FilterUser.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_FilterUser.Enabled = false;
            this.Txt_FilterUser.Location = new System.Drawing.Point(95, 211);
            this.Txt_FilterUser.Name = "Txt_FilterUser";
            this.Txt_FilterUser.Size = new System.Drawing.Size(150, 23);
            this.Txt_FilterUser.TabIndex = 7;
            this.Txt_FilterUser.WordWrap = false;
            this.Txt_FilterUser.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            // 
            // Btn_AddGroup
            // 
            this.Btn_AddGroup.Enabled = false;
            this.Btn_AddGroup.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LABEL_162;
            this.Btn_AddGroup.Location = new System.Drawing.Point(3, 3);
            this.Btn_AddGroup.Name = "Btn_AddGroup";
            this.Btn_AddGroup.Size = new System.Drawing.Size(80, 28);
            this.Btn_AddGroup.TabIndex = 0;
            this.Btn_AddGroup.Click += new System.EventHandler(this.Btn_Click);
            // 
            // Lbl_User
            // 
            this.Lbl_User.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_User.AutoSize = true;
            this.Lbl_User.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LABEL_322;
            this.Lbl_User.Location = new System.Drawing.Point(89, 214);
            this.Lbl_User.Name = "Lbl_User";
            this.Lbl_User.Size = new System.Drawing.Size(0, 18);
            this.Lbl_User.TabIndex = 6;
            // 
            // Spd_Security
            // 
            this.Spd_Security.AccessibleDescription = "";
            this.Spd_Security.AllowUserZoom = false;
            this.Spd_Security.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Spd_Security.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spd_Security.DisplayControled = false;
            this.Spd_Security.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.Spd_Security.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spd_Security.HorizontalScrollBar.Name = "";
            this.Spd_Security.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.Spd_Security.Location = new System.Drawing.Point(3, 3);
            this.Spd_Security.Name = "Spd_Security";
            this.Spd_Security.NoSortColumnIndex = new int[0];
            this.Spd_Security.PerpetuationSerialId = null;
            this.tableLayoutPanel3.SetRowSpan(this.Spd_Security, 2);
            this.Spd_Security.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spd_Security.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
            this.Spd_Security.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spd_Security_Sheet1});
            this.Spd_Security.Size = new System.Drawing.Size(708, 412);
            this.Spd_Security.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spd_Security.TabIndex = 1;
            this.Spd_Security.TabStop = false;
            this.Spd_Security.UseClipboardCopy = false;
            this.Spd_Security.UseFrozen = false;
            this.Spd_Security.UseOutputCsv = false;
            this.Spd_Security.UseOutputExcel = false;
            this.Spd_Security.UsePreviewKeyDown = false;
            this.Spd_Security.UseSort = false;
            this.Spd_Security.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spd_Security.VerticalScrollBar.Name = "";
            this.Spd_Security.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
            this.Spd_Security.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.Spd_Security.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.Spd_Security_ButtonClicked);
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
            this.Spd_Security.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap1);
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
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToFirstColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToLastColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToFirstCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToLastCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToFirstColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToLastColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToFirstCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToLastCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.SelectSheet);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.CancelEditing);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StopEditing);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnWrap);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnWrap);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F2, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ClearCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F3, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.DateTimeNow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            this.Spd_Security.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap2);
            // 
            // Spd_Security_Sheet1
            // 
            this.Spd_Security_Sheet1.Reset();
            this.Spd_Security_Sheet1.SheetName = "Sheet1";
            this.Spd_Security_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.Spd_Security_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Default;
            this.Spd_Security_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_Security_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_Security_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_Security_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.Spd_Security_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spd_Security_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_Security_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_Security_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_Security_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_Security_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.Spd_Security_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spd_Security_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_Security_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_Security_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_Security_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_Security_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.Spd_Security_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spd_Security_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_Security_Sheet1.DataAutoCellTypes = false;
            this.Spd_Security_Sheet1.DataAutoSizeColumns = false;
            this.Spd_Security_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_Security_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_Security_Sheet1.DefaultStyle.Locked = false;
            this.Spd_Security_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.Spd_Security_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_Security_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_Security_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_Security_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.Spd_Security_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spd_Security_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_Security_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_Security_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_Security_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_Security_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.Spd_Security_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spd_Security_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_Security_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_Security_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_Security_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_Security_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.Spd_Security_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spd_Security_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_Security_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.Spd_Security_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spd_Security_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_Security_Sheet1.SheetCornerStyle.Locked = false;
            this.Spd_Security_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spd_Security_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_Security_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // Lay_Register
            // 
            this.Lay_Register.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Lay_Register.AutoSize = true;
            this.Lay_Register.Controls.Add(this.Btn_RegistAll);
            this.Lay_Register.Controls.Add(this.Btn_Close);
            this.Lay_Register.Location = new System.Drawing.Point(889, 421);
            this.Lay_Register.Name = "Lay_Register";
            this.Lay_Register.Size = new System.Drawing.Size(172, 34);
            this.Lay_Register.TabIndex = 2;
            this.Lay_Register.WrapContents = false;
            // 
            // Btn_RegistAll
            // 
            this.Btn_RegistAll.Enabled = false;
            this.Btn_RegistAll.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LABEL_222;
            this.Btn_RegistAll.Location = new System.Drawing.Point(3, 3);
            this.Btn_RegistAll.Name = "Btn_RegistAll";
            this.Btn_RegistAll.Size = new System.Drawing.Size(80, 28);
            this.Btn_RegistAll.TabIndex = 1;
            this.Btn_RegistAll.Click += new System.EventHandler(this.Btn_Click);
            // 
            // Btn_Close
            // 
            this.Btn_Close.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Btn_Close.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LABEL_65;
            this.Btn_Close.Location = new System.Drawing.Point(89, 3);
            this.Btn_Close.Name = "Btn_Close";
            this.Btn_Close.Size = new System.Drawing.Size(80, 28);
            this.Btn_Close.TabIndex = 3;
            this.Btn_Close.Click += new System.EventHandler(this.Btn_Click);
            // 
            // G0016_RecordSecuritySetting
            // 
            this.AutoScroll = true;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1314, 588);
            this.Font = new System.Drawing.Font("メイリオ", 9F);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.G0016;
            this.Name = "G0016_RecordSecuritySetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.G0016_RecordSecuritySetting_FormClosing);
            this.Load += new System.EventHandler(this.G0016_RecordSecuritySetting_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.Lay_Gamen.ResumeLayout(false);
            this.Grp_Record.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.Grp_SecurityEdit.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.Grp_Security.ResumeLayout(false);
            this.Grp_Security.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_Security)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_Security_Sheet1)).EndInit();
            this.Lay_Register.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        protected System.Windows.Forms.TableLayoutPanel Lay_Gamen;
        protected DrawingManagementCommon.FormControl.DmsRadioGroup Grp_Record;
        protected System.Windows.Forms.ListView List_Record;
        protected DrawingManagementCommon.FormControl.DmsRadioGroup Grp_SecurityEdit;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        protected DrawingManagementCommon.FormControl.DmsRadioGroup Grp_Security;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        protected System.Windows.Forms.FlowLayoutPanel Lay_Register;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_RegistAll;
        protected DrawingManagementCommon.FormControl.DmsSpread Spd_Security;
        protected FarPoint.Win.Spread.SheetView Spd_Security_Sheet1;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_Close;
        protected System.Windows.Forms.ColumnHeader RECORD_NAME;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_FilterRecord;
        protected DrawingManagementCommon.FormControl.DmsTextBox Txt_FilterRecord;
        protected System.Windows.Forms.ColumnHeader RECORD_ID;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_AddUser;
        protected System.Windows.Forms.ListView List_User;
        protected System.Windows.Forms.ColumnHeader GroupName;
        protected System.Windows.Forms.ColumnHeader GroupId;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_FilterGroup;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_Group;
        protected DrawingManagementCommon.FormControl.DmsTextBox Txt_FilterGroup;
        protected System.Windows.Forms.ListView List_Group;
        protected System.Windows.Forms.ColumnHeader UserName;
        protected System.Windows.Forms.ColumnHeader UserId;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_FilterUser;
        protected DrawingManagementCommon.FormControl.DmsTextBox Txt_FilterUser;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_AddGroup;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_User;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_EditingUser;
    }
}
