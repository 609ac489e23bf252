/*
 * Builds the mail notice setting window and lays out every control in one two-column, twelve-row
 * table. The table holds the notice selector with its edit and copy buttons, a folder label, a
 * name box, and a five-page recipient tab control. Three of the tab pages pair a source list and a
 * selected list with add/remove buttons and a filter box; the other two hold a CC spreadsheet and
 * a recipient list spreadsheet. Below come subject and body spreadsheets, an attribute-item list,
 * two check boxes and the register, delete and cancel buttons. The four FarPoint spreads all go
 * through SetupSpread and SetupSheet, so they share one focus renderer and the same key maps.
 * Layout is suspended and each spread and sheet is put in BeginInit before properties are set,
 * then EndInit and ResumeLayout run at the end.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Window;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using static DrawingManagement.Window.G0020_MailNoticeSetting;
using DrawingManagement.Properties;

namespace DrawingManagement.Window
{
    /// <summary>
    /// G0020_MailNoticeSettingクラス
    /// </summary>
    public partial class G0020_MailNoticeSetting : DmsBaseForm
    {
        /// <summary>
        /// 画面部品の生成と配置
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DefaultFocusIndicatorRenderer focusRenderer = new DefaultFocusIndicatorRenderer();
            this.Spr_Subject_Sheet1 = new SheetView();
            this.Spr_Subject = new DmsSpread();
            this.Spr_Sentence_Sheet1 = new SheetView();
            this.Spr_Sentence = new DmsSpread();
            this.Tab_NoticeTo = new DmsTabControl();
            this.TabPage_Group = new TabPage();
            this.Lay_UserGroupTab = new TableLayoutPanel();
            this.Lst_SelectedGroupNoticeTo = new ListView();
            this.Lst_ListGroupNoticeTo = new ListView();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.Btn_GroupSelect = new DmsButton();
            this.dmsLabel3 = new DmsLabel();
            this.Btn_GroupDelete = new DmsButton();
            this.Lbl_Group_SelectNotice = new DmsLabel();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.Lbl_Group = new DmsLabel();
            this.Btn_GroupFilter = new DmsButton();
            this.Txt_Group = new DmsTextBox();
            this.TabPage_User = new TabPage();
            this.Lay_UserTab = new TableLayoutPanel();
            this.Lst_SelectedUserNoticeTo = new ListView();
            this.Lst_ListUserNoticeTo = new ListView();
            this.flowLayoutPanel2 = new FlowLayoutPanel();
            this.Btn_UserSelect = new DmsButton();
            this.dmsLabel1 = new DmsLabel();
            this.Btn_UserDelete = new DmsButton();
            this.Lbl_User_SelectNotice = new DmsLabel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.Lbl_User = new DmsLabel();
            this.Btn_UserFilter = new DmsButton();
            this.Txt_User = new DmsTextBox();
            this.TabPage_ZokuseiKomoku = new TabPage();
            this.Lay_ZokuseiTab = new TableLayoutPanel();
            this.Lst_ListZokuseiTo = new ListView();
            this.flowLayoutPanel3 = new FlowLayoutPanel();
            this.Btn_ZokuseiKomokuSelect = new DmsButton();
            this.dmsLabel2 = new DmsLabel();
            this.Btn_ZokuseiKomokuDelete = new DmsButton();
            this.Lbl_NoticeZokuseiHelp = new DmsLabel();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.Lbl_ZokuseiKoumoku = new DmsLabel();
            this.Btn_ZokuseiKoumokuFilter = new DmsButton();
            this.Txt_ZokuseiKoumoku = new DmsTextBox();
            this.Lst_SelectedZokuseiKomokuTo = new ListView();
            this.TabPage_CCAddress = new TabPage();
            this.Lay_CCTab = new TableLayoutPanel();
            this.Spr_CCAddress = new DmsSpread();
            this.Spr_CCAddress_Sheet1 = new SheetView();
            this.TabPage_SentToList = new TabPage();
            this.Lay_SentToListTab = new TableLayoutPanel();
            this.Spr_SendToList = new DmsSpread();
            this.Spr_SendToList_Sheet1 = new SheetView();
            this.Lbl_SendtoListHelp = new DmsLabel();
            this.Pnl_Regist = new FlowLayoutPanel();
            this.Btn_Cancel = new DmsButton();
            this.Btn_Delete = new DmsButton();
            this.Btn_Regist = new DmsButton();
            this.Pnl_PushNotice = new FlowLayoutPanel();
            this.Cmb_MailNotice = new DmsComboBox();
            this.Btn_Edit = new DmsButton();
            this.Btn_CreateCopy = new DmsButton();
            this.Txt_MailNoticeName = new DmsTextBox();
            this.Lbl_MailNotice = new DmsLabel();
            this.Lbl_Filter = new DmsLabel();
            this.Lbl_FolderInput = new DmsLabel();
            this.Lbl_MailNoticeName = new DmsLabel();
            this.Lbl_NoticeTo = new DmsLabel();
            this.Lbl_Subject = new DmsLabel();
            this.Lbl_Sentence = new DmsLabel();
            this.Lbl_ZokuseiKomoku = new DmsLabel();
            this.Pnl_ZokuseiKomoku = new FlowLayoutPanel();
            this.Lst_ZokuseiKomoku = new ListView();
            this.Btn_ZokuseiEdit = new DmsButton();
            this.Chk_CollectUnsend = new DmsCheckbox();
            this.Lbl_NoticeOff = new DmsLabel();
            this.Chk_NoticeOff = new DmsCheckbox();
            this.Lay_MailNoticeSetting = new TableLayoutPanel();
            this.Lbl_collectUnsend = new DmsLabel();
            this.panel.SuspendLayout();
            ((ISupportInitialize)this.Spr_Subject_Sheet1).BeginInit();
            ((ISupportInitialize)this.Spr_Subject).BeginInit();
            ((ISupportInitialize)this.Spr_Sentence_Sheet1).BeginInit();
            ((ISupportInitialize)this.Spr_Sentence).BeginInit();
            this.Tab_NoticeTo.SuspendLayout();
            this.TabPage_Group.SuspendLayout();
            this.Lay_UserGroupTab.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.TabPage_User.SuspendLayout();
            this.Lay_UserTab.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.TabPage_ZokuseiKomoku.SuspendLayout();
            this.Lay_ZokuseiTab.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.TabPage_CCAddress.SuspendLayout();
            this.Lay_CCTab.SuspendLayout();
            ((ISupportInitialize)this.Spr_CCAddress).BeginInit();
            ((ISupportInitialize)this.Spr_CCAddress_Sheet1).BeginInit();
            this.TabPage_SentToList.SuspendLayout();
            this.Lay_SentToListTab.SuspendLayout();
            ((ISupportInitialize)this.Spr_SendToList).BeginInit();
            ((ISupportInitialize)this.Spr_SendToList_Sheet1).BeginInit();
            this.Pnl_Regist.SuspendLayout();
            this.Pnl_PushNotice.SuspendLayout();
            this.Pnl_ZokuseiKomoku.SuspendLayout();
            this.Lay_MailNoticeSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.Lay_MailNoticeSetting);
            this.panel.Margin = new Padding(4, 6, 4, 6);
            this.panel.Size = new Size(768, 735);
            // 
            // Spr_Subject
            // 
            SetupSheet(this.Spr_Subject_Sheet1);
            SetupSpread(this.Spr_Subject, this.Spr_Subject_Sheet1, focusRenderer, "Spr_Subject", new Point(112, 299), new Size(640, 25), 9);
            // 
            // Spr_Sentence
            // 
            SetupSheet(this.Spr_Sentence_Sheet1);
            SetupSpread(this.Spr_Sentence, this.Spr_Sentence_Sheet1, focusRenderer, "Spr_Sentence", new Point(112, 343), new Size(640, 140), 11);
            // 
            // Tab_NoticeTo
            // 
            this.Tab_NoticeTo.Controls.Add(this.TabPage_Group);
            this.Tab_NoticeTo.Controls.Add(this.TabPage_User);
            this.Tab_NoticeTo.Controls.Add(this.TabPage_ZokuseiKomoku);
            this.Tab_NoticeTo.Controls.Add(this.TabPage_CCAddress);
            this.Tab_NoticeTo.Controls.Add(this.TabPage_SentToList);
            this.Tab_NoticeTo.Location = new Point(112, 114);
            this.Tab_NoticeTo.Name = "Tab_NoticeTo";
            this.Tab_NoticeTo.SelectedIndex = 0;
            this.Tab_NoticeTo.Size = new Size(640, 179);
            this.Tab_NoticeTo.TabIndex = 7;
            this.Tab_NoticeTo.SelectedIndexChanged += new EventHandler(this.Tab_NoticeTo_SelectedIndexChanged);
            // 
            // TabPage_Group
            // 
            this.TabPage_Group.Controls.Add(this.Lay_UserGroupTab);
            this.TabPage_Group.Location = new Point(4, 32);
            this.TabPage_Group.Name = "TabPage_Group";
            this.TabPage_Group.Padding = new Padding(3);
            this.TabPage_Group.Size = new Size(632, 143);
            this.TabPage_Group.TabIndex = 0;
            this.TabPage_Group.Text = "グループ";
            this.TabPage_Group.UseVisualStyleBackColor = true;
            // 
            // Lay_UserGroupTab
            // 
            this.Lay_UserGroupTab.ColumnCount = 3;
            this.Lay_UserGroupTab.ColumnStyles.Add(new ColumnStyle());
            this.Lay_UserGroupTab.ColumnStyles.Add(new ColumnStyle());
            this.Lay_UserGroupTab.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300F));
            this.Lay_UserGroupTab.Controls.Add(this.Lst_SelectedGroupNoticeTo, 2, 1);
            this.Lay_UserGroupTab.Controls.Add(this.Lst_ListGroupNoticeTo, 0, 1);
            this.Lay_UserGroupTab.Controls.Add(this.flowLayoutPanel1, 1, 1);
            this.Lay_UserGroupTab.Controls.Add(this.Lbl_Group_SelectNotice, 2, 0);
            this.Lay_UserGroupTab.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.Lay_UserGroupTab.Location = new Point(1, -2);
            this.Lay_UserGroupTab.Name = "Lay_UserGroupTab";
            this.Lay_UserGroupTab.RowCount = 2;
            this.Lay_UserGroupTab.RowStyles.Add(new RowStyle(SizeType.Percent, 28.18792F));
            this.Lay_UserGroupTab.RowStyles.Add(new RowStyle(SizeType.Percent, 71.81208F));
            this.Lay_UserGroupTab.Size = new Size(634, 149);
            this.Lay_UserGroupTab.TabIndex = 0;
            // 
            // Lst_SelectedGroupNoticeTo
            // 
            this.Lst_SelectedGroupNoticeTo.Anchor = AnchorStyles.Left;
            this.Lst_SelectedGroupNoticeTo.HeaderStyle = ColumnHeaderStyle.None;
            this.Lst_SelectedGroupNoticeTo.HideSelection = false;
            this.Lst_SelectedGroupNoticeTo.Location = new Point(318, 49);
            this.Lst_SelectedGroupNoticeTo.MultiSelect = false;
            this.Lst_SelectedGroupNoticeTo.Name = "Lst_SelectedGroupNoticeTo";
            this.Lst_SelectedGroupNoticeTo.Size = new Size(272, 93);
            this.Lst_SelectedGroupNoticeTo.TabIndex = 0;
            this.Lst_SelectedGroupNoticeTo.UseCompatibleStateImageBehavior = false;
            // 
            // Lst_ListGroupNoticeTo
            // 
            this.Lst_ListGroupNoticeTo.Anchor = AnchorStyles.Left;
            this.Lst_ListGroupNoticeTo.HeaderStyle = ColumnHeaderStyle.None;
            this.Lst_ListGroupNoticeTo.HideSelection = false;
            this.Lst_ListGroupNoticeTo.Location = new Point(3, 49);
            this.Lst_ListGroupNoticeTo.MultiSelect = false;
            this.Lst_ListGroupNoticeTo.Name = "Lst_ListGroupNoticeTo";
            this.Lst_ListGroupNoticeTo.Size = new Size(217, 93);
            this.Lst_ListGroupNoticeTo.TabIndex = 3;
            this.Lst_ListGroupNoticeTo.UseCompatibleStateImageBehavior = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = AnchorStyles.None;
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.Btn_GroupSelect);
            this.flowLayoutPanel1.Controls.Add(this.dmsLabel3);
            this.flowLayoutPanel1.Controls.Add(this.Btn_GroupDelete);
            this.flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new Point(226, 54);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(86, 83);
            this.flowLayoutPanel1.TabIndex = 4;
            // 
            // Btn_GroupSelect
            // 
            this.Btn_GroupSelect.Anchor = AnchorStyles.None;
            this.Btn_GroupSelect.LabelTypeId = LabelId.SelectAdd;
            this.Btn_GroupSelect.Location = new Point(3, 3);
            this.Btn_GroupSelect.Name = "Btn_GroupSelect";
            this.Btn_GroupSelect.Size = new Size(80, 28);
            this.Btn_GroupSelect.TabIndex = 0;
            this.Btn_GroupSelect.Click += new EventHandler(this.Btn_GroupSelect_Click);
            // 
            // dmsLabel3
            // 
            this.dmsLabel3.Anchor = AnchorStyles.None;
            this.dmsLabel3.Location = new Point(38, 34);
            this.dmsLabel3.Name = "dmsLabel3";
            this.dmsLabel3.Size = new Size(10, 15);
            this.dmsLabel3.TabIndex = 1;
            // 
            // Btn_GroupDelete
            // 
            this.Btn_GroupDelete.Anchor = AnchorStyles.None;
            this.Btn_GroupDelete.LabelTypeId = LabelId.SelectRemove;
            this.Btn_GroupDelete.Location = new Point(3, 52);
            this.Btn_GroupDelete.Name = "Btn_GroupDelete";
            this.Btn_GroupDelete.Size = new Size(80, 28);
            this.Btn_GroupDelete.TabIndex = 2;
            this.Btn_GroupDelete.Click += new EventHandler(this.Btn_GroupDelete_Click);
            // 
            // Lbl_Group_SelectNotice
            // 
            this.Lbl_Group_SelectNotice.Anchor = AnchorStyles.Left;
            this.Lbl_Group_SelectNotice.AutoSize = true;
            this.Lbl_Group_SelectNotice.LabelTypeId = LabelId.SelectedNoticeTo;
            this.Lbl_Group_SelectNotice.Location = new Point(318, 9);
            this.Lbl_Group_SelectNotice.Margin = new Padding(3);
            this.Lbl_Group_SelectNotice.Name = "Lbl_Group_SelectNotice";
            this.Lbl_Group_SelectNotice.Size = new Size(0, 23);
            this.Lbl_Group_SelectNotice.TabIndex = 2;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 52F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 48F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 87F));
            this.tableLayoutPanel3.Controls.Add(this.Lbl_Group, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.Btn_GroupFilter, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.Txt_Group, 1, 0);
            this.tableLayoutPanel3.Location = new Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new Size(217, 36);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // Lbl_Group
            // 
            this.Lbl_Group.Anchor = AnchorStyles.Left;
            this.Lbl_Group.AutoSize = true;
            this.Lbl_Group.LabelTypeId = LabelId.Group;
            this.Lbl_Group.Location = new Point(3, 6);
            this.Lbl_Group.Margin = new Padding(3);
            this.Lbl_Group.Name = "Lbl_Group";
            this.Lbl_Group.Size = new Size(0, 23);
            this.Lbl_Group.TabIndex = 0;
            // 
            // Btn_GroupFilter
            // 
            this.Btn_GroupFilter.Anchor = AnchorStyles.Left;
            this.Btn_GroupFilter.AutoSize = true;
            this.Btn_GroupFilter.Image = Resources.search;
            this.Btn_GroupFilter.Location = new Point(132, 4);
            this.Btn_GroupFilter.Name = "Btn_GroupFilter";
            this.Btn_GroupFilter.Size = new Size(39, 28);
            this.Btn_GroupFilter.TabIndex = 2;
            this.Btn_GroupFilter.Click += new EventHandler(this.Btn_GroupFilter_Click);
            // 
            // Txt_Group
            // 
            this.Txt_Group.Anchor = AnchorStyles.Left;
            this.Txt_Group.Location = new Point(70, 5);
            this.Txt_Group.Name = "Txt_Group";
            this.Txt_Group.Size = new Size(56, 25);
            this.Txt_Group.TabIndex = 1;
            this.Txt_Group.WordWrap = false;
            this.Txt_Group.KeyDown += new KeyEventHandler(this.Txt_Group_KeyDown);
            // 
            // TabPage_User
            // 
            this.TabPage_User.Controls.Add(this.Lay_UserTab);
            this.TabPage_User.Location = new Point(4, 32);
            this.TabPage_User.Name = "TabPage_User";
            this.TabPage_User.Padding = new Padding(3);
            this.TabPage_User.Size = new Size(632, 143);
            this.TabPage_User.TabIndex = 1;
            this.TabPage_User.Text = "ユーザ";
            this.TabPage_User.UseVisualStyleBackColor = true;
            // 
            // Lay_UserTab
            // 
            this.Lay_UserTab.ColumnCount = 3;
            this.Lay_UserTab.ColumnStyles.Add(new ColumnStyle());
            this.Lay_UserTab.ColumnStyles.Add(new ColumnStyle());
            this.Lay_UserTab.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300F));
            this.Lay_UserTab.Controls.Add(this.Lst_SelectedUserNoticeTo, 2, 1);
            this.Lay_UserTab.Controls.Add(this.Lst_ListUserNoticeTo, 0, 1);
            this.Lay_UserTab.Controls.Add(this.flowLayoutPanel2, 1, 1);
            this.Lay_UserTab.Controls.Add(this.Lbl_User_SelectNotice, 2, 0);
            this.Lay_UserTab.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.Lay_UserTab.Location = new Point(1, -2);
            this.Lay_UserTab.Name = "Lay_UserTab";
            this.Lay_UserTab.RowCount = 2;
            this.Lay_UserTab.RowStyles.Add(new RowStyle(SizeType.Percent, 28.18792F));
            this.Lay_UserTab.RowStyles.Add(new RowStyle(SizeType.Percent, 71.81208F));
            this.Lay_UserTab.Size = new Size(634, 149);
            this.Lay_UserTab.TabIndex = 0;
            // 
            // Lst_SelectedUserNoticeTo
            // 
            this.Lst_SelectedUserNoticeTo.Anchor = AnchorStyles.Left;
            this.Lst_SelectedUserNoticeTo.HeaderStyle = ColumnHeaderStyle.None;
            this.Lst_SelectedUserNoticeTo.HideSelection = false;
            this.Lst_SelectedUserNoticeTo.Location = new Point(318, 49);
            this.Lst_SelectedUserNoticeTo.MultiSelect = false;
            this.Lst_SelectedUserNoticeTo.Name = "Lst_SelectedUserNoticeTo";
            this.Lst_SelectedUserNoticeTo.Size = new Size(272, 93);
            this.Lst_SelectedUserNoticeTo.TabIndex = 4;
            this.Lst_SelectedUserNoticeTo.UseCompatibleStateImageBehavior = false;
            // 
            // Lst_ListUserNoticeTo
            // 
            this.Lst_ListUserNoticeTo.Anchor = AnchorStyles.Left;
            this.Lst_ListUserNoticeTo.HeaderStyle = ColumnHeaderStyle.None;
            this.Lst_ListUserNoticeTo.HideSelection = false;
            this.Lst_ListUserNoticeTo.Location = new Point(3, 49);
            this.Lst_ListUserNoticeTo.MultiSelect = false;
            this.Lst_ListUserNoticeTo.Name = "Lst_ListUserNoticeTo";
            this.Lst_ListUserNoticeTo.Size = new Size(217, 93);
            this.Lst_ListUserNoticeTo.TabIndex = 2;
            this.Lst_ListUserNoticeTo.UseCompatibleStateImageBehavior = false;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Anchor = AnchorStyles.None;
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.Controls.Add(this.Btn_UserSelect);
            this.flowLayoutPanel2.Controls.Add(this.dmsLabel1);
            this.flowLayoutPanel2.Controls.Add(this.Btn_UserDelete);
            this.flowLayoutPanel2.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel2.Location = new Point(226, 54);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new Size(86, 83);
            this.flowLayoutPanel2.TabIndex = 3;
            // 
            // Btn_UserSelect
            // 
            this.Btn_UserSelect.Anchor = AnchorStyles.None;
            this.Btn_UserSelect.LabelTypeId = LabelId.SelectAdd;
            this.Btn_UserSelect.Location = new Point(3, 3);
            this.Btn_UserSelect.Name = "Btn_UserSelect";
            this.Btn_UserSelect.Size = new Size(80, 28);
            this.Btn_UserSelect.TabIndex = 0;
            this.Btn_UserSelect.Click += new EventHandler(this.Btn_UserSelect_Click);
            // 
            // dmsLabel1
            // 
            this.dmsLabel1.Anchor = AnchorStyles.None;
            this.dmsLabel1.Location = new Point(38, 34);
            this.dmsLabel1.Name = "dmsLabel1";
            this.dmsLabel1.Size = new Size(10, 15);
            this.dmsLabel1.TabIndex = 1;
            // 
            // Btn_UserDelete
            // 
            this.Btn_UserDelete.Anchor = AnchorStyles.None;
            this.Btn_UserDelete.LabelTypeId = LabelId.SelectRemove;
            this.Btn_UserDelete.Location = new Point(3, 52);
            this.Btn_UserDelete.Name = "Btn_UserDelete";
            this.Btn_UserDelete.Size = new Size(80, 28);
            this.Btn_UserDelete.TabIndex = 2;
            this.Btn_UserDelete.Click += new EventHandler(this.Btn_UserDelete_Click);
            // 
            // Lbl_User_SelectNotice
            // 
            this.Lbl_User_SelectNotice.Anchor = AnchorStyles.Left;
            this.Lbl_User_SelectNotice.AutoSize = true;
            this.Lbl_User_SelectNotice.LabelTypeId = LabelId.SelectedNoticeTo;
            this.Lbl_User_SelectNotice.Location = new Point(318, 9);
            this.Lbl_User_SelectNotice.Margin = new Padding(3);
            this.Lbl_User_SelectNotice.Name = "Lbl_User_SelectNotice";
            this.Lbl_User_SelectNotice.Size = new Size(0, 23);
            this.Lbl_User_SelectNotice.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 52F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 48F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 88F));
            this.tableLayoutPanel2.Controls.Add(this.Lbl_User, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.Btn_UserFilter, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.Txt_User, 1, 0);
            this.tableLayoutPanel2.Location = new Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new Size(217, 36);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // Lbl_User
            // 
            this.Lbl_User.Anchor = AnchorStyles.Left;
            this.Lbl_User.AutoSize = true;
            this.Lbl_User.LabelTypeId = LabelId.User;
            this.Lbl_User.Location = new Point(3, 6);
            this.Lbl_User.Margin = new Padding(3);
            this.Lbl_User.Name = "Lbl_User";
            this.Lbl_User.Size = new Size(0, 23);
            this.Lbl_User.TabIndex = 0;
            // 
            // Btn_UserFilter
            // 
            this.Btn_UserFilter.Anchor = AnchorStyles.Left;
            this.Btn_UserFilter.AutoSize = true;
            this.Btn_UserFilter.Image = Resources.search;
            this.Btn_UserFilter.Location = new Point(131, 4);
            this.Btn_UserFilter.Name = "Btn_UserFilter";
            this.Btn_UserFilter.Size = new Size(39, 28);
            this.Btn_UserFilter.TabIndex = 2;
            this.Btn_UserFilter.Click += new EventHandler(this.Btn_UserFilter_Click);
            // 
            // Txt_User
            // 
            this.Txt_User.Anchor = AnchorStyles.Left;
            this.Txt_User.Location = new Point(70, 5);
            this.Txt_User.Name = "Txt_User";
            this.Txt_User.Size = new Size(55, 25);
            this.Txt_User.TabIndex = 1;
            this.Txt_User.WordWrap = false;
            this.Txt_User.KeyDown += new KeyEventHandler(this.Txt_User_KeyDown);
            // 
            // TabPage_ZokuseiKomoku
            // 
            this.TabPage_ZokuseiKomoku.Controls.Add(this.Lay_ZokuseiTab);
            this.TabPage_ZokuseiKomoku.Location = new Point(4, 32);
            this.TabPage_ZokuseiKomoku.Name = "TabPage_ZokuseiKomoku";
            this.TabPage_ZokuseiKomoku.Size = new Size(632, 143);
            this.TabPage_ZokuseiKomoku.TabIndex = 2;
            this.TabPage_ZokuseiKomoku.Text = "属性項目";
            this.TabPage_ZokuseiKomoku.UseVisualStyleBackColor = true;
            // 
            // Lay_ZokuseiTab
            // 
            this.Lay_ZokuseiTab.ColumnCount = 3;
            this.Lay_ZokuseiTab.ColumnStyles.Add(new ColumnStyle());
            this.Lay_ZokuseiTab.ColumnStyles.Add(new ColumnStyle());
            this.Lay_ZokuseiTab.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300F));
            this.Lay_ZokuseiTab.Controls.Add(this.Lst_ListZokuseiTo, 0, 1);
            this.Lay_ZokuseiTab.Controls.Add(this.flowLayoutPanel3, 1, 1);
            this.Lay_ZokuseiTab.Controls.Add(this.Lbl_NoticeZokuseiHelp, 1, 0);
            this.Lay_ZokuseiTab.Controls.Add(this.tableLayoutPanel4, 0, 0);
            this.Lay_ZokuseiTab.Controls.Add(this.Lst_SelectedZokuseiKomokuTo, 2, 1);
            this.Lay_ZokuseiTab.Location = new Point(1, -2);
            this.Lay_ZokuseiTab.Name = "Lay_ZokuseiTab";
            this.Lay_ZokuseiTab.RowCount = 2;
            this.Lay_ZokuseiTab.RowStyles.Add(new RowStyle(SizeType.Percent, 28.18792F));
            this.Lay_ZokuseiTab.RowStyles.Add(new RowStyle(SizeType.Percent, 71.81208F));
            this.Lay_ZokuseiTab.Size = new Size(634, 149);
            this.Lay_ZokuseiTab.TabIndex = 0;
            // 
            // Lst_ListZokuseiTo
            // 
            this.Lst_ListZokuseiTo.Anchor = AnchorStyles.Left;
            this.Lst_ListZokuseiTo.Cursor = Cursors.Default;
            this.Lst_ListZokuseiTo.HeaderStyle = ColumnHeaderStyle.None;
            this.Lst_ListZokuseiTo.HideSelection = false;
            this.Lst_ListZokuseiTo.Location = new Point(3, 49);
            this.Lst_ListZokuseiTo.MultiSelect = false;
            this.Lst_ListZokuseiTo.Name = "Lst_ListZokuseiTo";
            this.Lst_ListZokuseiTo.Size = new Size(217, 93);
            this.Lst_ListZokuseiTo.TabIndex = 2;
            this.Lst_ListZokuseiTo.UseCompatibleStateImageBehavior = false;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Anchor = AnchorStyles.None;
            this.flowLayoutPanel3.AutoSize = true;
            this.flowLayoutPanel3.Controls.Add(this.Btn_ZokuseiKomokuSelect);
            this.flowLayoutPanel3.Controls.Add(this.dmsLabel2);
            this.flowLayoutPanel3.Controls.Add(this.Btn_ZokuseiKomokuDelete);
            this.flowLayoutPanel3.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel3.Location = new Point(226, 54);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new Size(86, 83);
            this.flowLayoutPanel3.TabIndex = 3;
            // 
            // Btn_ZokuseiKomokuSelect
            // 
            this.Btn_ZokuseiKomokuSelect.Anchor = AnchorStyles.None;
            this.Btn_ZokuseiKomokuSelect.LabelTypeId = LabelId.SelectAdd;
            this.Btn_ZokuseiKomokuSelect.Location = new Point(3, 3);
            this.Btn_ZokuseiKomokuSelect.Name = "Btn_ZokuseiKomokuSelect";
            this.Btn_ZokuseiKomokuSelect.Size = new Size(80, 28);
            this.Btn_ZokuseiKomokuSelect.TabIndex = 0;
            this.Btn_ZokuseiKomokuSelect.Click += new EventHandler(this.Btn_ZokuseiKomokuSelect_Click);
            // 
            // dmsLabel2
            // 
            this.dmsLabel2.Anchor = AnchorStyles.None;
            this.dmsLabel2.Location = new Point(38, 34);
            this.dmsLabel2.Name = "dmsLabel2";
            this.dmsLabel2.Size = new Size(10, 15);
            this.dmsLabel2.TabIndex = 1;
            // 
            // Btn_ZokuseiKomokuDelete
            // 
            this.Btn_ZokuseiKomokuDelete.Anchor = AnchorStyles.None;
            this.Btn_ZokuseiKomokuDelete.LabelTypeId = LabelId.SelectRemove;
            this.Btn_ZokuseiKomokuDelete.Location = new Point(3, 52);
            this.Btn_ZokuseiKomokuDelete.Name = "Btn_ZokuseiKomokuDelete";
            this.Btn_ZokuseiKomokuDelete.Size = new Size(80, 28);
            this.Btn_ZokuseiKomokuDelete.TabIndex = 2;
            this.Btn_ZokuseiKomokuDelete.Click += new EventHandler(this.Btn_ZokuseiKomokuDelete_Click);
            // 
            // Lbl_NoticeZokuseiHelp
            // 
            this.Lbl_NoticeZokuseiHelp.Anchor = AnchorStyles.Left;
            this.Lbl_NoticeZokuseiHelp.AutoSize = true;
            this.Lay_ZokuseiTab.SetColumnSpan(this.Lbl_NoticeZokuseiHelp, 2);
            this.Lbl_NoticeZokuseiHelp.LabelTypeId = LabelId.NoticeZokuseiHelp;
            this.Lbl_NoticeZokuseiHelp.Location = new Point(226, 9);
            this.Lbl_NoticeZokuseiHelp.Margin = new Padding(3);
            this.Lbl_NoticeZokuseiHelp.Name = "Lbl_NoticeZokuseiHelp";
            this.Lbl_NoticeZokuseiHelp.Size = new Size(0, 23);
            this.Lbl_NoticeZokuseiHelp.TabIndex = 1;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 52F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 48F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 87F));
            this.tableLayoutPanel4.Controls.Add(this.Lbl_ZokuseiKoumoku, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.Btn_ZokuseiKoumokuFilter, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.Txt_ZokuseiKoumoku, 1, 0);
            this.tableLayoutPanel4.Location = new Point(3, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new Size(217, 36);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // Lbl_ZokuseiKoumoku
            // 
            this.Lbl_ZokuseiKoumoku.Anchor = AnchorStyles.Left;
            this.Lbl_ZokuseiKoumoku.AutoSize = true;
            this.Lbl_ZokuseiKoumoku.LabelTypeId = LabelId.ZokuseiKomoku;
            this.Lbl_ZokuseiKoumoku.Location = new Point(3, 6);
            this.Lbl_ZokuseiKoumoku.Margin = new Padding(3);
            this.Lbl_ZokuseiKoumoku.Name = "Lbl_ZokuseiKoumoku";
            this.Lbl_ZokuseiKoumoku.Size = new Size(0, 23);
            this.Lbl_ZokuseiKoumoku.TabIndex = 0;
            // 
            // Btn_ZokuseiKoumokuFilter
            // 
            this.Btn_ZokuseiKoumokuFilter.Anchor = AnchorStyles.Left;
            this.Btn_ZokuseiKoumokuFilter.AutoSize = true;
            this.Btn_ZokuseiKoumokuFilter.Image = Resources.search;
            this.Btn_ZokuseiKoumokuFilter.Location = new Point(132, 4);
            this.Btn_ZokuseiKoumokuFilter.Name = "Btn_ZokuseiKoumokuFilter";
            this.Btn_ZokuseiKoumokuFilter.Size = new Size(39, 28);
            this.Btn_ZokuseiKoumokuFilter.TabIndex = 2;
            this.Btn_ZokuseiKoumokuFilter.Click += new EventHandler(this.Btn_ZokuseiKoumokuFilter_Click);
            // 
            // Txt_ZokuseiKoumoku
            // 
            this.Txt_ZokuseiKoumoku.Anchor = AnchorStyles.Left;
            this.Txt_ZokuseiKoumoku.Location = new Point(70, 5);
            this.Txt_ZokuseiKoumoku.Name = "Txt_ZokuseiKoumoku";
            this.Txt_ZokuseiKoumoku.Size = new Size(56, 25);
            this.Txt_ZokuseiKoumoku.TabIndex = 1;
            this.Txt_ZokuseiKoumoku.WordWrap = false;
            this.Txt_ZokuseiKoumoku.KeyDown += new KeyEventHandler(this.Txt_ZokuseiKoumoku_KeyDown);
            // 
            // Lst_SelectedZokuseiKomokuTo
            // 
            this.Lst_SelectedZokuseiKomokuTo.Anchor = AnchorStyles.Left;
            this.Lst_SelectedZokuseiKomokuTo.HeaderStyle = ColumnHeaderStyle.None;
            this.Lst_SelectedZokuseiKomokuTo.HideSelection = false;
            this.Lst_SelectedZokuseiKomokuTo.Location = new Point(318, 49);
            this.Lst_SelectedZokuseiKomokuTo.MultiSelect = false;
            this.Lst_SelectedZokuseiKomokuTo.Name = "Lst_SelectedZokuseiKomokuTo";
            this.Lst_SelectedZokuseiKomokuTo.Size = new Size(272, 93);
            this.Lst_SelectedZokuseiKomokuTo.TabIndex = 4;
            this.Lst_SelectedZokuseiKomokuTo.UseCompatibleStateImageBehavior = false;
            // 
            // TabPage_CCAddress
            // 
            this.TabPage_CCAddress.Controls.Add(this.Lay_CCTab);
            this.TabPage_CCAddress.Location = new Point(4, 32);
            this.TabPage_CCAddress.Name = "TabPage_CCAddress";
            this.TabPage_CCAddress.Size = new Size(632, 143);
            this.TabPage_CCAddress.TabIndex = 3;
            this.TabPage_CCAddress.Text = "CC";
            this.TabPage_CCAddress.UseVisualStyleBackColor = true;
            // 
            // Lay_CCTab
            // 
            this.Lay_CCTab.ColumnCount = 1;
            this.Lay_CCTab.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 71.23288F));
            this.Lay_CCTab.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 28.76712F));
            this.Lay_CCTab.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 363F));
            this.Lay_CCTab.Controls.Add(this.Spr_CCAddress, 0, 0);
            this.Lay_CCTab.Location = new Point(2, -2);
            this.Lay_CCTab.Name = "Lay_CCTab";
            this.Lay_CCTab.RowCount = 1;
            this.Lay_CCTab.RowStyles.Add(new RowStyle(SizeType.Percent, 28.18792F));
            this.Lay_CCTab.RowStyles.Add(new RowStyle(SizeType.Percent, 71.81208F));
            this.Lay_CCTab.RowStyles.Add(new RowStyle(SizeType.Absolute, 149F));
            this.Lay_CCTab.Size = new Size(634, 149);
            this.Lay_CCTab.TabIndex = 0;
            // 
            // Spr_CCAddress
            // 
            SetupSpread(this.Spr_CCAddress, this.Spr_CCAddress_Sheet1, focusRenderer, "Spr_CCAddress", new Point(3, 3), new Size(613, 143), 0);
            this.Spr_CCAddress.Change += new ChangeEventHandler(this.Spr_CCAddress_Change);
            SetupSheet(this.Spr_CCAddress_Sheet1);
            // 
            // TabPage_SentToList
            // 
            this.TabPage_SentToList.Controls.Add(this.Lay_SentToListTab);
            this.TabPage_SentToList.Location = new Point(4, 32);
            this.TabPage_SentToList.Name = "TabPage_SentToList";
            this.TabPage_SentToList.Size = new Size(632, 143);
            this.TabPage_SentToList.TabIndex = 4;
            this.TabPage_SentToList.Text = "宛先一覧";
            this.TabPage_SentToList.UseVisualStyleBackColor = true;
            // 
            // Lay_SentToListTab
            // 
            this.Lay_SentToListTab.ColumnCount = 1;
            this.Lay_SentToListTab.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 71.23288F));
            this.Lay_SentToListTab.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 28.76712F));
            this.Lay_SentToListTab.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 363F));
            this.Lay_SentToListTab.Controls.Add(this.Spr_SendToList, 0, 1);
            this.Lay_SentToListTab.Controls.Add(this.Lbl_SendtoListHelp, 0, 0);
            this.Lay_SentToListTab.Location = new Point(2, -2);
            this.Lay_SentToListTab.Name = "Lay_SentToListTab";
            this.Lay_SentToListTab.RowCount = 2;
            this.Lay_SentToListTab.RowStyles.Add(new RowStyle(SizeType.Percent, 28.18792F));
            this.Lay_SentToListTab.RowStyles.Add(new RowStyle(SizeType.Percent, 71.81208F));
            this.Lay_SentToListTab.RowStyles.Add(new RowStyle(SizeType.Absolute, 149F));
            this.Lay_SentToListTab.Size = new Size(634, 149);
            this.Lay_SentToListTab.TabIndex = 0;
            // 
            // Spr_SendToList
            // 
            SetupSpread(this.Spr_SendToList, this.Spr_SendToList_Sheet1, focusRenderer, "Spr_SendToList", new Point(3, 45), new Size(613, 101), 1);
            SetupSheet(this.Spr_SendToList_Sheet1);
            // 
            // Lbl_SendtoListHelp
            // 
            this.Lbl_SendtoListHelp.Anchor = AnchorStyles.Left;
            this.Lbl_SendtoListHelp.LabelTypeId = LabelId.SendToListHelp;
            this.Lbl_SendtoListHelp.Location = new Point(3, 9);
            this.Lbl_SendtoListHelp.Margin = new Padding(3);
            this.Lbl_SendtoListHelp.Name = "Lbl_SendtoListHelp";
            this.Lbl_SendtoListHelp.Size = new Size(628, 23);
            this.Lbl_SendtoListHelp.TabIndex = 0;
            // 
            // Pnl_Regist
            // 
            this.Pnl_Regist.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Pnl_Regist.AutoSize = true;
            this.Pnl_Regist.Controls.Add(this.Btn_Cancel);
            this.Pnl_Regist.Controls.Add(this.Btn_Delete);
            this.Pnl_Regist.Controls.Add(this.Btn_Regist);
            this.Pnl_Regist.FlowDirection = FlowDirection.RightToLeft;
            this.Pnl_Regist.Location = new Point(507, 698);
            this.Pnl_Regist.Margin = new Padding(0, 0, 3, 0);
            this.Pnl_Regist.Name = "Pnl_Regist";
            this.Pnl_Regist.Size = new Size(258, 34);
            this.Pnl_Regist.TabIndex = 18;
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Anchor = AnchorStyles.Right;
            this.Btn_Cancel.LabelTypeId = LabelId.Cancel;
            this.Btn_Cancel.Location = new Point(175, 3);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new Size(80, 28);
            this.Btn_Cancel.TabIndex = 2;
            this.Btn_Cancel.Click += new EventHandler(this.Btn_Cancel_Click);
            // 
            // Btn_Delete
            // 
            this.Btn_Delete.Anchor = AnchorStyles.Right;
            this.Btn_Delete.LabelTypeId = LabelId.Delete;
            this.Btn_Delete.Location = new Point(89, 3);
            this.Btn_Delete.Name = "Btn_Delete";
            this.Btn_Delete.Size = new Size(80, 28);
            this.Btn_Delete.TabIndex = 1;
            this.Btn_Delete.Click += new EventHandler(this.Btn_Delete_Click);
            // 
            // Btn_Regist
            // 
            this.Btn_Regist.Anchor = AnchorStyles.Right;
            this.Btn_Regist.LabelTypeId = LabelId.Regist;
            this.Btn_Regist.Location = new Point(3, 3);
            this.Btn_Regist.Name = "Btn_Regist";
            this.Btn_Regist.Size = new Size(80, 28);
            this.Btn_Regist.TabIndex = 0;
            this.Btn_Regist.Click += new EventHandler(this.Btn_Regist_Click);
            // 
            // Pnl_PushNotice
            // 
            this.Pnl_PushNotice.Anchor = AnchorStyles.Left;
            this.Pnl_PushNotice.AutoSize = true;
            this.Pnl_PushNotice.Controls.Add(this.Cmb_MailNotice);
            this.Pnl_PushNotice.Controls.Add(this.Btn_Edit);
            this.Pnl_PushNotice.Controls.Add(this.Btn_CreateCopy);
            this.Pnl_PushNotice.Location = new Point(112, 3);
            this.Pnl_PushNotice.Name = "Pnl_PushNotice";
            this.Pnl_PushNotice.Size = new Size(361, 34);
            this.Pnl_PushNotice.TabIndex = 1;
            this.Pnl_PushNotice.WrapContents = false;
            // 
            // Cmb_MailNotice
            // 
            this.Cmb_MailNotice.Anchor = AnchorStyles.Left;
            this.Cmb_MailNotice.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmb_MailNotice.FlatStyle = FlatStyle.Flat;
            this.Cmb_MailNotice.FormattingEnabled = true;
            this.Cmb_MailNotice.Location = new Point(3, 4);
            this.Cmb_MailNotice.Margin = new Padding(3, 0, 3, 3);
            this.Cmb_MailNotice.Name = "Cmb_MailNotice";
            this.Cmb_MailNotice.Size = new Size(183, 31);
            this.Cmb_MailNotice.TabIndex = 0;
            this.Cmb_MailNotice.SelectedIndexChanged += new EventHandler(this.Cmb_MailNotice_SelectedIndexChanged);
            // 
            // Btn_Edit
            // 
            this.Btn_Edit.Anchor = AnchorStyles.Left;
            this.Btn_Edit.LabelTypeId = LabelId.Edit;
            this.Btn_Edit.Location = new Point(192, 3);
            this.Btn_Edit.Name = "Btn_Edit";
            this.Btn_Edit.Size = new Size(80, 28);
            this.Btn_Edit.TabIndex = 1;
            this.Btn_Edit.Click += new EventHandler(this.Btn_Edit_Click);
            // 
            // Btn_CreateCopy
            // 
            this.Btn_CreateCopy.Anchor = AnchorStyles.Left;
            this.Btn_CreateCopy.LabelTypeId = LabelId.CreateCopy;
            this.Btn_CreateCopy.Location = new Point(278, 3);
            this.Btn_CreateCopy.Name = "Btn_CreateCopy";
            this.Btn_CreateCopy.Size = new Size(80, 28);
            this.Btn_CreateCopy.TabIndex = 2;
            this.Btn_CreateCopy.Click += new EventHandler(this.Btn_CreateCopy_Click);
            // 
            // Txt_MailNoticeName
            // 
            this.Txt_MailNoticeName.Location = new Point(112, 77);
            this.Txt_MailNoticeName.Name = "Txt_MailNoticeName";
            this.Txt_MailNoticeName.Size = new Size(636, 25);
            this.Txt_MailNoticeName.TabIndex = 5;
            this.Txt_MailNoticeName.WordWrap = false;
            // 
            // Lbl_MailNotice
            // 
            this.Lbl_MailNotice.Anchor = AnchorStyles.Left;
            this.Lbl_MailNotice.AutoSize = true;
            this.Lbl_MailNotice.LabelTypeId = LabelId.MailNotice;
            this.Lbl_MailNotice.Location = new Point(3, 8);
            this.Lbl_MailNotice.Margin = new Padding(3);
            this.Lbl_MailNotice.Name = "Lbl_MailNotice";
            this.Lbl_MailNotice.Size = new Size(0, 23);
            this.Lbl_MailNotice.TabIndex = 0;
            // 
            // Lbl_Filter
            // 
            this.Lbl_Filter.Anchor = AnchorStyles.Left;
            this.Lbl_Filter.AutoSize = true;
            this.Lbl_Filter.LabelTypeId = LabelId.Filter;
            this.Lbl_Filter.Location = new Point(3, 45);
            this.Lbl_Filter.Margin = new Padding(3);
            this.Lbl_Filter.Name = "Lbl_Filter";
            this.Lbl_Filter.Size = new Size(0, 23);
            this.Lbl_Filter.TabIndex = 2;
            // 
            // Lbl_FolderInput
            // 
            this.Lbl_FolderInput.Anchor = AnchorStyles.Left;
            this.Lbl_FolderInput.AutoEllipsis = true;
            this.Lbl_FolderInput.Location = new Point(112, 48);
            this.Lbl_FolderInput.Name = "Lbl_FolderInput";
            this.Lbl_FolderInput.Size = new Size(622, 18);
            this.Lbl_FolderInput.TabIndex = 3;
            // 
            // Lbl_MailNoticeName
            // 
            this.Lbl_MailNoticeName.Anchor = AnchorStyles.Left;
            this.Lbl_MailNoticeName.AutoSize = true;
            this.Lbl_MailNoticeName.LabelTypeId = LabelId.MailNoticeName;
            this.Lbl_MailNoticeName.Location = new Point(3, 81);
            this.Lbl_MailNoticeName.Margin = new Padding(3);
            this.Lbl_MailNoticeName.Name = "Lbl_MailNoticeName";
            this.Lbl_MailNoticeName.Size = new Size(0, 23);
            this.Lbl_MailNoticeName.TabIndex = 4;
            // 
            // Lbl_NoticeTo
            // 
            this.Lbl_NoticeTo.AutoSize = true;
            this.Lbl_NoticeTo.LabelTypeId = LabelId.NoticeTo;
            this.Lbl_NoticeTo.Location = new Point(3, 114);
            this.Lbl_NoticeTo.Margin = new Padding(3);
            this.Lbl_NoticeTo.Name = "Lbl_NoticeTo";
            this.Lbl_NoticeTo.Size = new Size(0, 23);
            this.Lbl_NoticeTo.TabIndex = 6;
            // 
            // Lbl_Subject
            // 
            this.Lbl_Subject.AutoSize = true;
            this.Lbl_Subject.LabelTypeId = LabelId.Subject;
            this.Lbl_Subject.Location = new Point(3, 299);
            this.Lbl_Subject.Margin = new Padding(3);
            this.Lbl_Subject.Name = "Lbl_Subject";
            this.Lbl_Subject.Size = new Size(0, 23);
            this.Lbl_Subject.TabIndex = 8;
            // 
            // Lbl_Sentence
            // 
            this.Lbl_Sentence.AutoSize = true;
            this.Lbl_Sentence.LabelTypeId = LabelId.Sentence;
            this.Lbl_Sentence.Location = new Point(3, 343);
            this.Lbl_Sentence.Margin = new Padding(3);
            this.Lbl_Sentence.Name = "Lbl_Sentence";
            this.Lbl_Sentence.Size = new Size(0, 23);
            this.Lbl_Sentence.TabIndex = 10;
            // 
            // Lbl_ZokuseiKomoku
            // 
            this.Lbl_ZokuseiKomoku.AutoSize = true;
            this.Lbl_ZokuseiKomoku.LabelTypeId = LabelId.ZokuseiKomoku;
            this.Lbl_ZokuseiKomoku.Location = new Point(3, 490);
            this.Lbl_ZokuseiKomoku.Margin = new Padding(3);
            this.Lbl_ZokuseiKomoku.Name = "Lbl_ZokuseiKomoku";
            this.Lbl_ZokuseiKomoku.Size = new Size(0, 23);
            this.Lbl_ZokuseiKomoku.TabIndex = 12;
            // 
            // Pnl_ZokuseiKomoku
            // 
            this.Pnl_ZokuseiKomoku.AutoSize = true;
            this.Pnl_ZokuseiKomoku.Controls.Add(this.Lst_ZokuseiKomoku);
            this.Pnl_ZokuseiKomoku.Controls.Add(this.Btn_ZokuseiEdit);
            this.Pnl_ZokuseiKomoku.Dock = DockStyle.Fill;
            this.Pnl_ZokuseiKomoku.Location = new Point(109, 487);
            this.Pnl_ZokuseiKomoku.Margin = new Padding(0);
            this.Pnl_ZokuseiKomoku.Name = "Pnl_ZokuseiKomoku";
            this.Pnl_ZokuseiKomoku.Size = new Size(659, 137);
            this.Pnl_ZokuseiKomoku.TabIndex = 13;
            // 
            // Lst_ZokuseiKomoku
            // 
            this.Lst_ZokuseiKomoku.HeaderStyle = ColumnHeaderStyle.None;
            this.Lst_ZokuseiKomoku.HideSelection = false;
            this.Lst_ZokuseiKomoku.Location = new Point(3, 3);
            this.Lst_ZokuseiKomoku.Name = "Lst_ZokuseiKomoku";
            this.Lst_ZokuseiKomoku.Size = new Size(300, 130);
            this.Lst_ZokuseiKomoku.TabIndex = 0;
            this.Lst_ZokuseiKomoku.UseCompatibleStateImageBehavior = false;
            // 
            // Btn_ZokuseiEdit
            // 
            this.Btn_ZokuseiEdit.LabelTypeId = LabelId.ZokuseiEdit;
            this.Btn_ZokuseiEdit.Location = new Point(309, 3);
            this.Btn_ZokuseiEdit.Name = "Btn_ZokuseiEdit";
            this.Btn_ZokuseiEdit.Size = new Size(80, 28);
            this.Btn_ZokuseiEdit.TabIndex = 1;
            this.Btn_ZokuseiEdit.Click += new EventHandler(this.Btn_ZokuseiEdit_Click);
            // 
            // Chk_CollectUnsend
            // 
            this.Chk_CollectUnsend.AutoSize = true;
            this.Chk_CollectUnsend.Location = new Point(112, 661);
            this.Chk_CollectUnsend.Name = "Chk_CollectUnsend";
            this.Chk_CollectUnsend.RightToLeft = RightToLeft.Yes;
            this.Chk_CollectUnsend.Size = new Size(18, 17);
            this.Chk_CollectUnsend.TabIndex = 17;
            this.Chk_CollectUnsend.UseVisualStyleBackColor = true;
            // 
            // Lbl_NoticeOff
            // 
            this.Lbl_NoticeOff.Anchor = AnchorStyles.Left;
            this.Lbl_NoticeOff.AutoSize = true;
            this.Lbl_NoticeOff.LabelTypeId = LabelId.NoticeOff;
            this.Lbl_NoticeOff.Location = new Point(3, 629);
            this.Lbl_NoticeOff.Margin = new Padding(3);
            this.Lbl_NoticeOff.Name = "Lbl_NoticeOff";
            this.Lbl_NoticeOff.Size = new Size(0, 23);
            this.Lbl_NoticeOff.TabIndex = 14;
            // 
            // Chk_NoticeOff
            // 
            this.Chk_NoticeOff.Anchor = AnchorStyles.Left;
            this.Chk_NoticeOff.AutoSize = true;
            this.Chk_NoticeOff.Location = new Point(112, 632);
            this.Chk_NoticeOff.Name = "Chk_NoticeOff";
            this.Chk_NoticeOff.RightToLeft = RightToLeft.Yes;
            this.Chk_NoticeOff.Size = new Size(18, 17);
            this.Chk_NoticeOff.TabIndex = 15;
            this.Chk_NoticeOff.UseVisualStyleBackColor = true;
            // 
            // Lay_MailNoticeSetting
            // 
            this.Lay_MailNoticeSetting.ColumnCount = 2;
            this.Lay_MailNoticeSetting.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.19271F));
            this.Lay_MailNoticeSetting.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 85.80729F));
            this.Lay_MailNoticeSetting.Controls.Add(this.Chk_NoticeOff, 1, 8);
            this.Lay_MailNoticeSetting.Controls.Add(this.Lbl_NoticeOff, 0, 8);
            this.Lay_MailNoticeSetting.Controls.Add(this.Pnl_ZokuseiKomoku, 1, 7);
            this.Lay_MailNoticeSetting.Controls.Add(this.Lbl_ZokuseiKomoku, 0, 7);
            this.Lay_MailNoticeSetting.Controls.Add(this.Lbl_Sentence, 0, 6);
            this.Lay_MailNoticeSetting.Controls.Add(this.Lbl_Subject, 0, 5);
            this.Lay_MailNoticeSetting.Controls.Add(this.Lbl_NoticeTo, 0, 4);
            this.Lay_MailNoticeSetting.Controls.Add(this.Lbl_MailNoticeName, 0, 3);
            this.Lay_MailNoticeSetting.Controls.Add(this.Lbl_FolderInput, 1, 2);
            this.Lay_MailNoticeSetting.Controls.Add(this.Lbl_Filter, 0, 2);
            this.Lay_MailNoticeSetting.Controls.Add(this.Lbl_MailNotice, 0, 0);
            this.Lay_MailNoticeSetting.Controls.Add(this.Txt_MailNoticeName, 1, 3);
            this.Lay_MailNoticeSetting.Controls.Add(this.Pnl_PushNotice, 1, 0);
            this.Lay_MailNoticeSetting.Controls.Add(this.Tab_NoticeTo, 1, 4);
            this.Lay_MailNoticeSetting.Controls.Add(this.Spr_Sentence, 1, 6);
            this.Lay_MailNoticeSetting.Controls.Add(this.Spr_Subject, 1, 5);
            this.Lay_MailNoticeSetting.Controls.Add(this.Lbl_collectUnsend, 0, 9);
            this.Lay_MailNoticeSetting.Controls.Add(this.Chk_CollectUnsend, 1, 9);
            this.Lay_MailNoticeSetting.Controls.Add(this.Pnl_Regist, 1, 10);
            this.Lay_MailNoticeSetting.Location = new Point(0, 0);
            this.Lay_MailNoticeSetting.Name = "Lay_MailNoticeSetting";
            this.Lay_MailNoticeSetting.RowCount = 12;
            this.Lay_MailNoticeSetting.RowStyles.Add(new RowStyle());
            this.Lay_MailNoticeSetting.RowStyles.Add(new RowStyle());
            this.Lay_MailNoticeSetting.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            this.Lay_MailNoticeSetting.RowStyles.Add(new RowStyle(SizeType.Absolute, 37F));
            this.Lay_MailNoticeSetting.RowStyles.Add(new RowStyle(SizeType.Absolute, 185F));
            this.Lay_MailNoticeSetting.RowStyles.Add(new RowStyle(SizeType.Absolute, 44F));
            this.Lay_MailNoticeSetting.RowStyles.Add(new RowStyle(SizeType.Absolute, 147F));
            this.Lay_MailNoticeSetting.RowStyles.Add(new RowStyle(SizeType.Absolute, 137F));
            this.Lay_MailNoticeSetting.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            this.Lay_MailNoticeSetting.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.Lay_MailNoticeSetting.RowStyles.Add(new RowStyle(SizeType.Absolute, 52F));
            this.Lay_MailNoticeSetting.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            this.Lay_MailNoticeSetting.Size = new Size(768, 737);
            this.Lay_MailNoticeSetting.TabIndex = 0;
            // 
            // Lbl_collectUnsend
            // 
            this.Lbl_collectUnsend.LabelTypeId = LabelId.CollectUnsend;
            this.Lbl_collectUnsend.Location = new Point(3, 658);
            this.Lbl_collectUnsend.Name = "Lbl_collectUnsend";
            this.Lbl_collectUnsend.Size = new Size(102, 36);
            this.Lbl_collectUnsend.TabIndex = 16;
            // 
            // G0020_MailNoticeSetting
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new Size(768, 760);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.G0020_MailNoticeSetting;
            this.Margin = new Padding(4, 6, 4, 6);
            this.MaximizeBox = false;
            this.Name = "G0020_MailNoticeSetting";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosing += new FormClosingEventHandler(this.G0020_MailNoticeSetting_FormClosing);
            this.Load += new EventHandler(this.G0020_MailNoticeSetting_Load);
            this.Shown += new EventHandler(this.G0020_MailNoticeSetting_Shown);
            this.panel.ResumeLayout(false);
            ((ISupportInitialize)this.Spr_Subject_Sheet1).EndInit();
            ((ISupportInitialize)this.Spr_Subject).EndInit();
            ((ISupportInitialize)this.Spr_Sentence_Sheet1).EndInit();
            ((ISupportInitialize)this.Spr_Sentence).EndInit();
            this.Tab_NoticeTo.ResumeLayout(false);
            this.TabPage_Group.ResumeLayout(false);
            this.Lay_UserGroupTab.ResumeLayout(false);
            this.Lay_UserGroupTab.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.TabPage_User.ResumeLayout(false);
            this.Lay_UserTab.ResumeLayout(false);
            this.Lay_UserTab.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.TabPage_ZokuseiKomoku.ResumeLayout(false);
            this.Lay_ZokuseiTab.ResumeLayout(false);
            this.Lay_ZokuseiTab.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.TabPage_CCAddress.ResumeLayout(false);
            this.Lay_CCTab.ResumeLayout(false);
            ((ISupportInitialize)this.Spr_CCAddress).EndInit();
            ((ISupportInitialize)this.Spr_CCAddress_Sheet1).EndInit();
            this.TabPage_SentToList.ResumeLayout(false);
            this.Lay_SentToListTab.ResumeLayout(false);
            ((ISupportInitialize)this.Spr_SendToList).EndInit();
            ((ISupportInitialize)this.Spr_SendToList_Sheet1).EndInit();
            this.Pnl_Regist.ResumeLayout(false);
            this.Pnl_PushNotice.ResumeLayout(false);
            this.Pnl_ZokuseiKomoku.ResumeLayout(false);
            this.Lay_MailNoticeSetting.ResumeLayout(false);
            this.Lay_MailNoticeSetting.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Created first in InitializeComponent, before any control.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// The single sheet that SetupSpread adds to Spr_Subject; SetupSheet styles it before the
        /// spread is configured.
        /// </summary>
        private SheetView Spr_Subject_Sheet1;
        private DmsSpread Spr_Subject;
        private SheetView Spr_Sentence_Sheet1;
        /// <summary>
        /// The body spreadsheet is 140 pixels high against 25 for the subject spreadsheet, and sits
        /// in the 147-pixel row of the main table.
        /// </summary>
        private DmsSpread Spr_Sentence;
        /// <summary>
        /// Page order is group, user, attribute item, CC, recipient list; SelectedIndex starts at
        /// 0, and page changes raise Tab_NoticeTo_SelectedIndexChanged.
        /// </summary>
        private DmsTabControl Tab_NoticeTo;
        private TabPage TabPage_Group;
        /// <summary>
        /// Row 0 holds the filter strip and the selected-list caption; row 1 holds the source list,
        /// the button column and the selected list, with the last column fixed at 300 pixels.
        /// </summary>
        private TableLayoutPanel Lay_UserGroupTab;
        /// <summary>
        /// Receives entries moved from Lst_ListGroupNoticeTo by the add button; single selection
        /// only, no header.
        /// </summary>
        private ListView Lst_SelectedGroupNoticeTo;
        private ListView Lst_ListGroupNoticeTo;
        private FlowLayoutPanel flowLayoutPanel1;
        private DmsButton Btn_GroupSelect;
        /// <summary>
        /// Unlabelled 10x15 label that only spaces the add and remove buttons apart in the top-down
        /// flow panel.
        /// </summary>
        private DmsLabel dmsLabel3;
        private DmsButton Btn_GroupDelete;
        private DmsLabel Lbl_Group_SelectNotice;
        /// <summary>
        /// Filter strip with a 52/48 percent split for label and text box, plus a fixed 87-pixel
        /// column for the search button.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel3;
        private DmsLabel Lbl_Group;
        private DmsButton Btn_GroupFilter;
        /// <summary>
        /// Filter text for the group list; key presses go to Txt_Group_KeyDown and the search
        /// button to Btn_GroupFilter_Click.
        /// </summary>
        private DmsTextBox Txt_Group;
        private TabPage TabPage_User;
        /// <summary>
        /// Same structure as the group page, with the user lists and filter in its cells; its
        /// filter column is 88 pixels instead of 87.
        /// </summary>
        private TableLayoutPanel Lay_UserTab;
        private ListView Lst_SelectedUserNoticeTo;
        private ListView Lst_ListUserNoticeTo;
        private FlowLayoutPanel flowLayoutPanel2;
        private DmsButton Btn_UserSelect;
        private DmsLabel dmsLabel1;
        private DmsButton Btn_UserDelete;
        private DmsLabel Lbl_User_SelectNotice;
        private TableLayoutPanel tableLayoutPanel2;
        private DmsLabel Lbl_User;
        private DmsButton Btn_UserFilter;
        private DmsTextBox Txt_User;
        private TabPage TabPage_ZokuseiKomoku;
        /// <summary>
        /// Its help label spans columns 1 and 2 of row 0, so this page has no selected-list
        /// caption.
        /// </summary>
        private TableLayoutPanel Lay_ZokuseiTab;
        private ListView Lst_ListZokuseiTo;
        private FlowLayoutPanel flowLayoutPanel3;
        private DmsButton Btn_ZokuseiKomokuSelect;
        private DmsLabel dmsLabel2;
        private DmsButton Btn_ZokuseiKomokuDelete;
        private DmsLabel Lbl_NoticeZokuseiHelp;
        private TableLayoutPanel tableLayoutPanel4;
        private DmsLabel Lbl_ZokuseiKoumoku;
        private DmsButton Btn_ZokuseiKoumokuFilter;
        private DmsTextBox Txt_ZokuseiKoumoku;
        /// <summary>
        /// Placed last in Lay_ZokuseiTab's control order but shown in column 2, row 1 like the
        /// other selected lists.
        /// </summary>
        private ListView Lst_SelectedZokuseiKomokuTo;
        private TabPage TabPage_CCAddress;
        /// <summary>
        /// ColumnCount and RowCount are 1, so only the first column and row style apply to the lone
        /// spreadsheet cell.
        /// </summary>
        private TableLayoutPanel Lay_CCTab;
        /// <summary>
        /// Only the CC spreadsheet subscribes to Change, raising Spr_CCAddress_Change on cell
        /// edits.
        /// </summary>
        private DmsSpread Spr_CCAddress;
        private SheetView Spr_CCAddress_Sheet1;
        private TabPage TabPage_SentToList;
        private TableLayoutPanel Lay_SentToListTab;
        /// <summary>
        /// Sits in row 1 under the help label, with tab index 1 inside its page.
        /// </summary>
        private DmsSpread Spr_SendToList;
        private SheetView Spr_SendToList_Sheet1;
        private DmsLabel Lbl_SendtoListHelp;
        /// <summary>
        /// Flows right to left, so Cancel ends up rightmost and Register leftmost; the panel is
        /// anchored top-right in row 10.
        /// </summary>
        private FlowLayoutPanel Pnl_Regist;
        private DmsButton Btn_Cancel;
        private DmsButton Btn_Delete;
        private DmsButton Btn_Regist;
        private FlowLayoutPanel Pnl_PushNotice;
        /// <summary>
        /// Drop-down-list style, so only listed notices can be chosen; a new choice raises
        /// Cmb_MailNotice_SelectedIndexChanged.
        /// </summary>
        private DmsComboBox Cmb_MailNotice;
        private DmsButton Btn_Edit;
        private DmsButton Btn_CreateCopy;
        private DmsTextBox Txt_MailNoticeName;
        private DmsLabel Lbl_MailNotice;
        private DmsLabel Lbl_Filter;
        /// <summary>
        /// Has no LabelTypeId, so its text is not set here; AutoEllipsis cuts long text to fit its
        /// 622-pixel width.
        /// </summary>
        private DmsLabel Lbl_FolderInput;
        private DmsLabel Lbl_MailNoticeName;
        private DmsLabel Lbl_NoticeTo;
        private DmsLabel Lbl_Subject;
        private DmsLabel Lbl_Sentence;
        private DmsLabel Lbl_ZokuseiKomoku;
        /// <summary>
        /// Docked to fill row 7 of the main table, holding the attribute-item list and its edit
        /// button side by side.
        /// </summary>
        private FlowLayoutPanel Pnl_ZokuseiKomoku;
        private ListView Lst_ZokuseiKomoku;
        private DmsButton Btn_ZokuseiEdit;
        /// <summary>
        /// RightToLeft puts the box to the right of any text; its caption comes from the separate
        /// Lbl_collectUnsend in column 0.
        /// </summary>
        private DmsCheckbox Chk_CollectUnsend;
        private DmsLabel Lbl_NoticeOff;
        private DmsCheckbox Chk_NoticeOff;
        /// <summary>
        /// Rows 1 and 11 hold no control; row 11 is an 8-pixel bottom gap under the buttons.
        /// </summary>
        private TableLayoutPanel Lay_MailNoticeSetting;
        private DmsLabel Lbl_collectUnsend;

        /// <summary>
        /// スプレッド本体の共通設定
        /// </summary>
        private static void SetupSpread(DmsSpread spread, SheetView sheet, IFocusIndicatorRenderer focusRenderer, string name, Point location, Size size, int tabIndex)
        {
            // Applies the settings shared by all four spreads; only the location, name, size, tab
            // index and the sheet to attach vary per call.
            spread.AccessibleDescription = "";
            spread.AllowUserZoom = false;
            spread.ColumnSplitBoxPolicy = SplitBoxPolicy.Never;
            spread.DisplayControled = false;
            // One renderer instance, created once in InitializeComponent, is passed to every
            // spread on the form.
            spread.FocusRenderer = focusRenderer;
            // Each scroll bar shows only the back and forward line buttons and the thumb.
            spread.HorizontalScrollBar.Buttons = new FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            spread.HorizontalScrollBar.Name = "";
            spread.HorizontalScrollBar.Renderer = new DefaultScrollBarRenderer();
            spread.Location = location;
            spread.Name = name;
            spread.NoSortColumnIndex = new int[0];
            spread.PerpetuationSerialId = null;
            spread.RowSplitBoxPolicy = SplitBoxPolicy.Never;
            // Attaches the caller's sheet; in InitializeComponent each spread gets exactly one
            // sheet this way.
            spread.Sheets.AddRange(new SheetView[] { sheet });
            spread.Size = size;
            spread.Skin = DefaultSpreadSkins.Classic;
            spread.TabIndex = tabIndex;
            // These DmsSpread switches are all set to false for every spread on this form.
            spread.UseClipboardCopy = false;
            spread.UseFrozen = false;
            spread.UseOutputCsv = false;
            spread.UseOutputExcel = false;
            spread.UsePreviewKeyDown = false;
            spread.UseSort = false;
            spread.VerticalScrollBar.Buttons = new FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            spread.VerticalScrollBar.Name = "";
            spread.VerticalScrollBar.Renderer = new DefaultScrollBarRenderer();
            spread.VisualStyles = FarPoint.Win.VisualStyles.Off;
            // Both maps apply only in OperationMode.Normal; the first is used while the spread
            // itself has focus, the second while a child such as a cell editor has it.
            spread.SetInputMap(InputMapMode.WhenFocused, OperationMode.Normal, CreateFocusedInputMap());
            spread.SetInputMap(InputMapMode.WhenAncestorOfFocused, OperationMode.Normal, CreateAncestorInputMap());
        }

        /// <summary>
        /// フォーカス時のキー割り当て
        /// </summary>
        private static InputMap CreateFocusedInputMap()
        {
            // Lookup starts in this top map and falls back to its parent, so a key bound here
            // takes precedence over the parent's binding.
            InputMap map = new InputMap();
            // Escape does nothing while the spread itself has focus.
            map.Put(new Keystroke(Keys.Escape, Keys.None), SpreadActions.None);
            map.Parent = new InputMap();
            InputMap keys = map.Parent;
            // Backspace and Enter both begin editing the active cell, and '=' begins formula
            // editing.
            keys.Put(new Keystroke(Keys.Back, Keys.None), SpreadActions.StartEditing);
            keys.Put(new Keystroke(Keys.Return, Keys.None), SpreadActions.StartEditing);
            keys.Put(new Keystroke('='), SpreadActions.StartEditingFormula);
            // Clipboard keys use both the Ctrl+C/V/X set and the Ctrl+Insert, Shift+Delete,
            // Shift+Insert set.
            keys.Put(new Keystroke(Keys.C, Keys.Control), SpreadActions.ClipboardCopy);
            keys.Put(new Keystroke(Keys.V, Keys.Control), SpreadActions.ClipboardPasteAll);
            keys.Put(new Keystroke(Keys.X, Keys.Control), SpreadActions.ClipboardCut);
            keys.Put(new Keystroke(Keys.Insert, Keys.Control), SpreadActions.ClipboardCopy);
            keys.Put(new Keystroke(Keys.Delete, Keys.Shift), SpreadActions.ClipboardCut);
            keys.Put(new Keystroke(Keys.Insert, Keys.Shift), SpreadActions.ClipboardPasteAll);
            keys.Put(new Keystroke(Keys.F4, Keys.None), SpreadActions.ShowSubEditor);
            // Shift+Space selects the row; column and sheet selection exist only in the ancestor
            // map.
            keys.Put(new Keystroke(Keys.Space, Keys.Shift), SpreadActions.SelectRow);
            keys.Put(new Keystroke(Keys.Z, Keys.Control), SpreadActions.Undo);
            keys.Put(new Keystroke(Keys.Y, Keys.Control), SpreadActions.Redo);
            return map;
        }

        /// <summary>
        /// 子要素フォーカス時のキー割り当て
        /// </summary>
        private static InputMap CreateAncestorInputMap()
        {
            // Shared modifier mask for the Ctrl+Shift bindings below.
            Keys ctrlShift = Keys.Shift | Keys.Control;
            // As in the focused map, Escape in the top map resolves to no action and hides the
            // parent's Escape binding below.
            InputMap map = new InputMap();
            map.Put(new Keystroke(Keys.Escape, Keys.None), SpreadActions.None);
            map.Parent = new InputMap();
            InputMap keys = map.Parent;
            keys.Put(new Keystroke(Keys.Up, Keys.None), SpreadActions.MoveToPreviousRow);
            keys.Put(new Keystroke(Keys.Down, Keys.None), SpreadActions.MoveToNextRow);
            keys.Put(new Keystroke(Keys.Left, Keys.None), SpreadActions.MoveToPreviousColumnVisual);
            keys.Put(new Keystroke(Keys.Right, Keys.None), SpreadActions.MoveToNextColumnVisual);
            keys.Put(new Keystroke(Keys.Up, Keys.Shift), SpreadActions.ExtendToPreviousRow);
            keys.Put(new Keystroke(Keys.Down, Keys.Shift), SpreadActions.ExtendToNextRow);
            keys.Put(new Keystroke(Keys.Left, Keys.Shift), SpreadActions.ExtendToPreviousColumnVisual);
            keys.Put(new Keystroke(Keys.Right, Keys.Shift), SpreadActions.ExtendToNextColumnVisual);
            // Ctrl+arrows move one cell like plain arrows rather than jumping to an edge, and
            // Ctrl+Shift+arrows extend one cell like Shift+arrows.
            keys.Put(new Keystroke(Keys.Up, Keys.Control), SpreadActions.MoveToPreviousRow);
            keys.Put(new Keystroke(Keys.Down, Keys.Control), SpreadActions.MoveToNextRow);
            keys.Put(new Keystroke(Keys.Left, Keys.Control), SpreadActions.MoveToPreviousColumnVisual);
            keys.Put(new Keystroke(Keys.Right, Keys.Control), SpreadActions.MoveToNextColumnVisual);
            keys.Put(new Keystroke(Keys.Up, ctrlShift), SpreadActions.ExtendToPreviousRow);
            keys.Put(new Keystroke(Keys.Down, ctrlShift), SpreadActions.ExtendToNextRow);
            keys.Put(new Keystroke(Keys.Left, ctrlShift), SpreadActions.ExtendToPreviousColumnVisual);
            keys.Put(new Keystroke(Keys.Right, ctrlShift), SpreadActions.ExtendToNextColumnVisual);
            // Page Up/Down move by a page of rows; with Ctrl they move by a page of columns; Shift
            // and Ctrl+Shift extend the selection instead.
            keys.Put(new Keystroke(Keys.Prior, Keys.None), SpreadActions.MoveToPreviousPageOfRows);
            keys.Put(new Keystroke(Keys.Next, Keys.None), SpreadActions.MoveToNextPageOfRows);
            keys.Put(new Keystroke(Keys.Prior, Keys.Control), SpreadActions.MoveToPreviousPageOfColumns);
            keys.Put(new Keystroke(Keys.Next, Keys.Control), SpreadActions.MoveToNextPageOfColumns);
            keys.Put(new Keystroke(Keys.Prior, Keys.Shift), SpreadActions.ExtendToPreviousPageOfRows);
            keys.Put(new Keystroke(Keys.Next, Keys.Shift), SpreadActions.ExtendToNextPageOfRows);
            keys.Put(new Keystroke(Keys.Prior, ctrlShift), SpreadActions.ExtendToPreviousPageOfColumns);
            keys.Put(new Keystroke(Keys.Next, ctrlShift), SpreadActions.ExtendToNextPageOfColumns);
            // Home/End go to the first or last column, Ctrl+Home/End to the first or last cell,
            // and Shift variants extend the selection.
            keys.Put(new Keystroke(Keys.Home, Keys.None), SpreadActions.MoveToFirstColumn);
            keys.Put(new Keystroke(Keys.End, Keys.None), SpreadActions.MoveToLastColumn);
            keys.Put(new Keystroke(Keys.Home, Keys.Control), SpreadActions.MoveToFirstCell);
            keys.Put(new Keystroke(Keys.End, Keys.Control), SpreadActions.MoveToLastCell);
            keys.Put(new Keystroke(Keys.Home, Keys.Shift), SpreadActions.ExtendToFirstColumn);
            keys.Put(new Keystroke(Keys.End, Keys.Shift), SpreadActions.ExtendToLastColumn);
            keys.Put(new Keystroke(Keys.Home, ctrlShift), SpreadActions.ExtendToFirstCell);
            keys.Put(new Keystroke(Keys.End, ctrlShift), SpreadActions.ExtendToLastCell);
            keys.Put(new Keystroke(Keys.Space, Keys.Control), SpreadActions.SelectColumn);
            keys.Put(new Keystroke(Keys.Space, ctrlShift), SpreadActions.SelectSheet);
            // Shadowed by the top map's Escape binding, so it never takes effect.
            keys.Put(new Keystroke(Keys.Escape, Keys.None), SpreadActions.CancelEditing);
            // While a child editor has focus, Enter ends editing, whereas the focused map uses
            // Enter to start it.
            keys.Put(new Keystroke(Keys.Return, Keys.None), SpreadActions.StopEditing);
            // Tab and Shift+Tab move across columns and wrap to the next or previous row.
            keys.Put(new Keystroke(Keys.Tab, Keys.None), SpreadActions.MoveToNextColumnWrap);
            keys.Put(new Keystroke(Keys.Tab, Keys.Shift), SpreadActions.MoveToPreviousColumnWrap);
            // F2 clears the cell, F3 inserts the current date and time, F4 opens the sub-editor.
            keys.Put(new Keystroke(Keys.F2, Keys.None), SpreadActions.ClearCell);
            keys.Put(new Keystroke(Keys.F3, Keys.None), SpreadActions.DateTimeNow);
            keys.Put(new Keystroke(Keys.F4, Keys.None), SpreadActions.ShowSubEditor);
            // Alt+Up and Alt+Down both open the list of a combo cell.
            keys.Put(new Keystroke(Keys.Down, Keys.Alt), SpreadActions.ComboShowList);
            keys.Put(new Keystroke(Keys.Up, Keys.Alt), SpreadActions.ComboShowList);
            return map;
        }

        /// <summary>
        /// シートの共通スタイル設定
        /// </summary>
        private static void SetupSheet(SheetView sheet)
        {
            // Reset runs first, so anything set on the sheet before this call is lost; each sheet
            // is styled here only once.
            sheet.Reset();
            sheet.SheetName = "Sheet1";
            // Overwritten by the last statement, so the sheet ends in A1 notation.
            sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            sheet.ActiveSkin = DefaultSkins.Default;
            // For each area, Color.Empty colours, General alignment and Locked false leave the
            // look to the named parent style set on the same object.
            sheet.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            sheet.ColumnFooter.DefaultStyle.BackColor = Color.Empty;
            sheet.ColumnFooter.DefaultStyle.ForeColor = Color.Empty;
            sheet.ColumnFooter.DefaultStyle.HorizontalAlignment = CellHorizontalAlignment.General;
            sheet.ColumnFooter.DefaultStyle.Locked = false;
            // Header areas inherit from the named style HeaderDefault, the corners, filter bar
            // header and row header from RowHeaderDefault.
            sheet.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            sheet.ColumnFooter.DefaultStyle.VerticalAlignment = CellVerticalAlignment.General;
            sheet.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            sheet.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            sheet.ColumnFooterSheetCornerStyle.BackColor = Color.Empty;
            sheet.ColumnFooterSheetCornerStyle.ForeColor = Color.Empty;
            sheet.ColumnFooterSheetCornerStyle.HorizontalAlignment = CellHorizontalAlignment.General;
            sheet.ColumnFooterSheetCornerStyle.Locked = false;
            sheet.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            sheet.ColumnFooterSheetCornerStyle.VerticalAlignment = CellVerticalAlignment.General;
            sheet.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            sheet.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            sheet.ColumnHeader.DefaultStyle.BackColor = Color.Empty;
            sheet.ColumnHeader.DefaultStyle.ForeColor = Color.Empty;
            sheet.ColumnHeader.DefaultStyle.HorizontalAlignment = CellHorizontalAlignment.General;
            sheet.ColumnHeader.DefaultStyle.Locked = false;
            sheet.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            sheet.ColumnHeader.DefaultStyle.VerticalAlignment = CellVerticalAlignment.General;
            sheet.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            sheet.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            // Bound data neither creates cell types nor resizes columns automatically.
            sheet.DataAutoCellTypes = false;
            sheet.DataAutoSizeColumns = false;
            sheet.DefaultStyle.BackColor = Color.Empty;
            sheet.DefaultStyle.ForeColor = Color.Empty;
            sheet.DefaultStyle.HorizontalAlignment = CellHorizontalAlignment.General;
            // Data cells default to unlocked and inherit from DataAreaDefault.
            sheet.DefaultStyle.Locked = false;
            sheet.DefaultStyle.Parent = "DataAreaDefault";
            sheet.DefaultStyle.VerticalAlignment = CellVerticalAlignment.General;
            sheet.FilterBar.DefaultStyle.BackColor = Color.Empty;
            sheet.FilterBar.DefaultStyle.ForeColor = Color.Empty;
            sheet.FilterBar.DefaultStyle.HorizontalAlignment = CellHorizontalAlignment.General;
            sheet.FilterBar.DefaultStyle.Locked = false;
            // The filter bar row has its own parent style, FilterBarDefault.
            sheet.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            sheet.FilterBar.DefaultStyle.VerticalAlignment = CellVerticalAlignment.General;
            sheet.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            sheet.FilterBarHeaderStyle.BackColor = Color.Empty;
            sheet.FilterBarHeaderStyle.ForeColor = Color.Empty;
            sheet.FilterBarHeaderStyle.HorizontalAlignment = CellHorizontalAlignment.General;
            sheet.FilterBarHeaderStyle.Locked = false;
            sheet.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            sheet.FilterBarHeaderStyle.VerticalAlignment = CellVerticalAlignment.General;
            sheet.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            sheet.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            sheet.RowHeader.DefaultStyle.BackColor = Color.Empty;
            sheet.RowHeader.DefaultStyle.ForeColor = Color.Empty;
            sheet.RowHeader.DefaultStyle.HorizontalAlignment = CellHorizontalAlignment.General;
            sheet.RowHeader.DefaultStyle.Locked = false;
            sheet.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            sheet.RowHeader.DefaultStyle.VerticalAlignment = CellVerticalAlignment.General;
            sheet.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            sheet.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            sheet.SheetCornerStyle.BackColor = Color.Empty;
            sheet.SheetCornerStyle.ForeColor = Color.Empty;
            sheet.SheetCornerStyle.HorizontalAlignment = CellHorizontalAlignment.General;
            sheet.SheetCornerStyle.Locked = false;
            sheet.SheetCornerStyle.Parent = "RowHeaderDefault";
            sheet.SheetCornerStyle.VerticalAlignment = CellVerticalAlignment.General;
            sheet.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            // Final reference style is A1, replacing the R1C1 set after Reset.
            sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
        }
    }
}
