// Plain stand-in for the Acrobat Reader ActiveX viewer (AxAcroPDFLib.AxAcroPDF), which is a
// Windows COM control: it keeps the file it is given and shows its name; it renders nothing.
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AxAcroPDFLib
{
    public class AxAcroPDF : Control, ISupportInitialize
    {
        private string file = "";

        /// <summary>The file shown.</summary>
        public string src
        {
            get { return file; }
            set { file = value ?? ""; Invalidate(); }
        }

        /// <summary>State of the ActiveX control from the form's resources (kept, unused).</summary>
        public AxHost.State OcxState { get; set; }

        public bool LoadFile(string fileName)
        {
            src = fileName;
            return File.Exists(fileName);
        }

        public void setLayoutMode(string layoutMode)
        {
        }

        public void setShowToolbar(bool on)
        {
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.Clear(SystemColors.AppWorkspace);
            TextRenderer.DrawText(e.Graphics, Path.GetFileName(file), Font, ClientRectangle, SystemColors.ControlText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
