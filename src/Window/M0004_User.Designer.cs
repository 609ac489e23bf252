namespace DrawingManagement.Window
{
    public partial class M0004_User : DrawingManagementCommon.FormControl.DmsBaseForm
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
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.InputMap inputMap1;
            FarPoint.Win.Spread.InputMap inputMap3;
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer3 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer4 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.Tab_Group = new DrawingManagementCommon.FormControl.DmsTabControl();
            this.TabPage_Group = new System.Windows.Forms.TabPage();
            this.Lay_GroupTab = new System.Windows.Forms.TableLayoutPanel();
            this.Lay_GroupUpDown = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_UpGroup = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_DownGroup = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_outputCsv = new DrawingManagementCommon.FormControl.DmsButton();
            this.Tree_Group = new DrawingManagementCommon.FormControl.DmsTreeView();
            this.Lay_GroupButton = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_AddGroup = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_DelGroup = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_ChangeGroupName = new DrawingManagementCommon.FormControl.DmsButton();
            this.Tab_Member = new DrawingManagementCommon.FormControl.DmsTabControl();
            this.TabPage_Member = new System.Windows.Forms.TabPage();
            this.Lay_MemberTab = new System.Windows.Forms.TableLayoutPanel();
            this.Btn_AddMember = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_DelMember = new DrawingManagementCommon.FormControl.DmsButton();
            this.Spr_Member = new DrawingManagementCommon.FormControl.DmsSpread();
            this.Spr_Member_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.Btn_outputAllMember = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lay_outputAllMember = new System.Windows.Forms.TableLayoutPanel();
            this.Chk_outputAllMember = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Tab_User = new DrawingManagementCommon.FormControl.DmsTabControl();
            this.TabPage_User = new System.Windows.Forms.TabPage();
            this.Spr_User = new DrawingManagementCommon.FormControl.DmsSpread();
            this.Spr_User_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.Btn_AddUser = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_EditUser = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_DelUser = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Regist = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Cancel = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_RollConfig = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lay_Screen = new System.Windows.Forms.TableLayoutPanel();
            this.Lay_UserTab = new System.Windows.Forms.TableLayoutPanel();
            this.Lay_UserButton = new System.Windows.Forms.FlowLayoutPanel();
            this.Lay_Filter = new System.Windows.Forms.FlowLayoutPanel();
            this.Lbl_Filter = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_Filter = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Btn_Filter = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lay_outputWithDelUser = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_outputWithDelUser = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lay_output = new System.Windows.Forms.FlowLayoutPanel();
            this.Chk_outputWithDelUser = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Lay_ScreenButton = new System.Windows.Forms.FlowLayoutPanel();
            inputMap1 = new FarPoint.Win.Spread.InputMap();
            inputMap3 = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap inputMap5 = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap inputMap7 = new FarPoint.Win.Spread.InputMap();

            this.panel.SuspendLayout();
            this.Tab_Group.SuspendLayout();
            this.TabPage_Group.SuspendLayout();
            this.Lay_GroupTab.SuspendLayout();
            this.Lay_GroupUpDown.SuspendLayout();
            this.Lay_GroupButton.SuspendLayout();
            this.Tab_Member.SuspendLayout();
            this.TabPage_Member.SuspendLayout();
            this.Lay_MemberTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Member)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Member_Sheet1)).BeginInit();
            this.Lay_outputAllMember.SuspendLayout();
            this.Tab_User.SuspendLayout();
            this.TabPage_User.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_User)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_User_Sheet1)).BeginInit();
            this.Lay_Screen.SuspendLayout();
            this.Lay_UserTab.SuspendLayout();
            this.Lay_UserButton.SuspendLayout();
            this.Lay_Filter.SuspendLayout();
            this.Lay_outputWithDelUser.SuspendLayout();
            this.Lay_output.SuspendLayout();
            this.Lay_ScreenButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.Lay_Screen);
            this.panel.Margin = new System.Windows.Forms.Padding(4);
            this.panel.Size = new System.Drawing.Size(1204, 654);
            // 
            // Tab_Group
            // 
            this.Tab_Group.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Tab_Group.Controls.Add(this.TabPage_Group);
            this.Tab_Group.Location = new System.Drawing.Point(19, 4);
            this.Tab_Group.Margin = new System.Windows.Forms.Padding(4);
            this.Tab_Group.Name = "Tab_Group";
            this.Tab_Group.SelectedIndex = 0;
            this.Tab_Group.Size = new System.Drawing.Size(317, 278);
            this.Tab_Group.TabIndex = 0;
            this.Tab_Group.TabStop = false;
            // 
            // TabPage_Group
            // 
            this.TabPage_Group.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TabPage_Group.Controls.Add(this.Lay_GroupTab);
            this.TabPage_Group.Location = new System.Drawing.Point(4, 27);
            this.TabPage_Group.Margin = new System.Windows.Forms.Padding(4);
            this.TabPage_Group.Name = "TabPage_Group";
            this.TabPage_Group.Padding = new System.Windows.Forms.Padding(4);
            this.TabPage_Group.Size = new System.Drawing.Size(309, 247);
            this.TabPage_Group.TabIndex = 0;
            this.TabPage_Group.Text = "ユーザグループ";
            this.TabPage_Group.UseVisualStyleBackColor = true;
            // 
            // Lay_GroupTab
            // 
            this.Lay_GroupTab.ColumnCount = 2;
            this.Lay_GroupTab.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_GroupTab.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.Lay_GroupTab.Controls.Add(this.Lay_GroupUpDown, 1, 0);
            this.Lay_GroupTab.Controls.Add(this.Tree_Group, 0, 0);
            this.Lay_GroupTab.Controls.Add(this.Lay_GroupButton, 0, 1);
            this.Lay_GroupTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_GroupTab.Location = new System.Drawing.Point(4, 4);
            this.Lay_GroupTab.Margin = new System.Windows.Forms.Padding(4);
            this.Lay_GroupTab.Name = "Lay_GroupTab";
            this.Lay_GroupTab.RowCount = 2;
            this.Lay_GroupTab.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_GroupTab.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Lay_GroupTab.Size = new System.Drawing.Size(299, 237);
            this.Lay_GroupTab.TabIndex = 6;
            // 
            // Lay_GroupUpDown
            // 
            this.Lay_GroupUpDown.Controls.Add(this.Btn_UpGroup);
            this.Lay_GroupUpDown.Controls.Add(this.Btn_DownGroup);
            this.Lay_GroupUpDown.Controls.Add(this.Btn_outputCsv);
            this.Lay_GroupUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_GroupUpDown.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.Lay_GroupUpDown.Location = new System.Drawing.Point(219, 0);
            this.Lay_GroupUpDown.Margin = new System.Windows.Forms.Padding(0);
            this.Lay_GroupUpDown.Name = "Lay_GroupUpDown";
            this.Lay_GroupUpDown.Size = new System.Drawing.Size(80, 197);
            this.Lay_GroupUpDown.TabIndex = 1;
            // 
            // Btn_UpGroup
            // 
            this.Btn_UpGroup.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Btn_UpGroup.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Action312;
            this.Btn_UpGroup.Location = new System.Drawing.Point(0, 4);
            this.Btn_UpGroup.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.Btn_UpGroup.Name = "Btn_UpGroup";
            this.Btn_UpGroup.Size = new System.Drawing.Size(80, 28);
            this.Btn_UpGroup.TabIndex = 0;
            this.Btn_UpGroup.Click += new System.EventHandler(this.Btn_UpGroup_Click);
            // 
            // Btn_DownGroup
            // 
            this.Btn_DownGroup.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Btn_DownGroup.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Action102;
            this.Btn_DownGroup.Location = new System.Drawing.Point(0, 40);
            this.Btn_DownGroup.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.Btn_DownGroup.Name = "Btn_DownGroup";
            this.Btn_DownGroup.Size = new System.Drawing.Size(80, 28);
            this.Btn_DownGroup.TabIndex = 1;
            this.Btn_DownGroup.Click += new System.EventHandler(this.Btn_DownGroup_Click);
            // 
            // Btn_outputCsv
            // 
            this.Btn_outputCsv.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Btn_outputCsv.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Action183;
            this.Btn_outputCsv.Location = new System.Drawing.Point(0, 76);
            this.Btn_outputCsv.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.Btn_outputCsv.Name = "Btn_outputCsv";
            this.Btn_outputCsv.Size = new System.Drawing.Size(80, 28);
            this.Btn_outputCsv.TabIndex = 2;
            this.Btn_outputCsv.Click += new System.EventHandler(this.Btn_outputCsv_Click);
            // 
            // Tree_Group
            // 
            this.Tree_Group.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Tree_Group.Location = new System.Drawing.Point(4, 4);
            this.Tree_Group.Margin = new System.Windows.Forms.Padding(4);
            this.Tree_Group.Name = "Tree_Group";
            this.Tree_Group.Size = new System.Drawing.Size(211, 189);
            this.Tree_Group.TabIndex = 0;
            this.Tree_Group.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.Tree_Group_BeforeLabelEdit);
            this.Tree_Group.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.Tree_Group_AfterLabelEdit);
            this.Tree_Group.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.Tree_Group_AfterSelect);
            // 
            // Lay_GroupButton
            // 
            this.Lay_GroupButton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Lay_GroupTab.SetColumnSpan(this.Lay_GroupButton, 2);
            this.Lay_GroupButton.Controls.Add(this.Btn_AddGroup);
            this.Lay_GroupButton.Controls.Add(this.Btn_DelGroup);
            this.Lay_GroupButton.Controls.Add(this.Btn_ChangeGroupName);
            this.Lay_GroupButton.Location = new System.Drawing.Point(4, 201);
            this.Lay_GroupButton.Margin = new System.Windows.Forms.Padding(4);
            this.Lay_GroupButton.Name = "Lay_GroupButton";
            this.Lay_GroupButton.Size = new System.Drawing.Size(291, 32);
            this.Lay_GroupButton.TabIndex = 2;
            // 
            // Btn_AddGroup
            // 
            this.Btn_AddGroup.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Action043;
            this.Btn_AddGroup.Location = new System.Drawing.Point(4, 4);
            this.Btn_AddGroup.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_AddGroup.Name = "Btn_AddGroup";
            this.Btn_AddGroup.Size = new System.Drawing.Size(80, 28);
            this.Btn_AddGroup.TabIndex = 4;
            this.Btn_AddGroup.Click += new System.EventHandler(this.Btn_AddGroup_Click);
            // 
            // Btn_DelGroup
            // 
            this.Btn_DelGroup.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Action094;
            this.Btn_DelGroup.Location = new System.Drawing.Point(92, 4);
            this.Btn_DelGroup.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_DelGroup.Name = "Btn_DelGroup";
            this.Btn_DelGroup.Size = new System.Drawing.Size(80, 28);
            this.Btn_DelGroup.TabIndex = 5;
            this.Btn_DelGroup.Click += new System.EventHandler(this.Btn_DelGroup_Click);
            // 
            // Btn_ChangeGroupName
            // 
            this.Btn_ChangeGroupName.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Action068;
            this.Btn_ChangeGroupName.Location = new System.Drawing.Point(180, 4);
            this.Btn_ChangeGroupName.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_ChangeGroupName.Name = "Btn_ChangeGroupName";
            this.Btn_ChangeGroupName.Size = new System.Drawing.Size(80, 28);
            this.Btn_ChangeGroupName.TabIndex = 6;
            this.Btn_ChangeGroupName.Click += new System.EventHandler(this.Btn_ChangeGroupName_Click);
            // 
            // Tab_Member
            // 
            this.Tab_Member.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Tab_Member.Controls.Add(this.TabPage_Member);
            this.Tab_Member.Location = new System.Drawing.Point(19, 290);
            this.Tab_Member.Margin = new System.Windows.Forms.Padding(4);
            this.Tab_Member.Name = "Tab_Member";
            this.Lay_Screen.SetRowSpan(this.Tab_Member, 2);
            this.Tab_Member.SelectedIndex = 0;
            this.Tab_Member.Size = new System.Drawing.Size(317, 318);
            this.Tab_Member.TabIndex = 1;
            this.Tab_Member.TabStop = false;
            // 
            // TabPage_Member
            // 
            this.TabPage_Member.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TabPage_Member.Controls.Add(this.Lay_MemberTab);
            this.TabPage_Member.Location = new System.Drawing.Point(4, 27);
            this.TabPage_Member.Margin = new System.Windows.Forms.Padding(4);
            this.TabPage_Member.Name = "TabPage_Member";
            this.TabPage_Member.Padding = new System.Windows.Forms.Padding(4);
            this.TabPage_Member.Size = new System.Drawing.Size(309, 287);
            this.TabPage_Member.TabIndex = 0;
            this.TabPage_Member.Text = "所属ユーザ";
            this.TabPage_Member.UseVisualStyleBackColor = true;
            // 
            // Lay_MemberTab
            // 
            this.Lay_MemberTab.ColumnCount = 3;
            this.Lay_MemberTab.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28F));
            this.Lay_MemberTab.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44F));
            this.Lay_MemberTab.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28F));
            this.Lay_MemberTab.Controls.Add(this.Btn_DelMember, 0, 1);
            this.Lay_MemberTab.Controls.Add(this.Spr_Member, 0, 0);
            this.Lay_MemberTab.Controls.Add(this.Btn_outputAllMember, 2, 1);
            this.Lay_MemberTab.Controls.Add(this.Lay_outputAllMember, 1, 1);
            this.Lay_MemberTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_MemberTab.Location = new System.Drawing.Point(4, 4);
            this.Lay_MemberTab.Margin = new System.Windows.Forms.Padding(4);
            this.Lay_MemberTab.Name = "Lay_MemberTab";
            this.Lay_MemberTab.RowCount = 2;
            this.Lay_MemberTab.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_MemberTab.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Lay_MemberTab.Size = new System.Drawing.Size(299, 277);
            this.Lay_MemberTab.TabIndex = 0;
            // 
            // Btn_DelMember
            // 
            this.Btn_DelMember.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Action094;
            this.Btn_DelMember.Location = new System.Drawing.Point(4, 241);
            this.Btn_DelMember.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_DelMember.Name = "Btn_DelMember";
            this.Btn_DelMember.Size = new System.Drawing.Size(75, 28);
            this.Btn_DelMember.TabIndex = 1;
            this.Btn_DelMember.Click += new System.EventHandler(this.Btn_DelMember_Click);
            // 
            // Spr_Member
            // 
            this.Spr_Member.AccessibleDescription = "";
            this.Spr_Member.AllowUserZoom = false;
            this.Lay_MemberTab.SetColumnSpan(this.Spr_Member, 3);
            this.Spr_Member.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Always;
            this.Spr_Member.DisplayControled = false;
            this.Spr_Member.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Spr_Member.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.Spr_Member.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_Member.HorizontalScrollBar.Name = "";
            this.Spr_Member.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.Spr_Member.Location = new System.Drawing.Point(4, 4);
            this.Spr_Member.Margin = new System.Windows.Forms.Padding(4);
            this.Spr_Member.Name = "Spr_Member";
            this.Spr_Member.NoSortColumnIndex = new int[0];
            this.Spr_Member.PerpetuationSerialId = null;
            this.Spr_Member.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Always;
            this.Spr_Member.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spr_Member_Sheet1});
            this.Spr_Member.Size = new System.Drawing.Size(291, 229);
            this.Spr_Member.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spr_Member.TabIndex = 0;
            this.Spr_Member.UseClipboardCopy = false;
            this.Spr_Member.UseFrozen = false;
            this.Spr_Member.UseOutputCsv = false;
            this.Spr_Member.UseOutputExcel = false;
            this.Spr_Member.UsePreviewKeyDown = false;
            this.Spr_Member.UseSort = false;
            this.Spr_Member.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_Member.VerticalScrollBar.Name = "";
            this.Spr_Member.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
            this.Spr_Member.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.Spr_Member.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(this.Spr_Member_SelectionChanged);
            inputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            FarPoint.Win.Spread.InputMap inputMap2 = new FarPoint.Win.Spread.InputMap();
            inputMap1.Parent = inputMap2;
            inputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Back, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            inputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            inputMap2.Put(new FarPoint.Win.Spread.Keystroke('='), FarPoint.Win.Spread.SpreadActions.StartEditingFormula);
            inputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.C, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopy);
            inputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.V, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAll);
            inputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.X, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCut);
            inputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopy);
            inputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Delete, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardCut);
            inputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAll);
            inputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            inputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.SelectRow);
            inputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Z, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Undo);
            inputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Y, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Redo);
            this.Spr_Member.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap1);
            inputMap3.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            FarPoint.Win.Spread.InputMap inputMap4 = new FarPoint.Win.Spread.InputMap();
            inputMap3.Parent = inputMap4;
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfRows);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfRows);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfColumns);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfColumns);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfRows);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfRows);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfColumns);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfColumns);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToFirstColumn);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToLastColumn);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToFirstCell);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToLastCell);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToFirstColumn);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToLastColumn);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToFirstCell);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToLastCell);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectColumn);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectSheet);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.CancelEditing);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StopEditing);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnWrap);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnWrap);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F2, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ClearCell);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F3, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.DateTimeNow);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            this.Spr_Member.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap3);
            // 
            // Spr_Member_Sheet1
            // 
            this.Spr_Member_Sheet1.Reset();
            this.Spr_Member_Sheet1.SheetName = "Sheet1";
            this.Spr_Member_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.Spr_Member_Sheet1.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_Member_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Member_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.Spr_Member_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Member_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_Member_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Member_Sheet1.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_Member_Sheet1.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_Member_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Member_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.Spr_Member_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Member_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_Member_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Member_Sheet1.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_Member_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_Member_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Member_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.Spr_Member_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Member_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_Member_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Member_Sheet1.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_Member_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_Member_Sheet1.DataAutoCellTypes = false;
            this.Spr_Member_Sheet1.DataAutoSizeColumns = false;
            this.Spr_Member_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Member_Sheet1.DefaultStyle.Locked = false;
            this.Spr_Member_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Member_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.Spr_Member_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Member_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Member_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.Spr_Member_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Member_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spr_Member_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Member_Sheet1.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_Member_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Member_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.Spr_Member_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Member_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spr_Member_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Member_Sheet1.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_Member_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_Member_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Member_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.Spr_Member_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Member_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spr_Member_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Member_Sheet1.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_Member_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_Member_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Member_Sheet1.SheetCornerStyle.Locked = false;
            this.Spr_Member_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Member_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_Member_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Member_Sheet1.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_Member_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // Btn_outputAllMember
            // 
            this.Btn_outputAllMember.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Action183;
            this.Btn_outputAllMember.Location = new System.Drawing.Point(218, 241);
            this.Btn_outputAllMember.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_outputAllMember.Name = "Btn_outputAllMember";
            this.Btn_outputAllMember.Size = new System.Drawing.Size(77, 28);
            this.Btn_outputAllMember.TabIndex = 3;
            this.Btn_outputAllMember.Click += new System.EventHandler(this.Btn_outputAllMember_Click);
            // 
            // Lay_outputAllMember
            // 
            this.Lay_outputAllMember.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Lay_outputAllMember.ColumnCount = 1;
            this.Lay_outputAllMember.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_outputAllMember.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_outputAllMember.Controls.Add(this.Chk_outputAllMember, 0, 0);
            this.Lay_outputAllMember.Location = new System.Drawing.Point(86, 240);
            this.Lay_outputAllMember.Name = "Lay_outputAllMember";
            this.Lay_outputAllMember.RowCount = 1;
            this.Lay_outputAllMember.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_outputAllMember.Size = new System.Drawing.Size(125, 34);
            this.Lay_outputAllMember.TabIndex = 2;
            // 
            // Chk_outputAllMember
            // 
            this.Chk_outputAllMember.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Chk_outputAllMember.Location = new System.Drawing.Point(3, 3);
            this.Chk_outputAllMember.Name = "Chk_outputAllMember";
            this.Chk_outputAllMember.Size = new System.Drawing.Size(148, 28);
            this.Chk_outputAllMember.TabIndex = 0;
            this.Chk_outputAllMember.UseVisualStyleBackColor = true;
            // 
            // Btn_AddMember
            // 
            this.Btn_AddMember.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Btn_AddMember.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Action047;
            this.Btn_AddMember.Location = new System.Drawing.Point(344, 401);
            this.Btn_AddMember.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_AddMember.Name = "Btn_AddMember";
            this.Btn_AddMember.Size = new System.Drawing.Size(80, 56);
            this.Btn_AddMember.TabIndex = 2;
            this.Btn_AddMember.Click += new System.EventHandler(this.Btn_AddMember_Click);
            // 
            // Tab_User
            // 
            this.Tab_User.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Lay_UserTab.SetColumnSpan(this.Tab_User, 2);
            this.Tab_User.Controls.Add(this.TabPage_User);
            this.Tab_User.Location = new System.Drawing.Point(4, 80);
            this.Tab_User.Margin = new System.Windows.Forms.Padding(4);
            this.Tab_User.Name = "Tab_User";
            this.Tab_User.SelectedIndex = 0;
            this.Tab_User.Size = new System.Drawing.Size(744, 405);
            this.Tab_User.TabIndex = 2;
            this.Tab_User.TabStop = false;
            // 
            // TabPage_User
            // 
            this.TabPage_User.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TabPage_User.Controls.Add(this.Spr_User);
            this.TabPage_User.Location = new System.Drawing.Point(4, 27);
            this.TabPage_User.Margin = new System.Windows.Forms.Padding(4);
            this.TabPage_User.Name = "TabPage_User";
            this.TabPage_User.Padding = new System.Windows.Forms.Padding(4);
            this.TabPage_User.Size = new System.Drawing.Size(736, 374);
            this.TabPage_User.TabIndex = 0;
            this.TabPage_User.Text = "選択可能ユーザ";
            this.TabPage_User.UseVisualStyleBackColor = true;
            // 
            // Spr_User
            // 
            this.Spr_User.AccessibleDescription = "";
            this.Spr_User.AllowUserZoom = false;
            this.Spr_User.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Always;
            this.Spr_User.DisplayControled = false;
            this.Spr_User.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Spr_User.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.Spr_User.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_User.HorizontalScrollBar.Name = "";
            this.Spr_User.HorizontalScrollBar.Renderer = defaultScrollBarRenderer3;
            this.Spr_User.Location = new System.Drawing.Point(4, 4);
            this.Spr_User.Margin = new System.Windows.Forms.Padding(4);
            this.Spr_User.Name = "Spr_User";
            this.Spr_User.NoSortColumnIndex = new int[0];
            this.Spr_User.PerpetuationSerialId = null;
            this.Spr_User.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Always;
            this.Spr_User.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spr_User_Sheet1});
            this.Spr_User.Size = new System.Drawing.Size(726, 364);
            this.Spr_User.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spr_User.TabIndex = 10;
            this.Spr_User.UseClipboardCopy = false;
            this.Spr_User.UseFrozen = false;
            this.Spr_User.UseOutputCsv = false;
            this.Spr_User.UseOutputExcel = false;
            this.Spr_User.UsePreviewKeyDown = false;
            this.Spr_User.UseSort = false;
            this.Spr_User.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_User.VerticalScrollBar.Name = "";
            this.Spr_User.VerticalScrollBar.Renderer = defaultScrollBarRenderer4;
            this.Spr_User.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.Spr_User.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(this.Spr_User_SelectionChanged);
            inputMap5.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            FarPoint.Win.Spread.InputMap inputMap6 = new FarPoint.Win.Spread.InputMap();
            inputMap5.Parent = inputMap6;
            inputMap6.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Back, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            inputMap6.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            inputMap6.Put(new FarPoint.Win.Spread.Keystroke('='), FarPoint.Win.Spread.SpreadActions.StartEditingFormula);
            inputMap6.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.C, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopy);
            inputMap6.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.V, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAll);
            inputMap6.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.X, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCut);
            inputMap6.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopy);
            inputMap6.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Delete, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardCut);
            inputMap6.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAll);
            inputMap6.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            inputMap6.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.SelectRow);
            inputMap6.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Z, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Undo);
            inputMap6.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Y, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Redo);
            this.Spr_User.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap5);
            inputMap7.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            FarPoint.Win.Spread.InputMap inputMap8 = new FarPoint.Win.Spread.InputMap();
            inputMap7.Parent = inputMap8;
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfRows);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfRows);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfColumns);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfColumns);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfRows);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfRows);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfColumns);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfColumns);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToFirstColumn);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToLastColumn);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToFirstCell);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToLastCell);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToFirstColumn);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToLastColumn);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToFirstCell);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToLastCell);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectColumn);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectSheet);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.CancelEditing);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StopEditing);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnWrap);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnWrap);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F2, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ClearCell);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F3, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.DateTimeNow);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            inputMap8.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            this.Spr_User.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap7);
            // 
            // Spr_User_Sheet1
            // 
            this.Spr_User_Sheet1.Reset();
            this.Spr_User_Sheet1.SheetName = "Sheet1";
            this.Spr_User_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.Spr_User_Sheet1.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_User_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_User_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.Spr_User_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_User_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_User_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_User_Sheet1.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_User_Sheet1.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_User_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_User_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.Spr_User_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_User_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_User_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_User_Sheet1.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_User_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_User_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_User_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.Spr_User_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_User_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_User_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_User_Sheet1.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_User_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_User_Sheet1.DataAutoCellTypes = false;
            this.Spr_User_Sheet1.DataAutoSizeColumns = false;
            this.Spr_User_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_User_Sheet1.DefaultStyle.Locked = false;
            this.Spr_User_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_User_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.Spr_User_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_User_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_User_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.Spr_User_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_User_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spr_User_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_User_Sheet1.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_User_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_User_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.Spr_User_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_User_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spr_User_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_User_Sheet1.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_User_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_User_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_User_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.Spr_User_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_User_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spr_User_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_User_Sheet1.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_User_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_User_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_User_Sheet1.SheetCornerStyle.Locked = false;
            this.Spr_User_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_User_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_User_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_User_Sheet1.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_User_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // Btn_AddUser
            // 
            this.Btn_AddUser.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Action043;
            this.Btn_AddUser.Location = new System.Drawing.Point(115, 4);
            this.Btn_AddUser.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_AddUser.Name = "Btn_AddUser";
            this.Btn_AddUser.Size = new System.Drawing.Size(103, 28);
            this.Btn_AddUser.TabIndex = 1;
            this.Btn_AddUser.Click += new System.EventHandler(this.Btn_AddUser_Click);
            // 
            // Btn_EditUser
            // 
            this.Btn_EditUser.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Action067;
            this.Btn_EditUser.Location = new System.Drawing.Point(226, 4);
            this.Btn_EditUser.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_EditUser.Name = "Btn_EditUser";
            this.Btn_EditUser.Size = new System.Drawing.Size(103, 28);
            this.Btn_EditUser.TabIndex = 2;
            this.Btn_EditUser.Click += new System.EventHandler(this.Btn_EditUser_Click);
            // 
            // Btn_DelUser
            // 
            this.Btn_DelUser.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Action094;
            this.Btn_DelUser.Location = new System.Drawing.Point(337, 4);
            this.Btn_DelUser.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_DelUser.Name = "Btn_DelUser";
            this.Btn_DelUser.Size = new System.Drawing.Size(103, 28);
            this.Btn_DelUser.TabIndex = 3;
            this.Btn_DelUser.Click += new System.EventHandler(this.Btn_DelUser_Click);
            // 
            // Btn_Regist
            // 
            this.Btn_Regist.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Action197;
            this.Btn_Regist.Location = new System.Drawing.Point(460, 4);
            this.Btn_Regist.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_Regist.Name = "Btn_Regist";
            this.Btn_Regist.Size = new System.Drawing.Size(140, 28);
            this.Btn_Regist.TabIndex = 0;
            this.Btn_Regist.Click += new System.EventHandler(this.Btn_Regist_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Action065;
            this.Btn_Cancel.Location = new System.Drawing.Point(608, 4);
            this.Btn_Cancel.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(140, 28);
            this.Btn_Cancel.TabIndex = 1;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // Btn_RollConfig
            // 
            this.Btn_RollConfig.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Action209;
            this.Btn_RollConfig.Location = new System.Drawing.Point(4, 4);
            this.Btn_RollConfig.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_RollConfig.Name = "Btn_RollConfig";
            this.Btn_RollConfig.Size = new System.Drawing.Size(103, 28);
            this.Btn_RollConfig.TabIndex = 0;
            this.Btn_RollConfig.Click += new System.EventHandler(this.btn_RollConfig_Click);
            // 
            // Lay_Screen
            // 
            this.Lay_Screen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Lay_Screen.ColumnCount = 5;
            this.Lay_Screen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.Lay_Screen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.Lay_Screen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_Screen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.Lay_Screen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.Lay_Screen.Controls.Add(this.Lay_UserTab, 3, 0);
            this.Lay_Screen.Controls.Add(this.Tab_Member, 1, 1);
            this.Lay_Screen.Controls.Add(this.Tab_Group, 1, 0);
            this.Lay_Screen.Controls.Add(this.Lay_ScreenButton, 3, 2);
            this.Lay_Screen.Controls.Add(this.Btn_AddMember, 2, 1);
            this.Lay_Screen.Location = new System.Drawing.Point(0, 42);
            this.Lay_Screen.Margin = new System.Windows.Forms.Padding(4);
            this.Lay_Screen.Name = "Lay_Screen";
            this.Lay_Screen.RowCount = 3;
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Lay_Screen.Size = new System.Drawing.Size(1204, 612);
            this.Lay_Screen.TabIndex = 0;
            // 
            // Lay_UserTab
            // 
            this.Lay_UserTab.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Lay_UserTab.ColumnCount = 2;
            this.Lay_UserTab.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Lay_UserTab.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Lay_UserTab.Controls.Add(this.Tab_User, 0, 1);
            this.Lay_UserTab.Controls.Add(this.Lay_UserButton, 0, 2);
            this.Lay_UserTab.Controls.Add(this.Lay_Filter, 0, 0);
            this.Lay_UserTab.Controls.Add(this.Lay_outputWithDelUser, 1, 0);
            this.Lay_UserTab.Location = new System.Drawing.Point(432, 4);
            this.Lay_UserTab.Margin = new System.Windows.Forms.Padding(4);
            this.Lay_UserTab.Name = "Lay_UserTab";
            this.Lay_UserTab.RowCount = 3;
            this.Lay_Screen.SetRowSpan(this.Lay_UserTab, 2);
            this.Lay_UserTab.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.Lay_UserTab.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_UserTab.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.Lay_UserTab.Size = new System.Drawing.Size(752, 564);
            this.Lay_UserTab.TabIndex = 3;
            // 
            // Lay_UserButton
            // 
            this.Lay_UserButton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Lay_UserTab.SetColumnSpan(this.Lay_UserButton, 2);
            this.Lay_UserButton.Controls.Add(this.Btn_RollConfig);
            this.Lay_UserButton.Controls.Add(this.Btn_AddUser);
            this.Lay_UserButton.Controls.Add(this.Btn_EditUser);
            this.Lay_UserButton.Controls.Add(this.Btn_DelUser);
            this.Lay_UserButton.Location = new System.Drawing.Point(4, 493);
            this.Lay_UserButton.Margin = new System.Windows.Forms.Padding(4);
            this.Lay_UserButton.Name = "Lay_UserButton";
            this.Lay_UserButton.Size = new System.Drawing.Size(744, 67);
            this.Lay_UserButton.TabIndex = 3;
            // 
            // Lay_Filter
            // 
            this.Lay_Filter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Lay_Filter.Controls.Add(this.Lbl_Filter);
            this.Lay_Filter.Controls.Add(this.Txt_Filter);
            this.Lay_Filter.Controls.Add(this.Btn_Filter);
            this.Lay_Filter.Location = new System.Drawing.Point(4, 4);
            this.Lay_Filter.Margin = new System.Windows.Forms.Padding(4);
            this.Lay_Filter.Name = "Lay_Filter";
            this.Lay_Filter.Size = new System.Drawing.Size(368, 68);
            this.Lay_Filter.TabIndex = 0;
            // 
            // Lbl_Filter
            // 
            this.Lbl_Filter.AutoSize = true;
            this.Lbl_Filter.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Other326;
            this.Lbl_Filter.Location = new System.Drawing.Point(4, 9);
            this.Lbl_Filter.Margin = new System.Windows.Forms.Padding(4, 9, 4, 4);
            this.Lbl_Filter.Name = "Lbl_Filter";
            this.Lbl_Filter.Size = new System.Drawing.Size(0, 18);
            this.Lbl_Filter.TabIndex = 0;
            this.Lbl_Filter.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // Txt_Filter
            // 
            this.Txt_Filter.Location = new System.Drawing.Point(12, 6);
            this.Txt_Filter.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.Txt_Filter.Name = "Txt_Filter";
            this.Txt_Filter.Placeholder = "";
            this.Txt_Filter.Size = new System.Drawing.Size(120, 25);
            this.Txt_Filter.TabIndex = 1;
            this.Txt_Filter.WordWrap = false;
            this.Txt_Filter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_Filter_KeyDown);
            // 
            // Btn_Filter
            // 
            this.Btn_Filter.Image = global::DrawingManagement.Properties.Resources.search;
            this.Btn_Filter.Location = new System.Drawing.Point(140, 4);
            this.Btn_Filter.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_Filter.Name = "Btn_Filter";
            this.Btn_Filter.Size = new System.Drawing.Size(28, 28);
            this.Btn_Filter.TabIndex = 2;
            this.Btn_Filter.Click += new System.EventHandler(this.Btn_Filter_Click);
            // 
            // Lay_outputWithDelUser
            // 
            this.Lay_outputWithDelUser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Lay_outputWithDelUser.Controls.Add(this.Btn_outputWithDelUser);
            this.Lay_outputWithDelUser.Controls.Add(this.Lay_output);
            this.Lay_outputWithDelUser.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.Lay_outputWithDelUser.Location = new System.Drawing.Point(379, 3);
            this.Lay_outputWithDelUser.Name = "Lay_outputWithDelUser";
            this.Lay_outputWithDelUser.Size = new System.Drawing.Size(370, 70);
            this.Lay_outputWithDelUser.TabIndex = 1;
            // 
            // Btn_outputWithDelUser
            // 
            this.Btn_outputWithDelUser.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Btn_outputWithDelUser.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Action183;
            this.Btn_outputWithDelUser.Location = new System.Drawing.Point(290, 22);
            this.Btn_outputWithDelUser.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.Btn_outputWithDelUser.Name = "Btn_outputWithDelUser";
            this.Btn_outputWithDelUser.Size = new System.Drawing.Size(80, 28);
            this.Btn_outputWithDelUser.TabIndex = 1;
            this.Btn_outputWithDelUser.Click += new System.EventHandler(this.Btn_outputWithDelUser_Click);
            // 
            // Lay_output
            // 
            this.Lay_output.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Lay_output.Controls.Add(this.Chk_outputWithDelUser);
            this.Lay_output.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.Lay_output.Location = new System.Drawing.Point(13, 3);
            this.Lay_output.Name = "Lay_output";
            this.Lay_output.Size = new System.Drawing.Size(274, 66);
            this.Lay_output.TabIndex = 2;
            // 
            // Chk_outputWithDelUser
            // 
            this.Chk_outputWithDelUser.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Chk_outputWithDelUser.Location = new System.Drawing.Point(79, 3);
            this.Chk_outputWithDelUser.Name = "Chk_outputWithDelUser";
            this.Chk_outputWithDelUser.Size = new System.Drawing.Size(192, 21);
            this.Chk_outputWithDelUser.TabIndex = 1;
            this.Chk_outputWithDelUser.UseVisualStyleBackColor = true;
            // 
            // Lay_ScreenButton
            // 
            this.Lay_ScreenButton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Lay_ScreenButton.Controls.Add(this.Btn_Cancel);
            this.Lay_ScreenButton.Controls.Add(this.Btn_Regist);
            this.Lay_ScreenButton.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.Lay_ScreenButton.Location = new System.Drawing.Point(432, 576);
            this.Lay_ScreenButton.Margin = new System.Windows.Forms.Padding(4);
            this.Lay_ScreenButton.Name = "Lay_ScreenButton";
            this.Lay_ScreenButton.Size = new System.Drawing.Size(752, 32);
            this.Lay_ScreenButton.TabIndex = 4;
            // 
            // M0004_User
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(1204, 679);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.Screen0004;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "M0004_User";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.M0004_User_FormClosing);
            this.Load += new System.EventHandler(this.M0004_User_Load);

            this.panel.ResumeLayout(false);
            this.Tab_Group.ResumeLayout(false);
            this.TabPage_Group.ResumeLayout(false);
            this.Lay_GroupTab.ResumeLayout(false);
            this.Lay_GroupUpDown.ResumeLayout(false);
            this.Lay_GroupButton.ResumeLayout(false);
            this.Tab_Member.ResumeLayout(false);
            this.TabPage_Member.ResumeLayout(false);
            this.Lay_MemberTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Member)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Member_Sheet1)).EndInit();
            this.Lay_outputAllMember.ResumeLayout(false);
            this.Tab_User.ResumeLayout(false);
            this.TabPage_User.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Spr_User)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_User_Sheet1)).EndInit();
            this.Lay_Screen.ResumeLayout(false);
            this.Lay_UserTab.ResumeLayout(false);
            this.Lay_UserButton.ResumeLayout(false);
            this.Lay_Filter.ResumeLayout(false);
            this.Lay_Filter.PerformLayout();
            this.Lay_outputWithDelUser.ResumeLayout(false);
            this.Lay_output.ResumeLayout(false);
            this.Lay_ScreenButton.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected DrawingManagementCommon.FormControl.DmsTabControl Tab_Group;
        protected System.Windows.Forms.TabPage TabPage_Group;
        protected System.Windows.Forms.TableLayoutPanel Lay_GroupTab;
        protected System.Windows.Forms.FlowLayoutPanel Lay_GroupUpDown;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_UpGroup;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_DownGroup;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_outputCsv;
        protected DrawingManagementCommon.FormControl.DmsTreeView Tree_Group;
        protected System.Windows.Forms.FlowLayoutPanel Lay_GroupButton;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_AddGroup;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_DelGroup;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_ChangeGroupName;
        protected DrawingManagementCommon.FormControl.DmsTabControl Tab_Member;
        protected System.Windows.Forms.TabPage TabPage_Member;
        protected System.Windows.Forms.TableLayoutPanel Lay_MemberTab;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_AddMember;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_DelMember;
        protected DrawingManagementCommon.FormControl.DmsSpread Spr_Member;
        protected FarPoint.Win.Spread.SheetView Spr_Member_Sheet1;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_outputAllMember;
        protected System.Windows.Forms.TableLayoutPanel Lay_outputAllMember;
        protected DrawingManagementCommon.FormControl.DmsCheckbox Chk_outputAllMember;
        protected DrawingManagementCommon.FormControl.DmsTabControl Tab_User;
        protected System.Windows.Forms.TabPage TabPage_User;
        protected DrawingManagementCommon.FormControl.DmsSpread Spr_User;
        protected FarPoint.Win.Spread.SheetView Spr_User_Sheet1;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_AddUser;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_EditUser;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_DelUser;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_Regist;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_Cancel;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_RollConfig;
        protected System.Windows.Forms.TableLayoutPanel Lay_Screen;
        protected System.Windows.Forms.TableLayoutPanel Lay_UserTab;
        protected System.Windows.Forms.FlowLayoutPanel Lay_UserButton;
        protected System.Windows.Forms.FlowLayoutPanel Lay_Filter;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_Filter;
        protected DrawingManagementCommon.FormControl.DmsTextBox Txt_Filter;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_Filter;
        protected System.Windows.Forms.FlowLayoutPanel Lay_outputWithDelUser;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_outputWithDelUser;
        protected System.Windows.Forms.FlowLayoutPanel Lay_output;
        protected DrawingManagementCommon.FormControl.DmsCheckbox Chk_outputWithDelUser;
        protected System.Windows.Forms.FlowLayoutPanel Lay_ScreenButton;
    }
}
