using System.Windows.Forms;

namespace DrawingManagement.Common
{
    /// <summary>
    /// S5仕様の拡張TreeNode
    /// </summary>
    public class DmsTreeNode : TreeNode
    {
        /// <summary>
        /// The name becomes the node's displayed text; all the extra properties start out null.
        /// </summary>
        public DmsTreeNode(string name)
            : base(name)
        {
        }

        /// <summary>
        /// 所属フォルダーのTreeアイコン番号を設定する
        /// </summary>
        /// <param name="index">番号</param>
        public void setNodeIcon(int index)
        {
            // Both indexes are set so the icon does not change when the node is selected.
            this.ImageIndex = index;
            this.SelectedImageIndex = index;
        }
        //******************************************
        // S5仕様の拡張ツリーノード
        //******************************************

        /// <summary>
        /// フォルダＩＤ
        /// </summary>
        public string FolderId { get; set; }

        /// <summary>
        /// 上位フォルダ指定用
        /// </summary>
        public string PFolderId { get; set; }

        /// <summary>
        /// フォルダ名称
        /// </summary>
        public string FolderName { get; set; }

        /// <summary>
        /// 属性条件グループＩＤ(4桁ゼロ埋め)
        /// </summary>
        public string ZokuseiGroupId { get; set; }

        /// <summary>
        /// 属性条件項目ＩＤ(4桁ゼロ埋め)
        /// </summary>
        public string ZokuseiKoumokuId { get; set; }

        /// <summary>
        /// 属性条件値
        /// </summary>
        public string ZokuseiValue { get; set; }

        /// <summary>
        /// セキュリティー
        /// </summary>
        public string Security { get; set; }

        /// <summary>
        /// 図番基準の場合に使用
        /// </summary>
        public string RecordId { get; set; }

        /// <summary>
        /// 図番基準の場合に使用(5242用)
        /// </summary>
        public string RecordName { get; set; }

        /// <summary>
        /// 図番基準の場合に使用
        /// </summary>
        public string KaiteiNo { get; set; }

        /// <summary>
        /// 予約申請状態パターン2用
        /// </summary>
        public string RequestId { get; set; }


        /// <summary>
        /// 属性条件のグループ名称
        /// </summary>
        public string ZokuseiGroupName { get; set; }

        /// <summary>
        /// メニューID
        /// </summary>
        public string JokenId { get; set; }

        /// <summary>
        /// フォルダー種別
        /// </summary>
        public string FolderType { get; set; }

    }
}
