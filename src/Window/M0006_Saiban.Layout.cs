using System.Drawing;
using System.Windows.Forms;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 採番ルール画面
    /// </summary>
    public partial class M0006_Saiban : DrawingManagementCommon.FormControl.DmsBaseForm
    {
        /// <summary>
        /// フォームコントロールの初期化
        /// </summary>
        private void InitializeComponent()
        {
            Lbl_StartStop = new DrawingManagementCommon.FormControl.DmsLabel();
            Btn_Cancel = new DrawingManagementCommon.FormControl.DmsButton();
            Lay_Main = new System.Windows.Forms.TableLayoutPanel();
            Grp_Block = new System.Windows.Forms.GroupBox();
            Lay_SaibanBlock = new System.Windows.Forms.TableLayoutPanel();
            Btn_OrderRight1 = new DrawingManagementCommon.FormControl.DmsButton();
            Lbl_UseBlockNum = new DrawingManagementCommon.FormControl.DmsLabel();
            Btn_SaibanEx = new DrawingManagementCommon.FormControl.DmsButton();
            Lbl_Kind = new DrawingManagementCommon.FormControl.DmsLabel();
            Cmb_Kind1 = new DrawingManagementCommon.FormControl.DmsComboBox();
            Lbl_Naiyo = new DrawingManagementCommon.FormControl.DmsLabel();
            Btn_Block1 = new DrawingManagementCommon.FormControl.DmsButton();
            Lbl_SetValue = new DrawingManagementCommon.FormControl.DmsLabel();
            Lbl_KeySet = new DrawingManagementCommon.FormControl.DmsLabel();
            Lbl_Order = new DrawingManagementCommon.FormControl.DmsLabel();
            Chk_KeySet1 = new DrawingManagementCommon.FormControl.DmsCheckbox();
            Btn_OrderLeft2 = new DrawingManagementCommon.FormControl.DmsButton();
            Btn_OrderLeft3 = new DrawingManagementCommon.FormControl.DmsButton();
            Btn_OrderRight3 = new DrawingManagementCommon.FormControl.DmsButton();
            Btn_OrderLeft4 = new DrawingManagementCommon.FormControl.DmsButton();
            Btn_OrderRight4 = new DrawingManagementCommon.FormControl.DmsButton();
            Btn_OrderLeft5 = new DrawingManagementCommon.FormControl.DmsButton();
            Btn_OrderRight5 = new DrawingManagementCommon.FormControl.DmsButton();
            Btn_OrderLeft6 = new DrawingManagementCommon.FormControl.DmsButton();
            Btn_OrderLeft7 = new DrawingManagementCommon.FormControl.DmsButton();
            Btn_OrderRight6 = new DrawingManagementCommon.FormControl.DmsButton();
            Btn_OrderRight7 = new DrawingManagementCommon.FormControl.DmsButton();
            Btn_OrderLeft8 = new DrawingManagementCommon.FormControl.DmsButton();
            Btn_OrderRight8 = new DrawingManagementCommon.FormControl.DmsButton();
            Cmb_Kind9 = new DrawingManagementCommon.FormControl.DmsComboBox();
            Btn_Block9 = new DrawingManagementCommon.FormControl.DmsButton();
            Chk_KeySet9 = new DrawingManagementCommon.FormControl.DmsCheckbox();
            Cmb_Kind8 = new DrawingManagementCommon.FormControl.DmsComboBox();
            Btn_Block8 = new DrawingManagementCommon.FormControl.DmsButton();
            Chk_KeySet8 = new DrawingManagementCommon.FormControl.DmsCheckbox();
            Cmb_Kind7 = new DrawingManagementCommon.FormControl.DmsComboBox();
            Btn_Block7 = new DrawingManagementCommon.FormControl.DmsButton();
            Chk_KeySet7 = new DrawingManagementCommon.FormControl.DmsCheckbox();
            Cmb_Kind6 = new DrawingManagementCommon.FormControl.DmsComboBox();
            Btn_Block6 = new DrawingManagementCommon.FormControl.DmsButton();
            Chk_KeySet6 = new DrawingManagementCommon.FormControl.DmsCheckbox();
            Cmb_Kind5 = new DrawingManagementCommon.FormControl.DmsComboBox();
            Btn_Block5 = new DrawingManagementCommon.FormControl.DmsButton();
            Chk_KeySet5 = new DrawingManagementCommon.FormControl.DmsCheckbox();
            Cmb_Kind4 = new DrawingManagementCommon.FormControl.DmsComboBox();
            Btn_Block4 = new DrawingManagementCommon.FormControl.DmsButton();
            Chk_KeySet4 = new DrawingManagementCommon.FormControl.DmsCheckbox();
            Cmb_Kind3 = new DrawingManagementCommon.FormControl.DmsComboBox();
            Btn_Block3 = new DrawingManagementCommon.FormControl.DmsButton();
            Chk_KeySet3 = new DrawingManagementCommon.FormControl.DmsCheckbox();
            Cmb_Kind2 = new DrawingManagementCommon.FormControl.DmsComboBox();
            Btn_Block2 = new DrawingManagementCommon.FormControl.DmsButton();
            Chk_KeySet2 = new DrawingManagementCommon.FormControl.DmsCheckbox();
            Btn_OrderRight2 = new DrawingManagementCommon.FormControl.DmsButton();
            Btn_OrderLeft9 = new DrawingManagementCommon.FormControl.DmsButton();
            Lbl_FirstNo = new DrawingManagementCommon.FormControl.DmsLabel();
            Txt_FirstNo = new DrawingManagementCommon.FormControl.DmsTextBox();
            Lbl_SecondNo = new DrawingManagementCommon.FormControl.DmsLabel();
            Txt_SecondNo = new DrawingManagementCommon.FormControl.DmsTextBox();
            Txt_ThirdNo = new DrawingManagementCommon.FormControl.DmsTextBox();
            Cmb_UseBlockNum = new DrawingManagementCommon.FormControl.DmsComboBox();
            Lbl_SetValue1 = new DrawingManagementCommon.FormControl.DmsLabel();
            Lbl_SetValue2 = new DrawingManagementCommon.FormControl.DmsLabel();
            Lbl_SetValue3 = new DrawingManagementCommon.FormControl.DmsLabel();
            Lbl_SetValue4 = new DrawingManagementCommon.FormControl.DmsLabel();
            Lbl_SetValue5 = new DrawingManagementCommon.FormControl.DmsLabel();
            Lbl_SetValue6 = new DrawingManagementCommon.FormControl.DmsLabel();
            Lbl_SetValue7 = new DrawingManagementCommon.FormControl.DmsLabel();
            Lbl_SetValue8 = new DrawingManagementCommon.FormControl.DmsLabel();
            Lbl_SetValue9 = new DrawingManagementCommon.FormControl.DmsLabel();
            Lbl_ThirdNo = new DrawingManagementCommon.FormControl.DmsLabel();
            Lay_Header = new System.Windows.Forms.TableLayoutPanel();
            Btn_StartStop = new DrawingManagementCommon.FormControl.DmsButton();
            Lbl_SaibanRule = new DrawingManagementCommon.FormControl.DmsLabel();
            Lbl_SaibanRuleName = new DrawingManagementCommon.FormControl.DmsLabel();
            Lbl_UseZokuseiGroup = new DrawingManagementCommon.FormControl.DmsLabel();
            Lay_Setumei = new System.Windows.Forms.FlowLayoutPanel();
            Lbl_setumei = new DrawingManagementCommon.FormControl.DmsLabel();
            Txt_Setumei = new DrawingManagementCommon.FormControl.DmsTextBox();
            Grp_Output = new System.Windows.Forms.GroupBox();
            Lay_Output = new System.Windows.Forms.FlowLayoutPanel();
            Lbl_ZokuseiGroup = new DrawingManagementCommon.FormControl.DmsLabel();
            Cmb_ZokuseiGroup = new DrawingManagementCommon.FormControl.DmsComboBox();
            Lbl_ZokuseiKomoku = new DrawingManagementCommon.FormControl.DmsLabel();
            Cmb_ZokuseiKomoku = new DrawingManagementCommon.FormControl.DmsComboBox();
            Txt_SaibanRuleName = new DrawingManagementCommon.FormControl.DmsTextBox();
            Cmb_SaibanRule = new DrawingManagementCommon.FormControl.DmsComboBox();
            Cmb_UseZokuseiGroup = new DrawingManagementCommon.FormControl.DmsComboBox();
            Lay_Footer = new System.Windows.Forms.FlowLayoutPanel();
            Btn_Delete = new DrawingManagementCommon.FormControl.DmsButton();
            Btn_Insert = new DrawingManagementCommon.FormControl.DmsButton();
            Btn_Update = new DrawingManagementCommon.FormControl.DmsButton();
            panel.SuspendLayout();
            Lay_Main.SuspendLayout();
            Grp_Block.SuspendLayout();
            Lay_SaibanBlock.SuspendLayout();
            Lay_Header.SuspendLayout();
            Lay_Setumei.SuspendLayout();
            Grp_Output.SuspendLayout();
            Lay_Output.SuspendLayout();
            Lay_Footer.SuspendLayout();
            SuspendLayout();
            // 
            // panel
            // 
            panel.Controls.Add(Lay_Main);
            panel.Size = new System.Drawing.Size(1043, 520);
            // 
            // Lbl_StartStop
            // 
            Lbl_StartStop.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            Lbl_StartStop.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label291;
            Lbl_StartStop.Location = new Point(782, 0);
            Lbl_StartStop.Name = "Lbl_StartStop";
            Lbl_StartStop.Size = new Size(90, 35);
            Lbl_StartStop.TabIndex = 7;
            Lbl_StartStop.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Btn_Cancel
            // 
            Btn_Cancel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label65;
            Btn_Cancel.Location = new Point(942, 3);
            Btn_Cancel.Name = "Btn_Cancel";
            Btn_Cancel.Size = new Size(80, 28);
            Btn_Cancel.TabIndex = 91;
            Btn_Cancel.Click += Btn_Cancel_Click;
            // 
            // Lay_Main
            // 
            Lay_Main.AutoSize = true;
            Lay_Main.ColumnCount = 1;
            Lay_Main.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            Lay_Main.Controls.Add(Grp_Block, 0, 1);
            Lay_Main.Controls.Add(Lay_Header, 0, 0);
            Lay_Main.Controls.Add(Lay_Footer, 0, 2);
            Lay_Main.Location = new Point(3, 12);
            Lay_Main.Name = "Lay_Main";
            Lay_Main.RowCount = 3;
            Lay_Main.RowStyles.Add(new RowStyle());
            Lay_Main.RowStyles.Add(new RowStyle());
            Lay_Main.RowStyles.Add(new RowStyle());
            Lay_Main.Size = new Size(1034, 502);
            Lay_Main.TabIndex = 0;
            // 
            // Grp_Block
            // 
            Grp_Block.Controls.Add(Lay_SaibanBlock);
            Grp_Block.Location = new Point(3, 143);
            Grp_Block.Name = "Grp_Block";
            Grp_Block.Size = new Size(1025, 309);
            Grp_Block.TabIndex = 89;
            Grp_Block.TabStop = false;
            Grp_Block.Text = "groupBox1";
            // 
            // Lay_SaibanBlock
            // 
            Lay_SaibanBlock.ColumnCount = 19;
            Lay_SaibanBlock.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            Lay_SaibanBlock.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            Lay_SaibanBlock.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            Lay_SaibanBlock.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            Lay_SaibanBlock.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            Lay_SaibanBlock.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            Lay_SaibanBlock.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            Lay_SaibanBlock.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            Lay_SaibanBlock.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            Lay_SaibanBlock.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            Lay_SaibanBlock.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            Lay_SaibanBlock.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            Lay_SaibanBlock.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            Lay_SaibanBlock.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            Lay_SaibanBlock.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            Lay_SaibanBlock.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            Lay_SaibanBlock.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            Lay_SaibanBlock.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            Lay_SaibanBlock.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            Lay_SaibanBlock.Controls.Add(Btn_OrderRight1, 2, 5);
            Lay_SaibanBlock.Controls.Add(Lbl_UseBlockNum, 0, 0);
            Lay_SaibanBlock.Controls.Add(Btn_SaibanEx, 11, 7);
            Lay_SaibanBlock.Controls.Add(Lbl_Kind, 0, 1);
            Lay_SaibanBlock.Controls.Add(Cmb_Kind1, 1, 1);
            Lay_SaibanBlock.Controls.Add(Lbl_Naiyo, 0, 2);
            Lay_SaibanBlock.Controls.Add(Btn_Block1, 1, 2);
            Lay_SaibanBlock.Controls.Add(Lbl_SetValue, 0, 3);
            Lay_SaibanBlock.Controls.Add(Lbl_KeySet, 0, 4);
            Lay_SaibanBlock.Controls.Add(Lbl_Order, 0, 5);
            Lay_SaibanBlock.Controls.Add(Chk_KeySet1, 1, 4);
            Lay_SaibanBlock.Controls.Add(Btn_OrderLeft2, 3, 5);
            Lay_SaibanBlock.Controls.Add(Btn_OrderLeft3, 5, 5);
            Lay_SaibanBlock.Controls.Add(Btn_OrderRight3, 6, 5);
            Lay_SaibanBlock.Controls.Add(Btn_OrderLeft4, 7, 5);
            Lay_SaibanBlock.Controls.Add(Btn_OrderRight4, 8, 5);
            Lay_SaibanBlock.Controls.Add(Btn_OrderLeft5, 9, 5);
            Lay_SaibanBlock.Controls.Add(Btn_OrderRight5, 10, 5);
            Lay_SaibanBlock.Controls.Add(Btn_OrderLeft6, 11, 5);
            Lay_SaibanBlock.Controls.Add(Btn_OrderLeft7, 13, 5);
            Lay_SaibanBlock.Controls.Add(Btn_OrderRight6, 12, 5);
            Lay_SaibanBlock.Controls.Add(Btn_OrderRight7, 14, 5);
            Lay_SaibanBlock.Controls.Add(Btn_OrderLeft8, 15, 5);
            Lay_SaibanBlock.Controls.Add(Btn_OrderRight8, 16, 5);
            Lay_SaibanBlock.Controls.Add(Cmb_Kind9, 17, 1);
            Lay_SaibanBlock.Controls.Add(Btn_Block9, 17, 2);
            Lay_SaibanBlock.Controls.Add(Chk_KeySet9, 17, 4);
            Lay_SaibanBlock.Controls.Add(Cmb_Kind8, 15, 1);
            Lay_SaibanBlock.Controls.Add(Btn_Block8, 15, 2);
            Lay_SaibanBlock.Controls.Add(Chk_KeySet8, 15, 4);
            Lay_SaibanBlock.Controls.Add(Cmb_Kind7, 13, 1);
            Lay_SaibanBlock.Controls.Add(Btn_Block7, 13, 2);
            Lay_SaibanBlock.Controls.Add(Chk_KeySet7, 13, 4);
            Lay_SaibanBlock.Controls.Add(Cmb_Kind6, 11, 1);
            Lay_SaibanBlock.Controls.Add(Btn_Block6, 11, 2);
            Lay_SaibanBlock.Controls.Add(Chk_KeySet6, 11, 4);
            Lay_SaibanBlock.Controls.Add(Cmb_Kind5, 9, 1);
            Lay_SaibanBlock.Controls.Add(Btn_Block5, 9, 2);
            Lay_SaibanBlock.Controls.Add(Chk_KeySet5, 9, 4);
            Lay_SaibanBlock.Controls.Add(Cmb_Kind4, 7, 1);
            Lay_SaibanBlock.Controls.Add(Btn_Block4, 7, 2);
            Lay_SaibanBlock.Controls.Add(Chk_KeySet4, 7, 4);
            Lay_SaibanBlock.Controls.Add(Cmb_Kind3, 5, 1);
            Lay_SaibanBlock.Controls.Add(Btn_Block3, 5, 2);
            Lay_SaibanBlock.Controls.Add(Chk_KeySet3, 5, 4);
            Lay_SaibanBlock.Controls.Add(Cmb_Kind2, 3, 1);
            Lay_SaibanBlock.Controls.Add(Btn_Block2, 3, 2);
            Lay_SaibanBlock.Controls.Add(Chk_KeySet2, 3, 4);
            Lay_SaibanBlock.Controls.Add(Btn_OrderRight2, 4, 5);
            Lay_SaibanBlock.Controls.Add(Btn_OrderLeft9, 17, 5);
            Lay_SaibanBlock.Controls.Add(Lbl_FirstNo, 13, 6);
            Lay_SaibanBlock.Controls.Add(Txt_FirstNo, 14, 6);
            Lay_SaibanBlock.Controls.Add(Lbl_SecondNo, 13, 7);
            Lay_SaibanBlock.Controls.Add(Txt_SecondNo, 14, 7);
            Lay_SaibanBlock.Controls.Add(Txt_ThirdNo, 14, 8);
            Lay_SaibanBlock.Controls.Add(Cmb_UseBlockNum, 2, 0);
            Lay_SaibanBlock.Controls.Add(Lbl_SetValue1, 1, 3);
            Lay_SaibanBlock.Controls.Add(Lbl_SetValue2, 3, 3);
            Lay_SaibanBlock.Controls.Add(Lbl_SetValue3, 5, 3);
            Lay_SaibanBlock.Controls.Add(Lbl_SetValue4, 7, 3);
            Lay_SaibanBlock.Controls.Add(Lbl_SetValue5, 9, 3);
            Lay_SaibanBlock.Controls.Add(Lbl_SetValue6, 11, 3);
            Lay_SaibanBlock.Controls.Add(Lbl_SetValue7, 13, 3);
            Lay_SaibanBlock.Controls.Add(Lbl_SetValue8, 15, 3);
            Lay_SaibanBlock.Controls.Add(Lbl_SetValue9, 17, 3);
            Lay_SaibanBlock.Controls.Add(Lbl_ThirdNo, 13, 8);
            Lay_SaibanBlock.Location = new Point(6, 21);
            Lay_SaibanBlock.Name = "Lay_SaibanBlock";
            Lay_SaibanBlock.RowCount = 9;
            Lay_SaibanBlock.RowStyles.Add(new RowStyle());
            Lay_SaibanBlock.RowStyles.Add(new RowStyle());
            Lay_SaibanBlock.RowStyles.Add(new RowStyle());
            Lay_SaibanBlock.RowStyles.Add(new RowStyle());
            Lay_SaibanBlock.RowStyles.Add(new RowStyle());
            Lay_SaibanBlock.RowStyles.Add(new RowStyle());
            Lay_SaibanBlock.RowStyles.Add(new RowStyle());
            Lay_SaibanBlock.RowStyles.Add(new RowStyle());
            Lay_SaibanBlock.RowStyles.Add(new RowStyle());
            Lay_SaibanBlock.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            Lay_SaibanBlock.Size = new Size(1013, 280);
            Lay_SaibanBlock.TabIndex = 88;
            // 
            // Btn_OrderRight1
            // 
            Btn_OrderRight1.Font = new Font("メイリオ", 11.25F);
            Btn_OrderRight1.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label163;
            Btn_OrderRight1.Location = new Point(163, 160);
            Btn_OrderRight1.Name = "Btn_OrderRight1";
            Btn_OrderRight1.Size = new Size(44, 28);
            Btn_OrderRight1.TabIndex = 64;
            Btn_OrderRight1.Click += Btn_OrderRight_Click;
            // 
            // Lbl_UseBlockNum
            // 
            Lbl_UseBlockNum.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            Lay_SaibanBlock.SetColumnSpan(Lbl_UseBlockNum, 2);
            Lbl_UseBlockNum.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label319;
            Lbl_UseBlockNum.Location = new Point(3, 0);
            Lbl_UseBlockNum.Name = "Lbl_UseBlockNum";
            Lbl_UseBlockNum.Size = new Size(154, 32);
            Lbl_UseBlockNum.TabIndex = 21;
            Lbl_UseBlockNum.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Btn_SaibanEx
            // 
            Lay_SaibanBlock.SetColumnSpan(Btn_SaibanEx, 2);
            Btn_SaibanEx.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label213;
            Btn_SaibanEx.Location = new Point(613, 223);
            Btn_SaibanEx.Name = "Btn_SaibanEx";
            Lay_SaibanBlock.SetRowSpan(Btn_SaibanEx, 2);
            Btn_SaibanEx.Size = new Size(90, 28);
            Btn_SaibanEx.TabIndex = 80;
            Btn_SaibanEx.Click += Btn_SaibanEx_Click;
            // 
            // Lbl_Kind
            // 
            Lbl_Kind.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            Lbl_Kind.ForeColor = System.Drawing.SystemColors.ControlText;
            Lbl_Kind.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label137;
            Lbl_Kind.Location = new Point(3, 32);
            Lbl_Kind.Name = "Lbl_Kind";
            Lbl_Kind.Size = new Size(94, 32);
            Lbl_Kind.TabIndex = 23;
            Lbl_Kind.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Cmb_Kind1
            // 
            Lay_SaibanBlock.SetColumnSpan(Cmb_Kind1, 2);
            Cmb_Kind1.DropDownStyle = ComboBoxStyle.DropDownList;
            Cmb_Kind1.FlatStyle = FlatStyle.Flat;
            Cmb_Kind1.FormattingEnabled = true;
            Cmb_Kind1.Location = new Point(113, 35);
            Cmb_Kind1.Name = "Cmb_Kind1";
            Cmb_Kind1.Size = new Size(94, 26);
            Cmb_Kind1.TabIndex = 24;
            Cmb_Kind1.SelectedIndexChanged += Cmb_Kind_SelectedIndexChanged;
            // 
            // Lbl_Naiyo
            // 
            Lbl_Naiyo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            Lbl_Naiyo.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label166;
            Lbl_Naiyo.Location = new Point(3, 64);
            Lbl_Naiyo.Name = "Lbl_Naiyo";
            Lbl_Naiyo.Size = new Size(94, 35);
            Lbl_Naiyo.TabIndex = 33;
            Lbl_Naiyo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Btn_Block1
            // 
            Lay_SaibanBlock.SetColumnSpan(Btn_Block1, 2);
            Btn_Block1.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label55;
            Btn_Block1.Location = new Point(113, 67);
            Btn_Block1.Name = "Btn_Block1";
            Btn_Block1.Size = new Size(94, 28);
            Btn_Block1.TabIndex = 34;
            Btn_Block1.Click += Btn_Block_Click;
            // 
            // Lbl_SetValue
            // 
            Lbl_SetValue.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            Lbl_SetValue.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label245;
            Lbl_SetValue.Location = new Point(3, 99);
            Lbl_SetValue.Name = CTL_LBL_SET_VAL_NAME;
            Lbl_SetValue.Size = new Size(94, 29);
            Lbl_SetValue.TabIndex = 43;
            Lbl_SetValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Lbl_KeySet
            // 
            Lbl_KeySet.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            Lbl_KeySet.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label136;
            Lbl_KeySet.Location = new Point(3, 128);
            Lbl_KeySet.Name = "Lbl_KeySet";
            Lbl_KeySet.Size = new Size(94, 29);
            Lbl_KeySet.TabIndex = 53;
            Lbl_KeySet.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Lbl_Order
            // 
            Lbl_Order.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            Lbl_Order.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label180;
            Lbl_Order.Location = new Point(3, 157);
            Lbl_Order.Name = "Lbl_Order";
            Lbl_Order.Size = new Size(94, 34);
            Lbl_Order.TabIndex = 63;
            Lbl_Order.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Chk_KeySet1
            // 
            Lay_SaibanBlock.SetColumnSpan(Chk_KeySet1, 2);
            Chk_KeySet1.Location = new Point(113, 131);
            Chk_KeySet1.Name = "Chk_KeySet1";
            Chk_KeySet1.Size = new Size(31, 23);
            Chk_KeySet1.TabIndex = 54;
            Chk_KeySet1.UseVisualStyleBackColor = true;
            // 
            // Btn_OrderLeft2
            // 
            Btn_OrderLeft2.Font = new Font("メイリオ", 11.25F);
            Btn_OrderLeft2.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label162;
            Btn_OrderLeft2.Location = new Point(213, 160);
            Btn_OrderLeft2.Name = "Btn_OrderLeft2";
            Btn_OrderLeft2.Size = new Size(44, 28);
            Btn_OrderLeft2.TabIndex = 65;
            Btn_OrderLeft2.Click += Btn_OrderLeft_Click;
            // 
            // Btn_OrderLeft3
            // 
            Btn_OrderLeft3.Font = new Font("メイリオ", 11.25F);
            Btn_OrderLeft3.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label162;
            Btn_OrderLeft3.Location = new Point(313, 160);
            Btn_OrderLeft3.Name = "Btn_OrderLeft3";
            Btn_OrderLeft3.Size = new Size(44, 28);
            Btn_OrderLeft3.TabIndex = 67;
            Btn_OrderLeft3.Click += Btn_OrderLeft_Click;
            // 
            // Btn_OrderRight3
            // 
            Btn_OrderRight3.Font = new Font("メイリオ", 11.25F);
            Btn_OrderRight3.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label163;
            Btn_OrderRight3.Location = new Point(363, 160);
            Btn_OrderRight3.Name = "Btn_OrderRight3";
            Btn_OrderRight3.Size = new Size(44, 28);
            Btn_OrderRight3.TabIndex = 68;
            Btn_OrderRight3.Click += Btn_OrderRight_Click;
            // 
            // Btn_OrderLeft4
            // 
            Btn_OrderLeft4.Font = new Font("メイリオ", 11.25F);
            Btn_OrderLeft4.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label162;
            Btn_OrderLeft4.Location = new Point(413, 160);
            Btn_OrderLeft4.Name = "Btn_OrderLeft4";
            Btn_OrderLeft4.Size = new Size(44, 28);
            Btn_OrderLeft4.TabIndex = 69;
            Btn_OrderLeft4.Click += Btn_OrderLeft_Click;
            // 
            // Btn_OrderRight4
            // 
            Btn_OrderRight4.Font = new Font("メイリオ", 11.25F);
            Btn_OrderRight4.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label163;
            Btn_OrderRight4.Location = new Point(463, 160);
            Btn_OrderRight4.Name = "Btn_OrderRight4";
            Btn_OrderRight4.Size = new Size(44, 28);
            Btn_OrderRight4.TabIndex = 70;
            Btn_OrderRight4.Click += Btn_OrderRight_Click;
            // 
            // Btn_OrderLeft5
            // 
            Btn_OrderLeft5.Font = new Font("メイリオ", 11.25F);
            Btn_OrderLeft5.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label162;
            Btn_OrderLeft5.Location = new Point(513, 160);
            Btn_OrderLeft5.Name = "Btn_OrderLeft5";
            Btn_OrderLeft5.Size = new Size(44, 28);
            Btn_OrderLeft5.TabIndex = 71;
            Btn_OrderLeft5.Click += Btn_OrderLeft_Click;
            // 
            // Btn_OrderRight5
            // 
            Btn_OrderRight5.Font = new Font("メイリオ", 11.25F);
            Btn_OrderRight5.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label163;
            Btn_OrderRight5.Location = new Point(563, 160);
            Btn_OrderRight5.Name = "Btn_OrderRight5";
            Btn_OrderRight5.Size = new Size(44, 28);
            Btn_OrderRight5.TabIndex = 72;
            Btn_OrderRight5.Click += Btn_OrderRight_Click;
            // 
            // Btn_OrderLeft6
            // 
            Btn_OrderLeft6.Font = new Font("メイリオ", 11.25F);
            Btn_OrderLeft6.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label162;
            Btn_OrderLeft6.Location = new Point(613, 160);
            Btn_OrderLeft6.Name = "Btn_OrderLeft6";
            Btn_OrderLeft6.Size = new Size(44, 28);
            Btn_OrderLeft6.TabIndex = 73;
            Btn_OrderLeft6.Click += Btn_OrderLeft_Click;
            // 
            // Btn_OrderLeft7
            // 
            Btn_OrderLeft7.Font = new Font("メイリオ", 11.25F);
            Btn_OrderLeft7.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label162;
            Btn_OrderLeft7.Location = new Point(713, 160);
            Btn_OrderLeft7.Name = "Btn_OrderLeft7";
            Btn_OrderLeft7.Size = new Size(44, 28);
            Btn_OrderLeft7.TabIndex = 75;
            Btn_OrderLeft7.Click += Btn_OrderLeft_Click;
            // 
            // Btn_OrderRight6
            // 
            Btn_OrderRight6.Font = new Font("メイリオ", 11.25F);
            Btn_OrderRight6.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label163;
            Btn_OrderRight6.Location = new Point(663, 160);
            Btn_OrderRight6.Name = "Btn_OrderRight6";
            Btn_OrderRight6.Size = new Size(44, 28);
            Btn_OrderRight6.TabIndex = 74;
            Btn_OrderRight6.Click += Btn_OrderRight_Click;
            // 
            // Btn_OrderRight7
            // 
            Btn_OrderRight7.Font = new Font("メイリオ", 11.25F);
            Btn_OrderRight7.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label163;
            Btn_OrderRight7.Location = new Point(763, 160);
            Btn_OrderRight7.Name = "Btn_OrderRight7";
            Btn_OrderRight7.Size = new Size(44, 28);
            Btn_OrderRight7.TabIndex = 76;
            Btn_OrderRight7.Click += Btn_OrderRight_Click;
            // 
            // Btn_OrderLeft8
            // 
            Btn_OrderLeft8.Font = new Font("メイリオ", 11.25F);
            Btn_OrderLeft8.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label162;
            Btn_OrderLeft8.Location = new Point(813, 160);
            Btn_OrderLeft8.Name = "Btn_OrderLeft8";
            Btn_OrderLeft8.Size = new Size(44, 28);
            Btn_OrderLeft8.TabIndex = 77;
            Btn_OrderLeft8.Click += Btn_OrderLeft_Click;
            // 
            // Btn_OrderRight8
            // 
            Btn_OrderRight8.Font = new Font("メイリオ", 11.25F);
            Btn_OrderRight8.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label163;
            Btn_OrderRight8.Location = new Point(863, 160);
            Btn_OrderRight8.Name = "Btn_OrderRight8";
            Btn_OrderRight8.Size = new Size(44, 28);
            Btn_OrderRight8.TabIndex = 78;
            Btn_OrderRight8.Click += Btn_OrderRight_Click;
            // 
            // Cmb_Kind9
            // 
            Lay_SaibanBlock.SetColumnSpan(Cmb_Kind9, 2);
            Cmb_Kind9.DropDownStyle = ComboBoxStyle.DropDownList;
            Cmb_Kind9.FlatStyle = FlatStyle.Flat;
            Cmb_Kind9.FormattingEnabled = true;
            Cmb_Kind9.Location = new Point(913, 35);
            Cmb_Kind9.Name = "Cmb_Kind9";
            Cmb_Kind9.Size = new Size(94, 26);
            Cmb_Kind9.TabIndex = 32;
            Cmb_Kind9.SelectedIndexChanged += Cmb_Kind_SelectedIndexChanged;
            // 
            // Btn_Block9
            // 
            Lay_SaibanBlock.SetColumnSpan(Btn_Block9, 2);
            Btn_Block9.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label63;
            Btn_Block9.Location = new Point(913, 67);
            Btn_Block9.Name = "Btn_Block9";
            Btn_Block9.Size = new Size(94, 28);
            Btn_Block9.TabIndex = 42;
            Btn_Block9.Click += Btn_Block_Click;
            // 
            // Chk_KeySet9
            // 
            Lay_SaibanBlock.SetColumnSpan(Chk_KeySet9, 2);
            Chk_KeySet9.Location = new Point(913, 131);
            Chk_KeySet9.Name = "Chk_KeySet9";
            Chk_KeySet9.Size = new Size(31, 23);
            Chk_KeySet9.TabIndex = 62;
            Chk_KeySet9.UseVisualStyleBackColor = true;
            // 
            // Cmb_Kind8
            // 
            Lay_SaibanBlock.SetColumnSpan(Cmb_Kind8, 2);
            Cmb_Kind8.DropDownStyle = ComboBoxStyle.DropDownList;
            Cmb_Kind8.FlatStyle = FlatStyle.Flat;
            Cmb_Kind8.FormattingEnabled = true;
            Cmb_Kind8.Location = new Point(813, 35);
            Cmb_Kind8.Name = "Cmb_Kind8";
            Cmb_Kind8.Size = new Size(94, 26);
            Cmb_Kind8.TabIndex = 31;
            Cmb_Kind8.SelectedIndexChanged += Cmb_Kind_SelectedIndexChanged;
            // 
            // Btn_Block8
            // 
            Lay_SaibanBlock.SetColumnSpan(Btn_Block8, 2);
            Btn_Block8.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label62;
            Btn_Block8.Location = new Point(813, 67);
            Btn_Block8.Name = "Btn_Block8";
            Btn_Block8.Size = new Size(94, 28);
            Btn_Block8.TabIndex = 41;
            Btn_Block8.Click += Btn_Block_Click;
            // 
            // Chk_KeySet8
            // 
            Lay_SaibanBlock.SetColumnSpan(Chk_KeySet8, 2);
            Chk_KeySet8.Location = new Point(813, 131);
            Chk_KeySet8.Name = "Chk_KeySet8";
            Chk_KeySet8.Size = new Size(31, 23);
            Chk_KeySet8.TabIndex = 61;
            Chk_KeySet8.UseVisualStyleBackColor = true;
            // 
            // Cmb_Kind7
            // 
            Lay_SaibanBlock.SetColumnSpan(Cmb_Kind7, 2);
            Cmb_Kind7.DropDownStyle = ComboBoxStyle.DropDownList;
            Cmb_Kind7.FlatStyle = FlatStyle.Flat;
            Cmb_Kind7.FormattingEnabled = true;
            Cmb_Kind7.Location = new Point(713, 35);
            Cmb_Kind7.Name = "Cmb_Kind7";
            Cmb_Kind7.Size = new Size(94, 26);
            Cmb_Kind7.TabIndex = 30;
            Cmb_Kind7.SelectedIndexChanged += Cmb_Kind_SelectedIndexChanged;
            // 
            // Btn_Block7
            // 
            Lay_SaibanBlock.SetColumnSpan(Btn_Block7, 2);
            Btn_Block7.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label61;
            Btn_Block7.Location = new Point(713, 67);
            Btn_Block7.Name = "Btn_Block7";
            Btn_Block7.Size = new Size(94, 28);
            Btn_Block7.TabIndex = 40;
            Btn_Block7.Click += Btn_Block_Click;
            // 
            // Chk_KeySet7
            // 
            Lay_SaibanBlock.SetColumnSpan(Chk_KeySet7, 2);
            Chk_KeySet7.Location = new Point(713, 131);
            Chk_KeySet7.Name = "Chk_KeySet7";
            Chk_KeySet7.Size = new Size(31, 23);
            Chk_KeySet7.TabIndex = 60;
            Chk_KeySet7.UseVisualStyleBackColor = true;
            // 
            // Cmb_Kind6
            // 
            Lay_SaibanBlock.SetColumnSpan(Cmb_Kind6, 2);
            Cmb_Kind6.DropDownStyle = ComboBoxStyle.DropDownList;
            Cmb_Kind6.FlatStyle = FlatStyle.Flat;
            Cmb_Kind6.FormattingEnabled = true;
            Cmb_Kind6.Location = new Point(613, 35);
            Cmb_Kind6.Name = "Cmb_Kind6";
            Cmb_Kind6.Size = new Size(94, 26);
            Cmb_Kind6.TabIndex = 29;
            Cmb_Kind6.SelectedIndexChanged += Cmb_Kind_SelectedIndexChanged;
            // 
            // Btn_Block6
            // 
            Lay_SaibanBlock.SetColumnSpan(Btn_Block6, 2);
            Btn_Block6.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label60;
            Btn_Block6.Location = new Point(613, 67);
            Btn_Block6.Name = "Btn_Block6";
            Btn_Block6.Size = new Size(94, 28);
            Btn_Block6.TabIndex = 39;
            Btn_Block6.Click += Btn_Block_Click;
            // 
            // Chk_KeySet6
            // 
            Lay_SaibanBlock.SetColumnSpan(Chk_KeySet6, 2);
            Chk_KeySet6.Location = new Point(613, 131);
            Chk_KeySet6.Name = "Chk_KeySet6";
            Chk_KeySet6.Size = new Size(31, 23);
            Chk_KeySet6.TabIndex = 59;
            Chk_KeySet6.UseVisualStyleBackColor = true;
            // 
            // Cmb_Kind5
            // 
            Lay_SaibanBlock.SetColumnSpan(Cmb_Kind5, 2);
            Cmb_Kind5.DropDownStyle = ComboBoxStyle.DropDownList;
            Cmb_Kind5.FlatStyle = FlatStyle.Flat;
            Cmb_Kind5.FormattingEnabled = true;
            Cmb_Kind5.Location = new Point(513, 35);
            Cmb_Kind5.Name = "Cmb_Kind5";
            Cmb_Kind5.Size = new Size(94, 26);
            Cmb_Kind5.TabIndex = 28;
            Cmb_Kind5.SelectedIndexChanged += Cmb_Kind_SelectedIndexChanged;
            // 
            // Btn_Block5
            // 
            Lay_SaibanBlock.SetColumnSpan(Btn_Block5, 2);
            Btn_Block5.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label59;
            Btn_Block5.Location = new Point(513, 67);
            Btn_Block5.Name = "Btn_Block5";
            Btn_Block5.Size = new Size(94, 28);
            Btn_Block5.TabIndex = 38;
            Btn_Block5.Click += Btn_Block_Click;
            // 
            // Chk_KeySet5
            // 
            Lay_SaibanBlock.SetColumnSpan(Chk_KeySet5, 2);
            Chk_KeySet5.Location = new Point(513, 131);
            Chk_KeySet5.Name = "Chk_KeySet5";
            Chk_KeySet5.Size = new Size(31, 23);
            Chk_KeySet5.TabIndex = 58;
            Chk_KeySet5.UseVisualStyleBackColor = true;
            // 
            // Cmb_Kind4
            // 
            Lay_SaibanBlock.SetColumnSpan(Cmb_Kind4, 2);
            Cmb_Kind4.DropDownStyle = ComboBoxStyle.DropDownList;
            Cmb_Kind4.FlatStyle = FlatStyle.Flat;
            Cmb_Kind4.FormattingEnabled = true;
            Cmb_Kind4.Location = new Point(413, 35);
            Cmb_Kind4.Name = "Cmb_Kind4";
            Cmb_Kind4.Size = new Size(91, 26);
            Cmb_Kind4.TabIndex = 27;
            Cmb_Kind4.SelectedIndexChanged += Cmb_Kind_SelectedIndexChanged;
            // 
            // Btn_Block4
            // 
            Lay_SaibanBlock.SetColumnSpan(Btn_Block4, 2);
            Btn_Block4.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label58;
            Btn_Block4.Location = new Point(413, 67);
            Btn_Block4.Name = "Btn_Block4";
            Btn_Block4.Size = new Size(94, 28);
            Btn_Block4.TabIndex = 37;
            Btn_Block4.Click += Btn_Block_Click;
            // 
            // Chk_KeySet4
            // 
            Lay_SaibanBlock.SetColumnSpan(Chk_KeySet4, 2);
            Chk_KeySet4.Location = new Point(413, 131);
            Chk_KeySet4.Name = "Chk_KeySet4";
            Chk_KeySet4.Size = new Size(31, 23);
            Chk_KeySet4.TabIndex = 57;
            Chk_KeySet4.UseVisualStyleBackColor = true;
            // 
            // Cmb_Kind3
            // 
            Lay_SaibanBlock.SetColumnSpan(Cmb_Kind3, 2);
            Cmb_Kind3.DropDownStyle = ComboBoxStyle.DropDownList;
            Cmb_Kind3.FlatStyle = FlatStyle.Flat;
            Cmb_Kind3.FormattingEnabled = true;
            Cmb_Kind3.Location = new Point(313, 35);
            Cmb_Kind3.Name = "Cmb_Kind3";
            Cmb_Kind3.Size = new Size(94, 26);
            Cmb_Kind3.TabIndex = 26;
            Cmb_Kind3.SelectedIndexChanged += Cmb_Kind_SelectedIndexChanged;
            // 
            // Btn_Block3
            // 
            Lay_SaibanBlock.SetColumnSpan(Btn_Block3, 2);
            Btn_Block3.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label57;
            Btn_Block3.Location = new Point(313, 67);
            Btn_Block3.Name = "Btn_Block3";
            Btn_Block3.Size = new Size(94, 28);
            Btn_Block3.TabIndex = 36;
            Btn_Block3.Click += Btn_Block_Click;
            // 
            // Chk_KeySet3
            // 
            Lay_SaibanBlock.SetColumnSpan(Chk_KeySet3, 2);
            Chk_KeySet3.Location = new Point(313, 131);
            Chk_KeySet3.Name = "Chk_KeySet3";
            Chk_KeySet3.Size = new Size(31, 23);
            Chk_KeySet3.TabIndex = 56;
            Chk_KeySet3.UseVisualStyleBackColor = true;
            // 
            // Cmb_Kind2
            // 
            Lay_SaibanBlock.SetColumnSpan(Cmb_Kind2, 2);
            Cmb_Kind2.DropDownStyle = ComboBoxStyle.DropDownList;
            Cmb_Kind2.FlatStyle = FlatStyle.Flat;
            Cmb_Kind2.FormattingEnabled = true;
            Cmb_Kind2.Location = new Point(213, 35);
            Cmb_Kind2.Name = "Cmb_Kind2";
            Cmb_Kind2.Size = new Size(94, 26);
            Cmb_Kind2.TabIndex = 25;
            Cmb_Kind2.SelectedIndexChanged += Cmb_Kind_SelectedIndexChanged;
            // 
            // Btn_Block2
            // 
            Lay_SaibanBlock.SetColumnSpan(Btn_Block2, 2);
            Btn_Block2.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label56;
            Btn_Block2.Location = new Point(213, 67);
            Btn_Block2.Name = "Btn_Block2";
            Btn_Block2.Size = new Size(94, 28);
            Btn_Block2.TabIndex = 35;
            Btn_Block2.Click += Btn_Block_Click;
            // 
            // Chk_KeySet2
            // 
            Lay_SaibanBlock.SetColumnSpan(Chk_KeySet2, 2);
            Chk_KeySet2.Location = new Point(213, 131);
            Chk_KeySet2.Name = "Chk_KeySet2";
            Chk_KeySet2.Size = new Size(31, 23);
            Chk_KeySet2.TabIndex = 55;
            Chk_KeySet2.UseVisualStyleBackColor = true;
            // 
            // Btn_OrderRight2
            // 
            Btn_OrderRight2.Font = new Font("メイリオ", 11.25F);
            Btn_OrderRight2.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label163;
            Btn_OrderRight2.Location = new Point(263, 160);
            Btn_OrderRight2.Name = "Btn_OrderRight2";
            Btn_OrderRight2.Size = new Size(44, 28);
            Btn_OrderRight2.TabIndex = 66;
            Btn_OrderRight2.Click += Btn_OrderRight_Click;
            // 
            // Btn_OrderLeft9
            // 
            Btn_OrderLeft9.Font = new Font("メイリオ", 11.25F);
            Btn_OrderLeft9.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label162;
            Btn_OrderLeft9.Location = new Point(913, 160);
            Btn_OrderLeft9.Name = "Btn_OrderLeft9";
            Btn_OrderLeft9.Size = new Size(44, 28);
            Btn_OrderLeft9.TabIndex = 79;
            Btn_OrderLeft9.Click += Btn_OrderLeft_Click;
            // 
            // Lbl_FirstNo
            // 
            Lbl_FirstNo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            Lbl_FirstNo.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label114;
            Lbl_FirstNo.Location = new Point(713, 191);
            Lbl_FirstNo.Name = "Lbl_FirstNo";
            Lbl_FirstNo.Size = new Size(44, 29);
            Lbl_FirstNo.TabIndex = 81;
            Lbl_FirstNo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Txt_FirstNo
            // 
            Lay_SaibanBlock.SetColumnSpan(Txt_FirstNo, 5);
            Txt_FirstNo.Location = new Point(763, 194);
            Txt_FirstNo.Name = "Txt_FirstNo";
            Txt_FirstNo.ReadOnly = true;
            Txt_FirstNo.Size = new Size(224, 23);
            Txt_FirstNo.TabIndex = 82;
            Txt_FirstNo.WordWrap = false;
            // 
            // Lbl_SecondNo
            // 
            Lbl_SecondNo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            Lbl_SecondNo.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label228;
            Lbl_SecondNo.Location = new Point(713, 220);
            Lbl_SecondNo.Name = "Lbl_SecondNo";
            Lbl_SecondNo.Size = new Size(44, 29);
            Lbl_SecondNo.TabIndex = 83;
            Lbl_SecondNo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Txt_SecondNo
            // 
            Lay_SaibanBlock.SetColumnSpan(Txt_SecondNo, 5);
            Txt_SecondNo.Location = new Point(763, 223);
            Txt_SecondNo.Name = "Txt_SecondNo";
            Txt_SecondNo.ReadOnly = true;
            Txt_SecondNo.Size = new Size(224, 23);
            Txt_SecondNo.TabIndex = 84;
            Txt_SecondNo.WordWrap = false;
            // 
            // Txt_ThirdNo
            // 
            Lay_SaibanBlock.SetColumnSpan(Txt_ThirdNo, 5);
            Txt_ThirdNo.Location = new Point(763, 252);
            Txt_ThirdNo.Name = "Txt_ThirdNo";
            Txt_ThirdNo.ReadOnly = true;
            Txt_ThirdNo.Size = new Size(224, 23);
            Txt_ThirdNo.TabIndex = 86;
            Txt_ThirdNo.WordWrap = false;
            // 
            // Cmb_UseBlockNum
            // 
            Cmb_UseBlockNum.DropDownStyle = ComboBoxStyle.DropDownList;
            Cmb_UseBlockNum.FlatStyle = FlatStyle.Flat;
            Cmb_UseBlockNum.FormattingEnabled = true;
            Cmb_UseBlockNum.Location = new Point(163, 3);
            Cmb_UseBlockNum.Name = "Cmb_UseBlockNum";
            Cmb_UseBlockNum.Size = new Size(44, 26);
            Cmb_UseBlockNum.TabIndex = 22;
            Cmb_UseBlockNum.SelectedIndexChanged += Cmb_UseBlockNum_SelectedIndexChanged;
            // 
            // Lbl_SetValue1
            // 
            Lay_SaibanBlock.SetColumnSpan(Lbl_SetValue1, 2);
            Lbl_SetValue1.Location = new Point(113, 99);
            Lbl_SetValue1.Name = "Lbl_SetValue1";
            Lbl_SetValue1.Size = new Size(94, 25);
            Lbl_SetValue1.TabIndex = 44;
            Lbl_SetValue1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Lbl_SetValue2
            // 
            Lay_SaibanBlock.SetColumnSpan(Lbl_SetValue2, 2);
            Lbl_SetValue2.Location = new Point(213, 99);
            Lbl_SetValue2.Name = "Lbl_SetValue2";
            Lbl_SetValue2.Size = new Size(94, 25);
            Lbl_SetValue2.TabIndex = 45;
            Lbl_SetValue2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Lbl_SetValue3
            // 
            Lay_SaibanBlock.SetColumnSpan(Lbl_SetValue3, 2);
            Lbl_SetValue3.Location = new Point(313, 99);
            Lbl_SetValue3.Name = "Lbl_SetValue3";
            Lbl_SetValue3.Size = new Size(94, 25);
            Lbl_SetValue3.TabIndex = 46;
            Lbl_SetValue3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Lbl_SetValue4
            // 
            Lay_SaibanBlock.SetColumnSpan(Lbl_SetValue4, 2);
            Lbl_SetValue4.Location = new Point(413, 99);
            Lbl_SetValue4.Name = "Lbl_SetValue4";
            Lbl_SetValue4.Size = new Size(94, 25);
            Lbl_SetValue4.TabIndex = 47;
            Lbl_SetValue4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Lbl_SetValue5
            // 
            Lay_SaibanBlock.SetColumnSpan(Lbl_SetValue5, 2);
            Lbl_SetValue5.Location = new Point(513, 99);
            Lbl_SetValue5.Name = "Lbl_SetValue5";
            Lbl_SetValue5.Size = new Size(94, 25);
            Lbl_SetValue5.TabIndex = 48;
            Lbl_SetValue5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Lbl_SetValue6
            // 
            Lay_SaibanBlock.SetColumnSpan(Lbl_SetValue6, 2);
            Lbl_SetValue6.Location = new Point(613, 99);
            Lbl_SetValue6.Name = "Lbl_SetValue6";
            Lbl_SetValue6.Size = new Size(94, 25);
            Lbl_SetValue6.TabIndex = 49;
            Lbl_SetValue6.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Lbl_SetValue7
            // 
            Lay_SaibanBlock.SetColumnSpan(Lbl_SetValue7, 2);
            Lbl_SetValue7.Location = new Point(713, 99);
            Lbl_SetValue7.Name = "Lbl_SetValue7";
            Lbl_SetValue7.Size = new Size(94, 25);
            Lbl_SetValue7.TabIndex = 50;
            Lbl_SetValue7.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Lbl_SetValue8
            // 
            Lay_SaibanBlock.SetColumnSpan(Lbl_SetValue8, 2);
            Lbl_SetValue8.Location = new Point(813, 99);
            Lbl_SetValue8.Name = "Lbl_SetValue8";
            Lbl_SetValue8.Size = new Size(94, 25);
            Lbl_SetValue8.TabIndex = 51;
            Lbl_SetValue8.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Lbl_SetValue9
            // 
            Lay_SaibanBlock.SetColumnSpan(Lbl_SetValue9, 2);
            Lbl_SetValue9.Location = new Point(913, 99);
            Lbl_SetValue9.Name = "Lbl_SetValue9";
            Lbl_SetValue9.Size = new Size(94, 25);
            Lbl_SetValue9.TabIndex = 52;
            Lbl_SetValue9.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Lbl_ThirdNo
            // 
            Lbl_ThirdNo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            Lbl_ThirdNo.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label303;
            Lbl_ThirdNo.Location = new Point(713, 249);
            Lbl_ThirdNo.Name = "Lbl_ThirdNo";
            Lbl_ThirdNo.Size = new Size(44, 32);
            Lbl_ThirdNo.TabIndex = 87;
            Lbl_ThirdNo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Lay_Header
            // 
            Lay_Header.ColumnCount = 6;
            Lay_Header.ColumnStyles.Add(new ColumnStyle());
            Lay_Header.ColumnStyles.Add(new ColumnStyle());
            Lay_Header.ColumnStyles.Add(new ColumnStyle());
            Lay_Header.ColumnStyles.Add(new ColumnStyle());
            Lay_Header.ColumnStyles.Add(new ColumnStyle());
            Lay_Header.ColumnStyles.Add(new ColumnStyle());
            Lay_Header.Controls.Add(Btn_StartStop, 3, 0);
            Lay_Header.Controls.Add(Lbl_StartStop, 4, 0);
            Lay_Header.Controls.Add(Lbl_SaibanRule, 0, 0);
            Lay_Header.Controls.Add(Lbl_SaibanRuleName, 0, 1);
            Lay_Header.Controls.Add(Lbl_UseZokuseiGroup, 0, 2);
            Lay_Header.Controls.Add(Lay_Setumei, 2, 0);
            Lay_Header.Controls.Add(Grp_Output, 2, 2);
            Lay_Header.Controls.Add(Txt_SaibanRuleName, 1, 1);
            Lay_Header.Controls.Add(Cmb_SaibanRule, 1, 0);
            Lay_Header.Controls.Add(Cmb_UseZokuseiGroup, 1, 2);
            Lay_Header.Location = new Point(3, 3);
            Lay_Header.Name = "Lay_Header";
            Lay_Header.RowCount = 3;
            Lay_Header.RowStyles.Add(new RowStyle());
            Lay_Header.RowStyles.Add(new RowStyle());
            Lay_Header.RowStyles.Add(new RowStyle());
            Lay_Header.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            Lay_Header.Size = new Size(1025, 134);
            Lay_Header.TabIndex = 0;
            // 
            // Btn_StartStop
            // 
            Btn_StartStop.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label220;
            Btn_StartStop.Location = new Point(676, 3);
            Btn_StartStop.Name = "Btn_StartStop";
            Btn_StartStop.Size = new Size(100, 28);
            Btn_StartStop.TabIndex = 6;
            Btn_StartStop.Click += Btn_StartStop_Click;
            // 
            // Lbl_SaibanRule
            // 
            Lbl_SaibanRule.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            Lbl_SaibanRule.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label217;
            Lbl_SaibanRule.Location = new Point(3, 0);
            Lbl_SaibanRule.Name = "Lbl_SaibanRule";
            Lbl_SaibanRule.Size = new Size(148, 35);
            Lbl_SaibanRule.TabIndex = 1;
            Lbl_SaibanRule.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Lbl_SaibanRuleName
            // 
            Lbl_SaibanRuleName.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            Lbl_SaibanRuleName.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label218;
            Lbl_SaibanRuleName.Location = new Point(3, 35);
            Lbl_SaibanRuleName.Name = "Lbl_SaibanRuleName";
            Lbl_SaibanRuleName.Size = new Size(148, 35);
            Lbl_SaibanRuleName.TabIndex = 9;
            Lbl_SaibanRuleName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Lbl_UseZokuseiGroup
            // 
            Lbl_UseZokuseiGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            Lbl_UseZokuseiGroup.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label321;
            Lbl_UseZokuseiGroup.Location = new Point(3, 70);
            Lbl_UseZokuseiGroup.Name = "Lbl_UseZokuseiGroup";
            Lbl_UseZokuseiGroup.Size = new Size(148, 64);
            Lbl_UseZokuseiGroup.TabIndex = 11;
            Lbl_UseZokuseiGroup.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Lay_Setumei
            // 
            Lay_Setumei.Controls.Add(Lbl_setumei);
            Lay_Setumei.Controls.Add(Txt_Setumei);
            Lay_Setumei.Location = new Point(341, 3);
            Lay_Setumei.Name = "Lay_Setumei";
            Lay_Header.SetRowSpan(Lay_Setumei, 2);
            Lay_Setumei.Size = new Size(329, 64);
            Lay_Setumei.TabIndex = 3;
            // 
            // Lbl_setumei
            // 
            Lbl_setumei.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            Lbl_setumei.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label246;
            Lbl_setumei.Location = new Point(3, 0);
            Lbl_setumei.Name = "Lbl_setumei";
            Lbl_setumei.Size = new Size(67, 61);
            Lbl_setumei.TabIndex = 4;
            Lbl_setumei.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Txt_Setumei
            // 
            Txt_Setumei.Location = new Point(76, 3);
            Txt_Setumei.Multiline = true;
            Txt_Setumei.Name = "Txt_Setumei";
            Txt_Setumei.ScrollBars = ScrollBars.Vertical;
            Txt_Setumei.Size = new Size(240, 55);
            Txt_Setumei.TabIndex = 5;
            Txt_Setumei.WordWrap = false;
            // 
            // Grp_Output
            // 
            Lay_Header.SetColumnSpan(Grp_Output, 4);
            Grp_Output.Controls.Add(Lay_Output);
            Grp_Output.Location = new Point(341, 73);
            Grp_Output.Name = "Grp_Output";
            Grp_Output.Size = new Size(681, 57);
            Grp_Output.TabIndex = 15;
            Grp_Output.TabStop = false;
            Grp_Output.Text = "groupBox1";
            // 
            // Lay_Output
            // 
            Lay_Output.Anchor = AnchorStyles.Left;
            Lay_Output.AutoSize = true;
            Lay_Output.Controls.Add(Lbl_ZokuseiGroup);
            Lay_Output.Controls.Add(Cmb_ZokuseiGroup);
            Lay_Output.Controls.Add(Lbl_ZokuseiKomoku);
            Lay_Output.Controls.Add(Cmb_ZokuseiKomoku);
            Lay_Output.Location = new Point(6, 18);
            Lay_Output.Margin = new Padding(0);
            Lay_Output.Name = "Lay_Output";
            Lay_Output.Size = new Size(432, 33);
            Lay_Output.TabIndex = 15;
            // 
            // Lbl_ZokuseiGroup
            // 
            Lbl_ZokuseiGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            Lbl_ZokuseiGroup.AutoSize = true;
            Lbl_ZokuseiGroup.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label333;
            Lbl_ZokuseiGroup.Location = new Point(3, 0);
            Lbl_ZokuseiGroup.MinimumSize = new Size(30, 0);
            Lbl_ZokuseiGroup.Name = "Lbl_ZokuseiGroup";
            Lbl_ZokuseiGroup.Size = new Size(30, 32);
            Lbl_ZokuseiGroup.TabIndex = 15;
            Lbl_ZokuseiGroup.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Cmb_ZokuseiGroup
            // 
            Cmb_ZokuseiGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            Cmb_ZokuseiGroup.FlatStyle = FlatStyle.Flat;
            Cmb_ZokuseiGroup.FormattingEnabled = true;
            Cmb_ZokuseiGroup.Location = new Point(39, 3);
            Cmb_ZokuseiGroup.Name = "Cmb_ZokuseiGroup";
            Cmb_ZokuseiGroup.Size = new Size(169, 26);
            Cmb_ZokuseiGroup.TabIndex = 16;
            Cmb_ZokuseiGroup.SelectedValueChanged += B0126_Cmb_ZokuseiGroup_SelectedValueChanged;
            // 
            // Lbl_ZokuseiKomoku
            // 
            Lbl_ZokuseiKomoku.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            Lbl_ZokuseiKomoku.AutoSize = true;
            Lbl_ZokuseiKomoku.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label335;
            Lbl_ZokuseiKomoku.Location = new Point(214, 0);
            Lbl_ZokuseiKomoku.MinimumSize = new Size(30, 0);
            Lbl_ZokuseiKomoku.Name = "Lbl_ZokuseiKomoku";
            Lbl_ZokuseiKomoku.Size = new Size(30, 32);
            Lbl_ZokuseiKomoku.TabIndex = 17;
            Lbl_ZokuseiKomoku.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Cmb_ZokuseiKomoku
            // 
            Cmb_ZokuseiKomoku.DropDownStyle = ComboBoxStyle.DropDownList;
            Cmb_ZokuseiKomoku.FlatStyle = FlatStyle.Flat;
            Cmb_ZokuseiKomoku.FormattingEnabled = true;
            Cmb_ZokuseiKomoku.Location = new Point(250, 3);
            Cmb_ZokuseiKomoku.Name = "Cmb_ZokuseiKomoku";
            Cmb_ZokuseiKomoku.Size = new Size(179, 26);
            Cmb_ZokuseiKomoku.TabIndex = 18;
            // 
            // Txt_SaibanRuleName
            // 
            Txt_SaibanRuleName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            Txt_SaibanRuleName.Location = new Point(157, 41);
            Txt_SaibanRuleName.Name = "Txt_SaibanRuleName";
            Txt_SaibanRuleName.Size = new Size(178, 23);
            Txt_SaibanRuleName.TabIndex = 10;
            Txt_SaibanRuleName.WordWrap = false;
            // 
            // Cmb_SaibanRule
            // 
            Cmb_SaibanRule.DropDownStyle = ComboBoxStyle.DropDownList;
            Cmb_SaibanRule.FlatStyle = FlatStyle.Flat;
            Cmb_SaibanRule.FormattingEnabled = true;
            Cmb_SaibanRule.Location = new Point(157, 3);
            Cmb_SaibanRule.Name = "Cmb_SaibanRule";
            Cmb_SaibanRule.Size = new Size(178, 26);
            Cmb_SaibanRule.TabIndex = 2;
            Cmb_SaibanRule.SelectedIndexChanged += Cmb_SaibanRule_SelectedIndexChanged;
            // 
            // Cmb_UseZokuseiGroup
            // 
            Cmb_UseZokuseiGroup.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            Cmb_UseZokuseiGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            Cmb_UseZokuseiGroup.FlatStyle = FlatStyle.Flat;
            Cmb_UseZokuseiGroup.FormattingEnabled = true;
            Cmb_UseZokuseiGroup.Location = new Point(157, 92);
            Cmb_UseZokuseiGroup.Name = "Cmb_UseZokuseiGroup";
            Cmb_UseZokuseiGroup.Size = new Size(178, 26);
            Cmb_UseZokuseiGroup.TabIndex = 12;
            Cmb_UseZokuseiGroup.SelectedValueChanged += B0122_Cmb_UseZokuseiGroup_SelectedValueChanged;
            // 
            // Lay_Footer
            // 
            Lay_Footer.Controls.Add(Btn_Cancel);
            Lay_Footer.Controls.Add(Btn_Delete);
            Lay_Footer.Controls.Add(Btn_Insert);
            Lay_Footer.Controls.Add(Btn_Update);
            Lay_Footer.FlowDirection = FlowDirection.RightToLeft;
            Lay_Footer.Location = new Point(3, 458);
            Lay_Footer.Name = "Lay_Footer";
            Lay_Footer.Size = new Size(1025, 41);
            Lay_Footer.TabIndex = 87;
            // 
            // Btn_Delete
            // 
            Btn_Delete.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label94;
            Btn_Delete.Location = new Point(856, 3);
            Btn_Delete.Name = "Btn_Delete";
            Btn_Delete.Size = new Size(80, 28);
            Btn_Delete.TabIndex = 90;
            Btn_Delete.Click += Btn_Delete_Click;
            // 
            // Btn_Insert
            // 
            Btn_Insert.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label131;
            Btn_Insert.Location = new Point(770, 3);
            Btn_Insert.Name = "Btn_Insert";
            Btn_Insert.Size = new Size(80, 28);
            Btn_Insert.TabIndex = 89;
            Btn_Insert.Click += Btn_Insert_Click;
            // 
            // Btn_Update
            // 
            Btn_Update.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Label315;
            Btn_Update.Location = new Point(684, 3);
            Btn_Update.Name = "Btn_Update";
            Btn_Update.Size = new Size(80, 28);
            Btn_Update.TabIndex = 88;
            Btn_Update.Click += Btn_Update_Click;
            // 
            // M0006_Saiban
            // 
            ClientSize = new Size(1043, 545);
            Font = new Font("メイリオ", 9F);
            GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.M0006_Saiban;
            Name = "M0006_Saiban";
            StartPosition = FormStartPosition.CenterScreen;
            FormClosing += M0006_Saiban_FormClosing;
            Load += M0006_Saiban_Load;
            panel.ResumeLayout(false);
            panel.PerformLayout();
            Lay_Main.ResumeLayout(false);
            Grp_Block.ResumeLayout(false);
            Lay_SaibanBlock.ResumeLayout(false);
            Lay_Header.ResumeLayout(false);
            Lay_Setumei.ResumeLayout(false);
            Grp_Output.ResumeLayout(false);
            Grp_Output.PerformLayout();
            Lay_Output.ResumeLayout(false);
            Lay_Output.PerformLayout();
            Lay_Footer.ResumeLayout(false);
            ResumeLayout(false);

        }
    }
}
