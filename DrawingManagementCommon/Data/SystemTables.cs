/*
 * Holds the label, message and option tables fetched from the server as process-wide static state;
 * only assigning Labels raises LabelsChanged so open screens refresh, while Messages and Options
 * change silently.
 */
using System;
using System.Data;

namespace DrawingManagementCommon.Data
{
    /// <summary>
    /// サーバーから取得したマスタ (文言・メッセージ・オプション) の保持領域
    /// </summary>
    public static class SystemTables
    {
        private static DataTable labels;

        /// <summary>文言が差し替えられた時に発生する (開いている画面の表示を更新する)</summary>
        public static event EventHandler LabelsChanged;

        /// <summary>文言テーブル (LABEL_ID, LABEL_TEXT)</summary>
        public static DataTable Labels
        {
            get { return labels; }
            set
            {
                labels = value;
                // Fires on every assignment, including null or the same table, with a null sender
                // because the class is static.
                LabelsChanged?.Invoke(null, EventArgs.Empty);
            }
        }

        /// <summary>メッセージテーブル (MESSAGE_ID, MESSAGE)</summary>
        public static DataTable Messages { get; set; }

        /// <summary>オプション制御テーブル (OPTION_NAME, OPTION_VALUE)</summary>
        public static DataTable Options { get; set; }
    }
}
