/*
 * Represents one folder-tree node that copies a DmsNode's fields, keeps TreeNode.Name and Text in
 * step with the folder ID and name, and builds a context menu whose contents are decided late.
 * setContextMenu creates the menu once with one item per event; each item carries a visibility
 * rule combining whether that event has a subscriber with tests on folder type, owner, record ID
 * and the sub-screen flag. The rules run in menu_Opening each time the menu opens, which also
 * tidies separators and cancels an empty menu. Choosing an item raises the matching event with
 * this node as sender.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Lang;
using FOLDER_TYPE = DrawingManagementCommon.Const.DmsCommonConstValue.FOLDER_TYPE;

namespace DrawingManagementCommon.Node
{
    /// <summary>
    /// フォルダツリーのノード。フォルダの項目と右クリックメニューを持ち、
    /// メニューの選択をノードのイベント (sender はこのノード) として通知する。
    /// </summary>
    public class DmsNodeItem : TreeNode
    {
        /// <summary>ルートノードのフォルダID</summary>
        private const string ROOT_FOLDER_ID = "0";

        /// <summary>共有 (全員の) フォルダの所有者</summary>
        private const string OWNER_SHARED = "SYSTEM_INIT";

        #region デリゲート

        /// <summary>
        /// Every delegate here has the EventHandler signature; each backs exactly one event below,
        /// and setContextMenu creates exactly one menu item per event.
        /// </summary>
        public delegate void AddNewlyHandler(object sender, EventArgs e);
        public delegate void ChangeHandler(object sender, EventArgs e);
        public delegate void CopyHandler(object sender, EventArgs e);
        public delegate void DeleteHandler(object sender, EventArgs e);
        public delegate void CsvOutputHandler(object sender, EventArgs e);
        public delegate void OpenShoninListHandler(object sender, EventArgs e);
        public delegate void AddFolderHandler(object sender, EventArgs e);
        public delegate void RenameFolderHandler(object sender, EventArgs e);
        public delegate void DeleteFolderHandler(object sender, EventArgs e);
        public delegate void RefreshHandler(object sender, EventArgs e);
        public delegate void UploadHandler(object sender, EventArgs e);
        public delegate void OpenPDFHandler(object sender, EventArgs e);
        public delegate void PrintHandler(object sender, EventArgs e);
        public delegate void PropertiesHandler(object sender, EventArgs e);
        public delegate void SaveAsHandler(object sender, EventArgs e);
        public delegate void CheckOutHandler(object sender, EventArgs e);
        public delegate void CheckInHandler(object sender, EventArgs e);
        public delegate void CheckOutCancelHandler(object sender, EventArgs e);
        public delegate void ShinseiHandler(object sender, EventArgs e);
        public delegate void RecordKengenHandler(object sender, EventArgs e);
        public delegate void DispCustomHandler(object sender, EventArgs e);
        public delegate void DispCustomComHandler(object sender, EventArgs e);
        public delegate void PushSettingHandler(object sender, EventArgs e);
        public delegate void MailNoticeSettingHandler(object sender, EventArgs e);

        #endregion

        #region イベント

        /// <summary>新規作成</summary>
        public event AddNewlyHandler AddNewLy;
        /// <summary>検索条件の変更</summary>
        public event ChangeHandler Change;
        /// <summary>検索条件のコピー</summary>
        public event CopyHandler Copy;
        /// <summary>検索条件の削除</summary>
        public event DeleteHandler Delete;
        /// <summary>CSV出力</summary>
        public event CsvOutputHandler CsvOutput;
        /// <summary>承認状況一覧</summary>
        public event OpenShoninListHandler OpenShoninList;
        /// <summary>フォルダ作成</summary>
        public event AddFolderHandler AddFolder;
        /// <summary>フォルダ名変更</summary>
        public event RenameFolderHandler RenameFolder;
        /// <summary>フォルダ削除</summary>
        public event DeleteFolderHandler DeleteFolder;
        /// <summary>最新の情報に更新</summary>
        public event RefreshHandler Refresh;
        /// <summary>アップロード</summary>
        public event UploadHandler Upload;
        /// <summary>PDF を開く</summary>
        public event OpenPDFHandler OpenPDF;
        /// <summary>印刷</summary>
        public event PrintHandler Print;
        /// <summary>プロパティ</summary>
        public event PropertiesHandler OpenProperties;
        /// <summary>名前を付けて保存</summary>
        public event SaveAsHandler SaveAs;
        /// <summary>チェックアウト</summary>
        public event CheckOutHandler CheckOut;
        /// <summary>チェックイン</summary>
        public event CheckInHandler CheckIn;
        /// <summary>チェックアウト取消</summary>
        public event CheckOutCancelHandler CheckOutCancel;
        /// <summary>申請</summary>
        public event ShinseiHandler Shinsei;
        /// <summary>レコード権限設定</summary>
        public event RecordKengenHandler OpenRecordKengen;
        /// <summary>表示設定 (個人)</summary>
        public event DispCustomHandler OpenDispCustom;
        /// <summary>表示設定 (共通)</summary>
        public event DispCustomComHandler OpenDispCustomCom;
        /// <summary>プッシュ通知設定</summary>
        public event PushSettingHandler PushSetting;
        /// <summary>メール通知設定</summary>
        public event MailNoticeSettingHandler MailNoticeSetting;

        #endregion

        /// <summary>
        /// Backing fields for FOLDER_ID and FOLDER_NAME; both are kept non-null, with null stored
        /// as an empty string.
        /// </summary>
        private string folderId = "";
        private string folderName = "";

        /// <summary>
        /// Creates a node with blank ID and name; FOLDER_TYPE keeps its default (zero) value until
        /// set.
        /// </summary>
        public DmsNodeItem()
        {
        }

        /// <summary>
        /// サーバーのフォルダからノードを作る
        /// </summary>
        public DmsNodeItem(DmsNode node) : this()
        {
            if (node == null)
            {
                return;
            }
            // FOLDER_ID is assigned before Name so that the node key first follows the ID and is
            // then replaced by node.Name only when the server sent one, such as a series ID.
            FOLDER_ID = node.FOLDER_ID;
            PFOLDER_ID = node.PFOLDER_ID;
            FOLDER_TYPE = node.FOLDER_TYPE;
            FOLDER_NAME = node.FOLDER_NAME;
            FOLDER_OWNER = node.FOLDER_OWNER;
            ZOKUSEI_GROUP_ID = node.ZOKUSEI_GROUP_ID;
            DOC_KIND_KBN = node.DOC_KIND_KBN;
            SECURITY = node.SECURITY;
            RECORD_ID = node.RECORD_ID;
            SORT_NO = node.SORT_NO;
            FOLDER_LEVEL = node.FOLDER_LEVEL;
            if (!string.IsNullOrEmpty(node.Name))
            {
                Name = node.Name;
            }
        }

        #region フォルダの項目

        /// <summary>フォルダID (空は未登録の新しいフォルダ)。ノードの Name が未設定ならそれにも使う。</summary>
        public string FOLDER_ID
        {
            get { return folderId; }
            set
            {
                // Name follows the ID while it is empty or still equal to the old ID. Example: a
                // new node given ID "12" gets Name "12"; changing the ID to "13" moves Name to
                // "13"; a node whose Name was set to "S01" keeps it. folderId must be compared
                // before it is overwritten.
                if (string.IsNullOrEmpty(Name) || Name == folderId)
                {
                    // TreeNode.Name is the key used by TreeNodeCollection lookups such as Find and
                    // ContainsKey, so this keeps nodes findable by folder ID.
                    Name = value ?? "";
                }
                folderId = value ?? "";
            }
        }

        /// <summary>親フォルダID</summary>
        public string PFOLDER_ID { get; set; } = "";

        /// <summary>フォルダ名 (ノードの表示文字列も変える)</summary>
        public string FOLDER_NAME
        {
            get { return folderName; }
            set
            {
                folderName = value ?? "";
                // Changing Text updates the tree display at once; a null name shows as an empty
                // label.
                Text = folderName;
            }
        }

        /// <summary>フォルダの種類</summary>
        public FOLDER_TYPE FOLDER_TYPE { get; set; }

        /// <summary>所有者 (SYSTEM_INIT は共有)</summary>
        public string FOLDER_OWNER { get; set; }

        public string ZOKUSEI_GROUP_ID { get; set; }

        /// <summary>"1" はロックされたフォルダ</summary>
        public string DOC_KIND_KBN { get; set; }

        public string SECURITY { get; set; }

        /// <summary>ノードが表すレコード (TODO ツリーなど。フォルダでは空)</summary>
        public string RECORD_ID { get; set; }

        public string SORT_NO { get; set; }

        public string FOLDER_LEVEL { get; set; }

        /// <summary>
        /// ラベル (フォルダ名) を編集できるか: ルート以外の作業・共通・検索フォルダで、他の利用者の個人フォルダでないもの
        /// </summary>
        public bool IsLabelEdit
        {
            get
            {
                // The root (ID "0") is never renamed, whatever its type.
                if (FOLDER_ID == ROOT_FOLDER_ID)
                {
                    return false;
                }
                if (!isFolderType() && !isSearchFolderType() && FOLDER_TYPE != FOLDER_TYPE.FILTER)
                {
                    return false;
                }
                // Example: a FILTER node owned by another user is editable only for an
                // administrator.
                return isOwnerEditable();
            }
        }

        /// <summary>
        /// フォルダの項目をサーバーへ送る形 (パラメータ Folder) で返す
        /// </summary>
        public DmsNode getData()
        {
            // Name is sent separately from FOLDER_ID because it can hold a different key, such as
            // a series ID.
            return new DmsNode
            {
                FOLDER_ID = FOLDER_ID,
                PFOLDER_ID = PFOLDER_ID,
                FOLDER_TYPE = FOLDER_TYPE,
                FOLDER_NAME = FOLDER_NAME,
                Name = Name,
                FOLDER_OWNER = FOLDER_OWNER,
                ZOKUSEI_GROUP_ID = ZOKUSEI_GROUP_ID,
                DOC_KIND_KBN = DOC_KIND_KBN,
                SECURITY = SECURITY,
                RECORD_ID = RECORD_ID,
                SORT_NO = SORT_NO,
                FOLDER_LEVEL = FOLDER_LEVEL,
            };
        }

        #endregion

        #region 右クリックメニュー

        /// <summary>メニュー項目 1 件: 表示条件と選択時の処理</summary>
        private class MenuEntry
        {
            /// <summary>
            /// Item is the menu item; IsVisible is evaluated again each time the menu opens.
            /// </summary>
            public ToolStripMenuItem Item;
            public Func<bool> IsVisible;
        }

        /// <summary>
        /// Entries are in the same order as their items in the menu, with separators left out;
        /// menu_Opening walks this list to set visibility.
        /// </summary>
        private readonly List<MenuEntry> menuEntries = new List<MenuEntry>();

        /// <summary>サブ画面 (フォルダ選択ダイアログ) 用のメニューか</summary>
        private bool menuIsSubDisp;

        /// <summary>
        /// 右クリックメニューを作る。表示する項目はメニューを開く時に、フォルダの種類と
        /// イベントの登録先があるかで決める (登録先の無い項目は出さない)。
        /// </summary>
        /// <param name="isSubDisp">サブ画面 (フォルダ選択ダイアログ) のツリーか。サブ画面ではフォルダの作成・名前変更・削除・更新だけを出す。</param>
        public void setContextMenu(bool isSubDisp)
        {
            // The flag is stored before the early return, so calling again with a different value
            // changes which items show without rebuilding the menu, because every rule reads it
            // when the menu opens.
            menuIsSubDisp = isSubDisp;
            // The menu is built once per node; a ContextMenuStrip assigned beforehand is left as
            // it is and no items are added.
            if (ContextMenuStrip != null)
            {
                return;
            }
            ContextMenuStrip menu = new ContextMenuStrip();
            // Cleared so the list holds only the items of the menu built now.
            menuEntries.Clear();

            // 新規作成・フォルダ操作
            addEntry(menu, "ContextMenu_AddNew", "新規作成", "New", () => AddNewLy != null,
                () => !menuIsSubDisp && !isTodoType() && !isSearchItemType(),
                () => AddNewLy?.Invoke(this, EventArgs.Empty));
            // Folder creation shows on folder, search-folder and FILTER nodes, the root included,
            // and also in the sub screen.
            addEntry(menu, "LBL_044", "フォルダ作成", "Create folder", () => AddFolder != null,
                () => isFolderType() || isSearchFolderType() || FOLDER_TYPE == FOLDER_TYPE.FILTER,
                () => AddFolder?.Invoke(this, EventArgs.Empty));
            // Rename needs a subscriber or a tree that allows label editing, an editable label and
            // a saved folder: an empty FOLDER_ID is not the root, so IsLabelEdit alone would let
            // it through.
            addEntry(menu, "LBL_068", "フォルダ名変更", "Rename folder", () => RenameFolder != null || canBeginEdit(),
                () => IsLabelEdit && !string.IsNullOrEmpty(FOLDER_ID),
                raiseRenameFolder);
            // Unlike creation, deletion excludes the root and FILTER nodes and requires that the
            // user may edit the owner.
            addEntry(menu, "LBL_094", "フォルダ削除", "Delete folder", () => DeleteFolder != null,
                () => FOLDER_ID != ROOT_FOLDER_ID && (isFolderType() || isSearchFolderType()) && isOwnerEditable(),
                () => DeleteFolder?.Invoke(this, EventArgs.Empty));
            // Separators are hidden or shown in menu_Opening, never by a rule of their own.
            addSeparator(menu);

            // 検索条件
            addEntry(menu, "Action067", "変更", "Change", () => Change != null,
                () => !menuIsSubDisp && isSearchItemType(),
                () => Change?.Invoke(this, EventArgs.Empty));
            // Change (above), Copy, push and mail settings apply to saved searches in the main
            // tree; Delete additionally needs an editable owner.
            addEntry(menu, "Copy", "コピー", "Copy", () => Copy != null,
                () => !menuIsSubDisp && isSearchItemType(),
                () => Copy?.Invoke(this, EventArgs.Empty));
            addEntry(menu, "Delete", "削除", "Delete", () => Delete != null,
                () => !menuIsSubDisp && isSearchItemType() && isOwnerEditable(),
                () => Delete?.Invoke(this, EventArgs.Empty));
            addEntry(menu, "CSV", "CSV出力", "CSV output", () => CsvOutput != null,
                () => !menuIsSubDisp && !isSearchFolderType() && FOLDER_TYPE != FOLDER_TYPE.FILTER,
                () => CsvOutput?.Invoke(this, EventArgs.Empty));
            addEntry(menu, "ContextMenu_PushSetting", "プッシュ通知設定", "Push notice settings", () => PushSetting != null,
                () => !menuIsSubDisp && isSearchItemType(),
                () => PushSetting?.Invoke(this, EventArgs.Empty));
            addEntry(menu, "LBL_MAIL_NOTICE_SETTING", "メール通知設定", "Mail notice settings", () => MailNoticeSetting != null,
                () => !menuIsSubDisp && isSearchItemType(),
                () => MailNoticeSetting?.Invoke(this, EventArgs.Empty));
            addSeparator(menu);

            // レコード (ファイル) の操作
            addEntry(menu, "IK0018", "アップロード", "Upload", () => Upload != null,
                () => !menuIsSubDisp && (isFolderType() && FOLDER_ID != ROOT_FOLDER_ID || hasRecord()),
                () => Upload?.Invoke(this, EventArgs.Empty));
            // From here the actions mostly need a RECORD_ID; Upload, above, also appears on any
            // non-root work or common folder.
            addEntry(menu, "ContextMenu_OpenPdf", "PDFを開く", "Open PDF", () => OpenPDF != null,
                () => !menuIsSubDisp && hasRecord(),
                () => OpenPDF?.Invoke(this, EventArgs.Empty));
            addEntry(menu, "DmsPrint", "印刷", "Print", () => Print != null,
                () => !menuIsSubDisp && hasRecord(),
                () => Print?.Invoke(this, EventArgs.Empty));
            // Save As is also offered on common folders that have no record.
            addEntry(menu, "ContextMenu_SaveRealFileAs", "名前を付けて保存", "Save as", () => SaveAs != null,
                () => !menuIsSubDisp && (hasRecord() || isCommonFolderType()),
                () => SaveAs?.Invoke(this, EventArgs.Empty));
            addEntry(menu, "ContextMenu_Checkout", "チェックアウト", "Check out", () => CheckOut != null,
                () => !menuIsSubDisp && hasRecord() && FOLDER_TYPE != FOLDER_TYPE.TODO_CHECKOUT_FILE,
                () => CheckOut?.Invoke(this, EventArgs.Empty));
            addEntry(menu, "ContextMenu_Checkin", "チェックイン", "Check in", () => CheckIn != null,
                () => !menuIsSubDisp && (hasRecord() || FOLDER_TYPE == FOLDER_TYPE.TODO_CHECKOUT_FILE),
                () => CheckIn?.Invoke(this, EventArgs.Empty));
            addEntry(menu, "ContextMenu_CheckoutCancel", "チェックアウト取消", "Cancel check-out", () => CheckOutCancel != null,
                () => !menuIsSubDisp && (hasRecord() || FOLDER_TYPE == FOLDER_TYPE.TODO_CHECKOUT_FILE),
                () => CheckOutCancel?.Invoke(this, EventArgs.Empty));
            addEntry(menu, "L0247", "申請", "Apply", () => Shinsei != null,
                () => !menuIsSubDisp && isShinseiType(),
                () => Shinsei?.Invoke(this, EventArgs.Empty));
            addEntry(menu, "ContextMenu_ShoninList", "承認状況一覧", "Approval status list", () => OpenShoninList != null,
                () => !menuIsSubDisp && isTodoType(),
                () => OpenShoninList?.Invoke(this, EventArgs.Empty));
            addEntry(menu, "KENGEN", "権限設定", "Permission settings", () => OpenRecordKengen != null,
                () => !menuIsSubDisp && hasRecord(),
                () => OpenRecordKengen?.Invoke(this, EventArgs.Empty));
            addEntry(menu, "ContextMenu_Properties", "プロパティ", "Properties", () => OpenProperties != null,
                () => !menuIsSubDisp && hasRecord(),
                () => OpenProperties?.Invoke(this, EventArgs.Empty));
            addSeparator(menu);

            // 表示
            addEntry(menu, "ContextMenu_DispCustom", "表示設定", "Display settings", () => OpenDispCustom != null,
                () => !menuIsSubDisp && !isSearchFolderType(),
                () => OpenDispCustom?.Invoke(this, EventArgs.Empty));
            // The shared display setting also needs AdminFlg, read when the menu opens, so a
            // change to the user's flag applies on the next opening.
            addEntry(menu, "ContextMenu_DispCustomCom", "表示設定（共通）", "Display settings (shared)", () => OpenDispCustomCom != null,
                () => !menuIsSubDisp && !isSearchFolderType() && UserInfo.GetInstance().AdminFlg,
                () => OpenDispCustomCom?.Invoke(this, EventArgs.Empty));
            // Refresh has no type rule and, besides the three folder operations, is the only item
            // that can show in the sub screen.
            addEntry(menu, "ContextMenu_Refresh", "最新の情報に更新", "Refresh", () => Refresh != null,
                () => true,
                () => Refresh?.Invoke(this, EventArgs.Empty));

            // Assigning ContextMenuStrip last also marks the node as built for the check at the
            // top.
            menu.Opening += menu_Opening;
            ContextMenuStrip = menu;
        }

        /// <summary>
        /// メニュー項目を加える
        /// </summary>
        /// <param name="labelId">文言ID</param>
        /// <param name="jpn">文言テーブルに無い時の日本語</param>
        /// <param name="eng">文言テーブルに無い時の英語</param>
        /// <param name="hasHandler">選択を受け取る先があるか</param>
        /// <param name="condition">このノードで出すか</param>
        /// <param name="raise">選択時の処理</param>
        private void addEntry(ContextMenuStrip menu, string labelId, string jpn, string eng,
            Func<bool> hasHandler, Func<bool> condition, Action raise)
        {
            // The text is taken once, when the item is built, so a later language switch does not
            // reach it.
            ToolStripMenuItem item = new ToolStripMenuItem(menuText(labelId, jpn, eng));
            // The label ID doubles as the item name, so items can be found by key in menu.Items.
            item.Name = labelId;
            item.Click += (sender, e) => raise();
            menu.Items.Add(item);
            // hasHandler is checked at opening time, so subscribing to an event after the menu is
            // built still makes its item appear.
            menuEntries.Add(new MenuEntry { Item = item, IsVisible = () => hasHandler() && condition() });
        }

        private static void addSeparator(ContextMenuStrip menu)
        {
            menu.Items.Add(new ToolStripSeparator());
        }

        /// <summary>
        /// メニューの文言 (文言テーブル、無ければ言語に合わせた既定の文言)
        /// </summary>
        private static string menuText(string labelId, string jpn, string eng)
        {
            string text;
            // An empty label text counts as missing and falls back too.
            if (DmsLanguage.TryGetText(labelId, out text) && !string.IsNullOrEmpty(text))
            {
                return text;
            }
            // Only the exact value "ENG" selects English; any other or unset language gives
            // Japanese.
            return "ENG".Equals(SystemVariable.ApplicationLanguage) ? eng : jpn;
        }

        /// <summary>
        /// メニューを開く時に項目の表示を決める。出す項目が無ければ開かない。
        /// </summary>
        private void menu_Opening(object sender, CancelEventArgs e)
        {
            ContextMenuStrip menu = (ContextMenuStrip)sender;
            // The shown set is kept apart because the Visible getter reports false while the menu
            // itself is not yet on screen, so the second pass cannot read back what was just set.
            HashSet<ToolStripItem> shown = new HashSet<ToolStripItem>();
            foreach (MenuEntry entry in menuEntries)
            {
                bool visible = entry.IsVisible();
                entry.Item.Visible = visible;
                if (visible)
                {
                    shown.Add(entry.Item);
                }
            }
            // 区切り線は前後に表示する項目がある時だけ出す
            bool anyBefore = false;
            // pending holds the first separator met after a shown item; it is shown only when
            // another shown item follows. Example: [B shown, sep1, C hidden, sep2, D shown] shows
            // B, sep1, D; leading and trailing separators stay hidden, and two separators in a row
            // collapse into one.
            ToolStripItem pending = null;
            foreach (ToolStripItem item in menu.Items)
            {
                if (item is ToolStripSeparator)
                {
                    item.Visible = false;
                    // Only the first separator of a run is remembered; later ones stay hidden.
                    if (anyBefore && pending == null)
                    {
                        pending = item;
                    }
                    continue;
                }
                if (!shown.Contains(item))
                {
                    continue;
                }
                if (pending != null)
                {
                    pending.Visible = true;
                    pending = null;
                }
                anyBefore = true;
            }
            // If no item is shown the menu does not open at all.
            e.Cancel = !anyBefore;
        }

        /// <summary>
        /// フォルダ名変更: 受け取る先があれば通知し、無ければその場でラベルの編集を始める
        /// </summary>
        private void raiseRenameFolder()
        {
            // A subscriber takes precedence over inline editing.
            if (RenameFolder != null)
            {
                RenameFolder(this, EventArgs.Empty);
            }
            else if (canBeginEdit())
            {
                BeginEdit();
            }
        }

        /// <summary>
        /// BeginEdit is only valid when the tree allows label editing, and a node not yet added to
        /// a tree has no TreeView.
        /// </summary>
        private bool canBeginEdit()
        {
            return TreeView != null && TreeView.LabelEdit;
        }

        #endregion

        #region フォルダの種類の判定

        /// <summary>レコードを表すノードか</summary>
        private bool hasRecord()
        {
            // A blank or whitespace RECORD_ID means the node is not a record node.
            return !string.IsNullOrWhiteSpace(RECORD_ID);
        }

        /// <summary>作業・共通フォルダ (フォルダを作成・削除できる種類)</summary>
        private bool isFolderType()
        {
            switch (FOLDER_TYPE)
            {
                case FOLDER_TYPE.TEMP_FOLDER:
                case FOLDER_TYPE.TEMP:
                case FOLDER_TYPE.WORK:
                case FOLDER_TYPE.INDIVIDUAL_FOLDER:
                case FOLDER_TYPE.PERSONAL:
                case FOLDER_TYPE.TEMPFILE_PERSONAL:
                case FOLDER_TYPE.FolderLink_MyFolder:
                case FOLDER_TYPE.ユーザーフォルダ:
                    return true;
                default:
                    // Common folder types are included through the default branch, so every common
                    // type is also a folder type.
                    return isCommonFolderType();
            }
        }

        /// <summary>共通 (共有) フォルダ</summary>
        private bool isCommonFolderType()
        {
            switch (FOLDER_TYPE)
            {
                case FOLDER_TYPE.COMMON:
                case FOLDER_TYPE.COMMON_FOLDER:
                case FOLDER_TYPE.FILE_COMMON:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>検索フォルダ (保存した検索をまとめるフォルダ)</summary>
        private bool isSearchFolderType()
        {
            switch (FOLDER_TYPE)
            {
                case FOLDER_TYPE.SEARCH_FOLDER:
                case FOLDER_TYPE.USER_SEARCH_FOLDER:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>保存した検索 (検索条件を持つノード)</summary>
        private bool isSearchItemType()
        {
            switch (FOLDER_TYPE)
            {
                case FOLDER_TYPE.FILTER_ITEM:
                case FOLDER_TYPE.TYPE_FILTER:
                case FOLDER_TYPE.Search:
                case FOLDER_TYPE.SEARCH_JOKEN_FOLDER:
                case FOLDER_TYPE.検索:
                case FOLDER_TYPE.検索フィルター:
                case FOLDER_TYPE.カスタム:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>TODO・申請・承認のツリー</summary>
        private bool isTodoType()
        {
            string name = FOLDER_TYPE.ToString();
            return name.Contains("TODO") || name.StartsWith("Approval") || name.StartsWith("申請")
                || FOLDER_TYPE == FOLDER_TYPE.SHINSEI || FOLDER_TYPE == FOLDER_TYPE.MY_SHINSEI
                || FOLDER_TYPE == FOLDER_TYPE.ShoninStatusList || FOLDER_TYPE == FOLDER_TYPE._2_WAIT_APPROVAL;
        }

        /// <summary>申請できるノード (承認する側・承認済みの一覧は除く)</summary>
        private bool isShinseiType()
        {
            // Series types are accepted before the exclusion list is checked.
            if (FOLDER_TYPE == FOLDER_TYPE.シリーズ品番エリア || FOLDER_TYPE == FOLDER_TYPE.シリーズ品番フォルダ)
            {
                return true;
            }
            switch (FOLDER_TYPE)
            {
                case FOLDER_TYPE.TODO_SHONIN:
                case FOLDER_TYPE.TODO_ONSHONIN:
                case FOLDER_TYPE.TODO_SHONIN_KANRYO:
                case FOLDER_TYPE.TODO_SYOUNIN:
                case FOLDER_TYPE.TODO_APPLY_SYOUNIN:
                case FOLDER_TYPE.ApprovalAccept:
                case FOLDER_TYPE.ShoninStatusList:
                    return false;
                default:
                    return isTodoType();
            }
        }

        /// <summary>この利用者が編集できる所有者か (他の利用者の個人フォルダでない)</summary>
        private bool isOwnerEditable()
        {
            UserInfo user = UserInfo.GetInstance();
            // An empty owner, the shared owner, the current user or any administrator passes; only
            // a non-admin looking at another user's folder fails.
            return string.IsNullOrEmpty(FOLDER_OWNER) || FOLDER_OWNER == OWNER_SHARED
                || FOLDER_OWNER == user.UserId || user.AdminFlg;
        }

        #endregion
    }
}
