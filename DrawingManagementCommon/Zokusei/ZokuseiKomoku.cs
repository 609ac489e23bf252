using System;
using System.Collections.Generic;
using System.Globalization;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Lang;
using FarPoint.Win.Spread.CellType;
using Newtonsoft.Json;

namespace DrawingManagementCommon.Zokusei
{
    /// <summary>
    /// 属性項目の定義 (一覧の列の定義としても使う)。INPUT_TYPE は DmsZokuseiType の値
    /// (1 文字列, 2 日付, 3 数値, 4 チェックボックス, 5 リンク, 6 選択, 7 採番, 8 ボタン, 11 年月, 12 複数行,
    /// 13 コードリスト, 14 チェックディジット, 15 固定長数字, 16 非表示, 17 改訂, 18 連番)。
    /// </summary>
    public class ZokuseiKomoku
    {
        /// <summary>既定の日付書式</summary>
        private const string DEFAULT_DATE_FORMAT = "yyyy/MM/dd";
        /// <summary>既定の年月書式</summary>
        private const string DEFAULT_MONTH_FORMAT = "yyyy/MM";
        /// <summary>ボタン列の種類 (DmsZokuseiType に名前の無い値)</summary>
        private const int INPUT_TYPE_BUTTON = 8;

        public string ZOKUSEI_GROUP_ID { get; set; }
        public string ZOKUSEI_KOMOKU_ID { get; set; }
        public string ZOKUSEI_KOMOKU_NAME { get; set; }
        /// <summary>入力の種類 (DmsZokuseiType の数値の文字列)</summary>
        public string INPUT_TYPE { get; set; } = "1";
        /// <summary>書式 (日付・数値)</summary>
        public string INPUT_FORM { get; set; }
        /// <summary>最大バイト数 (0 は制限なし)</summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int LENGTH { get; set; }
        /// <summary>列幅 (0 は非表示)</summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int WIDTH { get; set; }
        /// <summary>"1": 必須</summary>
        public string MUST_INPUT_FLG { get; set; }
        /// <summary>"1": 選択肢からのみ選ぶ (プルダウン)</summary>
        public string SELECT_ONLY_FLG { get; set; }
        /// <summary>"1": システム固定の項目</summary>
        public string SYSTEM_FIX_FLG { get; set; }
        /// <summary>"1": 採番画面に表示する</summary>
        public string SAIBAN_DISP_FLG { get; set; }
        /// <summary>"1": 入力不可</summary>
        public string INPUT_DISABLED_FLG { get; set; }
        /// <summary>"1": IME オン (null は指定なし)</summary>
        public string IME_MODE { get; set; }
        /// <summary>"1": 共通項目</summary>
        public string COMMON_FLG { get; set; }
        /// <summary>初期値 (日付の TODAY は今日)</summary>
        public string INIT { get; set; }
        /// <summary>選択肢 (Key = 選択肢ID・採番ルールID、Value = 表示名)</summary>
        public List<KeyValuePair<string, string>> ZOKUSEI_SELECT_VALUE { get; set; } = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// 一覧のデータ列名 (属性グループID + 属性項目ID。グループの無い固定項目は項目IDのみ)
        /// </summary>
        public string BindColumnName()
        {
            return (ZOKUSEI_GROUP_ID ?? "") + (ZOKUSEI_KOMOKU_ID ?? "");
        }

        /// <summary>
        /// 列見出し (項目名。無ければ項目IDの文言)
        /// </summary>
        public string ColumnHeaderName()
        {
            if (!string.IsNullOrWhiteSpace(ZOKUSEI_KOMOKU_NAME))
            {
                return ZOKUSEI_KOMOKU_NAME;
            }
            return string.IsNullOrEmpty(ZOKUSEI_KOMOKU_ID) ? "" : DmsLanguage.GetText(ZOKUSEI_KOMOKU_ID);
        }

        /// <summary>
        /// 入力の種類 (数値でも名前でもない場合は 0)
        /// </summary>
        public DmsZokuseiType getType()
        {
            return (DmsZokuseiType)inputTypeCode();
        }

        /// <summary>
        /// 初期値 (日付の TODAY/SYSDATE は今日の日付、チェックボックスは "1"/"0")
        /// </summary>
        public string GetInitValue()
        {
            string init = INIT ?? "";
            switch (inputTypeCode())
            {
                case (int)DmsZokuseiType.Date:
                case (int)DmsInputType.DATEMONTH:
                    if (isToday(init))
                    {
                        return DateTime.Today.ToString(dateFormat(), CultureInfo.InvariantCulture);
                    }
                    return init;
                case (int)DmsZokuseiType.CheckBox:
                    return isTrue(init) ? "1" : "0";
                default:
                    return init;
            }
        }

        /// <summary>
        /// 表示用のセル型 (一覧の列)
        /// </summary>
        public ICellType createZokuseiCellType()
        {
            switch (inputTypeCode())
            {
                case (int)DmsZokuseiType.Date:
                case (int)DmsInputType.DATEMONTH:
                    return dateCellType();
                case (int)DmsZokuseiType.Number:
                case (int)DmsZokuseiType.kaitei:
                case (int)DmsZokuseiType.renban:
                    return numberCellType();
                case (int)DmsZokuseiType.CheckBox:
                    return new CheckBoxCellType();
                case (int)DmsZokuseiType.Url:
                    return new HyperLinkCellType();
                case INPUT_TYPE_BUTTON:
                    return new ButtonCellType { Text = ColumnHeaderName() };
                case (int)DmsInputType.MULTIBOX:
                    return new TextCellType { Multiline = true, MaxLength = maxLength() };
                default:
                    // 文字列・選択・採番・コードリストなどは表示名の文字列をそのまま出す
                    return new TextCellType { MaxLength = maxLength() };
            }
        }

        /// <summary>
        /// 入力用のセル型 (入力できる値を制約する)
        /// </summary>
        public ICellType inputZokuseiCellType()
        {
            switch (inputTypeCode())
            {
                case (int)DmsZokuseiType.Select:
                    return comboCellType(!"1".Equals(SELECT_ONLY_FLG));
                case (int)DmsInputType.CODELIST:
                    return comboCellType(false);
                case (int)DmsZokuseiType.NumberFixLength:
                    return new TextCellType { MaxLength = maxLength() };
                case (int)DmsZokuseiType.Saiban:
                case (int)DmsZokuseiType.Hidden:
                    return new TextCellType { MaxLength = maxLength(), ReadOnly = true };
                default:
                    return createZokuseiCellType();
            }
        }

        /// <summary>INPUT_TYPE の数値 (名前でもよい)</summary>
        private int inputTypeCode()
        {
            string text = (INPUT_TYPE ?? "").Trim();
            int code;
            if (int.TryParse(text, out code))
            {
                return code;
            }
            DmsZokuseiType type;
            if (text.Length > 0 && Enum.TryParse(text, out type))
            {
                return (int)type;
            }
            return 0;
        }

        private int maxLength()
        {
            return LENGTH > 0 ? LENGTH : 255;
        }

        private string dateFormat()
        {
            if (!string.IsNullOrWhiteSpace(INPUT_FORM))
            {
                return INPUT_FORM;
            }
            return inputTypeCode() == (int)DmsInputType.DATEMONTH ? DEFAULT_MONTH_FORMAT : DEFAULT_DATE_FORMAT;
        }

        private DateTimeCellType dateCellType()
        {
            return new DateTimeCellType
            {
                DateTimeFormat = DateTimeFormat.UserDefined,
                UserDefinedFormat = dateFormat(),
                DropDownButton = true,
            };
        }

        /// <summary>
        /// 数値のセル型 (書式 "#,##0.00" の "," は桁区切り、"." の後の桁数は小数桁数)
        /// </summary>
        private NumberCellType numberCellType()
        {
            NumberCellType cellType = new NumberCellType { DecimalPlaces = 0 };
            string form = INPUT_FORM ?? "";
            int dot = form.IndexOf('.');
            if (dot >= 0)
            {
                int places = 0;
                for (int i = dot + 1; i < form.Length && (form[i] == '0' || form[i] == '#'); i++)
                {
                    places++;
                }
                cellType.DecimalPlaces = places;
            }
            cellType.ShowSeparator = form.Contains(",");
            return cellType;
        }

        /// <summary>
        /// 選択肢のセル型 (値は表示名)
        /// </summary>
        private ComboBoxCellType comboCellType(bool editable)
        {
            List<KeyValuePair<string, string>> values = ZOKUSEI_SELECT_VALUE ?? new List<KeyValuePair<string, string>>();
            string[] items = new string[values.Count];
            string[] data = new string[values.Count];
            for (int i = 0; i < values.Count; i++)
            {
                items[i] = values[i].Value;
                data[i] = values[i].Key;
            }
            return new ComboBoxCellType
            {
                Items = items,
                ItemData = data,
                EditorValue = EditorValue.String,
                Editable = editable,
                MaxLength = maxLength(),
            };
        }

        private static bool isToday(string text)
        {
            string value = text.Trim().ToUpperInvariant();
            return value == "TODAY" || value == "SYSDATE" || value == "NOW";
        }

        private static bool isTrue(string text)
        {
            string value = text.Trim().ToLowerInvariant();
            return value == "1" || value == "true" || value == "on";
        }
    }
}
