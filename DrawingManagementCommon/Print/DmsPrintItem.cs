namespace DrawingManagementCommon.Print
{
    /// <summary>
    /// 印刷する PDF 1 件
    /// </summary>
    public class DmsPrintItem
    {
        public string RECORD_ID { get; set; }
        public int? KAITEI_NO { get; set; }
        /// <summary>端末の PDF のパス (空ならレコードの PDF を取得して印刷する)</summary>
        public string FilePath { get; set; }
    }
}
