using System;
using System.Windows.Forms;
using DrawingManagementCommon.Properties;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Lang;
using Velmeren.FormControl.Forms;
using System.Drawing;
using System.Reflection;
using System.IO;
using log4net;
using log4net.Appender;
using log4net.Repository;
using Velmeren.Common.Log;
using Velmeren.Common.Message;

namespace DrawingManagement.Popup
{
    public partial class P0004_Splash : VelmerenFormBase
    {
        public P0004_Splash()
        {
            InitializeComponent();

        }

        private void P0004_Splash_Load(object sender, EventArgs e)
        {

            // A client-specific image, when set, replaces the logo assigned by the designer.
            if (SystemVariable.ClientImage != null)
            {
                pictureBox1.Image = SystemVariable.ClientImage;
            }

            var asm = Assembly.GetExecutingAssembly();
            var name = asm.GetName();
            // Only the exact string "1" counts as the test environment. In that case the
            // translated DrawingProduction label follows the title after two spaces.
            if ("1".Equals(SystemVariable.TestEnvironmentFlg))
            {
                Lbl_ApplicationName.Text = string.Format("{0}  {1}", Settings.Default.SystemTitle, DmsLanguage.GetText(LabelId.DrawingProduction));
            }
            else
            {
                Lbl_ApplicationName.Text = string.Format("{0}", Settings.Default.SystemTitle);
            }

            //クライアントバージョン
            Lbl_ClientVersion.Text = SystemVariable.ClientVersion;

            //バージョン
            Lbl_SystemVersion.Text = SystemVariable.SystemVersion;


            //著作権取得
            var copyRight = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyCopyrightAttribute));
            Lbl_Copyright.Text = copyRight.Copyright;


            if (SystemVariable.ClientImage != null)
            {
                pictureBox1.Image = SystemVariable.ClientImage;
            }            
        }

        /// <summary>
        /// This handler is wired to both the form and the table layout panel. The panel fills the
        /// form inside its padding and would otherwise take most clicks.
        /// </summary>
        private void P0004_Splash_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void Lin_Log_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                var dir = getLogDir();
                if (!string.IsNullOrWhiteSpace(dir))
                {
                    VelmerenLogger.Debug(string.Format("ログ出力場所:{0}", dir));
                    DrawingManagementCommon.Files.DmsRecordFile.OpenPath(dir);
                }
                else
                {
                    VelmerenMessage.ShowMessage("ログディレクトリが設定されていません。");
                }
            }
            catch (Exception ex)
            {
                VelmerenMessage.ShowMessage(ex);
                VelmerenLogger.Fatal("Log", ex);
            }
        }

        /// <summary>
        /// Scans every log4net repository and every appender in each one, and the last FileAppender
        /// visited wins. Its File path is cut down to its directory, so "logs\app.log" gives
        /// "logs". With no file appender the empty string is returned, and the caller shows the
        /// not-configured message.
        /// </summary>
        private string getLogDir()
        {
            var filepath = "";
            ILoggerRepository[] repositories = LogManager.GetAllRepositories();

            foreach (ILoggerRepository item in repositories)
            {
                foreach (var item2 in item.GetAppenders())
                {
                    var appender = item2 as FileAppender;
                    if (appender != null)
                    {
                        filepath = appender.File;
                    }
                }

            }
            VelmerenLogger.Debug(string.Format("log4net File={0}", filepath));
            if (!string.IsNullOrWhiteSpace(filepath))
            {
                var dir = Path.GetDirectoryName(filepath);
                return dir;
            }
            return filepath;
        }


    }
}
