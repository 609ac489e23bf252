using System.Collections.Generic;

namespace DrawingManagementCommon.Data
{
    /// <summary>
    /// 承認ルートマスタ (申請画面から登録したルート)
    /// </summary>
    public class ShoninRouteMst
    {
        /// <summary>承認ルートID</summary>
        public string SHONIN_ROUTE_ID { get; set; }

        /// <summary>承認ルート名</summary>
        public string SHONIN_ROUTE_NAME { get; set; }

        /// <summary>所有者のユーザーID (個人ルート)</summary>
        public string SHONIN_ROUTE_USER_ID { get; set; }

        /// <summary>承認者のユーザーID (階層 1 から順)</summary>
        public List<string> SHONIN_USER_IDS { get; set; } = new List<string>();
    }
}
