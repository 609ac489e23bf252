namespace DrawingManagement.Form
{
    partial class UcCommonTree
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcCommonTree));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Imgl_Tree = new System.Windows.Forms.ImageList(this.components);
            this.Tree = new DrawingManagementCommon.FormControl.DmsTreeView();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // Imgl_Tree
            // 
            this.Imgl_Tree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("Imgl_Tree.ImageStream")));
            global::DrawingManagement.Properties.Resources.AddBlankImages(this.Imgl_Tree, 14);
            this.Imgl_Tree.TransparentColor = System.Drawing.Color.Transparent;
            this.Imgl_Tree.Images.SetKeyName(0, "folder_groupa.png");
            this.Imgl_Tree.Images.SetKeyName(1, "folder_groupb.png");
            this.Imgl_Tree.Images.SetKeyName(2, "folder_groupb.png");
            this.Imgl_Tree.Images.SetKeyName(3, "filter.png");
            this.Imgl_Tree.Images.SetKeyName(4, "folder_groupb.png");
            this.Imgl_Tree.Images.SetKeyName(5, "no-image-dots.png");
            this.Imgl_Tree.Images.SetKeyName(6, "folder.png");
            this.Imgl_Tree.Images.SetKeyName(7, "plus.png");
            this.Imgl_Tree.Images.SetKeyName(8, "iconfinder_gtk-apply_48086.png");
            this.Imgl_Tree.Images.SetKeyName(9, "pin.png");
            this.Imgl_Tree.Images.SetKeyName(10, "approval.png");
            this.Imgl_Tree.Images.SetKeyName(11, "onRequest.png");
            this.Imgl_Tree.Images.SetKeyName(12, "rootTemp.png");
            this.Imgl_Tree.Images.SetKeyName(13, "folder_groupb.png");
            // 
            // Tree
            // 
            this.Tree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tree.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.Tree.HideSelection = false;
            this.Tree.ImageIndex = 0;
            this.Tree.ImageList = this.Imgl_Tree;
            this.Tree.Location = new System.Drawing.Point(0, 0);
            this.Tree.Name = "Tree";
            this.Tree.SelectedImageIndex = 0;
            this.Tree.Size = new System.Drawing.Size(150, 150);
            this.Tree.TabIndex = 0;
            this.Tree.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.Tree_BeforeLabelEdit);
            this.Tree.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.Tree_AfterLabelEdit);
            this.Tree.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.Tree_BeforeExpand);
            this.Tree.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.Tree_DrawNode);
            this.Tree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.Tree_AfterSelect);
            this.Tree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.Tree_NodeMouseClick);
            this.Tree.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.Tree_NodeMouseDoubleClick);
            this.Tree.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MouseClick);
            // 
            // UcCommonTree
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.Tree);
            this.Name = "UcCommonTree";
            this.Load += new System.EventHandler(this.UcCommonTree_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private DrawingManagementCommon.FormControl.DmsTreeView Tree;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ImageList Imgl_Tree;
    }
}
