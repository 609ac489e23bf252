/*
 * Describes one file to upload, either filled field by field or copied from a grid DataRow.
 * Json.NET serialization writes the named properties together with the extra columns kept in
 * otherColumns at the same level.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DrawingManagementCommon.Files
{
    /// <summary>
    /// アップロードするファイル 1 件
    /// </summary>
    public class DmsFileUploadItem
    {
        public string RECORD_ID { get; set; }
        public string FILE_NAME { get; set; }
        public string DOC_KIND_KBN { get; set; }
        public string MAIN_FILE_FLG { get; set; }
        public string Drag_Drop_Flag { get; set; }
        public string LocalPath { get; set; }

        /// <summary>行のその他の列 (JSON ではこの項目と同じ階層に並べて送る)</summary>
        [JsonExtensionData]
        private IDictionary<string, JToken> otherColumns = new Dictionary<string, JToken>();

        public DmsFileUploadItem()
        {
        }

        /// <summary>
        /// 画面の行から作る。LOCAL_PATH はアップロードするファイルのパス。
        /// FILE_NAME・DOC_KIND_KBN が無い (空の) 場合はパスから取る。その他の列もそのまま送る。
        /// </summary>
        public DmsFileUploadItem(DataRow row) : this()
        {
            // A null row leaves every field null and adds no extra columns.
            if (row == null)
            {
                return;
            }
            foreach (DataColumn column in row.Table.Columns)
            {
                // Values of a deleted row are not read, so every column is taken as null.
                object value = row.RowState == DataRowState.Deleted ? null : row[column];
                // DBNull and null both become null; any other value is sent as its ToString text.
                string text = value == null || value == DBNull.Value ? null : value.ToString();
                switch (column.ColumnName)
                {
                    case "RECORD_ID":
                        RECORD_ID = text;
                        break;
                    case "FILE_NAME":
                        FILE_NAME = text;
                        break;
                    case "DOC_KIND_KBN":
                        DOC_KIND_KBN = text;
                        break;
                    case "MAIN_FILE_FLG":
                        MAIN_FILE_FLG = text;
                        break;
                    case "Drag_Drop_Flag":
                        Drag_Drop_Flag = text;
                        break;
                    case "LOCAL_PATH":
                    // Both spellings of the local path column are accepted.
                    case "LocalPath":
                        LocalPath = text;
                        break;
                    default:
                        // Nested tables and byte arrays are left out of the extra columns.
                        if (value is DataTable || value is byte[])
                        {
                            // 入れ子の表や画像は送らない
                            break;
                        }
                        // Extra columns are sent as strings or JSON null, whatever their original
                        // type.
                        otherColumns[column.ColumnName] = text == null ? JValue.CreateNull() : new JValue(text);
                        break;
                }
            }
            // Example: LOCAL_PATH C:\w\plan.dwg with a blank FILE_NAME and DOC_KIND_KBN gives
            // "plan" and ".dwg". Non-blank values from the row are kept.
            if (!string.IsNullOrWhiteSpace(LocalPath))
            {
                if (string.IsNullOrWhiteSpace(FILE_NAME))
                {
                    FILE_NAME = Path.GetFileNameWithoutExtension(LocalPath);
                }
                if (string.IsNullOrWhiteSpace(DOC_KIND_KBN))
                {
                    DOC_KIND_KBN = Path.GetExtension(LocalPath);
                }
            }
        }
    }
}
