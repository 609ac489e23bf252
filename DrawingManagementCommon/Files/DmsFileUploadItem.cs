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
    }
}
