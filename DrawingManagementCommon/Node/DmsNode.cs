/*
 * Plain JSON data object for one folder, exchanged with the server through Newtonsoft.Json;
 * DmsNodeItem copies every property in its constructor and back out in getData.
 */
using DrawingManagementCommon.Const;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DrawingManagementCommon.Node
{
    /// <summary>
    /// フォルダ (ツリーのノード) 1 件。サーバーからは平らな一覧で届き、PFOLDER_ID で親子をつなぐ。
    /// DmsNodeItem.getData() の値としてサーバーへ送る (パラメータ Folder) ときもこの形。
    /// </summary>
    public class DmsNode
    {
        /// <summary>
        /// FOLDER_ID, PFOLDER_ID, FOLDER_NAME and DOC_KIND_KBN start as empty strings, so a new
        /// instance serializes them as "" rather than null; the other strings start null.
        /// </summary>
        public string FOLDER_ID { get; set; } = "";
        /// <summary>親フォルダID (最上位は "0")</summary>
        public string PFOLDER_ID { get; set; } = "";
        /// <summary>フォルダの種類 (JSON では列挙の名前。数値も読める)</summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public DmsCommonConstValue.FOLDER_TYPE FOLDER_TYPE { get; set; }
        public string FOLDER_NAME { get; set; } = "";
        /// <summary>ノードの名前 (シリーズ品番ではシリーズID)</summary>
        public string Name { get; set; }
        public string FOLDER_OWNER { get; set; }
        public string ZOKUSEI_GROUP_ID { get; set; }
        /// <summary>"1" はロックされたフォルダ</summary>
        public string DOC_KIND_KBN { get; set; } = "";
        public string SECURITY { get; set; }
        public string RECORD_ID { get; set; }
        public string SORT_NO { get; set; }
        public string FOLDER_LEVEL { get; set; }
    }
}
