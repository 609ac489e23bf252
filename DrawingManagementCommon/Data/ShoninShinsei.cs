namespace DrawingManagementCommon.Data
{
    /// <summary>
    /// 承認申請 (申請・承認・差戻し・取消しの結果)
    /// </summary>
    public class ShoninShinsei
    {
        /// <summary>申請ID</summary>
        public string REQUEST_ID { get; set; }

        /// <summary>申請の状態 (1: 申請中, 2: 承認, 3: 差戻し, 9: 取消し)</summary>
        public string STATUS { get; set; }

        /// <summary>現在の承認階層 (1～10、完了後は 0)</summary>
        public int SHONIN_LEVEL { get; set; }

        /// <summary>申請者のユーザーID</summary>
        public string REQUEST_USER_ID { get; set; }

        /// <summary>対象レコード数</summary>
        public int RECORD_COUNT { get; set; }
    }
}
