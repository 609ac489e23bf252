/*
 * Text box holding an optional date, formatted by the same Format/CustomFormat choice as
 * DateTimePicker. Value parses Text on every read, so Text is the only state. Changing either
 * format setting reads Value under the old pattern and writes it back under the new one. On
 * validation, text that parses is rewritten in the current pattern, while text that does not parse
 * is kept.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// 日付の入力欄。空 (Value = null) を持てるテキストボックスで、書式は DateTimePicker と同じ
    /// Format / CustomFormat で指定する。入力を終えると書式どおりに整える (yyyyMMdd や 2024/1/5 も可)。
    /// </summary>
    public class DmsDate : DmsTextBox
    {
        private DateTimePickerFormat format = DateTimePickerFormat.Short;
        private string customFormat;

        /// <summary>表示の書式の種類 (Custom のとき CustomFormat を使う)</summary>
        public DateTimePickerFormat Format
        {
            get { return format; }
            set
            {
                // Read before switching, since Value parses with the pattern in force; text that
                // does not parse reads as null and is therefore cleared.
                DateTime? current = Value;
                format = value;
                Value = current;
            }
        }

        /// <summary>Format が Custom のときの書式 (例: yyyy/MM/dd)</summary>
        public string CustomFormat
        {
            get { return customFormat; }
            set
            {
                DateTime? current = Value;
                customFormat = value;
                Value = current;
            }
        }

        /// <summary>入力されている日付 (空または日付でない時は null)。null を設定すると空にする。</summary>
        public DateTime? Value
        {
            get
            {
                DateTime date;
                return tryParse(Text, out date) ? date : (DateTime?)null;
            }
            set
            {
                Text = value.HasValue ? value.Value.ToString(pattern(), CultureInfo.CurrentCulture) : "";
            }
        }

        private string pattern()
        {
            DateTimeFormatInfo info = CultureInfo.CurrentCulture.DateTimeFormat;
            switch (format)
            {
                case DateTimePickerFormat.Custom:
                    // An empty custom pattern falls back to the culture's short date pattern.
                    return string.IsNullOrEmpty(customFormat) ? info.ShortDatePattern : customFormat;
                case DateTimePickerFormat.Long:
                    return info.LongDatePattern;
                case DateTimePickerFormat.Time:
                    return info.LongTimePattern;
                default:
                    return info.ShortDatePattern;
            }
        }

        private bool tryParse(string text, out DateTime date)
        {
            text = (text ?? "").Trim();
            // Blank or whitespace-only text is no date, so Value is null.
            if (text.Length == 0)
            {
                date = default(DateTime);
                return false;
            }
            // Tries the display pattern first, then compact digits such as 20240105, then the
            // culture's general parsing; e.g. 2024/1/5 under a yyyy/MM/dd pattern becomes
            // 2024/01/05 on validation.
            return DateTime.TryParseExact(text, pattern(), CultureInfo.CurrentCulture, DateTimeStyles.None, out date)
                || DateTime.TryParseExact(text, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date);
        }

        protected override void OnValidated(EventArgs e)
        {
            // 日付と読めた入力は書式どおりに直す (読めない入力は検査でエラーにするため残す)
            DateTime date;
            if (tryParse(Text, out date))
            {
                string formatted = date.ToString(pattern(), CultureInfo.CurrentCulture);
                // Assigns only when the text differs, avoiding a needless TextChanged.
                if (formatted != Text)
                {
                    Text = formatted;
                }
            }
            base.OnValidated(e);
        }
    }
}
