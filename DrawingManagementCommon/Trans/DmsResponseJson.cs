using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DrawingManagementCommon.Trans
{
    /// <summary>
    /// 応答のデータ部。JObject として項目を読め、文字列にすると JSON の文字列になる
    /// (JsonConvert.DeserializeObject&lt;DataSet&gt;(req.ResJson) のため)。
    /// </summary>
    public class DmsResponseJson : JObject
    {
        public DmsResponseJson()
        {
        }

        /// <param name="data">応答のデータ部 (写しを持つ)</param>
        public DmsResponseJson(JObject data) : base(data)
        {
        }

        /// <summary>
        /// JSON の文字列 (改行・字下げなし) にする
        /// </summary>
        public static implicit operator string(DmsResponseJson json)
        {
            return json == null ? null : json.ToString(Formatting.None);
        }
    }
}
