/*
 * Plain data for one row of a numbering request, carrying the row's record, revision, file and
 * number fields and its list of attribute values. Every field is a string.
 */
using System.Collections.Generic;

namespace DrawingManagementCommon.Saiban
{
    /// <summary>
    /// 採番依頼 1 行 (採番登録画面の 1 行分)
    /// </summary>
    public class DmsSaibanItem
    {
        /// <summary>画面の行番号</summary>
        public string NO { get; set; }
        /// <summary>
        /// Unlike DmsPrintItem, KAITEI_NO here is a string, not a nullable int.
        /// </summary>
        public string RECORD_ID { get; set; }
        public string KAITEI_NO { get; set; }
        public string FILE_ID { get; set; }
        public string OI_NO { get; set; }
        /// <summary>PDF 変換区分</summary>
        public string PDF_CHANGE_KBN { get; set; }
        /// <summary>行の属性値</summary>
        public List<ZokuseiValue> ZOKUSEI_VALUE_LIST { get; set; } = new List<ZokuseiValue>();

        /// <summary>
        /// 採番依頼行の属性値 1 件
        /// </summary>
        public class ZokuseiValue
        {
            /// <summary>
            /// Identifies the attribute value by its group and item IDs; the value itself is kept
            /// as text.
            /// </summary>
            public string ZOKUSEI_GROUP_ID { get; set; }
            public string ZOKUSEI_KOMOKU_ID { get; set; }
            public string ZOKUSEI_VALUE { get; set; }
            /// <summary>選択肢ID (プルダウン)</summary>
            public string ZOKUSEI_SELECT_ID { get; set; }
            /// <summary>採番ルールID (コードリスト)</summary>
            public string SAIBAN_RULE_ID { get; set; }
            public string INPUT_TYPE { get; set; }
            public string COMMON_FLG { get; set; }
            public string SYSTEM_FIX_FLG { get; set; }
        }
    }
}
