namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// クライアントの起動形態 (版)。
    /// ペン入力版・ビューアー版として起動した場合に起動処理が設定する。既定は通常版 (どちらも false)。
    /// ペン入力版・ビューアー版では属性マスタのシステム反映系の機能を使えない。
    /// </summary>
    public static class DmsContext
    {
        /// <summary>ペン入力版として起動しているか</summary>
        public static bool EditorPen { get; set; }

        /// <summary>ビューアー版として起動しているか</summary>
        public static bool EditorViewer { get; set; }
    }
}
