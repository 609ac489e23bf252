namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// 出力できる属性項目 (採番ルールの番号を書き込める属性項目) の表。
    /// 採番ルール画面の初期データ応答 (BATCH0006 / INIT) の DataSet でこの名前の表になる。
    /// </summary>
    public static class DM_OUT_ZOKUSEI_KOMOKU
    {
        public const string TableName = "DM_OUT_ZOKUSEI_KOMOKU";
    }
}
