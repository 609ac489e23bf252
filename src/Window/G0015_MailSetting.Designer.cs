namespace DrawingManagement.Window
{
    partial class G0015_MailSetting
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、それ以外の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.Lbl_Folder = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_FolderInput = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_PushNoticeName = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_PushNoticeName = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_NoticeTrigger = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Cmb_NoticeTrigger = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Lbl_NoticeTo = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_SelectedNoticeTo = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_Subject = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ZokuseiKomoku = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lst_ZokuseiKomoku = new System.Windows.Forms.ListView();
            this.Btn_ZokuseiEdit = new DrawingManagementCommon.FormControl.DmsButton();
            this.Chk_NoticeOff = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Btn_Regist = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lbl_PushNotice = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Btn_Edit = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_CreateCopy = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lbl_Group = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_Group = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Btn_GroupFilter = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lst_ListGroupNoticeTo = new System.Windows.Forms.ListView();
            this.Lst_ListUserNoticeTo = new System.Windows.Forms.ListView();
            this.Btn_GroupSelect = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_GroupDelete = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lst_SelectedUserNoticeTo = new System.Windows.Forms.ListView();
            this.Btn_UserFilter = new DrawingManagementCommon.FormControl.DmsButton();
            this.Txt_User = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_User = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Btn_UserDelete = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_UserSelect = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Delete = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lbl_NoticeOff = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Spr_Subject = new DrawingManagementCommon.FormControl.DmsSpread();
            this.Spr_Subject_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.Lst_SelectedGroupNoticeTo = new System.Windows.Forms.ListView();
            this.Pnl_Display = new System.Windows.Forms.TableLayoutPanel();
            this.Pnl_PushNotice = new System.Windows.Forms.FlowLayoutPanel();
            this.Cmb_PushNotice = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Pnl_NoticeToGrp = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.Lbl_EmptyGrp = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Pnl_NoticeToUser = new System.Windows.Forms.FlowLayoutPanel();
            this.Pnl_MoveUser = new System.Windows.Forms.FlowLayoutPanel();
            this.Lbl_EmptyUser = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Pnl_ZokuseiKomoku = new System.Windows.Forms.FlowLayoutPanel();
            this.Pnl_Regist = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_Cancel = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lbl_EmptySpace = new DrawingManagementCommon.FormControl.DmsLabel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            FarPoint.Win.Spread.InputMap inputMap1 = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap inputMap2 = new FarPoint.Win.Spread.InputMap();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Subject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Subject_Sheet1)).BeginInit();
            this.Pnl_Display.SuspendLayout();
            this.Pnl_PushNotice.SuspendLayout();
            this.Pnl_NoticeToGrp.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.Pnl_NoticeToUser.SuspendLayout();
            this.Pnl_MoveUser.SuspendLayout();
            this.Pnl_ZokuseiKomoku.SuspendLayout();
            this.Pnl_Regist.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.AutoSize = true;
            this.panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel.Controls.Add(this.Pnl_Display);
            this.panel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel.Size = new System.Drawing.Size(751, 697);
            // 
            // Lbl_Folder
            // 
            this.Lbl_Folder.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Folder.AutoSize = true;
            this.Lbl_Folder.LabelTypeId = DrawingManagementCommon.Lang.LabelId.FOLDER;
            this.Lbl_Folder.Location = new System.Drawing.Point(3, 43);
            this.Lbl_Folder.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_Folder.Name = "Lbl_Folder";
            this.Lbl_Folder.Size = new System.Drawing.Size(0, 17);
            this.Lbl_Folder.TabIndex = 2;
            // 
            // Lbl_FolderInput
            // 
            this.Lbl_FolderInput.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_FolderInput.AutoEllipsis = true;
            this.Pnl_Display.SetColumnSpan(this.Lbl_FolderInput, 3);
            this.Lbl_FolderInput.Location = new System.Drawing.Point(109, 42);
            this.Lbl_FolderInput.Name = "Lbl_FolderInput";
            this.Lbl_FolderInput.Size = new System.Drawing.Size(636, 18);
            this.Lbl_FolderInput.TabIndex = 3;
            // 
            // Lbl_PushNoticeName
            // 
            this.Lbl_PushNoticeName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_PushNoticeName.AutoSize = true;
            this.Lbl_PushNoticeName.LabelTypeId = DrawingManagementCommon.Lang.LabelId.PUSH_NOTICE_NAME;
            this.Lbl_PushNoticeName.Location = new System.Drawing.Point(3, 70);
            this.Lbl_PushNoticeName.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_PushNoticeName.Name = "Lbl_PushNoticeName";
            this.Lbl_PushNoticeName.Size = new System.Drawing.Size(0, 17);
            this.Lbl_PushNoticeName.TabIndex = 4;
            // 
            // Txt_PushNoticeName
            // 
            this.Pnl_Display.SetColumnSpan(this.Txt_PushNoticeName, 3);
            this.Txt_PushNoticeName.Location = new System.Drawing.Point(109, 66);
            this.Txt_PushNoticeName.Name = "Txt_PushNoticeName";
            this.Txt_PushNoticeName.Size = new System.Drawing.Size(636, 25);
            this.Txt_PushNoticeName.TabIndex = 5;
            this.Txt_PushNoticeName.WordWrap = false;
            // 
            // Lbl_NoticeTrigger
            // 
            this.Lbl_NoticeTrigger.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_NoticeTrigger.AutoSize = true;
            this.Lbl_NoticeTrigger.LabelTypeId = DrawingManagementCommon.Lang.LabelId.NOTICE_TRIGGER;
            this.Lbl_NoticeTrigger.Location = new System.Drawing.Point(3, 101);
            this.Lbl_NoticeTrigger.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_NoticeTrigger.Name = "Lbl_NoticeTrigger";
            this.Lbl_NoticeTrigger.Size = new System.Drawing.Size(0, 17);
            this.Lbl_NoticeTrigger.TabIndex = 6;
            // 
            // Cmb_NoticeTrigger
            // 
            this.Cmb_NoticeTrigger.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Cmb_NoticeTrigger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_NoticeTrigger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_NoticeTrigger.FormattingEnabled = true;
            this.Cmb_NoticeTrigger.Location = new System.Drawing.Point(3, 3);
            this.Cmb_NoticeTrigger.Name = "Cmb_NoticeTrigger";
            this.Cmb_NoticeTrigger.Size = new System.Drawing.Size(183, 25);
            this.Cmb_NoticeTrigger.TabIndex = 0;
            // 
            // Lbl_NoticeTo
            // 
            this.Lbl_NoticeTo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_NoticeTo.AutoSize = true;
            this.Lbl_NoticeTo.LabelTypeId = DrawingManagementCommon.Lang.LabelId.NOTICE_TO;
            this.Lbl_NoticeTo.Location = new System.Drawing.Point(3, 133);
            this.Lbl_NoticeTo.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_NoticeTo.Name = "Lbl_NoticeTo";
            this.Lbl_NoticeTo.Size = new System.Drawing.Size(0, 17);
            this.Lbl_NoticeTo.TabIndex = 8;
            // 
            // Lbl_SelectedNoticeTo
            // 
            this.Lbl_SelectedNoticeTo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_SelectedNoticeTo.AutoSize = true;
            this.Lbl_SelectedNoticeTo.LabelTypeId = DrawingManagementCommon.Lang.LabelId.SELECTED_NOTICE_TO;
            this.Lbl_SelectedNoticeTo.Location = new System.Drawing.Point(476, 133);
            this.Lbl_SelectedNoticeTo.Name = "Lbl_SelectedNoticeTo";
            this.Lbl_SelectedNoticeTo.Size = new System.Drawing.Size(0, 17);
            this.Lbl_SelectedNoticeTo.TabIndex = 10;
            // 
            // Lbl_Subject
            // 
            this.Lbl_Subject.AutoSize = true;
            this.Lbl_Subject.LabelTypeId = DrawingManagementCommon.Lang.LabelId.SUBJECT;
            this.Lbl_Subject.Location = new System.Drawing.Point(3, 394);
            this.Lbl_Subject.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_Subject.Name = "Lbl_Subject";
            this.Lbl_Subject.Size = new System.Drawing.Size(0, 17);
            this.Lbl_Subject.TabIndex = 19;
            // 
            // Lbl_ZokuseiKomoku
            // 
            this.Lbl_ZokuseiKomoku.AutoSize = true;
            this.Lbl_ZokuseiKomoku.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ZOKUSEI_KOMOKU;
            this.Lbl_ZokuseiKomoku.Location = new System.Drawing.Point(3, 466);
            this.Lbl_ZokuseiKomoku.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_ZokuseiKomoku.Name = "Lbl_ZokuseiKomoku";
            this.Lbl_ZokuseiKomoku.Size = new System.Drawing.Size(0, 17);
            this.Lbl_ZokuseiKomoku.TabIndex = 21;
            // 
            // Lst_ZokuseiKomoku
            // 
            this.Lst_ZokuseiKomoku.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.Lst_ZokuseiKomoku.HideSelection = false;
            this.Lst_ZokuseiKomoku.Location = new System.Drawing.Point(3, 3);
            this.Lst_ZokuseiKomoku.Name = "Lst_ZokuseiKomoku";
            this.Lst_ZokuseiKomoku.Size = new System.Drawing.Size(300, 180);
            this.Lst_ZokuseiKomoku.TabIndex = 0;
            this.Lst_ZokuseiKomoku.UseCompatibleStateImageBehavior = false;
            // 
            // Btn_ZokuseiEdit
            // 
            this.Btn_ZokuseiEdit.LabelTypeId = DrawingManagementCommon.Lang.LabelId.CORRESPONDED;
            this.Btn_ZokuseiEdit.Location = new System.Drawing.Point(309, 3);
            this.Btn_ZokuseiEdit.Name = "Btn_ZokuseiEdit";
            this.Btn_ZokuseiEdit.Size = new System.Drawing.Size(80, 28);
            this.Btn_ZokuseiEdit.TabIndex = 1;
            this.Btn_ZokuseiEdit.Click += new System.EventHandler(this.Btn_ZokuseiEdit_Click);
            // 
            // Chk_NoticeOff
            // 
            this.Chk_NoticeOff.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_NoticeOff.AutoSize = true;
            this.Chk_NoticeOff.Location = new System.Drawing.Point(109, 653);
            this.Chk_NoticeOff.Name = "Chk_NoticeOff";
            this.Chk_NoticeOff.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Chk_NoticeOff.Size = new System.Drawing.Size(15, 14);
            this.Chk_NoticeOff.TabIndex = 24;
            this.Chk_NoticeOff.UseVisualStyleBackColor = true;
            // 
            // Btn_Regist
            // 
            this.Btn_Regist.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Btn_Regist.LabelTypeId = DrawingManagementCommon.Lang.LabelId.BUTTON_REGIST;
            this.Btn_Regist.Location = new System.Drawing.Point(3, 3);
            this.Btn_Regist.Name = "Btn_Regist";
            this.Btn_Regist.Size = new System.Drawing.Size(80, 28);
            this.Btn_Regist.TabIndex = 0;
            this.Btn_Regist.Click += new System.EventHandler(this.Btn_Regist_Click);
            // 
            // Lbl_PushNotice
            // 
            this.Lbl_PushNotice.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_PushNotice.AutoSize = true;
            this.Lbl_PushNotice.LabelTypeId = DrawingManagementCommon.Lang.LabelId.PUSH_NOTICE;
            this.Lbl_PushNotice.Location = new System.Drawing.Point(3, 11);
            this.Lbl_PushNotice.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_PushNotice.Name = "Lbl_PushNotice";
            this.Lbl_PushNotice.Size = new System.Drawing.Size(0, 17);
            this.Lbl_PushNotice.TabIndex = 0;
            // 
            // Btn_Edit
            // 
            this.Btn_Edit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_Edit.LabelTypeId = DrawingManagementCommon.Lang.LabelId.EDIT;
            this.Btn_Edit.Location = new System.Drawing.Point(192, 3);
            this.Btn_Edit.Name = "Btn_Edit";
            this.Btn_Edit.Size = new System.Drawing.Size(80, 28);
            this.Btn_Edit.TabIndex = 1;
            this.Btn_Edit.Click += new System.EventHandler(this.Btn_Edit_Click);
            // 
            // Btn_CreateCopy
            // 
            this.Btn_CreateCopy.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_CreateCopy.LabelTypeId = DrawingManagementCommon.Lang.LabelId.BUTTON_CREATE_COPY;
            this.Btn_CreateCopy.Location = new System.Drawing.Point(278, 3);
            this.Btn_CreateCopy.Name = "Btn_CreateCopy";
            this.Btn_CreateCopy.Size = new System.Drawing.Size(80, 28);
            this.Btn_CreateCopy.TabIndex = 2;
            this.Btn_CreateCopy.Click += new System.EventHandler(this.Btn_CreateCopy_Click);
            // 
            // Lbl_Group
            // 
            this.Lbl_Group.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Group.AutoSize = true;
            this.Lbl_Group.LabelTypeId = DrawingManagementCommon.Lang.LabelId.GROUP;
            this.Lbl_Group.Location = new System.Drawing.Point(3, 8);
            this.Lbl_Group.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_Group.Name = "Lbl_Group";
            this.Lbl_Group.Size = new System.Drawing.Size(0, 17);
            this.Lbl_Group.TabIndex = 0;
            // 
            // Txt_Group
            // 
            this.Txt_Group.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_Group.Location = new System.Drawing.Point(9, 4);
            this.Txt_Group.Name = "Txt_Group";
            this.Txt_Group.Size = new System.Drawing.Size(98, 25);
            this.Txt_Group.TabIndex = 1;
            this.Txt_Group.WordWrap = false;
            this.Txt_Group.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            // 
            // Btn_GroupFilter
            // 
            this.Btn_GroupFilter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_GroupFilter.AutoSize = true;
            this.Btn_GroupFilter.Image = global::DrawingManagement.Properties.Resources.search;
            this.Btn_GroupFilter.Location = new System.Drawing.Point(113, 3);
            this.Btn_GroupFilter.Name = "Btn_GroupFilter";
            this.Btn_GroupFilter.Size = new System.Drawing.Size(31, 28);
            this.Btn_GroupFilter.TabIndex = 2;
            this.Btn_GroupFilter.Click += new System.EventHandler(this.Btn_GroupFilter_Click);
            // 
            // Lst_ListGroupNoticeTo
            // 
            this.Lst_ListGroupNoticeTo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.Lst_ListGroupNoticeTo.HideSelection = false;
            this.Lst_ListGroupNoticeTo.Location = new System.Drawing.Point(109, 162);
            this.Lst_ListGroupNoticeTo.MultiSelect = false;
            this.Lst_ListGroupNoticeTo.Name = "Lst_ListGroupNoticeTo";
            this.Lst_ListGroupNoticeTo.Size = new System.Drawing.Size(269, 93);
            this.Lst_ListGroupNoticeTo.TabIndex = 12;
            this.Lst_ListGroupNoticeTo.UseCompatibleStateImageBehavior = false;
            // 
            // Lst_ListUserNoticeTo
            // 
            this.Lst_ListUserNoticeTo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.Lst_ListUserNoticeTo.HideSelection = false;
            this.Lst_ListUserNoticeTo.Location = new System.Drawing.Point(109, 295);
            this.Lst_ListUserNoticeTo.MultiSelect = false;
            this.Lst_ListUserNoticeTo.Name = "Lst_ListUserNoticeTo";
            this.Lst_ListUserNoticeTo.Size = new System.Drawing.Size(269, 93);
            this.Lst_ListUserNoticeTo.TabIndex = 16;
            this.Lst_ListUserNoticeTo.UseCompatibleStateImageBehavior = false;
            // 
            // Btn_GroupSelect
            // 
            this.Btn_GroupSelect.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Btn_GroupSelect.LabelTypeId = DrawingManagementCommon.Lang.LabelId.SELECT;
            this.Btn_GroupSelect.Location = new System.Drawing.Point(3, 3);
            this.Btn_GroupSelect.Name = "Btn_GroupSelect";
            this.Btn_GroupSelect.Size = new System.Drawing.Size(80, 28);
            this.Btn_GroupSelect.TabIndex = 0;
            this.Btn_GroupSelect.Click += new System.EventHandler(this.Btn_GroupSelect_Click);
            // 
            // Btn_GroupDelete
            // 
            this.Btn_GroupDelete.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Btn_GroupDelete.LabelTypeId = DrawingManagementCommon.Lang.LabelId.DELETE;
            this.Btn_GroupDelete.Location = new System.Drawing.Point(3, 52);
            this.Btn_GroupDelete.Name = "Btn_GroupDelete";
            this.Btn_GroupDelete.Size = new System.Drawing.Size(80, 28);
            this.Btn_GroupDelete.TabIndex = 2;
            this.Btn_GroupDelete.Click += new System.EventHandler(this.Btn_GroupDelete_Click);
            // 
            // Lst_SelectedUserNoticeTo
            // 
            this.Lst_SelectedUserNoticeTo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.Lst_SelectedUserNoticeTo.HideSelection = false;
            this.Lst_SelectedUserNoticeTo.Location = new System.Drawing.Point(476, 295);
            this.Lst_SelectedUserNoticeTo.MultiSelect = false;
            this.Lst_SelectedUserNoticeTo.Name = "Lst_SelectedUserNoticeTo";
            this.Lst_SelectedUserNoticeTo.Size = new System.Drawing.Size(269, 93);
            this.Lst_SelectedUserNoticeTo.TabIndex = 18;
            this.Lst_SelectedUserNoticeTo.UseCompatibleStateImageBehavior = false;
            // 
            // Btn_UserFilter
            // 
            this.Btn_UserFilter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_UserFilter.AutoSize = true;
            this.Btn_UserFilter.Image = global::DrawingManagement.Properties.Resources.search;
            this.Btn_UserFilter.Location = new System.Drawing.Point(113, 3);
            this.Btn_UserFilter.Name = "Btn_UserFilter";
            this.Btn_UserFilter.Size = new System.Drawing.Size(31, 28);
            this.Btn_UserFilter.TabIndex = 2;
            this.Btn_UserFilter.Click += new System.EventHandler(this.Btn_UserFilter_Click);
            // 
            // Txt_User
            // 
            this.Txt_User.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_User.Location = new System.Drawing.Point(9, 4);
            this.Txt_User.Name = "Txt_User";
            this.Txt_User.Size = new System.Drawing.Size(98, 25);
            this.Txt_User.TabIndex = 1;
            this.Txt_User.WordWrap = false;
            this.Txt_User.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            // 
            // Lbl_User
            // 
            this.Lbl_User.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_User.AutoSize = true;
            this.Lbl_User.LabelTypeId = DrawingManagementCommon.Lang.LabelId.USER;
            this.Lbl_User.Location = new System.Drawing.Point(3, 8);
            this.Lbl_User.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_User.Name = "Lbl_User";
            this.Lbl_User.Size = new System.Drawing.Size(0, 17);
            this.Lbl_User.TabIndex = 0;
            // 
            // Btn_UserDelete
            // 
            this.Btn_UserDelete.LabelTypeId = DrawingManagementCommon.Lang.LabelId.DELETE;
            this.Btn_UserDelete.Location = new System.Drawing.Point(3, 52);
            this.Btn_UserDelete.Name = "Btn_UserDelete";
            this.Btn_UserDelete.Size = new System.Drawing.Size(80, 28);
            this.Btn_UserDelete.TabIndex = 2;
            this.Btn_UserDelete.Click += new System.EventHandler(this.Btn_UserDelete_Click);
            // 
            // Btn_UserSelect
            // 
            this.Btn_UserSelect.LabelTypeId = DrawingManagementCommon.Lang.LabelId.SELECT;
            this.Btn_UserSelect.Location = new System.Drawing.Point(3, 3);
            this.Btn_UserSelect.Name = "Btn_UserSelect";
            this.Btn_UserSelect.Size = new System.Drawing.Size(80, 28);
            this.Btn_UserSelect.TabIndex = 0;
            this.Btn_UserSelect.Click += new System.EventHandler(this.Btn_UserSelect_Click);
            // 
            // Btn_Delete
            // 
            this.Btn_Delete.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Btn_Delete.LabelTypeId = DrawingManagementCommon.Lang.LabelId.BUTTON_DELETE;
            this.Btn_Delete.Location = new System.Drawing.Point(89, 3);
            this.Btn_Delete.Name = "Btn_Delete";
            this.Btn_Delete.Size = new System.Drawing.Size(80, 28);
            this.Btn_Delete.TabIndex = 1;
            this.Btn_Delete.Click += new System.EventHandler(this.Btn_Delete_Click);
            // 
            // Lbl_NoticeOff
            // 
            this.Lbl_NoticeOff.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_NoticeOff.AutoSize = true;
            this.Lbl_NoticeOff.LabelTypeId = DrawingManagementCommon.Lang.LabelId.PUSH_NOTICE_OFF_FLG;
            this.Lbl_NoticeOff.Location = new System.Drawing.Point(3, 652);
            this.Lbl_NoticeOff.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_NoticeOff.Name = "Lbl_NoticeOff";
            this.Lbl_NoticeOff.Size = new System.Drawing.Size(0, 17);
            this.Lbl_NoticeOff.TabIndex = 23;
            // 
            // Spr_Subject
            // 
            this.Spr_Subject.AccessibleDescription = "";
            this.Spr_Subject.AllowUserZoom = false;
            this.Pnl_Display.SetColumnSpan(this.Spr_Subject, 3);
            this.Spr_Subject.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spr_Subject.DisplayControled = false;
            this.Spr_Subject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Spr_Subject.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.Spr_Subject.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_Subject.HorizontalScrollBar.Name = "";
            this.Spr_Subject.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.Spr_Subject.Location = new System.Drawing.Point(109, 394);
            this.Spr_Subject.Name = "Spr_Subject";
            this.Spr_Subject.NoSortColumnIndex = new int[0];
            this.Spr_Subject.PerpetuationSerialId = null;
            this.Spr_Subject.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spr_Subject.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spr_Subject_Sheet1});
            this.Spr_Subject.Size = new System.Drawing.Size(636, 66);
            this.Spr_Subject.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spr_Subject.TabIndex = 20;
            this.Spr_Subject.UseClipboardCopy = false;
            this.Spr_Subject.UseFrozen = false;
            this.Spr_Subject.UseOutputCsv = false;
            this.Spr_Subject.UseOutputExcel = false;
            this.Spr_Subject.UsePreviewKeyDown = false;
            this.Spr_Subject.UseSort = false;
            this.Spr_Subject.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_Subject.VerticalScrollBar.Name = "";
            this.Spr_Subject.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
            this.Spr_Subject.VisualStyles = FarPoint.Win.VisualStyles.Off;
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
            this.Spr_Subject.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap1);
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
            this.Spr_Subject.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap2);
            // 
            // Spr_Subject_Sheet1
            // 
            this.Spr_Subject_Sheet1.Reset();
            this.Spr_Subject_Sheet1.SheetName = "Sheet1";
            this.Spr_Subject_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.Spr_Subject_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Default;
            this.Spr_Subject_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Subject_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Subject_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Subject_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.Spr_Subject_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_Subject_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Subject_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Subject_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Subject_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Subject_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.Spr_Subject_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_Subject_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Subject_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Subject_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Subject_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Subject_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.Spr_Subject_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_Subject_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Subject_Sheet1.DataAutoCellTypes = false;
            this.Spr_Subject_Sheet1.DataAutoSizeColumns = false;
            this.Spr_Subject_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Subject_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Subject_Sheet1.DefaultStyle.Locked = false;
            this.Spr_Subject_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.Spr_Subject_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Subject_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Subject_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Subject_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.Spr_Subject_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spr_Subject_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Subject_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Subject_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Subject_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Subject_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.Spr_Subject_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spr_Subject_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Subject_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Subject_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Subject_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Subject_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.Spr_Subject_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spr_Subject_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Subject_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Subject_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Subject_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Subject_Sheet1.SheetCornerStyle.Locked = false;
            this.Spr_Subject_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_Subject_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Subject_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // Lst_SelectedGroupNoticeTo
            // 
            this.Lst_SelectedGroupNoticeTo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.Lst_SelectedGroupNoticeTo.HideSelection = false;
            this.Lst_SelectedGroupNoticeTo.Location = new System.Drawing.Point(476, 162);
            this.Lst_SelectedGroupNoticeTo.MultiSelect = false;
            this.Lst_SelectedGroupNoticeTo.Name = "Lst_SelectedGroupNoticeTo";
            this.Lst_SelectedGroupNoticeTo.Size = new System.Drawing.Size(269, 93);
            this.Lst_SelectedGroupNoticeTo.TabIndex = 14;
            this.Lst_SelectedGroupNoticeTo.UseCompatibleStateImageBehavior = false;
            // 
            // Pnl_Display
            // 
            this.Pnl_Display.AutoSize = true;
            this.Pnl_Display.ColumnCount = 4;
            this.Pnl_Display.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_Display.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_Display.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_Display.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_Display.Controls.Add(this.Lbl_PushNotice, 0, 0);
            this.Pnl_Display.Controls.Add(this.Lbl_NoticeOff, 0, 10);
            this.Pnl_Display.Controls.Add(this.Chk_NoticeOff, 1, 10);
            this.Pnl_Display.Controls.Add(this.Spr_Subject, 1, 8);
            this.Pnl_Display.Controls.Add(this.Lst_SelectedGroupNoticeTo, 3, 5);
            this.Pnl_Display.Controls.Add(this.Lbl_ZokuseiKomoku, 0, 9);
            this.Pnl_Display.Controls.Add(this.Pnl_PushNotice, 1, 0);
            this.Pnl_Display.Controls.Add(this.Lbl_Folder, 0, 1);
            this.Pnl_Display.Controls.Add(this.Lbl_Subject, 0, 8);
            this.Pnl_Display.Controls.Add(this.Lst_SelectedUserNoticeTo, 3, 7);
            this.Pnl_Display.Controls.Add(this.Lst_ListUserNoticeTo, 1, 7);
            this.Pnl_Display.Controls.Add(this.Lbl_FolderInput, 1, 1);
            this.Pnl_Display.Controls.Add(this.Lbl_PushNoticeName, 0, 2);
            this.Pnl_Display.Controls.Add(this.Lbl_NoticeTrigger, 0, 3);
            this.Pnl_Display.Controls.Add(this.Lbl_NoticeTo, 0, 4);
            this.Pnl_Display.Controls.Add(this.Txt_PushNoticeName, 1, 2);
            this.Pnl_Display.Controls.Add(this.Pnl_NoticeToGrp, 1, 4);
            this.Pnl_Display.Controls.Add(this.Lbl_SelectedNoticeTo, 3, 4);
            this.Pnl_Display.Controls.Add(this.Lst_ListGroupNoticeTo, 1, 5);
            this.Pnl_Display.Controls.Add(this.flowLayoutPanel1, 2, 5);
            this.Pnl_Display.Controls.Add(this.Pnl_NoticeToUser, 1, 6);
            this.Pnl_Display.Controls.Add(this.Pnl_MoveUser, 2, 7);
            this.Pnl_Display.Controls.Add(this.Pnl_ZokuseiKomoku, 1, 9);
            this.Pnl_Display.Controls.Add(this.Pnl_Regist, 0, 11);
            this.Pnl_Display.Controls.Add(this.Lbl_EmptySpace, 0, 5);
            this.Pnl_Display.Controls.Add(this.flowLayoutPanel2, 1, 3);
            this.Pnl_Display.Location = new System.Drawing.Point(0, 0);
            this.Pnl_Display.Name = "Pnl_Display";
            this.Pnl_Display.RowCount = 11;
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Pnl_Display.Size = new System.Drawing.Size(748, 710);
            this.Pnl_Display.TabIndex = 0;
            // 
            // Pnl_PushNotice
            // 
            this.Pnl_PushNotice.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Pnl_PushNotice.AutoSize = true;
            this.Pnl_Display.SetColumnSpan(this.Pnl_PushNotice, 3);
            this.Pnl_PushNotice.Controls.Add(this.Cmb_PushNotice);
            this.Pnl_PushNotice.Controls.Add(this.Btn_Edit);
            this.Pnl_PushNotice.Controls.Add(this.Btn_CreateCopy);
            this.Pnl_PushNotice.Location = new System.Drawing.Point(109, 3);
            this.Pnl_PushNotice.Name = "Pnl_PushNotice";
            this.Pnl_PushNotice.Size = new System.Drawing.Size(361, 34);
            this.Pnl_PushNotice.TabIndex = 1;
            this.Pnl_PushNotice.WrapContents = false;
            // 
            // Cmb_PushNotice
            // 
            this.Cmb_PushNotice.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Cmb_PushNotice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_PushNotice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_PushNotice.FormattingEnabled = true;
            this.Cmb_PushNotice.Location = new System.Drawing.Point(3, 5);
            this.Cmb_PushNotice.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.Cmb_PushNotice.Name = "Cmb_PushNotice";
            this.Cmb_PushNotice.Size = new System.Drawing.Size(183, 25);
            this.Cmb_PushNotice.TabIndex = 0;
            this.Cmb_PushNotice.SelectedIndexChanged += new System.EventHandler(this.Cmb_PushNotice_SelectedIndexChanged);
            // 
            // Pnl_NoticeToGrp
            // 
            this.Pnl_NoticeToGrp.AutoSize = true;
            this.Pnl_Display.SetColumnSpan(this.Pnl_NoticeToGrp, 2);
            this.Pnl_NoticeToGrp.Controls.Add(this.Lbl_Group);
            this.Pnl_NoticeToGrp.Controls.Add(this.Txt_Group);
            this.Pnl_NoticeToGrp.Controls.Add(this.Btn_GroupFilter);
            this.Pnl_NoticeToGrp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_NoticeToGrp.Location = new System.Drawing.Point(106, 125);
            this.Pnl_NoticeToGrp.Margin = new System.Windows.Forms.Padding(0);
            this.Pnl_NoticeToGrp.Name = "Pnl_NoticeToGrp";
            this.Pnl_NoticeToGrp.Size = new System.Drawing.Size(367, 34);
            this.Pnl_NoticeToGrp.TabIndex = 9;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.Btn_GroupSelect);
            this.flowLayoutPanel1.Controls.Add(this.Lbl_EmptyGrp);
            this.flowLayoutPanel1.Controls.Add(this.Btn_GroupDelete);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(384, 167);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(86, 83);
            this.flowLayoutPanel1.TabIndex = 13;
            // 
            // Lbl_EmptyGrp
            // 
            this.Lbl_EmptyGrp.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_EmptyGrp.Location = new System.Drawing.Point(38, 34);
            this.Lbl_EmptyGrp.Name = "Lbl_EmptyGrp";
            this.Lbl_EmptyGrp.Size = new System.Drawing.Size(10, 15);
            this.Lbl_EmptyGrp.TabIndex = 1;
            // 
            // Pnl_NoticeToUser
            // 
            this.Pnl_NoticeToUser.AutoSize = true;
            this.Pnl_Display.SetColumnSpan(this.Pnl_NoticeToUser, 2);
            this.Pnl_NoticeToUser.Controls.Add(this.Lbl_User);
            this.Pnl_NoticeToUser.Controls.Add(this.Txt_User);
            this.Pnl_NoticeToUser.Controls.Add(this.Btn_UserFilter);
            this.Pnl_NoticeToUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_NoticeToUser.Location = new System.Drawing.Point(106, 258);
            this.Pnl_NoticeToUser.Margin = new System.Windows.Forms.Padding(0);
            this.Pnl_NoticeToUser.Name = "Pnl_NoticeToUser";
            this.Pnl_NoticeToUser.Size = new System.Drawing.Size(367, 34);
            this.Pnl_NoticeToUser.TabIndex = 15;
            // 
            // Pnl_MoveUser
            // 
            this.Pnl_MoveUser.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Pnl_MoveUser.AutoSize = true;
            this.Pnl_MoveUser.Controls.Add(this.Btn_UserSelect);
            this.Pnl_MoveUser.Controls.Add(this.Lbl_EmptyUser);
            this.Pnl_MoveUser.Controls.Add(this.Btn_UserDelete);
            this.Pnl_MoveUser.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.Pnl_MoveUser.Location = new System.Drawing.Point(384, 300);
            this.Pnl_MoveUser.Name = "Pnl_MoveUser";
            this.Pnl_MoveUser.Size = new System.Drawing.Size(86, 83);
            this.Pnl_MoveUser.TabIndex = 17;
            // 
            // Lbl_EmptyUser
            // 
            this.Lbl_EmptyUser.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_EmptyUser.Location = new System.Drawing.Point(38, 34);
            this.Lbl_EmptyUser.Name = "Lbl_EmptyUser";
            this.Lbl_EmptyUser.Size = new System.Drawing.Size(10, 15);
            this.Lbl_EmptyUser.TabIndex = 1;
            // 
            // Pnl_ZokuseiKomoku
            // 
            this.Pnl_ZokuseiKomoku.AutoSize = true;
            this.Pnl_Display.SetColumnSpan(this.Pnl_ZokuseiKomoku, 3);
            this.Pnl_ZokuseiKomoku.Controls.Add(this.Lst_ZokuseiKomoku);
            this.Pnl_ZokuseiKomoku.Controls.Add(this.Btn_ZokuseiEdit);
            this.Pnl_ZokuseiKomoku.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_ZokuseiKomoku.Location = new System.Drawing.Point(106, 463);
            this.Pnl_ZokuseiKomoku.Margin = new System.Windows.Forms.Padding(0);
            this.Pnl_ZokuseiKomoku.Name = "Pnl_ZokuseiKomoku";
            this.Pnl_ZokuseiKomoku.Size = new System.Drawing.Size(642, 186);
            this.Pnl_ZokuseiKomoku.TabIndex = 22;
            // 
            // Pnl_Regist
            // 
            this.Pnl_Regist.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Pnl_Regist.AutoSize = true;
            this.Pnl_Display.SetColumnSpan(this.Pnl_Regist, 4);
            this.Pnl_Regist.Controls.Add(this.Btn_Cancel);
            this.Pnl_Regist.Controls.Add(this.Btn_Delete);
            this.Pnl_Regist.Controls.Add(this.Btn_Regist);
            this.Pnl_Regist.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.Pnl_Regist.Location = new System.Drawing.Point(490, 674);
            this.Pnl_Regist.Margin = new System.Windows.Forms.Padding(0);
            this.Pnl_Regist.Name = "Pnl_Regist";
            this.Pnl_Regist.Size = new System.Drawing.Size(258, 34);
            this.Pnl_Regist.TabIndex = 25;
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.BUTTON_CANCEL;
            this.Btn_Cancel.Location = new System.Drawing.Point(175, 3);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(80, 28);
            this.Btn_Cancel.TabIndex = 2;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // Lbl_EmptySpace
            // 
            this.Lbl_EmptySpace.Location = new System.Drawing.Point(3, 162);
            this.Lbl_EmptySpace.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_EmptySpace.Name = "Lbl_EmptySpace";
            this.Lbl_EmptySpace.Size = new System.Drawing.Size(100, 25);
            this.Lbl_EmptySpace.TabIndex = 11;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.flowLayoutPanel2.AutoSize = true;
            this.Pnl_Display.SetColumnSpan(this.flowLayoutPanel2, 3);
            this.flowLayoutPanel2.Controls.Add(this.Cmb_NoticeTrigger);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(106, 94);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.MinimumSize = new System.Drawing.Size(189, 31);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(189, 31);
            this.flowLayoutPanel2.TabIndex = 7;
            // 
            // G0015_MailSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(751, 735);
            this.Font = new System.Drawing.Font("メイリオ", 8F);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.MAIL_SETTING;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "G0015_MailSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.G0015_MailSetting_Load);
            this.Shown += new System.EventHandler(this.G0015_MailSetting_Shown);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Subject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Subject_Sheet1)).EndInit();
            this.Pnl_Display.ResumeLayout(false);
            this.Pnl_Display.PerformLayout();
            this.Pnl_PushNotice.ResumeLayout(false);
            this.Pnl_NoticeToGrp.ResumeLayout(false);
            this.Pnl_NoticeToGrp.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.Pnl_NoticeToUser.ResumeLayout(false);
            this.Pnl_NoticeToUser.PerformLayout();
            this.Pnl_MoveUser.ResumeLayout(false);
            this.Pnl_ZokuseiKomoku.ResumeLayout(false);
            this.Pnl_Regist.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_Folder;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_FolderInput;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_PushNoticeName;
        protected DrawingManagementCommon.FormControl.DmsTextBox Txt_PushNoticeName;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_NoticeTrigger;
        protected DrawingManagementCommon.FormControl.DmsComboBox Cmb_NoticeTrigger;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_NoticeTo;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_SelectedNoticeTo;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_Subject;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_ZokuseiKomoku;
        protected System.Windows.Forms.ListView Lst_ZokuseiKomoku;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_ZokuseiEdit;
        protected DrawingManagementCommon.FormControl.DmsCheckbox Chk_NoticeOff;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_Regist;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_CreateCopy;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_Edit;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_PushNotice;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_GroupFilter;
        protected DrawingManagementCommon.FormControl.DmsTextBox Txt_Group;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_Group;
        protected System.Windows.Forms.ListView Lst_ListGroupNoticeTo;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_UserFilter;
        protected DrawingManagementCommon.FormControl.DmsTextBox Txt_User;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_User;
        protected System.Windows.Forms.ListView Lst_ListUserNoticeTo;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_GroupSelect;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_GroupDelete;
        protected System.Windows.Forms.ListView Lst_SelectedUserNoticeTo;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_UserSelect;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_UserDelete;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_NoticeOff;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_Delete;
        protected DrawingManagementCommon.FormControl.DmsSpread Spr_Subject;
        protected FarPoint.Win.Spread.SheetView Spr_Subject_Sheet1;

        #endregion
        protected System.Windows.Forms.ListView Lst_SelectedGroupNoticeTo;
        protected System.Windows.Forms.TableLayoutPanel Pnl_Display;
        protected System.Windows.Forms.FlowLayoutPanel Pnl_PushNotice;
        protected System.Windows.Forms.FlowLayoutPanel Pnl_NoticeToGrp;
        protected System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_EmptyGrp;
        protected System.Windows.Forms.FlowLayoutPanel Pnl_NoticeToUser;
        protected System.Windows.Forms.FlowLayoutPanel Pnl_MoveUser;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_EmptyUser;
        protected System.Windows.Forms.FlowLayoutPanel Pnl_ZokuseiKomoku;
        protected System.Windows.Forms.FlowLayoutPanel Pnl_Regist;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_EmptySpace;
        protected DrawingManagementCommon.FormControl.DmsComboBox Cmb_PushNotice;
        protected System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_Cancel;
    }
}
