/*
 * Removes the checkbox from chosen nodes of a checkbox TreeView. HideCheckBox records the node in
 * a weak table and unchecks it. On native Windows it also clears the node's state image with a
 * TVM_SETITEM message. It attaches one BeforeCheck handler per tree, and that handler blocks any
 * recorded node from becoming checked, so on other runtimes the box stays visible but cannot be
 * ticked.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DrawingManagementCommon.Node
{
    /// <summary>
    /// チェックボックス付きツリーで、一部のノードのチェックボックスを消す
    /// </summary>
    public static class DmsTreeCheckboxCtrl
    {
        /// <summary>
        /// Tells the control that only the state and stateMask fields of TVITEM are meaningful in
        /// this message.
        /// </summary>
        private const int TVIF_STATE = 0x0008;
        /// <summary>
        /// The state image (the checkbox) sits in bits 12–15 of the item state, so writing state 0
        /// under this mask selects image index 0, which means no checkbox.
        /// </summary>
        private const int TVIS_STATEIMAGEMASK = 0xF000;
        private const int TV_FIRST = 0x1100;
        /// <summary>
        /// 0x1100 + 63 = 0x113F, the Unicode set-item message, which fits the CharSet.Auto
        /// marshalling of TVITEM on Windows NT.
        /// </summary>
        private const int TVM_SETITEM = TV_FIRST + 63;

        /// <summary>
        /// The field order and types must stay as they are, because the native tree view reads this
        /// struct by layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Auto)]
        private struct TVITEM
        {
            public int mask;
            public IntPtr hItem;
            public int state;
            public int stateMask;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string lpszText;
            public int cchTextMax;
            public int iImage;
            public int iSelectedImage;
            public int cChildren;
            public IntPtr lParam;
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref TVITEM lParam);

        /// <summary>チェックボックスを消したノード</summary>
        private static readonly ConditionalWeakTable<TreeNode, object> hiddenNodes = new ConditionalWeakTable<TreeNode, object>();

        /// <summary>チェックを止める処理を付けたツリー</summary>
        private static readonly ConditionalWeakTable<TreeView, object> hookedTrees = new ConditionalWeakTable<TreeView, object>();

        /// <summary>
        /// Set once per process; true only on Windows NT when the Mono runtime type is absent.
        /// </summary>
        private static readonly bool isWindowsNative =
            Environment.OSVersion.Platform == PlatformID.Win32NT && Type.GetType("Mono.Runtime") == null;

        /// <summary>
        /// ノードのチェックボックスを消す。Windows ではチェックボックスの絵を外し、
        /// それ以外 (Mono) ではチェックを外したうえで、以後チェックできないようにする。
        /// </summary>
        public static void HideCheckBox(TreeNode node)
        {
            // A null node is ignored.
            if (node == null)
            {
                return;
            }
            TreeView tree = node.TreeView;
            object dummy;
            // ConditionalWeakTable.Add throws on a key that is already present, so a node hidden
            // twice is only recorded once.
            if (!hiddenNodes.TryGetValue(node, out dummy))
            {
                hiddenNodes.Add(node, null);
            }
            // Unchecking fires BeforeCheck, and the handler lets it through because the node is
            // still checked at that point.
            if (node.Checked)
            {
                node.Checked = false;
            }
            // A node not yet in a tree is only recorded and unchecked; its tree gets no handler
            // until HideCheckBox is called again after the node is added.
            if (tree == null)
            {
                return;
            }
            // Without a created handle there is no native item to change, so the box is only
            // blocked, not removed from view.
            if (isWindowsNative && tree.IsHandleCreated)
            {
                TVITEM item = new TVITEM
                {
                    mask = TVIF_STATE,
                    hItem = node.Handle,
                    stateMask = TVIS_STATEIMAGEMASK,
                    state = 0,
                };
                SendMessage(tree.Handle, TVM_SETITEM, IntPtr.Zero, ref item);
            }
            // Keeps the handler from being attached more than once to the same tree.
            if (!hookedTrees.TryGetValue(tree, out dummy))
            {
                hookedTrees.Add(tree, null);
                tree.BeforeCheck += tree_BeforeCheck;
            }
        }

        /// <summary>
        /// チェックボックスを消したノードはチェックさせない
        /// </summary>
        private static void tree_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            object dummy;
            // Cancels only a change from unchecked to checked on a recorded node, so unchecking is
            // always allowed.
            if (e.Node != null && !e.Node.Checked && hiddenNodes.TryGetValue(e.Node, out dummy))
            {
                e.Cancel = true;
            }
        }
    }
}
