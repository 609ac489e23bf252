namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// 使用属性グループのブロックごとの設定 (ZOKUSEI_GROUP_NAME, ZOKUSEI_NAME, KBN_SETUBI, SYMBOL,
    /// OUT_ZOKUSEI_NUM, ZOKUSEI_NUM) の表。
    /// 採番ルール画面の初期データ応答 (BATCH0006 / INIT) の DataSet でこの名前の表になる。
    /// </summary>
    public static class DM_SETUBI_ZOKUSEI_KOMOKU
    {
        public const string TableName = "DM_SETUBI_ZOKUSEI_KOMOKU";
    }
}
