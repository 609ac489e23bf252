namespace DrawingManagement.Popup
{
    partial class P0001_PdfPreview
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージドリソースを破棄する場合は true を、破棄しない場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(P0001_PdfPreview));
            this.axAcroPDF = new AxAcroPDFLib.AxAcroPDF();
            this.Pic_Tiff = new System.Windows.Forms.PictureBox();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axAcroPDF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Tiff)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.Pic_Tiff);
            this.panel.Controls.Add(this.axAcroPDF);
            this.panel.Size = new System.Drawing.Size(529, 425);
            // 
            // axAcroPDF
            // 
            this.axAcroPDF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axAcroPDF.Enabled = true;
            this.axAcroPDF.Location = new System.Drawing.Point(0, 0);
            this.axAcroPDF.Name = "axAcroPDF";
            this.axAcroPDF.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axAcroPDF.OcxState")));
            this.axAcroPDF.Size = new System.Drawing.Size(529, 425);
            this.axAcroPDF.TabIndex = 0;
            // 
            // Pic_Tiff
            // 
            this.Pic_Tiff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pic_Tiff.Location = new System.Drawing.Point(0, 0);
            this.Pic_Tiff.Name = "Pic_Tiff";
            this.Pic_Tiff.Size = new System.Drawing.Size(529, 425);
            this.Pic_Tiff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.Pic_Tiff.TabIndex = 1;
            this.Pic_Tiff.TabStop = false;
            // 
            // P0001_PdfPreview
            // 
            this.ClientSize = new System.Drawing.Size(529, 450);
            this.Font = new System.Drawing.Font("メイリオ", 9F);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.P0001;
            this.Name = "P0001_PdfPreview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.P0001_PdfPreview_Load);
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axAcroPDF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Tiff)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private AxAcroPDFLib.AxAcroPDF axAcroPDF;
        private System.Windows.Forms.PictureBox Pic_Tiff;
    }
}
