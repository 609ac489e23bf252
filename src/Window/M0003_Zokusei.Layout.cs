namespace DrawingManagement.Window {
    /// <summary>
    /// 属性階層設定画面
    /// </summary>
    public partial class M0003_Zokusei : global::DrawingManagementCommon.FormControl.DmsBaseForm {
        /// <summary>
        /// Initializes component
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.Spr_GroupName = new DrawingManagementCommon.FormControl.DmsSpread();
            this.Spr_GroupName_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.Tab_ZokuseiGroup = new DrawingManagementCommon.FormControl.DmsTabControl();
            this.TabPage_ZokuseiGroup = new System.Windows.Forms.TabPage();
            this.Lay_Left = new System.Windows.Forms.TableLayoutPanel();
            this.Lay_GroupDelete = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_GroupDelete = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lst_Group = new System.Windows.Forms.ListView();
            this.Grp_GroupName = new System.Windows.Forms.GroupBox();
            this.Lay_GroupName = new System.Windows.Forms.TableLayoutPanel();
            this.Lay_DataKbn = new System.Windows.Forms.TableLayoutPanel();
            this.Lay_GroupChangeAdd = new System.Windows.Forms.TableLayoutPanel();
            this.Chk_Shonin = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Btn_GroupChange = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_GroupAdd = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lay_GroupUpDown = new System.Windows.Forms.TableLayoutPanel();
            this.Btn_GroupDown = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_GroupUp = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lay_GroupSetting = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_SetSecurity = new DrawingManagementCommon.FormControl.DmsButton();
            this.Tab_ZokuseiKaiso = new DrawingManagementCommon.FormControl.DmsTabControl();
            this.TabPage_Komoku = new System.Windows.Forms.TabPage();
            this.Lay_Komoku = new System.Windows.Forms.TableLayoutPanel();
            this.Grp_Selected = new System.Windows.Forms.GroupBox();
            this.Lay_Selected = new System.Windows.Forms.TableLayoutPanel();
            this.Txt_InitValue = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_InitValue = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lay_Cancel = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_KomokuCancel = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_KomokuChange = new DrawingManagementCommon.FormControl.DmsButton();
            this.Grp_SelectValueName = new System.Windows.Forms.GroupBox();
            this.Lay_SelectValue = new System.Windows.Forms.TableLayoutPanel();
            this.Txt_SelectValueName = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lay_SelectValueButton = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_SelectValueNameDel = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_SelectValueNameAdd = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_SelectValueNameChange = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lst_SelectValue = new System.Windows.Forms.ListView();
            this.Lay_KomokuUpDown = new System.Windows.Forms.TableLayoutPanel();
            this.Btn_KomokuUp = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_KomokuDown = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lst_Selected = new System.Windows.Forms.ListView();
            this.Chk_OnlySelect = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Lay_SelectValueUpDown = new System.Windows.Forms.TableLayoutPanel();
            this.Btn_SelectValueUp = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_SelectValueDown = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lbl_SelectValue = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Pnl_SaibanFlg = new System.Windows.Forms.TableLayoutPanel();
            this.Chk_Required = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_SaibanDisp = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Pnl_InputDisabledFlg = new System.Windows.Forms.TableLayoutPanel();
            this.Chk_NotInput = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Grp_Selectable = new System.Windows.Forms.GroupBox();
            this.Lay_Selectable = new System.Windows.Forms.TableLayoutPanel();
            this.Btn_SetKoumoku = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lst_Selectable = new System.Windows.Forms.ListView();
            this.Lay_KomokuButtonArea = new System.Windows.Forms.TableLayoutPanel();
            this.Lay_KomokuButtons = new System.Windows.Forms.TableLayoutPanel();
            this.Btn_MoveLeft = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_MoveRight = new DrawingManagementCommon.FormControl.DmsButton();
            this.Pnl_EditableWithoutCheckout = new global::DrawingManagementCommon.FormControl.DmsPanel();
            this.Chk_EditableWithoutCheckout = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.TabPage_Kaiso = new System.Windows.Forms.TabPage();
            this.Lay_Kaiso = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_Level1 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ZokuseiGroup = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_Level2 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_Level5 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Tree_KaisoPreview = new DrawingManagementCommon.FormControl.DmsTreeView();
            this.Lbl_Level3 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_Level4 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Cmb_Group1 = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Cmb_Komoku1 = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Cmb_Group2 = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Cmb_Komoku5 = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Cmb_Group3 = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Cmb_Group4 = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Cmb_Komoku3 = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Cmb_Group5 = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Cmb_Komoku2 = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Cmb_Komoku4 = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Btn_Kaiso_Preview = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Kaiso_Regist = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lbl_ZokuseiKomoku = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_Level = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_Preview = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lay_Screen = new System.Windows.Forms.TableLayoutPanel();
            this.Lay_ButtonForm = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_ReflectionSystem = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Cancel = new DrawingManagementCommon.FormControl.DmsButton();
            FarPoint.Win.Spread.InputMap tipInputMap1 = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap tipInputMap2 = new FarPoint.Win.Spread.InputMap();

            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_GroupName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_GroupName_Sheet1)).BeginInit();
            this.Tab_ZokuseiGroup.SuspendLayout();
            this.TabPage_ZokuseiGroup.SuspendLayout();
            this.Lay_Left.SuspendLayout();
            this.Lay_GroupDelete.SuspendLayout();
            this.Grp_GroupName.SuspendLayout();
            this.Lay_GroupName.SuspendLayout();
            this.Lay_GroupChangeAdd.SuspendLayout();
            this.Lay_GroupUpDown.SuspendLayout();
            this.Lay_GroupSetting.SuspendLayout();
            this.Tab_ZokuseiKaiso.SuspendLayout();
            this.TabPage_Komoku.SuspendLayout();
            this.Lay_Komoku.SuspendLayout();
            this.Grp_Selected.SuspendLayout();
            this.Lay_Selected.SuspendLayout();
            this.Lay_Cancel.SuspendLayout();
            this.Grp_SelectValueName.SuspendLayout();
            this.Lay_SelectValue.SuspendLayout();
            this.Lay_SelectValueButton.SuspendLayout();
            this.Lay_KomokuUpDown.SuspendLayout();
            this.Lay_SelectValueUpDown.SuspendLayout();
            this.Pnl_SaibanFlg.SuspendLayout();
            this.Pnl_InputDisabledFlg.SuspendLayout();
            this.Grp_Selectable.SuspendLayout();
            this.Lay_Selectable.SuspendLayout();
            this.Lay_KomokuButtonArea.SuspendLayout();
            this.Lay_KomokuButtons.SuspendLayout();
            this.TabPage_Kaiso.SuspendLayout();
            this.Lay_Kaiso.SuspendLayout();
            this.Lay_Screen.SuspendLayout();
            this.Lay_ButtonForm.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.Lay_Screen);
            this.panel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panel.Size = new System.Drawing.Size(1223, 706);
            this.panel.TabIndex = 0;
            // 
            // Spr_GroupName
            // 
            this.Spr_GroupName.AccessibleDescription = "";
            this.Spr_GroupName.AllowUserZoom = false;
            this.Spr_GroupName.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spr_GroupName.DisplayControled = false;
            this.Spr_GroupName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Spr_GroupName.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.Spr_GroupName.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_GroupName.HorizontalScrollBar.Name = "";
            this.Spr_GroupName.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.Spr_GroupName.Location = new System.Drawing.Point(3, 3);
            this.Spr_GroupName.Name = "Spr_GroupName";
            this.Spr_GroupName.NoSortColumnIndex = new int[] {
        };
            this.Spr_GroupName.PerpetuationSerialId = null;
            this.Spr_GroupName.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spr_GroupName.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spr_GroupName_Sheet1});
            this.Spr_GroupName.Size = new System.Drawing.Size(385, 88);
            this.Spr_GroupName.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spr_GroupName.TabIndex = 0;
            this.Spr_GroupName.UseClipboardCopy = false;
            this.Spr_GroupName.UseFrozen = false;
            this.Spr_GroupName.UseOutputCsv = false;
            this.Spr_GroupName.UseOutputExcel = false;
            this.Spr_GroupName.UsePreviewKeyDown = false;
            this.Spr_GroupName.UseSort = false;
            this.Spr_GroupName.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_GroupName.VerticalScrollBar.Name = "";
            this.Spr_GroupName.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
            this.Spr_GroupName.VisualStyles = FarPoint.Win.VisualStyles.Off;
            tipInputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape,System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            tipInputMap1.Parent = new FarPoint.Win.Spread.InputMap();
            tipInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Back,System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            tipInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return,System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            tipInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke('='), FarPoint.Win.Spread.SpreadActions.StartEditingFormula);
            tipInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.C,System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopy);
            tipInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.V,System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAll);
            tipInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.X,System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCut);
            tipInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert,System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopy);
            tipInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Delete,System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardCut);
            tipInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert,System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAll);
            tipInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4,System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            tipInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space,System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.SelectRow);
            tipInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Z,System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Undo);
            tipInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Y,System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Redo);
            this.Spr_GroupName.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, tipInputMap1);
            tipInputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape,System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            tipInputMap2.Parent = new FarPoint.Win.Spread.InputMap();
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up,System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down,System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left,System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right,System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up,System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down,System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left,System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right,System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up,System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down,System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left,System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right,System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up,System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down,System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left,System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right,System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior,System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfRows);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next,System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfRows);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior,System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfColumns);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next,System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfColumns);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior,System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfRows);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next,System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfRows);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior,System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfColumns);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next,System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfColumns);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home,System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToFirstColumn);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End,System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToLastColumn);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home,System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToFirstCell);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End,System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToLastCell);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home,System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToFirstColumn);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End,System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToLastColumn);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home,System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToFirstCell);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End,System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToLastCell);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space,System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectColumn);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space,System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectSheet);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape,System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.CancelEditing);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return,System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StopEditing);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab,System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnWrap);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab,System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnWrap);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F2,System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ClearCell);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F3,System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.DateTimeNow);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4,System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down,System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            tipInputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up,System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            this.Spr_GroupName.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, tipInputMap2);
            // 
            // Spr_GroupName_Sheet1
            // 
            this.Spr_GroupName_Sheet1.Reset();
            this.Spr_GroupName_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.Spr_GroupName_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.Spr_GroupName_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Default;
            this.Spr_GroupName_Sheet1.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_GroupName_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_GroupName_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_GroupName_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_GroupName_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.Spr_GroupName_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_GroupName_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_GroupName_Sheet1.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_GroupName_Sheet1.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_GroupName_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_GroupName_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_GroupName_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_GroupName_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.Spr_GroupName_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_GroupName_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_GroupName_Sheet1.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_GroupName_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_GroupName_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_GroupName_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_GroupName_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_GroupName_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.Spr_GroupName_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_GroupName_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_GroupName_Sheet1.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_GroupName_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_GroupName_Sheet1.DataAutoCellTypes = false;
            this.Spr_GroupName_Sheet1.DataAutoSizeColumns = false;
            this.Spr_GroupName_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_GroupName_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_GroupName_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_GroupName_Sheet1.DefaultStyle.Locked = false;
            this.Spr_GroupName_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.Spr_GroupName_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_GroupName_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_GroupName_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_GroupName_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_GroupName_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.Spr_GroupName_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spr_GroupName_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_GroupName_Sheet1.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_GroupName_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_GroupName_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_GroupName_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_GroupName_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.Spr_GroupName_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spr_GroupName_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_GroupName_Sheet1.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_GroupName_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_GroupName_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_GroupName_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_GroupName_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_GroupName_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.Spr_GroupName_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spr_GroupName_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_GroupName_Sheet1.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_GroupName_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_GroupName_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_GroupName_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_GroupName_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_GroupName_Sheet1.SheetCornerStyle.Locked = false;
            this.Spr_GroupName_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_GroupName_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_GroupName_Sheet1.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_GroupName_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // Tab_ZokuseiGroup
            // 
            this.Tab_ZokuseiGroup.Controls.Add(this.TabPage_ZokuseiGroup);
            this.Tab_ZokuseiGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tab_ZokuseiGroup.Location = new System.Drawing.Point(3, 3);
            this.Tab_ZokuseiGroup.Name = "Tab_ZokuseiGroup";
            this.Tab_ZokuseiGroup.SelectedIndex = 0;
            this.Tab_ZokuseiGroup.Size = new System.Drawing.Size(417, 625);
            this.Tab_ZokuseiGroup.TabIndex = 0;
            // 
            // TabPage_ZokuseiGroup
            // 
            this.TabPage_ZokuseiGroup.BackColor = System.Drawing.SystemColors.Control;
            this.TabPage_ZokuseiGroup.Controls.Add(this.Lay_Left);
            this.TabPage_ZokuseiGroup.Location = new System.Drawing.Point(4, 27);
            this.TabPage_ZokuseiGroup.Name = "TabPage_ZokuseiGroup";
            this.TabPage_ZokuseiGroup.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage_ZokuseiGroup.Size = new System.Drawing.Size(409, 594);
            this.TabPage_ZokuseiGroup.TabIndex = 0;
            // 
            // Lay_Left
            // 
            this.Lay_Left.ColumnCount = 2;
            this.Lay_Left.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Left.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.Lay_Left.Controls.Add(this.Lay_GroupDelete, 0, 1);
            this.Lay_Left.Controls.Add(this.Lst_Group, 0, 0);
            this.Lay_Left.Controls.Add(this.Grp_GroupName, 0, 2);
            this.Lay_Left.Controls.Add(this.Lay_GroupUpDown, 1, 0);
            this.Lay_Left.Controls.Add(this.Lay_GroupSetting, 0, 3);
            this.Lay_Left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Left.Location = new System.Drawing.Point(3, 3);
            this.Lay_Left.Name = "Lay_Left";
            this.Lay_Left.RowCount = 4;
            this.Lay_Left.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.Lay_Left.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Lay_Left.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.Lay_Left.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Lay_Left.Size = new System.Drawing.Size(403, 588);
            this.Lay_Left.TabIndex = 0;
            // 
            // Lay_GroupDelete
            // 
            this.Lay_GroupDelete.Controls.Add(this.Btn_GroupDelete);
            this.Lay_GroupDelete.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_GroupDelete.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.Lay_GroupDelete.Location = new System.Drawing.Point(3, 307);
            this.Lay_GroupDelete.Name = "Lay_GroupDelete";
            this.Lay_GroupDelete.Size = new System.Drawing.Size(337, 34);
            this.Lay_GroupDelete.TabIndex = 2;
            // 
            // Btn_GroupDelete
            // 
            this.Btn_GroupDelete.AutoEllipsis = true;
            this.Btn_GroupDelete.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ButtonDelete;
            this.Btn_GroupDelete.Location = new System.Drawing.Point(254, 3);
            this.Btn_GroupDelete.Name = "Btn_GroupDelete";
            this.Btn_GroupDelete.Size = new System.Drawing.Size(80, 28);
            this.Btn_GroupDelete.TabIndex = 0;
            this.Btn_GroupDelete.Click += new System.EventHandler(this.Btn_GroupDelete_Click);
            // 
            // Lst_Group
            // 
            this.Lst_Group.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lst_Group.HideSelection = false;
            this.Lst_Group.Location = new System.Drawing.Point(3, 3);
            this.Lst_Group.Name = "Lst_Group";
            this.Lst_Group.Size = new System.Drawing.Size(337, 298);
            this.Lst_Group.TabIndex = 0;
            this.Lst_Group.UseCompatibleStateImageBehavior = false;
            this.Lst_Group.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.Lst_Group_ItemSelectionChanged);
            // 
            // Grp_GroupName
            // 
            this.Lay_Left.SetColumnSpan(this.Grp_GroupName, 2);
            this.Grp_GroupName.Controls.Add(this.Lay_GroupName);
            this.Grp_GroupName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grp_GroupName.Location = new System.Drawing.Point(3, 347);
            this.Grp_GroupName.Name = "Grp_GroupName";
            this.Grp_GroupName.Size = new System.Drawing.Size(397, 197);
            this.Grp_GroupName.TabIndex = 3;
            this.Grp_GroupName.TabStop = false;
            // 
            // Lay_GroupName
            // 
            this.Lay_GroupName.ColumnCount = 1;
            this.Lay_GroupName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_GroupName.Controls.Add(this.Lay_DataKbn, 0, 1);
            this.Lay_GroupName.Controls.Add(this.Lay_GroupChangeAdd, 0, 2);
            this.Lay_GroupName.Controls.Add(this.Spr_GroupName, 0, 0);
            this.Lay_GroupName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_GroupName.Location = new System.Drawing.Point(3, 21);
            this.Lay_GroupName.Name = "Lay_GroupName";
            this.Lay_GroupName.RowCount = 3;
            this.Lay_GroupName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_GroupName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.Lay_GroupName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Lay_GroupName.Size = new System.Drawing.Size(391, 173);
            this.Lay_GroupName.TabIndex = 4;
            // 
            // Lay_DataKbn
            // 
            this.Lay_DataKbn.ColumnCount = 2;
            this.Lay_DataKbn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_DataKbn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_DataKbn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_DataKbn.Location = new System.Drawing.Point(3, 97);
            this.Lay_DataKbn.Name = "Lay_DataKbn";
            this.Lay_DataKbn.RowCount = 1;
            this.Lay_DataKbn.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_DataKbn.Size = new System.Drawing.Size(385, 33);
            this.Lay_DataKbn.TabIndex = 7;
            // 
            // Lay_GroupChangeAdd
            // 
            this.Lay_GroupChangeAdd.ColumnCount = 4;
            this.Lay_GroupChangeAdd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_GroupChangeAdd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_GroupChangeAdd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.Lay_GroupChangeAdd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_GroupChangeAdd.Controls.Add(this.Chk_Shonin, 0, 0);
            this.Lay_GroupChangeAdd.Controls.Add(this.Btn_GroupChange, 1, 0);
            this.Lay_GroupChangeAdd.Controls.Add(this.Btn_GroupAdd, 3, 0);
            this.Lay_GroupChangeAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_GroupChangeAdd.Location = new System.Drawing.Point(3, 136);
            this.Lay_GroupChangeAdd.Name = "Lay_GroupChangeAdd";
            this.Lay_GroupChangeAdd.RowCount = 1;
            this.Lay_GroupChangeAdd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_GroupChangeAdd.Size = new System.Drawing.Size(385, 34);
            this.Lay_GroupChangeAdd.TabIndex = 6;
            // 
            // Chk_Shonin
            // 
            this.Chk_Shonin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_Shonin.AutoSize = true;
            this.Chk_Shonin.Location = new System.Drawing.Point(3, 10);
            this.Chk_Shonin.Name = "Chk_Shonin";
            this.Chk_Shonin.Size = new System.Drawing.Size(15, 14);
            this.Chk_Shonin.TabIndex = 2;
            this.Chk_Shonin.UseVisualStyleBackColor = true;
            // 
            // Btn_GroupChange
            // 
            this.Btn_GroupChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_GroupChange.AutoEllipsis = true;
            this.Btn_GroupChange.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ButtonChange;
            this.Btn_GroupChange.Location = new System.Drawing.Point(211, 3);
            this.Btn_GroupChange.Name = "Btn_GroupChange";
            this.Btn_GroupChange.Size = new System.Drawing.Size(80, 28);
            this.Btn_GroupChange.TabIndex = 0;
            this.Btn_GroupChange.Click += new System.EventHandler(this.Btn_GroupChange_Click);
            // 
            // Btn_GroupAdd
            // 
            this.Btn_GroupAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_GroupAdd.AutoEllipsis = true;
            this.Btn_GroupAdd.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ButtonAdd;
            this.Btn_GroupAdd.Location = new System.Drawing.Point(302, 3);
            this.Btn_GroupAdd.Name = "Btn_GroupAdd";
            this.Btn_GroupAdd.Size = new System.Drawing.Size(80, 28);
            this.Btn_GroupAdd.TabIndex = 1;
            this.Btn_GroupAdd.Click += new System.EventHandler(this.Btn_GroupAdd_Click);
            // 
            // Lay_GroupUpDown
            // 
            this.Lay_GroupUpDown.ColumnCount = 1;
            this.Lay_GroupUpDown.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_GroupUpDown.Controls.Add(this.Btn_GroupDown, 0, 3);
            this.Lay_GroupUpDown.Controls.Add(this.Btn_GroupUp, 0, 1);
            this.Lay_GroupUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_GroupUpDown.Location = new System.Drawing.Point(346, 3);
            this.Lay_GroupUpDown.Name = "Lay_GroupUpDown";
            this.Lay_GroupUpDown.RowCount = 5;
            this.Lay_GroupUpDown.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.Lay_GroupUpDown.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Lay_GroupUpDown.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.Lay_GroupUpDown.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Lay_GroupUpDown.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.Lay_GroupUpDown.Size = new System.Drawing.Size(54, 298);
            this.Lay_GroupUpDown.TabIndex = 1;
            // 
            // Btn_GroupDown
            // 
            this.Btn_GroupDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_GroupDown.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ButtonDown;
            this.Btn_GroupDown.Location = new System.Drawing.Point(3, 176);
            this.Btn_GroupDown.Name = "Btn_GroupDown";
            this.Btn_GroupDown.Size = new System.Drawing.Size(48, 28);
            this.Btn_GroupDown.TabIndex = 1;
            this.Btn_GroupDown.Click += new System.EventHandler(this.Btn_GroupDown_Click);
            // 
            // Btn_GroupUp
            // 
            this.Btn_GroupUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_GroupUp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Btn_GroupUp.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ButtonUp;
            this.Btn_GroupUp.Location = new System.Drawing.Point(3, 93);
            this.Btn_GroupUp.Name = "Btn_GroupUp";
            this.Btn_GroupUp.Size = new System.Drawing.Size(48, 28);
            this.Btn_GroupUp.TabIndex = 0;
            this.Btn_GroupUp.Click += new System.EventHandler(this.Btn_GroupUp_Click);
            // 
            // Lay_GroupSetting
            // 
            this.Lay_GroupSetting.Controls.Add(this.Btn_SetSecurity);
            this.Lay_GroupSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_GroupSetting.Location = new System.Drawing.Point(3, 550);
            this.Lay_GroupSetting.Name = "Lay_GroupSetting";
            this.Lay_GroupSetting.Size = new System.Drawing.Size(337, 35);
            this.Lay_GroupSetting.TabIndex = 5;
            // 
            // Btn_SetSecurity
            // 
            this.Btn_SetSecurity.AutoEllipsis = true;
            this.Btn_SetSecurity.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ButtonSetSecurity;
            this.Btn_SetSecurity.Location = new System.Drawing.Point(3, 3);
            this.Btn_SetSecurity.Name = "Btn_SetSecurity";
            this.Btn_SetSecurity.Size = new System.Drawing.Size(80, 28);
            this.Btn_SetSecurity.TabIndex = 4;
            this.Btn_SetSecurity.Click += new System.EventHandler(this.Btn_SetSecurity_Click);
            // 
            // Tab_ZokuseiKaiso
            // 
            this.Tab_ZokuseiKaiso.Controls.Add(this.TabPage_Komoku);
            this.Tab_ZokuseiKaiso.Controls.Add(this.TabPage_Kaiso);
            this.Tab_ZokuseiKaiso.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tab_ZokuseiKaiso.Location = new System.Drawing.Point(436, 3);
            this.Tab_ZokuseiKaiso.Name = "Tab_ZokuseiKaiso";
            this.Tab_ZokuseiKaiso.SelectedIndex = 0;
            this.Tab_ZokuseiKaiso.Size = new System.Drawing.Size(781, 625);
            this.Tab_ZokuseiKaiso.TabIndex = 1;
            // 
            // TabPage_Komoku
            // 
            this.TabPage_Komoku.BackColor = System.Drawing.SystemColors.Control;
            this.TabPage_Komoku.Controls.Add(this.Lay_Komoku);
            this.TabPage_Komoku.Location = new System.Drawing.Point(4, 27);
            this.TabPage_Komoku.Name = "TabPage_Komoku";
            this.TabPage_Komoku.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage_Komoku.Size = new System.Drawing.Size(773, 594);
            this.TabPage_Komoku.TabIndex = 0;
            // 
            // Lay_Komoku
            // 
            this.Lay_Komoku.ColumnCount = 3;
            this.Lay_Komoku.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.Lay_Komoku.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.Lay_Komoku.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.Lay_Komoku.Controls.Add(this.Grp_Selected, 0, 0);
            this.Lay_Komoku.Controls.Add(this.Grp_Selectable, 2, 0);
            this.Lay_Komoku.Controls.Add(this.Lay_KomokuButtonArea, 1, 0);
            this.Lay_Komoku.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Komoku.Location = new System.Drawing.Point(3, 3);
            this.Lay_Komoku.Name = "Lay_Komoku";
            this.Lay_Komoku.RowCount = 1;
            this.Lay_Komoku.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Komoku.Size = new System.Drawing.Size(767, 588);
            this.Lay_Komoku.TabIndex = 8;
            // 
            // Grp_Selected
            // 
            this.Grp_Selected.Controls.Add(this.Lay_Selected);
            this.Grp_Selected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grp_Selected.Location = new System.Drawing.Point(3, 3);
            this.Grp_Selected.Name = "Grp_Selected";
            this.Grp_Selected.Size = new System.Drawing.Size(418, 582);
            this.Grp_Selected.TabIndex = 0;
            this.Grp_Selected.TabStop = false;
            // 
            // Lay_Selected
            // 
            this.Lay_Selected.ColumnCount = 2;
            this.Lay_Selected.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Selected.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.Lay_Selected.Controls.Add(this.Txt_InitValue, 0, 4);
            this.Lay_Selected.Controls.Add(this.Lbl_InitValue, 0, 3);
            this.Lay_Selected.Controls.Add(this.Lay_Cancel, 0, 7);
            this.Lay_Selected.Controls.Add(this.Grp_SelectValueName, 0, 10);
            this.Lay_Selected.Controls.Add(this.Lst_SelectValue, 0, 9);
            this.Lay_Selected.Controls.Add(this.Lay_KomokuUpDown, 1, 0);
            this.Lay_Selected.Controls.Add(this.Lst_Selected, 0, 0);
            this.Lay_Selected.Controls.Add(this.Chk_OnlySelect, 0, 6);
            this.Lay_Selected.Controls.Add(this.Lay_SelectValueUpDown, 1, 9);
            this.Lay_Selected.Controls.Add(this.Lbl_SelectValue, 0, 8);
            this.Lay_Selected.Controls.Add(this.Pnl_SaibanFlg, 0, 1);
            this.Lay_Selected.Controls.Add(this.Pnl_InputDisabledFlg, 0, 2);
            this.Lay_Selected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Selected.Location = new System.Drawing.Point(3, 21);
            this.Lay_Selected.Name = "Lay_Selected";
            this.Lay_Selected.RowCount = 11;
            this.Lay_Selected.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.Lay_Selected.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Selected.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Selected.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Selected.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Selected.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.Lay_Selected.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Selected.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Lay_Selected.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Selected.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.Lay_Selected.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 27F));
            this.Lay_Selected.Size = new System.Drawing.Size(412, 558);
            this.Lay_Selected.TabIndex = 0;
            // 
            // Txt_InitValue
            // 
            this.Txt_InitValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Txt_InitValue.Location = new System.Drawing.Point(3, 224);
            this.Txt_InitValue.Name = "Txt_InitValue";
            this.Txt_InitValue.Placeholder = "";
            this.Txt_InitValue.Size = new System.Drawing.Size(346, 23);
            this.Txt_InitValue.TabIndex = 3;
            this.Txt_InitValue.WordWrap = false;
            // 
            // Lbl_InitValue
            // 
            this.Lbl_InitValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_InitValue.LabelTypeId = DrawingManagementCommon.Lang.LabelId.BaseFormShokiNyuryokuHaniTitle;
            this.Lbl_InitValue.Location = new System.Drawing.Point(3, 204);
            this.Lbl_InitValue.Name = "Lbl_InitValue";
            this.Lbl_InitValue.Size = new System.Drawing.Size(346, 17);
            this.Lbl_InitValue.TabIndex = 7;
            // 
            // Lay_Cancel
            // 
            this.Lay_Cancel.Controls.Add(this.Btn_KomokuCancel);
            this.Lay_Cancel.Controls.Add(this.Btn_KomokuChange);
            this.Lay_Cancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Cancel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.Lay_Cancel.Location = new System.Drawing.Point(3, 288);
            this.Lay_Cancel.Name = "Lay_Cancel";
            this.Lay_Cancel.Size = new System.Drawing.Size(346, 34);
            this.Lay_Cancel.TabIndex = 5;
            // 
            // Btn_KomokuCancel
            // 
            this.Btn_KomokuCancel.AutoEllipsis = true;
            this.Btn_KomokuCancel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ButtonCancel;
            this.Btn_KomokuCancel.Location = new System.Drawing.Point(263, 3);
            this.Btn_KomokuCancel.Name = "Btn_KomokuCancel";
            this.Btn_KomokuCancel.Size = new System.Drawing.Size(80, 28);
            this.Btn_KomokuCancel.TabIndex = 1;
            this.Btn_KomokuCancel.Click += new System.EventHandler(this.Btn_KomokuCancel_Click);
            // 
            // Btn_KomokuChange
            // 
            this.Btn_KomokuChange.AutoEllipsis = true;
            this.Btn_KomokuChange.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ButtonChange;
            this.Btn_KomokuChange.Location = new System.Drawing.Point(177, 3);
            this.Btn_KomokuChange.Name = "Btn_KomokuChange";
            this.Btn_KomokuChange.Size = new System.Drawing.Size(80, 28);
            this.Btn_KomokuChange.TabIndex = 0;
            this.Btn_KomokuChange.Click += new System.EventHandler(this.Btn_KomokuChange_Click);
            // 
            // Grp_SelectValueName
            // 
            this.Lay_Selected.SetColumnSpan(this.Grp_SelectValueName, 2);
            this.Grp_SelectValueName.Controls.Add(this.Lay_SelectValue);
            this.Grp_SelectValueName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grp_SelectValueName.Location = new System.Drawing.Point(3, 463);
            this.Grp_SelectValueName.Name = "Grp_SelectValueName";
            this.Grp_SelectValueName.Size = new System.Drawing.Size(406, 92);
            this.Grp_SelectValueName.TabIndex = 8;
            this.Grp_SelectValueName.TabStop = false;
            // 
            // Lay_SelectValue
            // 
            this.Lay_SelectValue.ColumnCount = 1;
            this.Lay_SelectValue.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_SelectValue.Controls.Add(this.Txt_SelectValueName, 0, 0);
            this.Lay_SelectValue.Controls.Add(this.Lay_SelectValueButton, 0, 1);
            this.Lay_SelectValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_SelectValue.Location = new System.Drawing.Point(3, 21);
            this.Lay_SelectValue.Name = "Lay_SelectValue";
            this.Lay_SelectValue.RowCount = 2;
            this.Lay_SelectValue.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_SelectValue.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Lay_SelectValue.Size = new System.Drawing.Size(400, 68);
            this.Lay_SelectValue.TabIndex = 6;
            // 
            // Txt_SelectValueName
            // 
            this.Txt_SelectValueName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_SelectValueName.Location = new System.Drawing.Point(3, 3);
            this.Txt_SelectValueName.Name = "Txt_SelectValueName";
            this.Txt_SelectValueName.Placeholder = "";
            this.Txt_SelectValueName.Size = new System.Drawing.Size(394, 23);
            this.Txt_SelectValueName.TabIndex = 0;
            this.Txt_SelectValueName.WordWrap = false;
            // 
            // Lay_SelectValueButton
            // 
            this.Lay_SelectValueButton.Controls.Add(this.Btn_SelectValueNameDel);
            this.Lay_SelectValueButton.Controls.Add(this.Btn_SelectValueNameAdd);
            this.Lay_SelectValueButton.Controls.Add(this.Btn_SelectValueNameChange);
            this.Lay_SelectValueButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_SelectValueButton.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.Lay_SelectValueButton.Location = new System.Drawing.Point(3, 32);
            this.Lay_SelectValueButton.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.Lay_SelectValueButton.Name = "Lay_SelectValueButton";
            this.Lay_SelectValueButton.Size = new System.Drawing.Size(397, 34);
            this.Lay_SelectValueButton.TabIndex = 1;
            // 
            // Btn_SelectValueNameDel
            // 
            this.Btn_SelectValueNameDel.AutoEllipsis = true;
            this.Btn_SelectValueNameDel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ButtonDelete;
            this.Btn_SelectValueNameDel.Location = new System.Drawing.Point(314, 3);
            this.Btn_SelectValueNameDel.Name = "Btn_SelectValueNameDel";
            this.Btn_SelectValueNameDel.Size = new System.Drawing.Size(80, 28);
            this.Btn_SelectValueNameDel.TabIndex = 2;
            this.Btn_SelectValueNameDel.Click += new System.EventHandler(this.DoRequestCommandDeleteZokuseiSelect);
            // 
            // Btn_SelectValueNameAdd
            // 
            this.Btn_SelectValueNameAdd.AutoEllipsis = true;
            this.Btn_SelectValueNameAdd.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ButtonAdd;
            this.Btn_SelectValueNameAdd.Location = new System.Drawing.Point(228, 3);
            this.Btn_SelectValueNameAdd.Name = "Btn_SelectValueNameAdd";
            this.Btn_SelectValueNameAdd.Size = new System.Drawing.Size(80, 28);
            this.Btn_SelectValueNameAdd.TabIndex = 1;
            this.Btn_SelectValueNameAdd.Click += new System.EventHandler(this.Btn_SelectValueNameAdd_Click);
            // 
            // Btn_SelectValueNameChange
            // 
            this.Btn_SelectValueNameChange.AutoEllipsis = true;
            this.Btn_SelectValueNameChange.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ButtonChange;
            this.Btn_SelectValueNameChange.Location = new System.Drawing.Point(142, 3);
            this.Btn_SelectValueNameChange.Name = "Btn_SelectValueNameChange";
            this.Btn_SelectValueNameChange.Size = new System.Drawing.Size(80, 28);
            this.Btn_SelectValueNameChange.TabIndex = 0;
            this.Btn_SelectValueNameChange.Click += new System.EventHandler(this.DoRequestCommandUpdateZokuseiSelect);
            // 
            // Lst_SelectValue
            // 
            this.Lst_SelectValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lst_SelectValue.HideSelection = false;
            this.Lst_SelectValue.Location = new System.Drawing.Point(3, 345);
            this.Lst_SelectValue.Name = "Lst_SelectValue";
            this.Lst_SelectValue.Size = new System.Drawing.Size(346, 112);
            this.Lst_SelectValue.TabIndex = 6;
            this.Lst_SelectValue.UseCompatibleStateImageBehavior = false;
            this.Lst_SelectValue.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.Lst_SelectValue_ItemSelectionChanged);
            // 
            // Lay_KomokuUpDown
            // 
            this.Lay_KomokuUpDown.ColumnCount = 1;
            this.Lay_KomokuUpDown.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_KomokuUpDown.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_KomokuUpDown.Controls.Add(this.Btn_KomokuUp, 0, 1);
            this.Lay_KomokuUpDown.Controls.Add(this.Btn_KomokuDown, 0, 3);
            this.Lay_KomokuUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_KomokuUpDown.Location = new System.Drawing.Point(355, 3);
            this.Lay_KomokuUpDown.Name = "Lay_KomokuUpDown";
            this.Lay_KomokuUpDown.RowCount = 5;
            this.Lay_KomokuUpDown.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.Lay_KomokuUpDown.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Lay_KomokuUpDown.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.Lay_KomokuUpDown.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Lay_KomokuUpDown.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.Lay_KomokuUpDown.Size = new System.Drawing.Size(54, 138);
            this.Lay_KomokuUpDown.TabIndex = 1;
            // 
            // Btn_KomokuUp
            // 
            this.Btn_KomokuUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_KomokuUp.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ButtonUp;
            this.Btn_KomokuUp.Location = new System.Drawing.Point(3, 29);
            this.Btn_KomokuUp.Name = "Btn_KomokuUp";
            this.Btn_KomokuUp.Size = new System.Drawing.Size(48, 28);
            this.Btn_KomokuUp.TabIndex = 0;
            this.Btn_KomokuUp.Click += new System.EventHandler(this.Btn_KomokuUp_Click);
            // 
            // Btn_KomokuDown
            // 
            this.Btn_KomokuDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_KomokuDown.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ButtonDown;
            this.Btn_KomokuDown.Location = new System.Drawing.Point(3, 80);
            this.Btn_KomokuDown.Name = "Btn_KomokuDown";
            this.Btn_KomokuDown.Size = new System.Drawing.Size(48, 28);
            this.Btn_KomokuDown.TabIndex = 0;
            this.Btn_KomokuDown.Click += new System.EventHandler(this.Btn_KomokuDown_Click);
            // 
            // Lst_Selected
            // 
            this.Lst_Selected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lst_Selected.HideSelection = false;
            this.Lst_Selected.Location = new System.Drawing.Point(3, 3);
            this.Lst_Selected.Name = "Lst_Selected";
            this.Lst_Selected.Size = new System.Drawing.Size(346, 138);
            this.Lst_Selected.TabIndex = 0;
            this.Lst_Selected.UseCompatibleStateImageBehavior = false;
            this.Lst_Selected.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.Lst_Selected_ItemSelectionChanged);
            // 
            // Chk_OnlySelect
            // 
            this.Chk_OnlySelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Chk_OnlySelect.Location = new System.Drawing.Point(3, 258);
            this.Chk_OnlySelect.Name = "Chk_OnlySelect";
            this.Chk_OnlySelect.Size = new System.Drawing.Size(346, 24);
            this.Chk_OnlySelect.TabIndex = 4;
            this.Chk_OnlySelect.UseVisualStyleBackColor = true;
            // 
            // Lay_SelectValueUpDown
            // 
            this.Lay_SelectValueUpDown.ColumnCount = 1;
            this.Lay_SelectValueUpDown.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_SelectValueUpDown.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_SelectValueUpDown.Controls.Add(this.Btn_SelectValueUp, 0, 1);
            this.Lay_SelectValueUpDown.Controls.Add(this.Btn_SelectValueDown, 0, 3);
            this.Lay_SelectValueUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_SelectValueUpDown.Location = new System.Drawing.Point(355, 345);
            this.Lay_SelectValueUpDown.Name = "Lay_SelectValueUpDown";
            this.Lay_SelectValueUpDown.RowCount = 5;
            this.Lay_SelectValueUpDown.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.Lay_SelectValueUpDown.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Lay_SelectValueUpDown.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.Lay_SelectValueUpDown.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Lay_SelectValueUpDown.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.Lay_SelectValueUpDown.Size = new System.Drawing.Size(54, 112);
            this.Lay_SelectValueUpDown.TabIndex = 7;
            // 
            // Btn_SelectValueUp
            // 
            this.Btn_SelectValueUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_SelectValueUp.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ButtonUp;
            this.Btn_SelectValueUp.Location = new System.Drawing.Point(3, 18);
            this.Btn_SelectValueUp.Name = "Btn_SelectValueUp";
            this.Btn_SelectValueUp.Size = new System.Drawing.Size(48, 28);
            this.Btn_SelectValueUp.TabIndex = 0;
            this.Btn_SelectValueUp.Click += new System.EventHandler(this.Btn_SelectValueUp_Click);
            // 
            // Btn_SelectValueDown
            // 
            this.Btn_SelectValueDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_SelectValueDown.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ButtonDown;
            this.Btn_SelectValueDown.Location = new System.Drawing.Point(3, 64);
            this.Btn_SelectValueDown.Name = "Btn_SelectValueDown";
            this.Btn_SelectValueDown.Size = new System.Drawing.Size(48, 28);
            this.Btn_SelectValueDown.TabIndex = 1;
            this.Btn_SelectValueDown.Click += new System.EventHandler(this.Btn_SelectValueDown_Click);
            // 
            // Lbl_SelectValue
            // 
            this.Lbl_SelectValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_SelectValue.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Komoku_SelectValueName;
            this.Lbl_SelectValue.Location = new System.Drawing.Point(3, 325);
            this.Lbl_SelectValue.Name = "Lbl_SelectValue";
            this.Lbl_SelectValue.Size = new System.Drawing.Size(346, 17);
            this.Lbl_SelectValue.TabIndex = 11;
            // 
            // Pnl_SaibanFlg
            // 
            this.Pnl_SaibanFlg.AutoSize = true;
            this.Pnl_SaibanFlg.ColumnCount = 2;
            this.Pnl_SaibanFlg.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Pnl_SaibanFlg.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Pnl_SaibanFlg.Controls.Add(this.Chk_Required, 0, 0);
            this.Pnl_SaibanFlg.Controls.Add(this.Chk_SaibanDisp, 1, 0);
            this.Pnl_SaibanFlg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_SaibanFlg.Location = new System.Drawing.Point(0, 144);
            this.Pnl_SaibanFlg.Margin = new System.Windows.Forms.Padding(0);
            this.Pnl_SaibanFlg.MinimumSize = new System.Drawing.Size(0, 30);
            this.Pnl_SaibanFlg.Name = "Pnl_SaibanFlg";
            this.Pnl_SaibanFlg.RowCount = 1;
            this.Pnl_SaibanFlg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_SaibanFlg.Size = new System.Drawing.Size(352, 30);
            this.Pnl_SaibanFlg.TabIndex = 13;
            // 
            // Chk_Required
            // 
            this.Chk_Required.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_Required.AutoSize = true;
            this.Chk_Required.Location = new System.Drawing.Point(3, 8);
            this.Chk_Required.Name = "Chk_Required";
            this.Chk_Required.Size = new System.Drawing.Size(15, 14);
            this.Chk_Required.TabIndex = 1;
            this.Chk_Required.UseVisualStyleBackColor = true;
            // 
            // Chk_SaibanDisp
            // 
            this.Chk_SaibanDisp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_SaibanDisp.AutoSize = true;
            this.Chk_SaibanDisp.Location = new System.Drawing.Point(179, 8);
            this.Chk_SaibanDisp.Name = "Chk_SaibanDisp";
            this.Chk_SaibanDisp.Size = new System.Drawing.Size(15, 14);
            this.Chk_SaibanDisp.TabIndex = 2;
            this.Chk_SaibanDisp.UseVisualStyleBackColor = true;
            // 
            // Pnl_InputDisabledFlg
            // 
            this.Pnl_InputDisabledFlg.AutoSize = true;
            this.Pnl_InputDisabledFlg.ColumnCount = 2;
            this.Pnl_InputDisabledFlg.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Pnl_InputDisabledFlg.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Pnl_InputDisabledFlg.Controls.Add(this.Chk_EditableWithoutCheckout, 1, 0);
            this.Pnl_InputDisabledFlg.Controls.Add(this.Chk_NotInput, 0, 0);
            this.Pnl_InputDisabledFlg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_InputDisabledFlg.Location = new System.Drawing.Point(0, 174);
            this.Pnl_InputDisabledFlg.Margin = new System.Windows.Forms.Padding(0);
            this.Pnl_InputDisabledFlg.MinimumSize = new System.Drawing.Size(0, 30);
            this.Pnl_InputDisabledFlg.Name = "Pnl_InputDisabledFlg";
            this.Pnl_InputDisabledFlg.RowCount = 1;
            this.Pnl_InputDisabledFlg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Pnl_InputDisabledFlg.Size = new System.Drawing.Size(352, 30);
            this.Pnl_InputDisabledFlg.TabIndex = 1;
            // 
            // Chk_NotInput
            // 
            this.Chk_NotInput.AutoSize = true;
            this.Chk_NotInput.Location = new System.Drawing.Point(3, 3);
            this.Chk_NotInput.Name = "Chk_NotInput";
            this.Chk_NotInput.Size = new System.Drawing.Size(15, 14);
            this.Chk_NotInput.TabIndex = 2;
            this.Chk_NotInput.UseVisualStyleBackColor = true;
            // 
            // Grp_Selectable
            // 
            this.Grp_Selectable.Controls.Add(this.Lay_Selectable);
            this.Grp_Selectable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grp_Selectable.Location = new System.Drawing.Point(487, 3);
            this.Grp_Selectable.Name = "Grp_Selectable";
            this.Grp_Selectable.Size = new System.Drawing.Size(277, 582);
            this.Grp_Selectable.TabIndex = 2;
            this.Grp_Selectable.TabStop = false;
            // 
            // Lay_Selectable
            // 
            this.Lay_Selectable.ColumnCount = 1;
            this.Lay_Selectable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Selectable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_Selectable.Controls.Add(this.Btn_SetKoumoku, 0, 1);
            this.Lay_Selectable.Controls.Add(this.Lst_Selectable, 0, 0);
            this.Lay_Selectable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Selectable.Location = new System.Drawing.Point(3, 21);
            this.Lay_Selectable.Name = "Lay_Selectable";
            this.Lay_Selectable.RowCount = 2;
            this.Lay_Selectable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Selectable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Lay_Selectable.Size = new System.Drawing.Size(271, 558);
            this.Lay_Selectable.TabIndex = 7;
            // 
            // Btn_SetKoumoku
            // 
            this.Btn_SetKoumoku.AutoEllipsis = true;
            this.Btn_SetKoumoku.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ButtonSetKoumoku;
            this.Btn_SetKoumoku.Location = new System.Drawing.Point(3, 521);
            this.Btn_SetKoumoku.Name = "Btn_SetKoumoku";
            this.Btn_SetKoumoku.Size = new System.Drawing.Size(80, 28);
            this.Btn_SetKoumoku.TabIndex = 1;
            this.Btn_SetKoumoku.Click += new System.EventHandler(this.Btn_SetKoumoku_Click);
            // 
            // Lst_Selectable
            // 
            this.Lst_Selectable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lst_Selectable.HideSelection = false;
            this.Lst_Selectable.Location = new System.Drawing.Point(3, 3);
            this.Lst_Selectable.Name = "Lst_Selectable";
            this.Lst_Selectable.Size = new System.Drawing.Size(265, 512);
            this.Lst_Selectable.TabIndex = 0;
            this.Lst_Selectable.UseCompatibleStateImageBehavior = false;
            this.Lst_Selectable.SelectedIndexChanged += new System.EventHandler(this.Picture_MoveLeft_Click);
            // 
            // Lay_KomokuButtonArea
            // 
            this.Lay_KomokuButtonArea.ColumnCount = 1;
            this.Lay_KomokuButtonArea.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_KomokuButtonArea.Controls.Add(this.Lay_KomokuButtons, 0, 1);
            this.Lay_KomokuButtonArea.Controls.Add(this.Pnl_EditableWithoutCheckout, 0, 3);
            this.Lay_KomokuButtonArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_KomokuButtonArea.Location = new System.Drawing.Point(427, 3);
            this.Lay_KomokuButtonArea.Name = "Lay_KomokuButtonArea";
            this.Lay_KomokuButtonArea.RowCount = 4;
            this.Lay_KomokuButtonArea.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Lay_KomokuButtonArea.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.Lay_KomokuButtonArea.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 198F));
            this.Lay_KomokuButtonArea.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.Lay_KomokuButtonArea.Size = new System.Drawing.Size(54, 582);
            this.Lay_KomokuButtonArea.TabIndex = 1;
            // 
            // Lay_KomokuButtons
            // 
            this.Lay_KomokuButtons.ColumnCount = 1;
            this.Lay_KomokuButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_KomokuButtons.Controls.Add(this.Btn_MoveLeft, 0, 1);
            this.Lay_KomokuButtons.Controls.Add(this.Btn_MoveRight, 0, 3);
            this.Lay_KomokuButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_KomokuButtons.Location = new System.Drawing.Point(3, 25);
            this.Lay_KomokuButtons.Name = "Lay_KomokuButtons";
            this.Lay_KomokuButtons.RowCount = 5;
            this.Lay_KomokuButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.Lay_KomokuButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Lay_KomokuButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.Lay_KomokuButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Lay_KomokuButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.Lay_KomokuButtons.Size = new System.Drawing.Size(48, 138);
            this.Lay_KomokuButtons.TabIndex = 12;
            // 
            // Btn_MoveLeft
            // 
            this.Btn_MoveLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_MoveLeft.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ButtonMoveLeft;
            this.Btn_MoveLeft.Location = new System.Drawing.Point(3, 29);
            this.Btn_MoveLeft.Name = "Btn_MoveLeft";
            this.Btn_MoveLeft.Size = new System.Drawing.Size(42, 28);
            this.Btn_MoveLeft.TabIndex = 10;
            this.Btn_MoveLeft.Click += new System.EventHandler(this.DoRequestCommandInsertZokuseiSet);
            // 
            // Btn_MoveRight
            // 
            this.Btn_MoveRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_MoveRight.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ButtonMoveRight;
            this.Btn_MoveRight.Location = new System.Drawing.Point(3, 80);
            this.Btn_MoveRight.Name = "Btn_MoveRight";
            this.Btn_MoveRight.Size = new System.Drawing.Size(42, 28);
            this.Btn_MoveRight.TabIndex = 11;
            this.Btn_MoveRight.Click += new System.EventHandler(this.Btn_MoveRight_Click);
            // 
            // Pnl_EditableWithoutCheckout
            // 
            this.Pnl_EditableWithoutCheckout.Location = new System.Drawing.Point(3, 367);
            this.Pnl_EditableWithoutCheckout.Name = "Pnl_EditableWithoutCheckout";
            this.Pnl_EditableWithoutCheckout.Size = new System.Drawing.Size(48, 183);
            this.Pnl_EditableWithoutCheckout.TabIndex = 13;
            // 
            // Chk_EditableWithoutCheckout
            // 
            this.Chk_EditableWithoutCheckout.AutoSize = true;
            this.Chk_EditableWithoutCheckout.Location = new System.Drawing.Point(179, 3);
            this.Chk_EditableWithoutCheckout.Name = "Chk_EditableWithoutCheckout";
            this.Chk_EditableWithoutCheckout.Size = new System.Drawing.Size(15, 14);
            this.Chk_EditableWithoutCheckout.TabIndex = 0;
            this.Chk_EditableWithoutCheckout.UseVisualStyleBackColor = true;
            // 
            // TabPage_Kaiso
            // 
            this.TabPage_Kaiso.BackColor = System.Drawing.SystemColors.Control;
            this.TabPage_Kaiso.Controls.Add(this.Lay_Kaiso);
            this.TabPage_Kaiso.Controls.Add(this.Lbl_Preview);
            this.TabPage_Kaiso.Location = new System.Drawing.Point(4, 27);
            this.TabPage_Kaiso.Name = "TabPage_Kaiso";
            this.TabPage_Kaiso.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage_Kaiso.Size = new System.Drawing.Size(773, 594);
            this.TabPage_Kaiso.TabIndex = 1;
            // 
            // Lay_Kaiso
            // 
            this.Lay_Kaiso.ColumnCount = 8;
            this.Lay_Kaiso.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_Kaiso.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_Kaiso.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_Kaiso.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_Kaiso.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_Kaiso.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_Kaiso.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_Kaiso.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Kaiso.Controls.Add(this.Lbl_Level1, 1, 1);
            this.Lay_Kaiso.Controls.Add(this.Lbl_ZokuseiGroup, 3, 0);
            this.Lay_Kaiso.Controls.Add(this.Lbl_Level2, 1, 3);
            this.Lay_Kaiso.Controls.Add(this.Lbl_Level5, 1, 9);
            this.Lay_Kaiso.Controls.Add(this.Tree_KaisoPreview, 7, 0);
            this.Lay_Kaiso.Controls.Add(this.Lbl_Level3, 1, 5);
            this.Lay_Kaiso.Controls.Add(this.Lbl_Level4, 1, 7);
            this.Lay_Kaiso.Controls.Add(this.Cmb_Group1, 3, 1);
            this.Lay_Kaiso.Controls.Add(this.Cmb_Komoku1, 5, 1);
            this.Lay_Kaiso.Controls.Add(this.Cmb_Group2, 3, 3);
            this.Lay_Kaiso.Controls.Add(this.Cmb_Komoku5, 5, 9);
            this.Lay_Kaiso.Controls.Add(this.Cmb_Group3, 3, 5);
            this.Lay_Kaiso.Controls.Add(this.Cmb_Group4, 3, 7);
            this.Lay_Kaiso.Controls.Add(this.Cmb_Komoku3, 5, 5);
            this.Lay_Kaiso.Controls.Add(this.Cmb_Group5, 3, 9);
            this.Lay_Kaiso.Controls.Add(this.Cmb_Komoku2, 5, 3);
            this.Lay_Kaiso.Controls.Add(this.Cmb_Komoku4, 5, 7);
            this.Lay_Kaiso.Controls.Add(this.Btn_Kaiso_Preview, 3, 11);
            this.Lay_Kaiso.Controls.Add(this.Btn_Kaiso_Regist, 5, 11);
            this.Lay_Kaiso.Controls.Add(this.Lbl_ZokuseiKomoku, 5, 0);
            this.Lay_Kaiso.Controls.Add(this.Lbl_Level, 0, 0);
            this.Lay_Kaiso.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Kaiso.Location = new System.Drawing.Point(3, 3);
            this.Lay_Kaiso.Name = "Lay_Kaiso";
            this.Lay_Kaiso.RowCount = 13;
            this.Lay_Kaiso.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_Kaiso.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Kaiso.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_Kaiso.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Kaiso.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_Kaiso.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Kaiso.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_Kaiso.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Kaiso.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_Kaiso.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Kaiso.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_Kaiso.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Kaiso.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Kaiso.Size = new System.Drawing.Size(767, 588);
            this.Lay_Kaiso.TabIndex = 0;
            // 
            // Lbl_Level1
            // 
            this.Lbl_Level1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Lbl_Level1.LabelTypeId = DrawingManagementCommon.Lang.LabelId.BaseFormPreview;
            this.Lbl_Level1.Location = new System.Drawing.Point(23, 27);
            this.Lbl_Level1.Name = "Lbl_Level1";
            this.Lbl_Level1.Size = new System.Drawing.Size(14, 25);
            this.Lbl_Level1.TabIndex = 14;
            this.Lbl_Level1.Text = "1";
            // 
            // Lbl_ZokuseiGroup
            // 
            this.Lbl_ZokuseiGroup.AutoSize = true;
            this.Lbl_ZokuseiGroup.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ZokuseiGroup;
            this.Lbl_ZokuseiGroup.Location = new System.Drawing.Point(63, 0);
            this.Lbl_ZokuseiGroup.Name = "Lbl_ZokuseiGroup";
            this.Lbl_ZokuseiGroup.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ZokuseiGroup.TabIndex = 20;
            // 
            // Lbl_Level2
            // 
            this.Lbl_Level2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Lbl_Level2.LabelTypeId = DrawingManagementCommon.Lang.LabelId.BaseFormPreview;
            this.Lbl_Level2.Location = new System.Drawing.Point(23, 79);
            this.Lbl_Level2.Name = "Lbl_Level2";
            this.Lbl_Level2.Size = new System.Drawing.Size(14, 25);
            this.Lbl_Level2.TabIndex = 15;
            this.Lbl_Level2.Text = "2";
            // 
            // Lbl_Level5
            // 
            this.Lbl_Level5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Lbl_Level5.LabelTypeId = DrawingManagementCommon.Lang.LabelId.BaseFormPreview;
            this.Lbl_Level5.Location = new System.Drawing.Point(23, 223);
            this.Lbl_Level5.Name = "Lbl_Level5";
            this.Lbl_Level5.Size = new System.Drawing.Size(14, 25);
            this.Lbl_Level5.TabIndex = 18;
            this.Lbl_Level5.Text = "5";
            // 
            // Tree_KaisoPreview
            // 
            this.Tree_KaisoPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tree_KaisoPreview.Location = new System.Drawing.Point(397, 3);
            this.Tree_KaisoPreview.Name = "Tree_KaisoPreview";
            this.Lay_Kaiso.SetRowSpan(this.Tree_KaisoPreview, 13);
            this.Tree_KaisoPreview.Size = new System.Drawing.Size(367, 582);
            this.Tree_KaisoPreview.TabIndex = 12;
            // 
            // Lbl_Level3
            // 
            this.Lbl_Level3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Lbl_Level3.LabelTypeId = DrawingManagementCommon.Lang.LabelId.BaseFormPreview;
            this.Lbl_Level3.Location = new System.Drawing.Point(23, 131);
            this.Lbl_Level3.Name = "Lbl_Level3";
            this.Lbl_Level3.Size = new System.Drawing.Size(14, 25);
            this.Lbl_Level3.TabIndex = 16;
            this.Lbl_Level3.Text = "3";
            // 
            // Lbl_Level4
            // 
            this.Lbl_Level4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Lbl_Level4.LabelTypeId = DrawingManagementCommon.Lang.LabelId.BaseFormPreview;
            this.Lbl_Level4.Location = new System.Drawing.Point(23, 177);
            this.Lbl_Level4.Name = "Lbl_Level4";
            this.Lbl_Level4.Size = new System.Drawing.Size(14, 25);
            this.Lbl_Level4.TabIndex = 17;
            this.Lbl_Level4.Text = "4";
            // 
            // Cmb_Group1
            // 
            this.Cmb_Group1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Group1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Group1.FormattingEnabled = true;
            this.Cmb_Group1.Location = new System.Drawing.Point(63, 23);
            this.Cmb_Group1.Name = "Cmb_Group1";
            this.Cmb_Group1.Size = new System.Drawing.Size(141, 26);
            this.Cmb_Group1.TabIndex = 0;
            this.Cmb_Group1.SelectedIndexChanged += new System.EventHandler(this.Group_SelectedIndexChanged);
            // 
            // Cmb_Komoku1
            // 
            this.Cmb_Komoku1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Komoku1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Komoku1.FormattingEnabled = true;
            this.Cmb_Komoku1.Location = new System.Drawing.Point(230, 23);
            this.Cmb_Komoku1.Name = "Cmb_Komoku1";
            this.Cmb_Komoku1.Size = new System.Drawing.Size(141, 26);
            this.Cmb_Komoku1.TabIndex = 1;
            // 
            // Cmb_Group2
            // 
            this.Cmb_Group2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Group2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Group2.FormattingEnabled = true;
            this.Cmb_Group2.Location = new System.Drawing.Point(63, 75);
            this.Cmb_Group2.Name = "Cmb_Group2";
            this.Cmb_Group2.Size = new System.Drawing.Size(141, 26);
            this.Cmb_Group2.TabIndex = 2;
            this.Cmb_Group2.SelectedIndexChanged += new System.EventHandler(this.Group_SelectedIndexChanged);
            // 
            // Cmb_Komoku5
            // 
            this.Cmb_Komoku5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Komoku5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Komoku5.FormattingEnabled = true;
            this.Cmb_Komoku5.Location = new System.Drawing.Point(230, 225);
            this.Cmb_Komoku5.Name = "Cmb_Komoku5";
            this.Cmb_Komoku5.Size = new System.Drawing.Size(141, 26);
            this.Cmb_Komoku5.TabIndex = 9;
            // 
            // Cmb_Group3
            // 
            this.Cmb_Group3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Group3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Group3.FormattingEnabled = true;
            this.Cmb_Group3.Location = new System.Drawing.Point(63, 127);
            this.Cmb_Group3.Name = "Cmb_Group3";
            this.Cmb_Group3.Size = new System.Drawing.Size(141, 26);
            this.Cmb_Group3.TabIndex = 4;
            this.Cmb_Group3.SelectedIndexChanged += new System.EventHandler(this.Group_SelectedIndexChanged);
            // 
            // Cmb_Group4
            // 
            this.Cmb_Group4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Group4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Group4.FormattingEnabled = true;
            this.Cmb_Group4.Location = new System.Drawing.Point(63, 179);
            this.Cmb_Group4.Name = "Cmb_Group4";
            this.Cmb_Group4.Size = new System.Drawing.Size(141, 26);
            this.Cmb_Group4.TabIndex = 6;
            this.Cmb_Group4.SelectedIndexChanged += new System.EventHandler(this.Group_SelectedIndexChanged);
            // 
            // Cmb_Komoku3
            // 
            this.Cmb_Komoku3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Komoku3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Komoku3.FormattingEnabled = true;
            this.Cmb_Komoku3.Location = new System.Drawing.Point(230, 127);
            this.Cmb_Komoku3.Name = "Cmb_Komoku3";
            this.Cmb_Komoku3.Size = new System.Drawing.Size(141, 26);
            this.Cmb_Komoku3.TabIndex = 5;
            // 
            // Cmb_Group5
            // 
            this.Cmb_Group5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Group5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Group5.FormattingEnabled = true;
            this.Cmb_Group5.Location = new System.Drawing.Point(63, 225);
            this.Cmb_Group5.Name = "Cmb_Group5";
            this.Cmb_Group5.Size = new System.Drawing.Size(141, 26);
            this.Cmb_Group5.TabIndex = 8;
            this.Cmb_Group5.SelectedIndexChanged += new System.EventHandler(this.Group_SelectedIndexChanged);
            // 
            // Cmb_Komoku2
            // 
            this.Cmb_Komoku2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Komoku2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Komoku2.FormattingEnabled = true;
            this.Cmb_Komoku2.Location = new System.Drawing.Point(230, 75);
            this.Cmb_Komoku2.Name = "Cmb_Komoku2";
            this.Cmb_Komoku2.Size = new System.Drawing.Size(141, 26);
            this.Cmb_Komoku2.TabIndex = 3;
            // 
            // Cmb_Komoku4
            // 
            this.Cmb_Komoku4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Komoku4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Komoku4.FormattingEnabled = true;
            this.Cmb_Komoku4.Location = new System.Drawing.Point(230, 179);
            this.Cmb_Komoku4.Name = "Cmb_Komoku4";
            this.Cmb_Komoku4.Size = new System.Drawing.Size(141, 26);
            this.Cmb_Komoku4.TabIndex = 7;
            // 
            // Btn_Kaiso_Preview
            // 
            this.Btn_Kaiso_Preview.LabelTypeId = DrawingManagementCommon.Lang.LabelId.BaseFormPreview;
            this.Btn_Kaiso_Preview.Location = new System.Drawing.Point(63, 271);
            this.Btn_Kaiso_Preview.Name = "Btn_Kaiso_Preview";
            this.Btn_Kaiso_Preview.Size = new System.Drawing.Size(80, 28);
            this.Btn_Kaiso_Preview.TabIndex = 10;
            this.Btn_Kaiso_Preview.Click += new System.EventHandler(this.Btn_Kaiso_Preview_Click);
            // 
            // Btn_Kaiso_Regist
            // 
            this.Btn_Kaiso_Regist.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ButtonReflect;
            this.Btn_Kaiso_Regist.Location = new System.Drawing.Point(230, 271);
            this.Btn_Kaiso_Regist.Name = "Btn_Kaiso_Regist";
            this.Btn_Kaiso_Regist.Size = new System.Drawing.Size(80, 28);
            this.Btn_Kaiso_Regist.TabIndex = 11;
            this.Btn_Kaiso_Regist.Click += new System.EventHandler(this.Btn_Kaiso_Insert_Click);
            // 
            // Lbl_ZokuseiKomoku
            // 
            this.Lbl_ZokuseiKomoku.AutoSize = true;
            this.Lbl_ZokuseiKomoku.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ZokuseiKomoku;
            this.Lbl_ZokuseiKomoku.Location = new System.Drawing.Point(230, 0);
            this.Lbl_ZokuseiKomoku.Name = "Lbl_ZokuseiKomoku";
            this.Lbl_ZokuseiKomoku.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ZokuseiKomoku.TabIndex = 21;
            // 
            // Lbl_Level
            // 
            this.Lay_Kaiso.SetColumnSpan(this.Lbl_Level, 3);
            this.Lbl_Level.LabelTypeId = DrawingManagementCommon.Lang.LabelId.HierarchicalLevel;
            this.Lbl_Level.Location = new System.Drawing.Point(3, 0);
            this.Lbl_Level.Name = "Lbl_Level";
            this.Lbl_Level.Size = new System.Drawing.Size(54, 20);
            this.Lbl_Level.TabIndex = 19;
            this.Lbl_Level.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Lbl_Preview
            // 
            this.Lbl_Preview.LabelTypeId = DrawingManagementCommon.Lang.LabelId.BaseFormPreview;
            this.Lbl_Preview.Location = new System.Drawing.Point(434, 22);
            this.Lbl_Preview.Name = "Lbl_Preview";
            this.Lbl_Preview.Size = new System.Drawing.Size(236, 25);
            this.Lbl_Preview.TabIndex = 13;
            // 
            // Lay_Screen
            // 
            this.Lay_Screen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.Lay_Screen.ColumnCount = 3;
            this.Lay_Screen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.Lay_Screen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.Lay_Screen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.Lay_Screen.Controls.Add(this.Lay_ButtonForm, 0, 1);
            this.Lay_Screen.Controls.Add(this.Tab_ZokuseiGroup, 0, 0);
            this.Lay_Screen.Controls.Add(this.Tab_ZokuseiKaiso, 2, 0);
            this.Lay_Screen.Location = new System.Drawing.Point(0, 32);
            this.Lay_Screen.Name = "Lay_Screen";
            this.Lay_Screen.RowCount = 2;
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Screen.Size = new System.Drawing.Size(1220, 671);
            this.Lay_Screen.TabIndex = 0;
            // 
            // Lay_ButtonForm
            // 
            this.Lay_ButtonForm.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.Lay_ButtonForm.AutoSize = true;
            this.Lay_Screen.SetColumnSpan(this.Lay_ButtonForm, 3);
            this.Lay_ButtonForm.Controls.Add(this.Btn_ReflectionSystem);
            this.Lay_ButtonForm.Controls.Add(this.Btn_Cancel);
            this.Lay_ButtonForm.Location = new System.Drawing.Point(945, 634);
            this.Lay_ButtonForm.Name = "Lay_ButtonForm";
            this.Lay_ButtonForm.Size = new System.Drawing.Size(272, 34);
            this.Lay_ButtonForm.TabIndex = 6;
            // 
            // Btn_ReflectionSystem
            // 
            this.Btn_ReflectionSystem.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Btn_ReflectionSystem.AutoEllipsis = true;
            this.Btn_ReflectionSystem.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ButtonReflectionSystem;
            this.Btn_ReflectionSystem.Location = new System.Drawing.Point(3, 3);
            this.Btn_ReflectionSystem.Name = "Btn_ReflectionSystem";
            this.Btn_ReflectionSystem.Size = new System.Drawing.Size(130, 28);
            this.Btn_ReflectionSystem.TabIndex = 0;
            this.Btn_ReflectionSystem.Click += new System.EventHandler(this.Btn_ReflectionSystem_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Btn_Cancel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ButtonCancel;
            this.Btn_Cancel.Location = new System.Drawing.Point(139, 3);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(130, 28);
            this.Btn_Cancel.TabIndex = 1;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // M0003_Zokusei
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(1223, 731);
            this.GamenId = global::DrawingManagementCommon.Const.DmsCommonConstValue.FormId.M0003_Zokusei;
            this.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.Name = "M0003_Zokusei";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.M0003_Zokusei_FormClosing);
            this.Load += new System.EventHandler(this.M0003_Zokusei_Load);
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Spr_GroupName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_GroupName_Sheet1)).EndInit();
            this.Tab_ZokuseiGroup.ResumeLayout(false);
            this.TabPage_ZokuseiGroup.ResumeLayout(false);
            this.Lay_Left.ResumeLayout(false);
            this.Lay_GroupDelete.ResumeLayout(false);
            this.Grp_GroupName.ResumeLayout(false);
            this.Lay_GroupName.ResumeLayout(false);
            this.Lay_GroupChangeAdd.ResumeLayout(false);
            this.Lay_GroupChangeAdd.PerformLayout();
            this.Lay_GroupUpDown.ResumeLayout(false);
            this.Lay_GroupSetting.ResumeLayout(false);
            this.Tab_ZokuseiKaiso.ResumeLayout(false);
            this.TabPage_Komoku.ResumeLayout(false);
            this.Lay_Komoku.ResumeLayout(false);
            this.Grp_Selected.ResumeLayout(false);
            this.Lay_Selected.ResumeLayout(false);
            this.Lay_Selected.PerformLayout();
            this.Lay_Cancel.ResumeLayout(false);
            this.Grp_SelectValueName.ResumeLayout(false);
            this.Lay_SelectValue.ResumeLayout(false);
            this.Lay_SelectValueButton.ResumeLayout(false);
            this.Lay_KomokuUpDown.ResumeLayout(false);
            this.Lay_SelectValueUpDown.ResumeLayout(false);
            this.Pnl_SaibanFlg.ResumeLayout(false);
            this.Pnl_SaibanFlg.PerformLayout();
            this.Pnl_InputDisabledFlg.ResumeLayout(false);
            this.Pnl_InputDisabledFlg.PerformLayout();
            this.Grp_Selectable.ResumeLayout(false);
            this.Lay_Selectable.ResumeLayout(false);
            this.Lay_KomokuButtonArea.ResumeLayout(false);
            this.Lay_KomokuButtons.ResumeLayout(false);
            this.TabPage_Kaiso.ResumeLayout(false);
            this.Lay_Kaiso.ResumeLayout(false);
            this.Lay_Kaiso.PerformLayout();
            this.Lay_Screen.ResumeLayout(false);
            this.Lay_Screen.PerformLayout();
            this.Lay_ButtonForm.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
