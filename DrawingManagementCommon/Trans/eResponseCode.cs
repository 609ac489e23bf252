namespace DrawingManagementCommon.Trans
{
    /// <summary>
    /// 応答の結果コード (DmsWebRequest.ResponseCode)
    /// </summary>
    public enum eResponseCode
    {
        /// <summary>応答なし (未送信・通信エラー・HTTP エラー)</summary>
        R000 = 0,
        /// <summary>サーバーが処理できた (応答の Result が true)</summary>
        R001 = 1,
        /// <summary>サーバーが処理できなかった (応答の Result が false)</summary>
        R002 = 2,
    }

    /// <summary>
    /// 応答の判定区分 (属性マスタ画面の checkRequestSuccess の errType と比べる値)
    /// </summary>
    public enum eResponseResult
    {
        /// <summary>正常 (共通の応答判定を通った)</summary>
        R001 = 0,
        /// <summary>階層プレビューでエラーレベルの経路が返った (確認メッセージ 3 番)</summary>
        Q003 = 3,
    }
}
