/*
 * Builds folder trees in a DmsTreeView from flat lists of DmsNode rows, placing each row under the
 * item whose FOLDER_ID equals the row's PFOLDER_ID. Each set…Tree method makes a root with
 * FOLDER_ID "0" and wires the control's menu events onto it through setNodeEvent. It then calls
 * setNodes, which fills the root through setNodeRec and SetNode and appends it to the tree.
 * Calling getExpandedList before a rebuild and setVisibleNode after it restores expansion and
 * selection. The common search tree grows lazily: Tree_BeforeExpand swaps dummy children for real
 * ones. Single clicks wait out the double-click time so that a double click suppresses them.
 */
#undef DEBUG

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using DrawingManagement.Data;
using DrawingManagement.Common;
using Newtonsoft.Json.Linq;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Common;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Node;
using DrawingManagementCommon.Option;
using System.Drawing;
using Velmeren.Common.Log;

namespace DrawingManagement.Form
{
    public partial class UcCommonTree : DmsUserControl
    {
        #region delegate

        /// <summary>
        /// Every handler type here has the (object, EventArgs) shape. setNodeEvent bridges each one
        /// to the matching DmsNodeItem delegate by wrapping its Invoke method, because distinct
        /// delegate types cannot be converted to one another even when their signatures match.
        /// </summary>
        public delegate void AddFolderHandler(object sender, EventArgs e);
        public delegate void AddNewlyHandler(object sender, EventArgs e);
        public delegate void ChangeHandler(object sender, EventArgs e);
        public delegate void CheckInHandler(object sender, EventArgs e);
        public delegate void CheckOutCancelHandler(object sender, EventArgs e);
        public delegate void CheckOutHandler(object sender, EventArgs e);
        public delegate void CopyHandler(object sender, EventArgs e);
        public delegate void CsvOutputHandler(object sender, EventArgs e);
        public delegate void DeleteFolderHandler(object sender, EventArgs e);
        public delegate void DeleteHandler(object sender, EventArgs e);
        public delegate void DispCustomComHandler(object sender, EventArgs e);
        public delegate void DispCustomHandler(object sender, EventArgs e);
        public delegate void DownloadHandler(object sender, EventArgs e);
        public delegate void MailNoticeSettingHandler(object sender, EventArgs e);
        public delegate void OpenPDFHandler(object sender, EventArgs e);
        public delegate void OpenShoninListHandler(object sender, EventArgs e);
        public delegate void PrintHandler(object sender, EventArgs e);
        public delegate void PropertiesHandler(object sender, EventArgs e);
        public delegate void PushSettingHandler(object sender, EventArgs e);
        public delegate void RecordKengenHandler(object sender, EventArgs e);
        public delegate void RefreshHandler(object sender, EventArgs e);
        public delegate void RenameFolderHandler(object sender, EventArgs e);
        public delegate void SaveAsHandler(object sender, EventArgs e);
        public delegate void ShinseiHandler(object sender, EventArgs e);
        public delegate void UploadHandler(object sender, EventArgs e);

        /// <summary>
        /// Image list shown to the designer. The tree's own icons come from Imgl_Tree, which
        /// InitializeComponent assigns to Tree.ImageList.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(null)]
        [Category("ElsaTro Drawing System"), Description("アイコン画像をリストにします")]
        public System.Windows.Forms.ImageList ImgList { get; set; }

        #endregion delegate

        /// <summary>
        /// Returns the live node collection of the inner tree, not a copy. setNodes appends
        /// finished roots through it, so callers who add or remove nodes here change the displayed
        /// tree directly.
        /// </summary>
        [Browsable(true)]
        [Category("ElsaTro Drawing System"), Description("ツリーノード配列を取得")]
        public System.Windows.Forms.TreeNodeCollection TreeNode
        {
            get { return Tree.Nodes; }
        }

        /// <summary>
        /// Exposes the inner DmsTreeView as a plain TreeView. UcCommonTree_Load uses it to recolour
        /// the background.
        /// </summary>
        public System.Windows.Forms.TreeView TreeControl
        {
            get { return this.Tree; }
        }

        /// <summary>最後に選択されたノードのID</summary>
        [Browsable(false)]
        public string LastClickedNodeId
        {
            // The stored value is a node key in the form Tree_NodeMouseClick builds: the plain
            // FOLDER_ID, or, for FILTER nodes, FOLDER_ID plus a comma and FOLDER_OWNER, e.g.
            // "0,SYSTEM_INIT" for the common search root. If it is set before a rebuild, the
            // builders record the matching node for setVisibleNode.
            set { lastSelectedId = value; }
            get { return lastSelectedId; }
        }

        /// <summary>検索(共通)ツリーのサブ表示フラグ</summary>
        private bool filterCommonIsSubDisp;

        /// <summary>検索(共通)ツリーの遅延展開用ダミーフォルダ名</summary>
        private const string CON_DUMMY_FOLDER_NAME = "***高速化用ダミーフォルダ***";

        /// <summary>子ノードを持たなかった最後のノードの親フォルダID</summary>
        private string finalParent = string.Empty;

        /// <summary>検索(共通)ツリーの全ノード</summary>
        private List<DmsNode> filterCommonNodes = new List<DmsNode>();

        public UcCommonTree()
        {
            // Creates the tree, its image list and the context menu strip, and hooks the tree's
            // label-edit, expand, draw, select and mouse events to the handlers below.
            InitializeComponent();
        }

        #region ツリー生成

        /// <summary>
        /// システムフォルダのツリーを作成します
        /// </summary>
        public void setSystemTree(List<DmsNode> nodes)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();

            // Because the root's FOLDER_ID is "0", setNodeRec attaches every row whose PFOLDER_ID
            // is "0" as a top-level child of this root.
            DmsNodeItem root = new DmsNodeItem();
            root.FOLDER_ID = "0";
            root.PFOLDER_ID = "0";
            root.FOLDER_NAME = DmsLanguage.GetText("systemFolder");
            root.SECURITY = EnumUtility.GetDescription(DmsCommonConstValue.SECURITY.PUBLIC);
            root.FOLDER_TYPE = DmsCommonConstValue.FOLDER_TYPE.SYSTEM_FOLDER;
            // Events are wired before the children are built. setNodeEvent captures only the
            // control-level subscribers present at this moment, so handlers added to the control
            // afterwards never reach nodes that already exist.
            setNodeEvent(ref root);
            root.setContextMenu(false);
            // The system tree takes no isSubDisp argument: false is passed to the root menu and to
            // every child that SetNode creates.
            setNodes(root, nodes, false);

            // Count > 0 is true if any root was expanded when getExpandedList ran, not necessarily
            // this one, because addExpandedNode records only expanded nodes and descends only into
            // those. While expandedItems is still null, before the first capture, the root stays
            // collapsed.
            if (expandedItems != null && expandedItems.Count > 0)
            {
                root.Expand();
            }
            // The system root's key is the bare "0". A lastSelectedId of "0" makes this root the
            // node that setVisibleNode will select.
            if (lastSelectedId != null && lastSelectedId == root.FOLDER_ID)
            {
                lastSelectedNode = root;
            }

            sw.Stop();
            TimeSpan elapsed = sw.Elapsed;
            // Elapsed is split into its Minutes, Seconds and Milliseconds parts, so a build that
            // takes 1.5 seconds logs 0分 1秒 500ミリ秒. The other builders log the same way.
            VelmerenLogger.Info(string.Format("システムフォルダツリー生成 : {0}分 {1}秒 {2}ミリ秒", elapsed.Minutes, elapsed.Seconds, elapsed.Milliseconds));
        }

        /// <summary>
        /// 検索(共通)のツリーを作成します
        /// </summary>
        public void setSearchCommonTree(List<DmsNode> nodes, bool isSubDisp = false)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();

            DmsNodeItem root = new DmsNodeItem();
            root.FOLDER_ID = "0";
            root.PFOLDER_ID = "0";
            // This label also marks the root for setNodeRec and Tree_BeforeExpand, which recognise
            // the common search root by comparing FOLDER_NAME with the same DmsLanguage text.
            root.FOLDER_NAME = DmsLanguage.GetText("filterCommon");
            root.FOLDER_TYPE = DmsCommonConstValue.FOLDER_TYPE.FILTER;
            root.FOLDER_OWNER = "SYSTEM_INIT";
            root.SECURITY = EnumUtility.GetDescription(DmsCommonConstValue.SECURITY.PUBLIC);
            setNodeEvent(ref root);
            // Unlike the system tree, the search trees pass isSubDisp to the root menu, and
            // setNodes passes it on to every child's menu.
            root.setContextMenu(isSubDisp);

            // These two fields hold the arguments for Tree_BeforeExpand, which builds the deeper
            // levels later. The list reference itself is kept, so any later change the caller
            // makes to that list shows up in nodes created on expansion.
            filterCommonIsSubDisp = isSubDisp;
            filterCommonNodes = nodes;
            setNodes(root, nodes, isSubDisp);

            // Both search roots have FOLDER_ID "0", so the owner is appended to tell them apart.
            // This root's key is "0,SYSTEM_INIT", the same form that addExpandedNode and
            // Tree_NodeMouseClick produce for FILTER roots.
            string key = root.FOLDER_ID + "," + root.FOLDER_OWNER;
            if (expandedItems != null && expandedItems.Contains(key))
            {
                root.Expand();
            }
            if (lastSelectedId != null && lastSelectedId == key)
            {
                lastSelectedNode = root;
            }

            sw.Stop();
            TimeSpan elapsed = sw.Elapsed;
            VelmerenLogger.Info(string.Format("検索(共通)ツリー生成 : {0}分 {1}秒 {2}ミリ秒", elapsed.Minutes, elapsed.Seconds, elapsed.Milliseconds));
        }

        /// <summary>
        /// 検索(個人)のツリーを作成します
        /// </summary>
        public void setSearchUserTree(List<DmsNode> nodes, bool isSubDisp = false)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();

            DmsNodeItem root = new DmsNodeItem();
            root.FOLDER_ID = "0";
            root.PFOLDER_ID = "0";
            root.FOLDER_NAME = DmsLanguage.GetText("filterUser");
            root.FOLDER_TYPE = DmsCommonConstValue.FOLDER_TYPE.FILTER;
            // The owner is the signed-in user's id, so this root's key is "0," followed by that id
            // and cannot collide with the common root's "0,SYSTEM_INIT".
            root.FOLDER_OWNER = UserInfo.GetInstance().UserId;
            root.SECURITY = EnumUtility.GetDescription(DmsCommonConstValue.SECURITY.PUBLIC);
            setNodeEvent(ref root);
            root.setContextMenu(isSubDisp);
            setNodes(root, nodes, isSubDisp);

            // This root expands only if its own composite key was captured. The folder trees, by
            // contrast, expand whenever any entry was captured.
            string key = root.FOLDER_ID + "," + root.FOLDER_OWNER;
            if (expandedItems != null && expandedItems.Contains(key))
            {
                root.Expand();
            }
            if (lastSelectedId != null && lastSelectedId == key)
            {
                lastSelectedNode = root;
            }

            sw.Stop();
            TimeSpan elapsed = sw.Elapsed;
            VelmerenLogger.Info(string.Format("検索(個人)ツリー生成 : {0}分 {1}秒 {2}ミリ秒", elapsed.Minutes, elapsed.Seconds, elapsed.Milliseconds));
        }

        /// <summary>
        /// 一時フォルダのツリーを作成します
        /// </summary>
        public void setTempFolderTree(List<DmsNode> nodes, bool isSubDisp = false)
        {
            // Built like setSystemTree, except that the root carries the current user as
            // FOLDER_OWNER and the TEMP_FOLDER type, and isSubDisp reaches the children.
            Stopwatch sw = new Stopwatch();
            sw.Start();

            DmsNodeItem root = new DmsNodeItem();
            root.FOLDER_ID = "0";
            root.PFOLDER_ID = "0";
            root.FOLDER_NAME = DmsLanguage.GetText("tempFolder");
            root.FOLDER_OWNER = UserInfo.GetInstance().UserId;
            root.SECURITY = EnumUtility.GetDescription(DmsCommonConstValue.SECURITY.PUBLIC);
            root.FOLDER_TYPE = DmsCommonConstValue.FOLDER_TYPE.TEMP_FOLDER;
            root.ZOKUSEI_GROUP_ID = "0";
            setNodeEvent(ref root);
            root.setContextMenu(false);
            // isSubDisp is passed on to the children, while the root's own menu is built with
            // false.
            setNodes(root, nodes, isSubDisp);

            if (expandedItems != null && expandedItems.Count > 0)
            {
                root.Expand();
            }
            if (lastSelectedId != null && lastSelectedId == root.FOLDER_ID)
            {
                lastSelectedNode = root;
            }

            sw.Stop();
            TimeSpan elapsed = sw.Elapsed;
            VelmerenLogger.Info(string.Format("一時フォルダツリー生成 : {0}分 {1}秒 {2}ミリ秒", elapsed.Minutes, elapsed.Seconds, elapsed.Milliseconds));
        }

        /// <summary>
        /// 共通フォルダのツリーを作成します
        /// </summary>
        public void setCommonFolderTree(List<DmsNode> nodes, bool isSubDisp = false)
        {
            // Same shape as setTempFolderTree, differing only in the root's label and FOLDER_TYPE.
            // COMMON_FOLDER contains "FOLDER", so setNodeRec descends into it.
            Stopwatch sw = new Stopwatch();
            sw.Start();

            DmsNodeItem root = new DmsNodeItem();
            root.FOLDER_ID = "0";
            root.PFOLDER_ID = "0";
            root.FOLDER_NAME = DmsLanguage.GetText(LabelId.commonFolder);
            root.FOLDER_OWNER = UserInfo.GetInstance().UserId;
            root.SECURITY = EnumUtility.GetDescription(DmsCommonConstValue.SECURITY.PUBLIC);
            root.FOLDER_TYPE = DmsCommonConstValue.FOLDER_TYPE.COMMON_FOLDER;
            root.ZOKUSEI_GROUP_ID = "0";
            setNodeEvent(ref root);
            root.setContextMenu(false);
            setNodes(root, nodes, isSubDisp);

            if (expandedItems != null && expandedItems.Count > 0)
            {
                root.Expand();
            }
            if (lastSelectedId != null && lastSelectedId == root.FOLDER_ID)
            {
                lastSelectedNode = root;
            }

            sw.Stop();
            TimeSpan elapsed = sw.Elapsed;
            VelmerenLogger.Info(string.Format("共通フォルダツリー生成 : {0}分 {1}秒 {2}ミリ秒", elapsed.Minutes, elapsed.Seconds, elapsed.Milliseconds));
        }

        /// <summary>
        /// TODOタブのツリーを作成します
        /// </summary>
        public void setTodoFolderTree(List<DmsNode> addNodes, List<DmsNode> checkoutNodes, List<DmsNode> waitNodes, List<DmsNode> cabinetNodes, List<DmsNode> onRequestNodes, List<DmsNode> approvedNodes)
        {
            // Builds up to six roots, each gated by its own OptionSettings switch, and appends
            // them side by side to the tree. Every root has FOLDER_ID "0", so each root's
            // top-level children are the rows in its section's list whose PFOLDER_ID is "0".
            // swTotal covers all sections, while sw is restarted for each one.
            Stopwatch swTotal = new Stopwatch();
            swTotal.Start();
            Stopwatch sw = new Stopwatch();
            TimeSpan elapsed;
            DmsNodeItem root;

            // 未登録
            if (OptionSettings.IsTodoDisplayFileUnregisted())
            {
                sw.Start();
                root = new DmsNodeItem();
                root.FOLDER_ID = "0";
                root.PFOLDER_ID = "0";
                root.FOLDER_NAME = DmsLanguage.GetText(LabelId.todoFileUnregisted);
                root.FOLDER_OWNER = UserInfo.GetInstance().UserId;
                root.SECURITY = EnumUtility.GetDescription(DmsCommonConstValue.SECURITY.PUBLIC);
                root.FOLDER_TYPE = DmsCommonConstValue.FOLDER_TYPE.TODO_FILE_UNREGIST;
                root.ZOKUSEI_GROUP_ID = DmsCommonConstValue.FOLDER_TYPE.TODO_FILE_UNREGIST.ToString();
                setNodeEvent(ref root);
                root.setContextMenu(false);
                setNodes(root, addNodes, false);
                root.ExpandAll();
                sw.Stop();
                elapsed = sw.Elapsed;
                VelmerenLogger.Info(string.Format("未登録ツリー生成 : {0}分 {1}秒 {2}ミリ秒", elapsed.Minutes, elapsed.Seconds, elapsed.Milliseconds));
            }

            // チェックアウト
            if (OptionSettings.IsTodoDisplayCheckout())
            {
                // Restart sets the stopwatch back to zero, so each section logs only its own time,
                // even when an earlier section was skipped.
                sw.Restart();
                root = new DmsNodeItem();
                root.FOLDER_ID = "0";
                root.PFOLDER_ID = "0";
                root.FOLDER_NAME = DmsLanguage.GetText(LabelId.todoCheckout);
                root.FOLDER_OWNER = UserInfo.GetInstance().UserId;
                root.SECURITY = EnumUtility.GetDescription(DmsCommonConstValue.SECURITY.PUBLIC);
                root.FOLDER_TYPE = DmsCommonConstValue.FOLDER_TYPE.TODO_CHECKOUT_FILE;
                root.ZOKUSEI_GROUP_ID = DmsCommonConstValue.FOLDER_TYPE.TODO_CHECKOUT_FILE.ToString();
                setNodeEvent(ref root);
                root.setContextMenu(false);
                setNodes(root, checkoutNodes, false);
                root.ExpandAll();
                sw.Stop();
                elapsed = sw.Elapsed;
                VelmerenLogger.Info(string.Format("チェックアウトツリー生成 : {0}分 {1}秒 {2}ミリ秒", elapsed.Minutes, elapsed.Seconds, elapsed.Milliseconds));
            }

            // 申請待ち
            if (OptionSettings.IsTodoDisplayUnapplied())
            {
                sw.Restart();
                root = new DmsNodeItem();
                root.FOLDER_ID = "0";
                root.PFOLDER_ID = "0";
                root.FOLDER_NAME = DmsLanguage.GetText(LabelId.todoUnapplied);
                root.FOLDER_OWNER = UserInfo.GetInstance().UserId;
                root.SECURITY = EnumUtility.GetDescription(DmsCommonConstValue.SECURITY.PUBLIC);
                root.FOLDER_TYPE = DmsCommonConstValue.FOLDER_TYPE.TODO_APPLOVED;
                root.ZOKUSEI_GROUP_ID = DmsCommonConstValue.FOLDER_TYPE.TODO_APPLOVED.ToString();
                setNodeEvent(ref root);
                root.setContextMenu(false);
                setNodes(root, waitNodes, false);
                root.ExpandAll();
                sw.Stop();
                elapsed = sw.Elapsed;
                VelmerenLogger.Info(string.Format("申請待ちツリー生成 : {0}分 {1}秒 {2}ミリ秒", elapsed.Minutes, elapsed.Seconds, elapsed.Milliseconds));
            }

            // 承認・承認申請中
            if (OptionSettings.IsTodoDisplayMeApploval())
            {
                sw.Restart();
                root = new DmsNodeItem();
                root.FOLDER_ID = "0";
                root.PFOLDER_ID = "0";
                root.FOLDER_NAME = DmsLanguage.GetText(LabelId.todoMeApproval);
                root.FOLDER_OWNER = UserInfo.GetInstance().UserId;
                root.SECURITY = EnumUtility.GetDescription(DmsCommonConstValue.SECURITY.PUBLIC);
                root.FOLDER_TYPE = DmsCommonConstValue.FOLDER_TYPE.TODO_SHONIN;
                root.ZOKUSEI_GROUP_ID = DmsCommonConstValue.FOLDER_TYPE.TODO_SHONIN.ToString();
                // The loop writes the section type into ZOKUSEI_GROUP_ID on the caller's own
                // DmsNode objects before DmsNodeItem wraps them, so the caller's list sees the
                // change too.
                foreach (DmsNode node in cabinetNodes)
                {
                    node.ZOKUSEI_GROUP_ID = DmsCommonConstValue.FOLDER_TYPE.TODO_SHONIN.ToString();
                }
                setNodeEvent(ref root);
                root.setContextMenu(false);
                setNodes(root, cabinetNodes, false);
                root.ExpandAll();
                sw.Stop();
                elapsed = sw.Elapsed;
                VelmerenLogger.Info(string.Format("承認ツリー生成 : {0}分 {1}秒 {2}ミリ秒", elapsed.Minutes, elapsed.Seconds, elapsed.Milliseconds));

                // The on-request root is built inside the same option check as the approval root,
                // so both appear or neither does.
                sw.Restart();
                root = new DmsNodeItem();
                root.FOLDER_ID = "0";
                root.PFOLDER_ID = "0";
                root.FOLDER_NAME = DmsLanguage.GetText(LabelId.todoOnRequest);
                root.FOLDER_OWNER = UserInfo.GetInstance().UserId;
                root.SECURITY = EnumUtility.GetDescription(DmsCommonConstValue.SECURITY.PUBLIC);
                root.FOLDER_TYPE = DmsCommonConstValue.FOLDER_TYPE.TODO_ONSHONIN;
                root.ZOKUSEI_GROUP_ID = DmsCommonConstValue.FOLDER_TYPE.TODO_ONSHONIN.ToString();
                foreach (DmsNode node in onRequestNodes)
                {
                    node.ZOKUSEI_GROUP_ID = DmsCommonConstValue.FOLDER_TYPE.TODO_ONSHONIN.ToString();
                }
                setNodeEvent(ref root);
                root.setContextMenu(false);
                setNodes(root, onRequestNodes, false);
                root.ExpandAll();
                sw.Stop();
                elapsed = sw.Elapsed;
                VelmerenLogger.Info(string.Format("承認申請中ツリー生成 : {0}分 {1}秒 {2}ミリ秒", elapsed.Minutes, elapsed.Seconds, elapsed.Milliseconds));
            }

            // 承認完了
            if (OptionSettings.IsTodoDisplayApploved())
            {
                sw.Restart();
                root = new DmsNodeItem();
                root.FOLDER_ID = "0";
                root.PFOLDER_ID = "0";
                root.FOLDER_NAME = DmsLanguage.GetText(LabelId.todoApproved);
                root.FOLDER_OWNER = UserInfo.GetInstance().UserId;
                root.SECURITY = EnumUtility.GetDescription(DmsCommonConstValue.SECURITY.PUBLIC);
                root.FOLDER_TYPE = DmsCommonConstValue.FOLDER_TYPE.TODO_SHONIN_KANRYO;
                root.ZOKUSEI_GROUP_ID = DmsCommonConstValue.FOLDER_TYPE.TODO_SHONIN_KANRYO.ToString();
                foreach (DmsNode node in approvedNodes)
                {
                    node.ZOKUSEI_GROUP_ID = DmsCommonConstValue.FOLDER_TYPE.TODO_SHONIN_KANRYO.ToString();
                }
                setNodeEvent(ref root);
                root.setContextMenu(false);
                setNodes(root, approvedNodes, false);
                root.ExpandAll();
                sw.Stop();
                elapsed = sw.Elapsed;
                VelmerenLogger.Info(string.Format("承認完了ツリー生成 : {0}分 {1}秒 {2}ミリ秒", elapsed.Minutes, elapsed.Seconds, elapsed.Milliseconds));
            }

            // The total also covers the option checks of skipped sections, so it is at least the
            // sum of the section times logged above.
            swTotal.Stop();
            TimeSpan total = swTotal.Elapsed;
            VelmerenLogger.Info(string.Format("TODOタブツリー生成 : {0}分 {1}秒 {2}ミリ秒", total.Minutes, total.Seconds, total.Milliseconds));
        }

        /// <summary>
        /// ルートノードに子ノードを設定し、ツリーに追加します
        /// </summary>
        public void setNodes(DmsNodeItem root, List<DmsNode> nodes, bool isSubDisp = false)
        {
            // finalParent is reset for each tree, so a leaf's parent remembered from an earlier
            // build cannot cause system folders in this build to be skipped.
            finalParent = string.Empty;
            // The whole subtree is built while the root is still detached and then attached with a
            // single Add. Until then, Level counts only parents inside this subtree, so the root
            // is at level 0 and its direct children at level 1.
            setNodeRec(root, nodes, isSubDisp);
            // Add appends, so each builder call adds another root beside the ones already present
            // rather than replacing them.
            TreeNode.Add(root);
        }

        /// <summary>
        /// 子ノードを再帰的に設定します
        /// </summary>
        public void setNodeRec(DmsNodeItem root, List<DmsNode> nodes, bool isSubDisp = false)
        {
            if (root.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.SYSTEM_SUB_FOLDER
                || root.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.SYSTEM_FOLDER)
            {
                // finalParent holds the PFOLDER_ID of the last leaf found. A system folder sharing
                // that parent, not at Level 1 and without children of its own, is skipped.
                if (finalParent.Equals(root.PFOLDER_ID) && root.Level != 1
                    && !nodes.Exists(m => m.PFOLDER_ID.Equals(root.FOLDER_ID)))
                {
                    // SetNode has already attached this node, so returning only skips a child
                    // search that the Exists check shows would find nothing. The node stays in the
                    // tree as a leaf.
                    return;
                }
            }
            else
            {
                // The decision goes by the text of the enum member's name, so renaming an enum
                // member changes which nodes may have children.
                string typeName = root.FOLDER_TYPE.ToString();
                if (typeName.Contains("TODO"))
                {
                    if (root.Level == 1)
                    {
                        return;
                    }
                }
                else if (!typeName.Contains("FOLDER") && root.FOLDER_TYPE != DmsCommonConstValue.FOLDER_TYPE.FILTER)
                {
                    // Any other type whose name lacks "FOLDER" and that is not FILTER becomes a
                    // leaf. This return leaves finalParent untouched.
                    return;
                }
            }

            // Children are found by scanning the whole list once per node, so n rows cost about
            // n×n comparisons. Equals throws if a row's PFOLDER_ID is null.
            List<DmsNode> children = nodes.FindAll(m => m.PFOLDER_ID.Equals(root.FOLDER_ID));
            if (children.Count == 0)
            {
                // Example: for row 10 (parent 0) and rows 11 and 12 (parent 10), visiting 11 finds
                // no children and sets finalParent to "10". If 12 is a system folder, it then
                // meets the skip test above.
                finalParent = root.PFOLDER_ID;
                return;
            }

            foreach (DmsNode child in children)
            {
                // If two rows share a FOLDER_ID, both become nodes, and each one receives its own
                // copies of the rows whose PFOLDER_ID matches.
                DmsNodeItem childNodeItem = new DmsNodeItem(child);
                SetNode(root, childNodeItem, isSubDisp);

                // Only the direct children of the common search root are made here, and they are
                // not recursed into. Deeper levels wait for Tree_BeforeExpand.
                if (root.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.FILTER
                    && root.FOLDER_NAME.Equals(DmsLanguage.GetText("filterCommon")))
                {
                    // 検索(共通)は展開時に子ノードを作成するため、ダミーノードのみ追加
                    List<DmsNode> grandChildren = nodes.FindAll(m => m.PFOLDER_ID.Equals(child.FOLDER_ID));
                    // A child that has rows of its own gets a single placeholder, so the tree
                    // shows it as expandable. Tree_BeforeExpand recognises the placeholder by
                    // comparing its Text with CON_DUMMY_FOLDER_NAME, so a real folder with that
                    // name would be taken for a placeholder.
                    if (grandChildren.Count > 0)
                    {
                        DmsNodeItem dmyChildNodeItem = new DmsNodeItem();
                        dmyChildNodeItem.FOLDER_TYPE = child.FOLDER_TYPE;
                        dmyChildNodeItem.FOLDER_NAME = CON_DUMMY_FOLDER_NAME;
                        childNodeItem.Nodes.Add(dmyChildNodeItem);
                    }
                }
                else
                {
                    // Recursion depth follows the folder depth in the data. A row whose PFOLDER_ID
                    // equals its own FOLDER_ID, or any cycle of rows, keeps recursing without end.
                    setNodeRec(childNodeItem, nodes, isSubDisp);
                }
            }
        }

        /// <summary>
        /// 親ノードに子ノードを追加します
        /// </summary>
        public void SetNode(DmsNodeItem parent, DmsNodeItem child, bool isSubDisp = false)
        {
            setNodeEvent(ref child);
            // Children are matched by their plain FOLDER_ID, which is the form addExpandedNode
            // records for every node except the FILTER roots.
            if (expandedItems != null && expandedItems.Contains(child.FOLDER_ID))
            {
                child.Expand();
            }
            // When several nodes share the same key, the last one created becomes
            // lastSelectedNode.
            if (lastSelectedId != null && child.FOLDER_ID == lastSelectedId)
            {
                lastSelectedNode = child;
            }
            parent.Nodes.Add(child);
            // Children of a SYSTEM_SUB_FOLDER get no menu here. The right-click handlers later
            // call setContextMenu(false) for any node whose ContextMenuStrip is still null.
            if (parent.FOLDER_TYPE != DmsCommonConstValue.FOLDER_TYPE.SYSTEM_SUB_FOLDER)
            {
                child.setContextMenu(isSubDisp);
            }
        }

        /// <summary>
        /// ノードの右クリックメニューイベントを設定します
        /// </summary>
        private void setNodeEvent(ref DmsNodeItem item)
        {
            // Each block subscribes the node only to control events that already have handlers,
            // binding their current invocation list. The node's events then reach those handlers
            // with whatever sender the node supplies, not the control.
            if (AddNewLy != null)
            {
                item.AddNewLy += new DmsNodeItem.AddNewlyHandler(AddNewLy.Invoke);
            }
            if (Change != null)
            {
                item.Change += new DmsNodeItem.ChangeHandler(Change.Invoke);
            }
            if (Copy != null)
            {
                item.Copy += new DmsNodeItem.CopyHandler(Copy.Invoke);
            }
            if (Delete != null)
            {
                item.Delete += new DmsNodeItem.DeleteHandler(Delete.Invoke);
            }
            if (CsvOutput != null)
            {
                item.CsvOutput += new DmsNodeItem.CsvOutputHandler(CsvOutput.Invoke);
            }
            if (OpenShoninList != null)
            {
                item.OpenShoninList += new DmsNodeItem.OpenShoninListHandler(OpenShoninList.Invoke);
            }
            if (AddFolder != null)
            {
                item.AddFolder += new DmsNodeItem.AddFolderHandler(AddFolder.Invoke);
            }
            if (RenameFolder != null)
            {
                item.RenameFolder += new DmsNodeItem.RenameFolderHandler(RenameFolder.Invoke);
            }
            if (DeleteFolder != null)
            {
                item.DeleteFolder += new DmsNodeItem.DeleteFolderHandler(DeleteFolder.Invoke);
            }
            // From here on, the two sides use different names: the control's RefreshControl,
            // OpenPushSetting and OpenMailNoticeSetting feed the node's Refresh, PushSetting and
            // MailNoticeSetting.
            if (RefreshControl != null)
            {
                item.Refresh += new DmsNodeItem.RefreshHandler(RefreshControl.Invoke);
            }
            if (Upload != null)
            {
                item.Upload += new DmsNodeItem.UploadHandler(Upload.Invoke);
            }
            if (OpenPDF != null)
            {
                item.OpenPDF += new DmsNodeItem.OpenPDFHandler(OpenPDF.Invoke);
            }
            if (Print != null)
            {
                item.Print += new DmsNodeItem.PrintHandler(Print.Invoke);
            }
            if (OpenProperties != null)
            {
                item.OpenProperties += new DmsNodeItem.PropertiesHandler(OpenProperties.Invoke);
            }
            if (SaveAs != null)
            {
                item.SaveAs += new DmsNodeItem.SaveAsHandler(SaveAs.Invoke);
            }
            if (CheckOut != null)
            {
                item.CheckOut += new DmsNodeItem.CheckOutHandler(CheckOut.Invoke);
            }
            if (CheckIn != null)
            {
                item.CheckIn += new DmsNodeItem.CheckInHandler(CheckIn.Invoke);
            }
            if (CheckOutCancel != null)
            {
                item.CheckOutCancel += new DmsNodeItem.CheckOutCancelHandler(CheckOutCancel.Invoke);
            }
            if (Shinsei != null)
            {
                item.Shinsei += new DmsNodeItem.ShinseiHandler(Shinsei.Invoke);
            }
            if (OpenRecordKengen != null)
            {
                item.OpenRecordKengen += new DmsNodeItem.RecordKengenHandler(OpenRecordKengen.Invoke);
            }
            if (OpenDispCustom != null)
            {
                item.OpenDispCustom += new DmsNodeItem.DispCustomHandler(OpenDispCustom.Invoke);
            }
            if (OpenDispCustomCom != null)
            {
                item.OpenDispCustomCom += new DmsNodeItem.DispCustomComHandler(OpenDispCustomCom.Invoke);
            }
            if (OpenPushSetting != null)
            {
                item.PushSetting += new DmsNodeItem.PushSettingHandler(OpenPushSetting.Invoke);
            }
            if (OpenMailNoticeSetting != null)
            {
                item.MailNoticeSetting += new DmsNodeItem.MailNoticeSettingHandler(OpenMailNoticeSetting.Invoke);
            }
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// ツリー ノードのラベル テキストが編集された後に発生します。
        /// </summary>
        /// <remarks>
        /// このクラスの使用者は公開されているプロパティとメソッドを通してコントロールにアクセス可能です。
        /// </remarks>
        [Category("ElsaTro Drawing System")]
        [Description("ツリー ノードのラベル テキストが編集された後に発生します。")]
        public event Tree_AfterLabelEditHandler AfterLabelEdit;
        public delegate void Tree_AfterLabelEditHandler(object sender, System.Windows.Forms.NodeLabelEditEventArgs e);

        /// <summary>
        /// ツリー ノードのラベル テキストを編集できるかどうかを示す値を取得または設定します。
        /// </summary>
        /// <remarks>
        /// このクラスの使用者は公開されているプロパティとメソッドを通してコントロールにアクセス可能です。
        /// </remarks>
        [Browsable(true)]
        [Category("ElsaTro Drawing System")]
        [Description("ツリー ノードのラベル テキストを編集できるかどうかを示す値を取得または設定します。")]
        public bool LabelEdit
        {
            // This is the control-wide switch. Even when it is on, Tree_BeforeLabelEdit cancels
            // editing for any node whose IsLabelEdit is false.
            get { return Tree.LabelEdit; }
            set { Tree.LabelEdit = value; }
        }

        /// <summary>
        /// ノードをクリックしたときのイベント
        /// </summary>
        /// <remarks>
        /// このクラスの使用者は公開されているプロパティとメソッドを通してコントロールにアクセス可能です。
        /// </remarks>
        [Category("ElsaTro Drawing System")]
        [Description("ノードをクリックしたときのイベント")]
        public event Tree_NodeMouseClickHandler NodeMouseClick;
        public delegate void Tree_NodeMouseClickHandler(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e);

        /// <summary>
        /// Forwards the tree's event unchanged, so subscribers see the tree, not this control, as
        /// the sender.
        /// </summary>
        private void Tree_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (AfterLabelEdit != null)
            {
                AfterLabelEdit(sender, e);
            }
        }

        /// <summary>
        /// 現在選択されているノードの取得または設定をします。
        /// </summary>
        /// <remarks>
        /// このクラスの使用者は公開されているプロパティとメソッドを通してコントロールにアクセス可能です。
        /// </remarks>
        [Category("ElsaTro Drawing System")]
        [Description("現在選択されているノードの取得または設定をします。")]
        public TreeNode SelectedNode
        {
            get { return Tree.SelectedNode; }
            set 
            { 
                // Setting the node also moves keyboard focus to the tree. MouseClick,
                // Tree_NodeMouseClick and setVisibleNode all select through this setter.
                Tree.SelectedNode = value;
                Tree.Focus();
            }
        }

        /// <summary>
        /// Treeを初期化
        /// </summary>
        protected virtual void initTree() { }
        /// <summary>
        /// DMSのツリー
        /// </summary>
        protected DmsTreeView DTreeView
        {
            get;
            set;
        }

        protected ContextMenuStrip CntxtMenuStrip
        {
            get;
            set;
        }

        /// <summary>
        /// Webサーバーに通信する
        /// </summary>
        /// <param name="procId"></param>
        /// <param name="dic"></param>
        /// <returns></returns>
        protected async Task<Dictionary<string, JToken>> sendWeb(ProcDefine procId, Dictionary<string, string> dic)
        {
            return null;
        }

        #endregion

        /// <summary>
        /// ノードをダブルクリックしたときのイベント
        /// </summary>
        /// <remarks>
        /// このクラスの使用者は公開されているプロパティとメソッドを通してコントロールにアクセス可能です。
        /// </remarks>
        [Category("ElsaTro Drawing System")]
        [Description("ノードをダブルクリックしたときのイベント")]
        public event Tree_NodeMouseDoubleClickHandler NodeMouseDoubleClick;
        public delegate void Tree_NodeMouseDoubleClickHandler(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e);


        private void dmsTreeView1_BeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
        }
        /// <summary>
        /// Overridable hooks such as this one and afterSelect, getTreeData, Generate,
        /// setContextMenu, setImageList and selectMenu have empty bodies here, so any behaviour
        /// comes from a derived control.
        /// </summary>
        protected virtual void beforeExpand(DmsTreeNode dtn) { }

        private void dmsTreeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // The hard cast throws InvalidCastException if the node is not a DmsTreeNode.
            DmsTreeNode node = (DmsTreeNode)e.Node;
            afterSelect(node);
        }

        protected virtual void afterSelect(DmsTreeNode dtn) { }

        /// <summary>
        /// Recolours the tree only when the flag is exactly "1" and the colour code is not blank.
        /// ColorTranslator.FromHtml accepts forms such as "#FFE0E0" or a colour name.
        /// </summary>
        private void UcCommonTree_Load(object sender, EventArgs e)
        {
            //テスト環境の背景色を変更
            if ("1".Equals(SystemVariable.TestEnvironmentFlg))
            {
                if (!string.IsNullOrWhiteSpace(SystemVariable.TestEnvironmentColorCode))
                {
                    var color = ColorTranslator.FromHtml(SystemVariable.TestEnvironmentColorCode);
                    this.TreeControl.BackColor = color;
                }
            }
        }

        protected virtual void getTreeData() { }

        public virtual void Generate() { }

        protected virtual void setContextMenu() { }

        protected virtual void setImageList() { }

        protected void ContextMenu_Click(Object sender, EventArgs e)
        {
            // The menu item is identified by its displayed Text, and the direct cast requires the
            // sender to be a ToolStripMenuItem.
            ToolStripMenuItem tsItem = (ToolStripMenuItem)sender;
            String name = tsItem.Text;

            // When nothing is selected, null passes through the cast and reaches selectMenu.
            DmsTreeNode selectedNode = (DmsTreeNode)Tree.SelectedNode;
            selectMenu(selectedNode, name);
        }

        /// <summary>
        /// コンテキストメニューのチェックが入っているか調べる
        /// </summary>
        /// <param name="name"></param>
        protected virtual void selectMenu(DmsTreeNode dtn, String name) { }

        protected bool checkKengen() { return true; }

        #region ツリー関連
        private void Tree_AfterSelect(object sender, TreeViewEventArgs e)
        {                     
        }

        /// <summary>
        /// 最後に選択されたノードのID
        /// </summary>
        private string lastSelectedId = null;
        /// <summary>
        /// Only one pending single click can hold this at a time. Wait(0) returns false at once
        /// when it is taken, so a click during the wait, such as the second half of a double click,
        /// is dropped after lastSelectedId has already been updated.
        /// </summary>
        private readonly System.Threading.SemaphoreSlim _clickSemaphore = new System.Threading.SemaphoreSlim(1);
        /// <summary>
        /// Starts at zero and goes up by one for each double click. A single click waiting on it
        /// gets true, and so stays silent, if a double click arrives within the wait.
        /// </summary>
        private readonly System.Threading.SemaphoreSlim _doubleClickSemaphore = new System.Threading.SemaphoreSlim(0);

        /// <summary>
        /// Because this is async void, the method returns to WinForms at the first await. The rest,
        /// including raising NodeMouseClick, resumes on the UI thread after the wait.
        /// </summary>
        private async void Tree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The cast assumes every node in the tree is a DmsNodeItem, which holds for the nodes
            // the builders create.
            DmsNodeItem clickedNode = (DmsNodeItem)e.Node;
            string key = clickedNode.FOLDER_ID;
            // FILTER nodes are keyed as FOLDER_ID plus a comma and FOLDER_OWNER, e.g.
            // "0,SYSTEM_INIT", because both search roots share FOLDER_ID "0".
            if (clickedNode.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.FILTER)
            {
                key += "," + clickedNode.FOLDER_OWNER;
            }
            // The key is stored before the click gate, so even a dropped click updates the
            // remembered selection.
            lastSelectedId = key;
            if (!_clickSemaphore.Wait(0)) return;
            try
            {
                //あらかじめセマフォスロットを持っているところからクリックイベントが起動するため、そのダブルクリックイベントのスリープが終わった際に、Releaseすることで中断をかける。
                if (await _doubleClickSemaphore.WaitAsync(SystemInformation.DoubleClickTime)) return;
            }
            finally//ダブルクリック中断
            {
                _clickSemaphore.Release();//余裕ができたのでトークンを返しておく
            }
            // Switch on the Button property.
            if (e.Button == MouseButtons.Left)
            {
                // This runs only after the full double-click time has passed without a double
                // click. With a 500 ms system setting, a left click reaches NodeMouseClick about
                // half a second late.
                if (NodeMouseClick != null)
                {
                    NodeMouseClick(sender, e);
                }
            }
            else
            {
                // TreeViewの選択状態をクリックされたノードに変更する
                if (SelectedNode != e.Node)
                {
                    // Non-left buttons select the node first, and NodeMouseClick is raised only
                    // when the selection actually changed. A click on the node that is already
                    // selected raises nothing.
                    SelectedNode = e.Node;
                    if (NodeMouseClick != null)
                    {
                        NodeMouseClick(sender, e);
                    }
                }
                // Creates the menu on the first right click for any node that still has none.
                // false is passed regardless of the tree's isSubDisp setting.
                if (e.Node.ContextMenuStrip == null)
                {
                    // コンテキストメニューが設定されていない場合は、生成を行う。
                    ((DmsNodeItem)e.Node).setContextMenu(false);
                }
            }
        }

        /// <summary>
        /// Handles right clicks on the tree itself, without the double-click delay. It finds the
        /// node under the pointer, selects it and raises NodeMouseClick with fresh arguments whose
        /// sender is the tree. Tree_NodeMouseClick checks the selection only after its wait, so it
        /// normally finds the node already selected and does not raise the event again.
        /// </summary>
        private void MouseClick(object sender, MouseEventArgs e)
        {
            // Switch on the Button property.
            if (e.Button == MouseButtons.Right)
            {
                // 右クリックされた座標：client(x=e.X, y=e.Y)

                // ト右クリックされたTreeViewのノードを取得する
                TreeNode node = Tree.GetNodeAt(new System.Drawing.Point(e.X, e.Y));
                if (node == null)
                {
                    return;
                }

                // TreeViewの選択状態を右クリックされたノードに変更する
                if (SelectedNode != node)
                {
                    // Clicks, X and Y are copied from the mouse event, so subscribers get the same
                    // fields a node click would give them.
                    TreeNodeMouseClickEventArgs sendEvent
                        = new TreeNodeMouseClickEventArgs((DmsNodeItem)node, e.Button, e.Clicks, e.X, e.Y);
                    SelectedNode = node;
                    if (NodeMouseClick != null)
                    {
                        NodeMouseClick(sender, sendEvent);
                    }
                }
                // GetNodeAt returns null when the pointer is over empty space below the last node,
                // and that case has already returned above.
                if (node.ContextMenuStrip == null)
                {
                    // コンテキストメニューが設定されていない場合は、生成を行う。
                    ((DmsNodeItem)node).setContextMenu(false);
                }
            }
        }

        /// <summary>
        /// 右クリックメニューイベント 新規作成
        /// </summary>
        /// <remarks>
        /// このクラスの使用者は公開されているプロパティとメソッドを通してコントロールにアクセス可能です。
        /// </remarks>
        [Category("ElsaTro Drawing System")]
        [Description("右クリックメニューイベント 新規作成")]
        public event UcCommonTree.AddNewlyHandler AddNewLy;
        /// <summary>
        /// Raises the control's own event with the control as sender, unlike the calls that come
        /// from nodes through setNodeEvent. The virtual On… methods below follow the same pattern.
        /// </summary>
        protected virtual void OnAddNewly(object sender, EventArgs e)
        {
            if (AddNewLy != null)
            {
                AddNewLy(this, e);
            }
        }

        /// <summary>
        /// 右クリックメニューイベント CSV出力
        /// </summary>
        /// <remarks>
        /// このクラスの使用者は公開されているプロパティとメソッドを通してコントロールにアクセス可能です。
        /// </remarks>
        [Category("ElsaTro Drawing System")]
        [Description("右クリックメニューイベント CSV出力")]
        public event UcCommonTree.CsvOutputHandler CsvOutput;
        protected virtual void OnCsvOutput(object sender, EventArgs e)
        {
            if (CsvOutput != null)
            {
                CsvOutput(this, e);
            }
        }

        /// <summary>
        /// 右クリックメニューイベント 承認一覧
        /// </summary>
        /// <remarks>
        /// このクラスの使用者は公開されているプロパティとメソッドを通してコントロールにアクセス可能です。
        /// </remarks>
        [Category("ElsaTro Drawing System")]
        [Description("右クリックメニューイベント 承認一覧")]
        public event UcCommonTree.OpenShoninListHandler OpenShoninList;
        protected virtual void OnOpenShoninList(object sender, EventArgs e)
        {
            if (OpenShoninList != null)
            {
                OpenShoninList(this, e);
            }
        }

        /// <summary>
        /// 右クリックメニューイベント 編集
        /// </summary>
        /// <remarks>
        /// このクラスの使用者は公開されているプロパティとメソッドを通してコントロールにアクセス可能です。
        /// </remarks>
        [Category("ElsaTro Drawing System")]
        [Description("右クリックメニューイベント 編集")]
        public event UcCommonTree.ChangeHandler Change;
        protected virtual void OnChange(object sender, EventArgs e)
        {
            if (Change != null)
            {
                Change(this, e);
            }
        }

        /// <summary>
        /// 右クリックメニューイベント コピー
        /// </summary>
        /// <remarks>
        /// このクラスの使用者は公開されているプロパティとメソッドを通してコントロールにアクセス可能です。
        /// </remarks>
        [Category("ElsaTro Drawing System")]
        [Description("右クリックメニューイベント コピー")]
        public event UcCommonTree.CopyHandler Copy;
        protected virtual void OnCopy(object sender, EventArgs e)
        {
            if (Copy != null)
            {
                Copy(this, e);
            }
        }

        /// <summary>
        /// 右クリックメニューイベント 削除
        /// </summary>
        /// <remarks>
        /// このクラスの使用者は公開されているプロパティとメソッドを通してコントロールにアクセス可能です。
        /// </remarks>
        [Category("ElsaTro Drawing System")]
        [Description("右クリックメニューイベント 削除")]
        public event UcCommonTree.DeleteHandler Delete;
        protected virtual void OnDelete(object sender, EventArgs e)
        {
            if (Delete != null)
            {
                Delete(this, e);
            }
        }

        /// <summary>
        /// 右クリックメニューイベント フォルダを作成
        /// </summary>
        /// <remarks>
        /// このクラスの使用者は公開されているプロパティとメソッドを通してコントロールにアクセス可能です。
        /// </remarks>
        [Category("ElsaTro Drawing System")]
        [Description("右クリックメニューイベント フォルダを作成")]
        public event UcCommonTree.AddFolderHandler AddFolder;
        protected virtual void OnAddFolder(object sender, EventArgs e)
        {
            if (AddFolder != null)
            {
                AddFolder(this, e);
            }
        }

        /// <summary>
        /// 右クリックメニューイベント フォルダの名前を変更
        /// </summary>
        /// <remarks>
        /// このクラスの使用者は公開されているプロパティとメソッドを通してコントロールにアクセス可能です。
        /// </remarks>
        [Category("ElsaTro Drawing System")]
        [Description("右クリックメニューイベント フォルダの名前を変更")]
        public event UcCommonTree.RenameFolderHandler RenameFolder;
        protected virtual void OnRenameFolder(object sender, EventArgs e)
        {
            if (RenameFolder != null)
            {
                RenameFolder(this, e);
            }
        }

        /// <summary>
        /// 右クリックメニューイベント フォルダの削除
        /// </summary>
        /// <remarks>
        /// このクラスの使用者は公開されているプロパティとメソッドを通してコントロールにアクセス可能です。
        /// </remarks>
        [Category("ElsaTro Drawing System")]
        [Description("右クリックメニューイベント フォルダの削除")]
        public event UcCommonTree.DeleteFolderHandler DeleteFolder;
        protected virtual void OnDeleteFolder(object sender, EventArgs e)
        {
            if (DeleteFolder != null)
            {
                DeleteFolder(this, e);
            }
        }

        /// <summary>
        /// 右クリックメニューイベント ダウンロード
        /// </summary>
        /// <remarks>
        /// このクラスの使用者は公開されているプロパティとメソッドを通してコントロールにアクセス可能です。
        /// </remarks>
        [Category("ElsaTro Drawing System")]
        [Description("右クリックメニューイベント ダウンロード")]
        public event UcCommonTree.DownloadHandler Download;
        protected virtual void OnDownload(object sender, EventArgs e)
        {
            if (Download != null)
            {
                Download(this, e);
            }
        }

        /// <summary>
        /// 右クリックメニューイベント アップロード
        /// </summary>
        /// <remarks>
        /// このクラスの使用者は公開されているプロパティとメソッドを通してコントロールにアクセス可能です。
        /// </remarks>
        [Category("ElsaTro Drawing System")]
        [Description("右クリックメニューイベント アップロード")]
        public event UcCommonTree.UploadHandler Upload;
        protected virtual void OnUpload(object sender, EventArgs e)
        {
            if (Upload != null)
            {
                Upload(this, e);
            }
        }

        /// <summary>
        /// 右クリックメニューイベント 名前をつけて保存
        /// </summary>
        /// <remarks>
        /// このクラスの使用者は公開されているプロパティとメソッドを通してコントロールにアクセス可能です。
        /// </remarks>
        [Category("ElsaTro Drawing System")]
        [Description("右クリックメニューイベント 名前をつけて保存")]
        public event UcCommonTree.SaveAsHandler SaveAs;
        protected virtual void OnSaveAs(object sender, EventArgs e)
        {
            if (SaveAs != null)
            {
                SaveAs(this, e);
            }
        }

        /// <summary>
        /// 右クリックメニューイベント プロパティ
        /// </summary>
        /// <remarks>
        /// このクラスの使用者は公開されているプロパティとメソッドを通してコントロールにアクセス可能です。
        /// </remarks>
        [Description("右クリックメニューイベント プロパティ")]
        public event UcCommonTree.PropertiesHandler OpenProperties;
        protected virtual void OnOpenProperties(object sender, EventArgs e)
        {
            if (OpenProperties != null)
            {
                OpenProperties(this, e);
            }
        }

        /// <summary>
        /// 右クリックメニューイベント 権限設定
        /// </summary>
        /// <remarks>
        /// このクラスの使用者は公開されているプロパティとメソッドを通してコントロールにアクセス可能です。
        /// </remarks>
        [Description("右クリックメニューイベント 権限設定")]
        public event UcCommonTree.RecordKengenHandler OpenRecordKengen;
        protected virtual void OnOpenRecordKengen(object sender, EventArgs e)
        {
            if (OpenRecordKengen != null)
            {
                OpenRecordKengen(this, e);
            }
        }

        /// <summary>
        /// 右クリックメニューイベント チェックアウト
        /// </summary>
        /// <remarks>
        /// このクラスの使用者は公開されているプロパティとメソッドを通してコントロールにアクセス可能です。
        /// </remarks>
        [Description("右クリックメニューイベント チェックアウト")]
        public event UcCommonTree.CheckOutHandler CheckOut;
        protected virtual void OnCheckOut(object sender, EventArgs e)
        {
            if (CheckOut != null)
            {
                CheckOut(this, e);
            }
        }

        /// <summary>
        /// 右クリックメニューイベント チェックイン
        /// </summary>
        /// <remarks>
        /// このクラスの使用者は公開されているプロパティとメソッドを通してコントロールにアクセス可能です。
        /// </remarks>
        [Description("右クリックメニューイベント チェックイン")]
        public event UcCommonTree.CheckInHandler CheckIn;
        protected virtual void OnCheckIn(object sender, EventArgs e)
        {
            if (CheckIn != null)
            {
                CheckIn(this, e);
            }
        }

        /// <summary>
        /// 右クリックメニューイベント チェックアウトの取消
        /// </summary>
        /// <remarks>
        /// このクラスの使用者は公開されているプロパティとメソッドを通してコントロールにアクセス可能です。
        /// </remarks>
        [Description("右クリックメニューイベント チェックアウトの取消")]
        public event UcCommonTree.CheckOutCancelHandler CheckOutCancel;
        protected virtual void OnCheckOutCancel(object sender, EventArgs e)
        {
            if (CheckOutCancel != null)
            {
                CheckOutCancel(this, e);
            }
        }

        /// <summary>
        /// 右クリックメニューイベント 開く(PDF)
        /// </summary>
        /// <remarks>
        /// このクラスの使用者は公開されているプロパティとメソッドを通してコントロールにアクセス可能です。
        /// </remarks>
        [Description("右クリックメニューイベント 開く(PDF)")]
        public event UcCommonTree.OpenPDFHandler OpenPDF;
        protected virtual void OnOpenPDF(object sender, EventArgs e)
        {
            if (OpenPDF != null)
            {
                OpenPDF(this, e);
            }
        }
        /// <summary>
        /// 右クリックメニューイベント 印刷
        /// </summary>
        /// <remarks>
        /// このクラスの使用者は公開されているプロパティとメソッドを通してコントロールにアクセス可能です。
        /// </remarks>
        [Description("右クリックメニューイベント 印刷")]
        public event UcCommonTree.PrintHandler Print;
        protected virtual void OnPrint(object sender, EventArgs e)
        {
            if (Print != null)
            {
                Print(this, e);
            }
        }
        /// <summary>
        /// 右クリックメニューイベント 申請
        /// </summary>
        /// <remarks>
        /// このクラスの使用者は公開されているプロパティとメソッドを通してコントロールにアクセス可能です。
        /// </remarks>
        [Description("右クリックメニューイベント 申請")]
        public event UcCommonTree.ShinseiHandler Shinsei;
        protected virtual void OnShinsei(object sender, EventArgs e)
        {
            if (Shinsei != null)
            {
                Shinsei(this, e);
            }
        }

        /// <summary>
        /// 表示項目のカスタマイズ
        /// </summary>
        /// <remarks>
        /// このクラスの使用者は公開されているプロパティとメソッドを通してコントロールにアクセス可能です。
        /// </remarks>
        [Category("ElsaTro Drawing System")]
        [Description("右クリックメニューイベント 表示項目のカスタマイズ")]
        public event UcCommonTree.DispCustomHandler OpenDispCustom;
        protected virtual void OnOpenDispCustom(object sender, EventArgs e)
        {
            if (OpenDispCustom != null)
            {
                OpenDispCustom(this, e);
            }
        }

        /// <summary>
        /// 表示項目のカスタマイズ（共通）
        /// </summary>
        /// <remarks>
        /// このクラスの使用者は公開されているプロパティとメソッドを通してコントロールにアクセス可能です。
        /// </remarks>
        [Category("ElsaTro Drawing System")]
        [Description("右クリックメニューイベント 表示項目(共通)のカスタマイズ")]
        public event UcCommonTree.DispCustomComHandler OpenDispCustomCom;
        protected virtual void OnOpenDispCustomCom(object sender, EventArgs e)
        {
            if (OpenDispCustomCom != null)
            {
                OpenDispCustomCom(this, e);
            }
        }

        /// <summary>
        /// 最新情報に更新
        /// </summary>
        /// <remarks>
        /// このクラスの使用者は公開されているプロパティとメソッドを通してコントロールにアクセス可能です。
        /// </remarks>
        [Category("ElsaTro Drawing System")]
        [Description("右クリックメニューイベント 最新情報に更新")]
        public event UcCommonTree.RefreshHandler RefreshControl;
        /// <summary>
        /// OnRefresh raises the event named RefreshControl, the same event setNodeEvent binds to
        /// each node's Refresh event.
        /// </summary>
        protected virtual void OnRefresh(object sender, EventArgs e)
        {
            if (RefreshControl != null)
            {
                RefreshControl(this, e);
            }
        }

        /// <summary>
        /// プッシュ通知通知予定先の登録
        /// </summary>
        /// <remarks>
        /// このクラスの使用者は公開されているプロパティとメソッドを通してコントロールにアクセス可能です。
        /// </remarks>
        [Category("ElsaTro Drawing System")]
        [Description("右クリックメニューイベント 表示項目のカスタマイズ")]
        public event UcCommonTree.PushSettingHandler OpenPushSetting;
        protected virtual void OnOpenPushSetting(object sender, EventArgs e)
        {
            if (OpenPushSetting != null)
            {
                OpenPushSetting(this, e);
            }
        }

        /// <summary>
        /// 右クリックメニューイベント メール通知通知予定先の登録
        /// </summary>
        /// <remarks>
        /// このクラスの使用者は公開されているプロパティとメソッドを通してコントロールにアクセス可能です。
        /// </remarks>
        [Category("ElsaTro Drawing System")]
        [Description("右クリックメニューイベント 表示項目のカスタマイズ")]
        public event UcCommonTree.MailNoticeSettingHandler OpenMailNoticeSetting;
        protected virtual void OnOpenMailNoticeSetting(object sender, EventArgs e)
        {
            if (OpenMailNoticeSetting != null)
            {
                OpenMailNoticeSetting(this, e);
            }
        }

        private void Tree_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                // A null node leaves the edit allowed. Otherwise the node's own IsLabelEdit flag
                // decides, on top of the control-wide LabelEdit switch.
                if (e.Node != null)
                {
                    DmsNodeItem node = (DmsNodeItem)e.Node;
                    if (node.IsLabelEdit == false)
                    {
                        e.CancelEdit = true;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        private void Tree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Release comes before the button check, so a double click with any button silences
            // the pending single click. Only a left double click raises NodeMouseDoubleClick.
            _doubleClickSemaphore.Release();//ダブルクリック発火
            if (e.Button == MouseButtons.Left)
            {
                if (NodeMouseDoubleClick != null)
                {
                    NodeMouseDoubleClick(sender, e);
                }
            }
        }

        private void Tree_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // The tree is in OwnerDrawText mode, but this handler only adjusts checkboxes and sets
            // DrawDefault, so the system still draws every node. The cast assumes all nodes are
            // DmsNodeItem.
            DmsCommonConstValue.FOLDER_TYPE type = ((DmsNodeItem)e.Node).FOLDER_TYPE;
            if (type == DmsCommonConstValue.FOLDER_TYPE.TODO_FILE_UNREGIST
                || type == DmsCommonConstValue.FOLDER_TYPE.TODO_CHECKOUT_FILE
                || type == DmsCommonConstValue.FOLDER_TYPE.TODO_SHONIN
                || type == DmsCommonConstValue.FOLDER_TYPE.TODO_ONSHONIN
                || type == DmsCommonConstValue.FOLDER_TYPE.TODO_SHONIN_KANRYO)
            {
                DmsTreeCheckboxCtrl.HideCheckBox(e.Node);
            }

            //ルート直下の場合、チェックボックスを消す
            if (type == DmsCommonConstValue.FOLDER_TYPE.TODO_APPLOVED)
            {
                if (e.Node.Level == 0)
                {
                    DmsTreeCheckboxCtrl.HideCheckBox(e.Node);
                }
            }
            e.DrawDefault = true;
        }

        /// <summary>
        /// Stays null until getExpandedList first runs. Every builder and SetNode check for null
        /// before using it.
        /// </summary>
        private List<string> expandedItems = null;
        public void getExpandedList()
        {
            // Call this before rebuilding. The list is replaced rather than cleared, and
            // lastSelectedNode is dropped so that a node from the old tree is not reselected. The
            // builders then look up keys here and set lastSelectedNode afresh.
            expandedItems = new List<string>();
            lastSelectedNode = null;
            foreach (DmsNodeItem node in this.TreeControl.Nodes)
            {
                addExpandedNode(node);
            }
        }

        private void addExpandedNode(DmsNodeItem node)
        {
            // Only FILTER nodes with FOLDER_ID "0" get the composite key. Other FILTER nodes are
            // stored by plain FOLDER_ID, the form SetNode compares against.
            string key = node.FOLDER_ID;
            if (node.FOLDER_ID == "0" && node.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.FILTER)
            {
                key += "," + node.FOLDER_OWNER;
            }
            // Collapsed nodes are neither recorded nor descended into, so a node under a collapsed
            // parent is lost even if it was itself expanded. Example: with root A expanded, child
            // B collapsed and grandchild C expanded, only A's key is recorded.
            if (node.IsExpanded)
            {
                expandedItems.Add(key);
                foreach (DmsNodeItem child in node.Nodes)
                {
                    addExpandedNode(child);
                }
            }
        }

        /// <summary>
        /// Set by the builders, and by SetNode when a node's key equals lastSelectedId. Only
        /// getExpandedList clears it.
        /// </summary>
        private DmsNodeItem lastSelectedNode = null;
        public void setVisibleNode()
        {
            // Call this after the builders. When no node matched lastSelectedId, the current
            // selection is left as it is.
            if (lastSelectedNode != null)
            {
                this.SelectedNode = lastSelectedNode;
            }
        }
        #endregion

        /// <summary>
        /// ルートノードを展開する際に検索タブ(共通)のツリーの作成を行います
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tree_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // ダミーノードが定義された、ルートノードの展開？
            DmsNodeItem rootNode = getRootNode((DmsNodeItem) e.Node);
            // Runs for every expansion in every tree and walks to the top first. Only nodes under
            // the common search root, recognised by its localised label, are handled.
            if (rootNode.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.FILTER 
                && rootNode.FOLDER_NAME.Equals(DmsLanguage.GetText("filterCommon")))
            {
                // 展開ノードにダミーノードがついていた
                DmsNodeItem currentNode =  (DmsNodeItem) e.Node;
                // A node is filled only while its sole child is the placeholder, so later
                // expansions of the same node find real children and do nothing.
                if (currentNode.Nodes.Count == 1 && currentNode.Nodes[0].Text.Equals(CON_DUMMY_FOLDER_NAME))
                {
                    // ダミーノードを削除
                    currentNode.Nodes[0].Remove();

                    // ダミーノードの子ノードを取得した追加
                    List<DmsNode> nodes = filterCommonNodes.FindAll(m => m.PFOLDER_ID.Equals(currentNode.FOLDER_ID));
                    // Real children come from filterCommonNodes and filterCommonIsSubDisp, the
                    // values from the last setSearchCommonTree call, and each child with rows of
                    // its own gets a new placeholder, so the tree grows one level per expansion.
                    // Example: expanding folder 5 adds rows 6 and 7, whose PFOLDER_ID is 5; if row
                    // 8 names 6 as its parent, 6 receives a placeholder.
                    foreach (DmsNode child in nodes)
                    {
                        // ノードイベントの設定
                        DmsNodeItem childNodeItem = new DmsNodeItem(child);
                        // SetNode also wires events, applies the captured expansion and selection,
                        // and builds the menu, just as during the initial build.
                        SetNode(currentNode, childNodeItem, filterCommonIsSubDisp);

                        // 自身にも子ノードがあるか
                        List<DmsNode> dr = filterCommonNodes.FindAll(m => m.PFOLDER_ID.Equals(child.FOLDER_ID));
                        if (dr.Count > 0)
                        {
                            // 自身にもダミーで子ノードを追加
                            DmsNodeItem dmyChildNodeItem = new DmsNodeItem();
                            dmyChildNodeItem.FOLDER_TYPE = child.FOLDER_TYPE;
                            dmyChildNodeItem.FOLDER_NAME = CON_DUMMY_FOLDER_NAME;
                            childNodeItem.Nodes.Add(dmyChildNodeItem);
                        }
                    }
                }
            }
        }

        private DmsNodeItem getRootNode(DmsNodeItem node)
        {
            // Recurses once for each level above the node, so the depth equals the node's Level. A
            // detached node is its own root.
            return node.Parent == null ? node : getRootNode( (DmsNodeItem)node.Parent);
        }
    }
}
