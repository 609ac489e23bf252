/*
 * Checks single input controls one rule at a time. The first failure paints the control with the
 * error back color and throws a LogicException carrying a message id and its arguments. Each
 * Validate method first sets the shared static valid flag to true, and fail clears it just before
 * throwing, so IsValid describes only the most recent check made from any screen. Nothing here
 * restores the back color after a later check passes.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Utility;
using Stec.Common.Exception;

namespace DrawingManagementCommon.Validation
{
    /// <summary>
    /// 画面入力の検査。誤りのある項目をエラー色にし、メッセージIDの業務例外を投げる。
    /// </summary>
    public static class Validator
    {
        /// <summary>必須入力</summary>
        private const string REQUIRED = "E0001";
        /// <summary>必須選択</summary>
        private const string REQUIRED_SELECTED = "E0002";
        /// <summary>最大バイト数</summary>
        private const string MAX_LENGTH = "E0004";
        /// <summary>整数</summary>
        private const string INTEGER = "E0006";
        /// <summary>整数の範囲</summary>
        private const string INTEGER_RANGE = "E0007";
        /// <summary>半角英数字</summary>
        private const string HALFSIZE_ALPHANUMERIC = "E0023";
        /// <summary>日付の形式</summary>
        private const string DATE_FORMAT = "E0205";

        /// <summary>
        /// The character ranges are spelled out, so full-width letters and digits fail, and the
        /// star lets an empty string pass.
        /// </summary>
        private static readonly Regex halfsizeAlphanumeric = new Regex("^[0-9A-Za-z]*$");

        /// <summary>最後の検査で誤りが無かったか</summary>
        private static bool valid = true;

        /// <summary>
        /// The flag is static and reset at the start of every check, so a failure shows here only
        /// until the next Validate call.
        /// </summary>
        public static bool IsValid()
        {
            return valid;
        }

        private static void fail(Control control, string messageId, params string[] args)
        {
            valid = false;
            control.BackColor = DmsConstColor.ERROR_BACK_COLOR;
            // Throwing stops at the first failing rule, so a caller running several checks in a
            // row sees only that one.
            throw new LogicException(messageId, args);
        }

        private static string textOf(Control control)
        {
            return control.Text ?? "";
        }

        /// <summary>必須入力 (E0001: 項目名)</summary>
        public static void ValidateRequired(string name, Control control)
        {
            valid = true;
            // Whitespace-only text counts as empty, so "  " fails.
            if (string.IsNullOrWhiteSpace(textOf(control)))
            {
                fail(control, REQUIRED, name);
            }
        }

        /// <summary>必須選択 (E0002: 項目名)</summary>
        public static void ValidateRequiredSelected(string name, ComboBox comboBox)
        {
            valid = true;
            // A selected item whose value is blank still fails as unselected; the item's text is
            // used when SelectedValue is null.
            if (comboBox.SelectedIndex < 0 || string.IsNullOrWhiteSpace(Convert.ToString(comboBox.SelectedValue ?? comboBox.Text)))
            {
                fail(comboBox, REQUIRED_SELECTED, name);
            }
        }

        /// <summary>最大バイト数 (Shift_JIS) (E0004: 項目名, 最大バイト数, 入力バイト数)</summary>
        public static void ValidateLength(string name, Control control, int maxBytes)
        {
            valid = true;
            int bytes = StringUtility.GetByteCount(textOf(control));
            if (bytes > maxBytes)
            {
                // For example, maxBytes 10 and "あいうえおか" give 12 bytes, so the message receives the
                // name, "10" and "12".
                fail(control, MAX_LENGTH, name, maxBytes.ToString(), bytes.ToString());
            }
        }

        /// <summary>整数 (E0006: 項目名, 入力値)。未入力は検査しない。</summary>
        public static void ValidateInteger(string name, Control control)
        {
            valid = true;
            string text = textOf(control).Trim();
            int value;
            // Only a leading sign is allowed, so "-5" and "+5" pass, while "1,000", "1.0" and
            // values beyond the int range fail; the message shows the untrimmed text.
            if (text.Length > 0 && !int.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out value))
            {
                fail(control, INTEGER, name, textOf(control));
            }
        }

        /// <summary>
        /// 整数の範囲 (E0007: 項目名, 最小値, 最大値)。整数でない値も範囲外とする。
        /// </summary>
        /// <param name="required">false の場合、未入力は検査しない</param>
        public static void ValidateIntegerRange(string name, Control control, int min, int max, bool required = true)
        {
            valid = true;
            string text = textOf(control).Trim();
            if (text.Length == 0 && !required)
            {
                return;
            }
            int value;
            // Empty text with required set to true reaches TryParse and fails, so it reports the
            // range message; with min 1 and max 99, "0", "100" and "abc" all fail.
            if (!int.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out value) || value < min || value > max)
            {
                fail(control, INTEGER_RANGE, name, min.ToString(), max.ToString());
            }
        }

        /// <summary>半角英数字 (E0023: 項目名)</summary>
        public static void ValidateHalfsizeAlphanumeric(string name, Control control)
        {
            valid = true;
            if (!halfsizeAlphanumeric.IsMatch(textOf(control)))
            {
                fail(control, HALFSIZE_ALPHANUMERIC, name);
            }
        }

        /// <summary>日付の形式 (E0205: 項目名, 形式)。未入力は検査しない。</summary>
        public static void ValidateDateFormat(string name, Control control, string format)
        {
            valid = true;
            string text = textOf(control).Trim();
            // Empty or whitespace-only text is skipped; otherwise the trimmed text is checked
            // against format.
            if (text.Length > 0 && !Stec.Common.Utility.DateTimeUtility.IsParseExact(text, format))
            {
                fail(control, DATE_FORMAT, name, format);
            }
        }
    }
}
