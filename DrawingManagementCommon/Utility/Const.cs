namespace DrawingManagementCommon.Utility
{
    /// <summary>
    /// 一覧 (ListView) の項目から値を取り出す位置 (BindUtil.GetListViewItemValue の index)。
    /// 属性マスタの選択値一覧 (列 SELECT_ID, SELECT_VALUE, SORT_KEY) から、選択制限フラグと選択値を取り出す位置。
    /// </summary>
    public static class Const
    {
        /// <summary>選択制限フラグ ("1" で制限あり) の位置: 項目テキスト</summary>
        public const int CON_LABEL_INDEX_FLG = 0;

        /// <summary>選択値の位置</summary>
        public const int CON_LABEL_SELECT_VALUE = 3;
    }
}
