/*
 * Tab control that reports whether its tab headers overflow a single row and whether a given
 * header is fully on screen. Both answers come from the header rectangles returned by GetTabRect,
 * and both are false before the window handle exists.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// タブ見出しが 1 行に収まるか・見えているかを判定できるタブコントロール
    /// </summary>
    public class DmsTabControl : TabControl
    {
        /// <summary>1 行に収まらない時に右端に出るスクロール矢印の幅</summary>
        private const int SCROLLER_WIDTH = 40;

        /// <summary>選択中の見出しが周りより大きく描かれる分</summary>
        private const int SELECTED_INFLATE = 2;

        /// <summary>見出しを複数行で並べるか (Multiline と同じ)</summary>
        public bool MultiLine
        {
            get { return Multiline; }
        }

        /// <summary>
        /// 見出しが 1 行に収まらず、スクロール矢印が要るか
        /// </summary>
        public bool NeedScrollers
        {
            get
            {
                // Multi-line headers never scroll, and tab rectangles can only be read once the
                // handle exists.
                if (Multiline || TabCount == 0 || !IsHandleCreated)
                {
                    return false;
                }
                int total = 0;
                for (int i = 0; i < TabCount; i++)
                {
                    total += GetTabRect(i).Width;
                }
                // E.g. three headers 120 wide in a control 300 wide total 360, so scroll arrows
                // are needed.
                return total > ClientSize.Width;
            }
        }

        /// <summary>
        /// index 番目の見出しが全部見えているか
        /// </summary>
        public bool IsTabRectangleVisible(int index)
        {
            if (index < 0 || index >= TabCount || !IsHandleCreated)
            {
                return false;
            }
            Rectangle rect = GetTabRect(index);
            // When the arrows show, the strip they cover does not count as visible.
            int right = NeedScrollers ? ClientSize.Width - SCROLLER_WIDTH : ClientSize.Width;
            // The SELECTED_INFLATE margin lets the enlarged selected header still count as
            // visible.
            return rect.Left >= -SELECTED_INFLATE && rect.Right <= right + SELECTED_INFLATE
                && rect.Top >= -SELECTED_INFLATE && rect.Bottom <= ClientSize.Height;
        }
    }
}
