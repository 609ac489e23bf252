using System.Drawing;

namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// UI colours.
    /// </summary>
    public static class DmsConstColor
    {
        /// <summary>Light blue: background of the tab holding the last searched folder.</summary>
        public static readonly Color ACTIVE_COLOR = Color.FromArgb(204, 232, 255);
        /// <summary>Light pink: background of a control or cell in error.</summary>
        public static readonly Color ERROR_BACK_COLOR = Color.FromArgb(255, 204, 204);
        /// <summary>Very light blue: alternating rows / thumbnail panel.</summary>
        public static readonly Color SPREAD_ALTERNATING_ROWS_COLOR = Color.FromArgb(240, 248, 255);
        /// <summary>Very light grey: cells that take no input (alternates with Color.LightGray rows).</summary>
        public static readonly Color SPREAD_NOT_INPUT_BACK_COLOR = Color.FromArgb(240, 240, 240);
    }
}
