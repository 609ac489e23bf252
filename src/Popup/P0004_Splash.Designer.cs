namespace DrawingManagement.Popup
{
    partial class P0004_Splash
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Lbl_ApplicationName = new System.Windows.Forms.Label();
            this.label = new System.Windows.Forms.Label();
            this.Lbl_ClientVersion = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.Lbl_SystemVersion = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_Copyright = new System.Windows.Forms.Label();
            this.Lin_Log = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Lbl_ApplicationName
            // 
            this.Lbl_ApplicationName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Lbl_ApplicationName.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.Lbl_ApplicationName, 2);
            this.Lbl_ApplicationName.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold);
            this.Lbl_ApplicationName.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Lbl_ApplicationName.Location = new System.Drawing.Point(144, 162);
            this.Lbl_ApplicationName.Name = "Lbl_ApplicationName";
            this.Lbl_ApplicationName.Size = new System.Drawing.Size(134, 23);
            this.Lbl_ApplicationName.TabIndex = 0;
            this.Lbl_ApplicationName.Text = "Example Works";
            // 
            // label
            // 
            this.label.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label.AutoSize = true;
            this.label.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label.Location = new System.Drawing.Point(156, 214);
            this.label.Name = "label";
            this.label.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.label.Size = new System.Drawing.Size(52, 12);
            this.label.TabIndex = 1;
            this.label.Text = "version";
            // 
            // Lbl_ClientVersion
            // 
            this.Lbl_ClientVersion.AutoSize = true;
            this.Lbl_ClientVersion.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Lbl_ClientVersion.Location = new System.Drawing.Point(214, 212);
            this.Lbl_ClientVersion.Name = "Lbl_ClientVersion";
            this.Lbl_ClientVersion.Size = new System.Drawing.Size(0, 12);
            this.Lbl_ClientVersion.TabIndex = 2;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tableLayoutPanel1.SetColumnSpan(this.pictureBox1, 2);
            this.pictureBox1.Image = DrawingManagement.Properties.Resources.sdms;
            this.pictureBox1.Location = new System.Drawing.Point(121, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(179, 130);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // Lbl_SystemVersion
            // 
            this.Lbl_SystemVersion.AutoSize = true;
            this.Lbl_SystemVersion.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Lbl_SystemVersion.Location = new System.Drawing.Point(214, 228);
            this.Lbl_SystemVersion.Name = "Lbl_SystemVersion";
            this.Lbl_SystemVersion.Size = new System.Drawing.Size(0, 12);
            this.Lbl_SystemVersion.TabIndex = 5;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.Lbl_ApplicationName, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.Lbl_Copyright, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.Lin_Log, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.Lbl_ClientVersion, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.Lbl_SystemVersion, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(20, 20);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(422, 276);
            this.tableLayoutPanel1.TabIndex = 6;
            this.tableLayoutPanel1.Click += new System.EventHandler(this.P0004_Splash_Click);
            // 
            // Lbl_Copyright
            // 
            this.Lbl_Copyright.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Lbl_Copyright.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.Lbl_Copyright, 2);
            this.Lbl_Copyright.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Lbl_Copyright.Location = new System.Drawing.Point(179, 244);
            this.Lbl_Copyright.Name = "Lbl_Copyright";
            this.Lbl_Copyright.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.Lbl_Copyright.Size = new System.Drawing.Size(64, 12);
            this.Lbl_Copyright.TabIndex = 6;
            this.Lbl_Copyright.Text = "Copyright";
            // 
            // Lin_Log
            // 
            this.Lin_Log.AutoSize = true;
            this.Lin_Log.Location = new System.Drawing.Point(3, 260);
            this.Lin_Log.Name = "Lin_Log";
            this.Lin_Log.Size = new System.Drawing.Size(23, 12);
            this.Lin_Log.TabIndex = 7;
            this.Lin_Log.TabStop = true;
            this.Lin_Log.Text = "Log";
            this.Lin_Log.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Lin_Log_LinkClicked);
            // 
            // P0004_Splash
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.DimGray;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(462, 296);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.DisplayControled = false;
            this.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "P0004_Splash";
            this.Padding = new System.Windows.Forms.Padding(20, 20, 20, 0);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "P0004_Splash";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.P0004_Splash_Load);
            this.Click += new System.EventHandler(this.P0004_Splash_Click);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label Lbl_ApplicationName;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.Label Lbl_ClientVersion;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label Lbl_SystemVersion;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label Lbl_Copyright;
        private System.Windows.Forms.LinkLabel Lin_Log;
    }
}
