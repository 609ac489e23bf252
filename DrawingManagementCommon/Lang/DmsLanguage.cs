/*
 * Looks label text up in SystemTables.Labels by LABEL_ID; the LabelId and object overloads turn
 * their argument into a string and end in TryGetText, and every GetText falls back to the ID
 * itself when no row matches.
 */
using System.Data;
using DrawingManagementCommon.Data;

namespace DrawingManagementCommon.Lang
{
    /// <summary>
    /// 現在の言語の文言を文言テーブルから取得する
    /// </summary>
    public static class DmsLanguage
    {
        public static string GetText(LabelId labelId)
        {
            // The enum member name is the key, so LabelId.Lbl_Proc looks up the row "Lbl_Proc".
            return GetText(labelId.ToString());
        }

        /// <summary>
        /// 文言IDの文言を返す。文言テーブルに無い場合は文言IDをそのまま返す。
        /// </summary>
        public static string GetText(string labelId)
        {
            string text;
            return TryGetText(labelId, out text) ? text : labelId;
        }

        /// <summary>
        /// 文言ID (LabelId またはその名前の値) の文言を返す
        /// </summary>
        public static string GetText(object labelId)
        {
            if (labelId is LabelId)
            {
                return GetText((LabelId)labelId);
            }
            // A null argument reaches TryGetText as null, which fails, so GetText returns null.
            return GetText(labelId?.ToString());
        }

        /// <summary>
        /// 文言IDの文言が文言テーブルにあれば true
        /// </summary>
        public static bool TryGetText(string labelId, out string text)
        {
            text = null;
            DataTable labels = SystemTables.Labels;
            if (labels == null || labelId == null || !labels.Columns.Contains("LABEL_ID"))
            {
                return false;
            }
            // Rows are scanned in order on every call and the first matching ID wins; the
            // comparison is case-sensitive.
            foreach (DataRow row in labels.Rows)
            {
                if (labelId.Equals(row["LABEL_ID"]?.ToString()))
                {
                    text = row["LABEL_TEXT"]?.ToString();
                    return true;
                }
            }
            return false;
        }
    }
}
