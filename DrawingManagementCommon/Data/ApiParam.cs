using System.Collections.Generic;
using System.Data;

namespace DrawingManagementCommon.Data
{
    /// <summary>
    /// 承認ワークフロー API (ApiService) に渡す値。null の項目は送らない。
    /// </summary>
    public class ApiParam
    {
        /// <summary>対象レコードの一覧 (RECORD_ID, KAITEI_NO など)</summary>
        public DataTable RecordListData { get; set; }

        /// <summary>承認者のユーザーID (階層 1 から順)</summary>
        public IEnumerable<string> Users { get; set; }

        /// <summary>操作するユーザーのID</summary>
        public string UserId { get; set; }

        /// <summary>登録する承認ルート名</summary>
        public string ShoninRouteName { get; set; }

        /// <summary>承認・差戻しのコメント</summary>
        public string Comment { get; set; }
    }
}
