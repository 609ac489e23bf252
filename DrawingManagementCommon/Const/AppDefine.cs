using System.Drawing;

namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Application-wide values.
    /// </summary>
    public static class AppDefine
    {
        /// <summary>Light grey: background of an approval route row locked for the user.</summary>
        public static readonly Color COLOR_LOCK = Color.FromArgb(220, 220, 220);
    }
}
