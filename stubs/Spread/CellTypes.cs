// Stand-in for the FarPoint Spread grid, written from the client's calls only. This file holds the
// cell types (FarPoint.Win.Spread.CellType): each one formats a cell's value for display, turns the
// user's input back into a value, and tells the view which editor to show (text box, check box,
// combo, button, link, image). Members are those the client sets or reads.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace FarPoint.Win
{
    /// <summary>An image placed in a cell, with its horizontal alignment.</summary>
    public class Picture
    {
        public Picture(Image image)
        {
            Image = image;
        }

        public Image Image { get; set; }
        public HorizontalAlignment AlignHorz { get; set; }
    }

    /// <summary>The editing control a check-box cell hands to ButtonClicked handlers.</summary>
    public class FpCheckBox : CheckBox
    {
    }
}

namespace FarPoint.Win.Spread.CellType
{
    /// <summary>Common type of every cell type (what Cell/Column/Row.CellType hold).</summary>
    public interface ICellType
    {
    }

    /// <summary>Common type of the renderers a style can be given.</summary>
    public interface IRenderer
    {
    }

    /// <summary>How the view shows a cell type (internal to the stand-in).</summary>
    internal enum CellKind
    {
        Text,
        CheckBox,
        Combo,
        Button,
        Link,
        Image,
    }

    /// <summary>Shared behaviour of the stand-in's cell types.</summary>
    public abstract class BaseCellType : ICellType, IRenderer
    {
        internal virtual CellKind Kind { get { return CellKind.Text; } }

        /// <summary>Whether the user can type into cells of this type.</summary>
        internal virtual bool AllowsTyping { get { return true; } }

        /// <summary>The text shown for a value.</summary>
        internal virtual string Format(object value)
        {
            return ValueText(value);
        }

        /// <summary>The value stored for text the user entered (old value for context).</summary>
        internal virtual object Parse(string text, object oldValue)
        {
            return text;
        }

        internal static string ValueText(object value)
        {
            if (value == null || value is DBNull)
            {
                return string.Empty;
            }
            IFormattable f = value as IFormattable;
            if (f != null && !(value is Enum))
            {
                return f.ToString(null, CultureInfo.CurrentCulture);
            }
            return value.ToString();
        }

        internal static bool TryNumber(object value, out decimal number)
        {
            number = 0;
            if (value == null || value is DBNull)
            {
                return false;
            }
            if (value is IConvertible && !(value is string) && !(value is bool) && !(value is DateTime))
            {
                try
                {
                    number = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            string s = value.ToString().Trim();
            return decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out number)
                || decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out number);
        }
    }

    /// <summary>The default cell type: shows the value, optionally through a format string.</summary>
    public class GeneralCellType : BaseCellType
    {
        public string FormatString { get; set; }

        internal override string Format(object value)
        {
            if (!string.IsNullOrEmpty(FormatString))
            {
                IFormattable f = value as IFormattable;
                if (f != null)
                {
                    try
                    {
                        return f.ToString(FormatString, CultureInfo.CurrentCulture);
                    }
                    catch (FormatException)
                    {
                    }
                }
                else if (value is string)
                {
                    DateTime d;
                    decimal n;
                    if (TryNumber(value, out n))
                    {
                        try { return n.ToString(FormatString, CultureInfo.CurrentCulture); } catch (FormatException) { }
                    }
                    else if (DateTime.TryParse((string)value, out d))
                    {
                        try { return d.ToString(FormatString, CultureInfo.CurrentCulture); } catch (FormatException) { }
                    }
                }
            }
            return ValueText(value);
        }
    }

    /// <summary>Plain text; MaxLength limits the editor.</summary>
    public class TextCellType : BaseCellType
    {
        public TextCellType()
        {
            MaxLength = 255;
        }

        public int MaxLength { get; set; }
        public bool Multiline { get; set; }
        public bool ReadOnly { get; set; }
        public ScrollBars ScrollBars { get; set; }

        internal override bool AllowsTyping { get { return !ReadOnly; } }
    }

    /// <summary>Numbers with a fixed count of decimals.</summary>
    public class NumberCellType : BaseCellType
    {
        public NumberCellType()
        {
            DecimalPlaces = 2;
        }

        public int DecimalPlaces { get; set; }
        public bool ShowSeparator { get; set; }

        internal override string Format(object value)
        {
            decimal n;
            if (!TryNumber(value, out n))
            {
                return ValueText(value);
            }
            return n.ToString((ShowSeparator ? "N" : "F") + Math.Max(0, DecimalPlaces), CultureInfo.CurrentCulture);
        }

        internal override object Parse(string text, object oldValue)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return null;
            }
            decimal n;
            if (TryNumber(text, out n))
            {
                return (double)Math.Round(n, Math.Max(0, DecimalPlaces));
            }
            return oldValue;
        }
    }

    /// <summary>Numbers shown as money: decimals, separator, symbol, range.</summary>
    public class CurrencyCellType : BaseCellType
    {
        public CurrencyCellType()
        {
            DecimalPlaces = 2;
            ShowCurrencySymbol = true;
            ShowSeparator = true;
            Separator = CultureInfo.CurrentCulture.NumberFormat.CurrencyGroupSeparator;
            CurrencySymbol = CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol;
            MaximumValue = 99999999999999m;
            MinimumValue = -99999999999999m;
        }

        public int DecimalPlaces { get; set; }
        public bool ShowCurrencySymbol { get; set; }
        public bool ShowSeparator { get; set; }
        /// <summary>
        /// EnableSubEditor is only stored and nothing in this stub reads it, so no pop-up
        /// calculator opens for the cell, unlike Spread, where turning it on lets the user edit the
        /// amount through a calculator sub-editor.
        /// </summary>
        public bool EnableSubEditor { get; set; }
        public string Separator { get; set; }
        public string CurrencySymbol { get; set; }
        public decimal MaximumValue { get; set; }
        public decimal MinimumValue { get; set; }
        public CurrencyPositiveFormat PositiveFormat { get; set; }
        public CurrencyNegativeFormat NegativeFormat { get; set; }

        internal override string Format(object value)
        {
            decimal n;
            if (!TryNumber(value, out n))
            {
                return ValueText(value);
            }
            NumberFormatInfo nfi = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
            nfi.NumberGroupSeparator = Separator ?? ",";
            string digits = Math.Abs(n).ToString((ShowSeparator ? "N" : "F") + Math.Max(0, DecimalPlaces), nfi);
            if (!ShowCurrencySymbol || string.IsNullOrEmpty(CurrencySymbol))
            {
                return (n < 0 ? "-" : string.Empty) + digits;
            }
            string sym = CurrencySymbol;
            if (n < 0)
            {
                switch (NegativeFormat)
                {
                    case CurrencyNegativeFormat.MinusNumberSymbol: return "-" + digits + sym;
                    case CurrencyNegativeFormat.SymbolNSpaceAndNumber: return sym + " -" + digits;
                    case CurrencyNegativeFormat.NumberNSpaceSymbol: return "-" + digits + " " + sym;
                    default: return "-" + sym + digits;
                }
            }
            switch (PositiveFormat)
            {
                case CurrencyPositiveFormat.NumberSymbol: return digits + sym;
                case CurrencyPositiveFormat.SymbolNSpaceAndNumber: return sym + " " + digits;
                case CurrencyPositiveFormat.NumberNSpaceSymbol: return digits + " " + sym;
                default: return sym + digits;
            }
        }

        internal override object Parse(string text, object oldValue)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return null;
            }
            string s = text;
            if (!string.IsNullOrEmpty(CurrencySymbol))
            {
                s = s.Replace(CurrencySymbol, string.Empty);
            }
            if (!string.IsNullOrEmpty(Separator))
            {
                s = s.Replace(Separator, string.Empty);
            }
            decimal n;
            if (!decimal.TryParse(s.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out n))
            {
                return oldValue;
            }
            n = Math.Round(n, Math.Max(0, DecimalPlaces));
            if (n > MaximumValue) n = MaximumValue;
            if (n < MinimumValue) n = MinimumValue;
            return n;
        }
    }

    /// <summary>Month calendar drop-down of a date cell (stored only).</summary>
    public class SpreadDropDownMonthCalendar
    {
    }

    /// <summary>Dates shown and entered through a format.</summary>
    public class DateTimeCellType : BaseCellType
    {
        public DateTimeCellType()
        {
            DateTimeFormat = DateTimeFormat.ShortDate;
        }

        public DateTimeFormat DateTimeFormat { get; set; }
        public string UserDefinedFormat { get; set; }
        /// <summary>
        /// DropDownButton and SubEditor are only stored and this stub never reads them, so a date
        /// cell shows no drop-down button and no calendar, unlike Spread, where the button opens
        /// the cell's drop-down month calendar.
        /// </summary>
        public bool DropDownButton { get; set; }
        public object SubEditor { get; set; }

        internal string Pattern
        {
            get
            {
                DateTimeFormatInfo dfi = CultureInfo.CurrentCulture.DateTimeFormat;
                switch (DateTimeFormat)
                {
                    case DateTimeFormat.UserDefined:
                        return string.IsNullOrEmpty(UserDefinedFormat) ? dfi.ShortDatePattern : UserDefinedFormat;
                    case DateTimeFormat.LongDate:
                        return dfi.LongDatePattern;
                    case DateTimeFormat.ShortDateWithTime:
                        return dfi.ShortDatePattern + " " + dfi.ShortTimePattern;
                    case DateTimeFormat.TimeOnly:
                        return dfi.LongTimePattern;
                    default:
                        return dfi.ShortDatePattern;
                }
            }
        }

        internal override string Format(object value)
        {
            DateTime d;
            if (value is DateTime)
            {
                d = (DateTime)value;
            }
            else if (!(value is string) || !DateTime.TryParse((string)value, out d))
            {
                return ValueText(value);
            }
            try
            {
                return d.ToString(Pattern, CultureInfo.CurrentCulture);
            }
            catch (FormatException)
            {
                return d.ToString(CultureInfo.CurrentCulture);
            }
        }

        internal override object Parse(string text, object oldValue)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return null;
            }
            DateTime d;
            if (DateTime.TryParseExact(text.Trim(), Pattern, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)
                || DateTime.TryParse(text.Trim(), CultureInfo.CurrentCulture, DateTimeStyles.None, out d))
            {
                return d;
            }
            return oldValue;
        }
    }

    /// <summary>The four pictures a check-box cell can show instead of the box.</summary>
    public class CheckBoxPicture
    {
        public Image True { get; set; }
        public Image False { get; set; }
        public Image TruePressed { get; set; }
        public Image FalsePressed { get; set; }
    }

    /// <summary>A check box, optionally with a caption or pictures. The user toggles it with a click
    /// or the space key; the view raises ButtonClicked and Change.</summary>
    public class CheckBoxCellType : BaseCellType
    {
        private readonly CheckBoxPicture picture = new CheckBoxPicture();

        public bool ThreeState { get; set; }
        public string Caption { get; set; }
        public FarPoint.Win.FocusRectangle FocusRectangle { get; set; }
        public CheckBoxPicture Picture { get { return picture; } }

        internal override CellKind Kind { get { return CellKind.CheckBox; } }
        internal override bool AllowsTyping { get { return false; } }

        internal bool HasPicture
        {
            get { return picture.True != null || picture.False != null; }
        }

        /// <summary>Whether a stored value counts as checked (bool, 1, "1", "true").</summary>
        internal static bool IsChecked(object value)
        {
            if (value == null || value is DBNull)
            {
                return false;
            }
            if (value is bool)
            {
                return (bool)value;
            }
            if (value is CheckState)
            {
                return (CheckState)value == CheckState.Checked;
            }
            string s = value.ToString().Trim();
            decimal n;
            if (decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out n))
            {
                return n != 0;
            }
            return string.Equals(s, "true", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The value written when the user toggles: same shape as the old value
        /// (int stays int, "0"/"1" text stays text), otherwise a bool.</summary>
        internal static object Toggled(object oldValue)
        {
            bool now = !IsChecked(oldValue);
            if (oldValue is int || oldValue is long || oldValue is short || oldValue is decimal || oldValue is double)
            {
                return Convert.ChangeType(now ? 1 : 0, oldValue.GetType(), CultureInfo.InvariantCulture);
            }
            string s = oldValue as string;
            if (s != null && (s == "0" || s == "1" || s.Length == 0))
            {
                return now ? "1" : "0";
            }
            return now;
        }

        internal override string Format(object value)
        {
            // As Spread: the text is "" without a value, else True / False; the caption is only drawn.
            return ValueText(value).Length == 0 ? string.Empty : IsChecked(value).ToString();
        }

        internal override object Parse(string text, object oldValue)
        {
            return IsChecked(text);
        }
    }

    /// <summary>A drop-down list. Items are shown; the stored value is the index, the item text or
    /// the parallel ItemData entry, per EditorValue.</summary>
    public class ComboBoxCellType : BaseCellType
    {
        public ComboBoxCellType()
        {
            EditorValue = EditorValue.String;
            MaxLength = 255;
        }

        public string[] Items { get; set; }
        public string[] ItemData { get; set; }
        public EditorValue EditorValue { get; set; }
        public bool Editable { get; set; }
        public int MaxLength { get; set; }
        public int ListWidth { get; set; }

        internal override CellKind Kind { get { return CellKind.Combo; } }

        /// <summary>Index of the item a stored value stands for, or -1.</summary>
        internal int IndexOf(object value)
        {
            if (value == null || value is DBNull || Items == null)
            {
                return -1;
            }
            string s = ValueText(value);
            switch (EditorValue)
            {
                case EditorValue.Index:
                    int i;
                    if (int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out i) && i >= 0 && i < Items.Length)
                    {
                        return i;
                    }
                    return -1;
                case EditorValue.ItemData:
                    if (ItemData != null)
                    {
                        int k = Array.IndexOf(ItemData, s);
                        if (k >= 0 && k < Items.Length)
                        {
                            return k;
                        }
                    }
                    return -1;
                default:
                    return Array.IndexOf(Items, s);
            }
        }

        /// <summary>The value stored when item <paramref name="index"/> is chosen.</summary>
        internal object ValueAt(int index)
        {
            if (Items == null || index < 0 || index >= Items.Length)
            {
                return null;
            }
            switch (EditorValue)
            {
                case EditorValue.Index:
                    return index;
                case EditorValue.ItemData:
                    return ItemData != null && index < ItemData.Length ? ItemData[index] : Items[index];
                default:
                    return Items[index];
            }
        }

        internal override string Format(object value)
        {
            int i = IndexOf(value);
            if (i >= 0)
            {
                return Items[i] ?? string.Empty;
            }
            return EditorValue == EditorValue.Index ? string.Empty : ValueText(value);
        }

        internal override object Parse(string text, object oldValue)
        {
            if (Items != null)
            {
                int i = Array.IndexOf(Items, text ?? string.Empty);
                if (i >= 0)
                {
                    return ValueAt(i);
                }
            }
            return Editable || EditorValue == EditorValue.String ? (object)text : oldValue;
        }
    }

    /// <summary>A push button; clicking it raises ButtonClicked.</summary>
    public class ButtonCellType : BaseCellType
    {
        public string Text { get; set; }

        internal override CellKind Kind { get { return CellKind.Button; } }
        internal override bool AllowsTyping { get { return false; } }

        internal override string Format(object value)
        {
            string v = ValueText(value);
            return string.IsNullOrEmpty(Text) ? v : Text;
        }
    }

    /// <summary>A link (or a picture standing for one); clicking it raises ButtonClicked.</summary>
    public class HyperLinkCellType : BaseCellType
    {
        public string Link { get; set; }
        public string Text { get; set; }
        public FarPoint.Win.Picture BackgroundImage { get; set; }

        internal override CellKind Kind
        {
            get { return BackgroundImage != null && BackgroundImage.Image != null ? CellKind.Image : CellKind.Link; }
        }

        internal override bool AllowsTyping { get { return false; } }

        internal override string Format(object value)
        {
            string v = ValueText(value);
            if (v.Length > 0)
            {
                return v;
            }
            return Text ?? Link ?? string.Empty;
        }
    }

    /// <summary>Shows an Image value.</summary>
    public class ImageCellType : BaseCellType
    {
        internal override CellKind Kind { get { return CellKind.Image; } }
        internal override bool AllowsTyping { get { return false; } }

        internal override string Format(object value)
        {
            return value is Image ? string.Empty : ValueText(value);
        }
    }

    /// <summary>Column-header renderer; its colours and word wrapping are stored, the view uses
    /// WordWrap for header text.</summary>
    public class EnhancedColumnHeaderRenderer : IRenderer
    {
        public EnhancedColumnHeaderRenderer()
        {
            WordWrap = true;
        }

        public EnhancedColumnHeaderRenderer(Color normalBackColor, Color mouseOverBackColor, Color normalGridLineColor,
            Color selectedBackColor, Color selectedGridLineColor, Color activeBackColor)
            : this()
        {
            NormalBackColor = normalBackColor;
            MouseOverBackColor = mouseOverBackColor;
            NormalGridLineColor = normalGridLineColor;
            SelectedBackColor = selectedBackColor;
            SelectedGridLineColor = selectedGridLineColor;
            ActiveBackColor = activeBackColor;
        }

        public EnhancedColumnHeaderRenderer(Color normalBackColor, Color mouseOverBackColor, Color normalGridLineColor,
            Color selectedBackColor, Color selectedGridLineColor, Color activeBackColor, bool wordWrap)
            : this(normalBackColor, mouseOverBackColor, normalGridLineColor, selectedBackColor, selectedGridLineColor, activeBackColor)
        {
            WordWrap = wordWrap;
        }

        /// <summary>
        /// These colours are only set through the constructors and can be read only inside the
        /// stub, which never paints with them, unlike Spread, whose renderer exposes them as public
        /// settable properties that colour the header.
        /// </summary>
        internal Color NormalBackColor { get; private set; }
        internal Color MouseOverBackColor { get; private set; }
        internal Color NormalGridLineColor { get; private set; }
        internal Color SelectedBackColor { get; private set; }
        internal Color SelectedGridLineColor { get; private set; }
        internal Color ActiveBackColor { get; private set; }

        public FarPoint.Win.VisualStyles VisualStyles { get; set; }
        public bool WordWrap { get; set; }
    }
}
