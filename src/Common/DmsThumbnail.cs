#region

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;

#endregion

namespace DrawingManagement.Common
{
    public class DmsThumbnail : UserControl
    {
        #region fields

        private readonly string recordName;
        private readonly string recordId;
        private readonly string kaiteiNo;
        private readonly string thumbnailName;
        private const string THUMBNAIL_FILE_EXTENSION = ".jpg";

        private Rectangle hitRectangle = new Rectangle();
        private Rectangle doubleClickRectangle = new Rectangle();
        private readonly Timer doubleClickTimer = new Timer();
        private bool isFirstClick = true;
        private bool isDoubleClick;
        private int milliseconds = 0;
        private MouseEventArgs mouseargs;

        private bool
            _isSelected; //We need an internal variable in order to reference it from within the property it refers to

        private int _size;

        private PictureBox Pic_Thumbnail;
        private DmsLabel Lbl_Record_Name;
        private FlowLayoutPanel Lay_Thumbnail;
        private IContainer components = null;
        #endregion

        #region constructors

        public DmsThumbnail(string a_recordId, string a_kaiteiNo, string a_recordName)
        {
            InitializeComponent();

            recordName = a_recordName;
            recordId = a_recordId;
            kaiteiNo = a_kaiteiNo;
            thumbnailName = string.Format("{0}_{1}{2}", recordId, kaiteiNo, THUMBNAIL_FILE_EXTENSION);

            Lbl_Record_Name.Text = recordName;
            IsSelected = false;
        }

        #endregion

        #region properties

        public string RecordId
        {
            get { return recordId; }
        }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                _isSelected = value;
                BorderStyle = IsSelected ? BorderStyle.FixedSingle : BorderStyle.None;
                BackColor = IsSelected ? SystemColors.ActiveCaption : SystemColors.ButtonHighlight;
            }
        }

        public int ThumbnailSize
        {
            get { return _size; }
            set
            {
                _size = value;
                Pic_Thumbnail.Width = _size - 20;
                Pic_Thumbnail.Height = _size - 20;
                Lbl_Record_Name.Width = _size - 20;
            }
        }

        #endregion

        #region events

        private async void DmsThumbnail_Load(object sender, EventArgs e)
        {
            try
            {
                hitRectangle.Location = Lay_Thumbnail.Location;
                hitRectangle.Size = Lay_Thumbnail.Size;

                doubleClickTimer.Interval = 100;
                doubleClickTimer.Tick += new EventHandler(doubleClickTimer_Tick);

                Stream stream =
                    await SystemVariable.ThumbnailClient.GetStreamAsync(
                        new Uri(SystemVariable.ThumbnailUri + thumbnailName));
                using (stream)
                {
                    Pic_Thumbnail.Image = Image.FromStream(stream);
                }
            }
            catch (Exception)
            {
                Pic_Thumbnail.Image = Pic_Thumbnail.ErrorImage;
            }
        }

        private void DmsThumbnail_MouseEnter(object sender, EventArgs e)
        {
            BackColor = DmsConstColor.SPREAD_ALTERNATING_ROWS_COLOR;
        }

        private void DmsThumbnail_MouseLeave(object sender, EventArgs e)
        {
            if (!IsSelected)
            {
                BackColor = SystemColors.ButtonHighlight;
            }
            else
            {
                BackColor = SystemColors.ActiveCaption;
            }
        }

        public event MouseEventHandler WasClicked;
        public event MouseEventHandler WasDoubleClicked;

        private void Lay_Thumbnail_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                Debug.Print(string.Format("MouseDown Start {0} ({1} {2}) isFirstClick={3} isDoubleClick={4} {5}",
                    e.Location,
                    hitRectangle.Location,
                    hitRectangle.Size,
                    isFirstClick,
                    isDoubleClick,
                    milliseconds));

                mouseargs = e;

                if (!hitRectangle.Contains(e.Location))
                {
                    Debug.Print("hitTestRectangle False");
                    return;
                }

                if (isFirstClick)
                {
                    isFirstClick = false;
                    doubleClickRectangle = new Rectangle(
                        e.X - (SystemInformation.DoubleClickSize.Width / 2),
                        e.Y - (SystemInformation.DoubleClickSize.Height / 2),
                        SystemInformation.DoubleClickSize.Width,
                        SystemInformation.DoubleClickSize.Height);
#if DEBUG
                    Invalidate();
#endif
                    doubleClickTimer.Start();
                }
                else
                {
                    if (doubleClickRectangle.Contains(e.Location))
                    {
                        if (milliseconds < SystemInformation.DoubleClickTime)
                        {
                            isDoubleClick = true;
                        }
                    }
                }

                Debug.Print("MouseDown End");
            }
            catch (Exception)
            {
                //IGNORE
            }
        }

        private void doubleClickTimer_Tick(object sender, EventArgs e)
        {
            milliseconds += 100;
            if (milliseconds >= SystemInformation.DoubleClickTime)
            {
                doubleClickTimer.Stop();
                if (isDoubleClick)
                {
                    WasDoubleClicked?.Invoke(this, mouseargs);
                }
                else
                {
                    if (mouseargs.Button == MouseButtons.Left)
                    {
                        IsSelected = !IsSelected;
                    }

                    WasClicked?.Invoke(this, mouseargs);
                }

                isFirstClick = true;
                isDoubleClick = false;
                milliseconds = 0;
            }
        }

        private void Lay_Thumbnail_Paint(object sender, PaintEventArgs e)
        {
            hitRectangle.Size = Lay_Thumbnail.Size;
        }


        #endregion

        #region designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Lay_Thumbnail = new FlowLayoutPanel();
            Pic_Thumbnail = new PictureBox();
            Lbl_Record_Name = new DmsLabel();
            Lay_Thumbnail.SuspendLayout();
            ((ISupportInitialize)Pic_Thumbnail).BeginInit();
            SuspendLayout();
            //
            // Lay_Thumbnail
            //
            Lay_Thumbnail.AutoSize = true;
            Lay_Thumbnail.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Lay_Thumbnail.BackColor = Color.Transparent;
            Lay_Thumbnail.Controls.Add(Pic_Thumbnail);
            Lay_Thumbnail.Controls.Add(Lbl_Record_Name);
            Lay_Thumbnail.Dock = DockStyle.Fill;
            Lay_Thumbnail.FlowDirection = FlowDirection.TopDown;
            Lay_Thumbnail.Location = new Point(0, 0);
            Lay_Thumbnail.Name = "Lay_Thumbnail";
            Lay_Thumbnail.Size = new Size(148, 174);
            Lay_Thumbnail.TabIndex = 1;
            Lay_Thumbnail.Paint += new PaintEventHandler(Lay_Thumbnail_Paint);
            Lay_Thumbnail.MouseDown += new MouseEventHandler(Lay_Thumbnail_MouseDown);
            Lay_Thumbnail.MouseEnter += new EventHandler(DmsThumbnail_MouseEnter);
            Lay_Thumbnail.MouseLeave += new EventHandler(DmsThumbnail_MouseLeave);
            //
            // Pic_Thumbnail
            //
            Pic_Thumbnail.ErrorImage = DrawingManagement.Properties.Resources.errorimage;
            Pic_Thumbnail.Location = new Point(10, 10);
            Pic_Thumbnail.Margin = new Padding(10);
            Pic_Thumbnail.Name = "Pic_Thumbnail";
            Pic_Thumbnail.Size = new Size(128, 128);
            Pic_Thumbnail.SizeMode = PictureBoxSizeMode.Zoom;
            Pic_Thumbnail.TabIndex = 0;
            Pic_Thumbnail.TabStop = false;
            Pic_Thumbnail.MouseDown += new MouseEventHandler(Lay_Thumbnail_MouseDown);
            Pic_Thumbnail.MouseEnter += new EventHandler(DmsThumbnail_MouseEnter);
            Pic_Thumbnail.MouseLeave += new EventHandler(DmsThumbnail_MouseLeave);
            //
            // Lbl_Record_Name
            //
            Lbl_Record_Name.AutoEllipsis = true;
            Lbl_Record_Name.BackColor = Color.Transparent;
            Lbl_Record_Name.Location = new Point(10, 148);
            Lbl_Record_Name.Margin = new Padding(10, 0, 3, 3);
            Lbl_Record_Name.Name = "Lbl_Record_Name";
            Lbl_Record_Name.Size = new Size(128, 23);
            Lbl_Record_Name.TabIndex = 0;
            Lbl_Record_Name.Text = "dmsLabel1";
            Lbl_Record_Name.TextAlign = ContentAlignment.MiddleCenter;
            Lbl_Record_Name.MouseDown += new MouseEventHandler(Lay_Thumbnail_MouseDown);
            Lbl_Record_Name.MouseEnter += new EventHandler(DmsThumbnail_MouseEnter);
            Lbl_Record_Name.MouseLeave += new EventHandler(DmsThumbnail_MouseLeave);
            //
            // DmsThumbnail
            //
            AutoScaleMode = AutoScaleMode.Inherit;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BackColor = SystemColors.ButtonHighlight;
            Controls.Add(Lay_Thumbnail);
            Name = "DmsThumbnail";
            Size = new Size(148, 174);
            Load += new EventHandler(DmsThumbnail_Load);
            MouseDown += new MouseEventHandler(Lay_Thumbnail_MouseDown);
            MouseEnter += new EventHandler(DmsThumbnail_MouseEnter);
            MouseLeave += new EventHandler(DmsThumbnail_MouseLeave);
            Lay_Thumbnail.ResumeLayout(false);
            ((ISupportInitialize)Pic_Thumbnail).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
