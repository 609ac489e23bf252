using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrawingManagement.Popup;
using DrawingManagement.Tests.Support;
using DrawingManagement.Window;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Option;
using DrawingManagementCommon.Window;
using Xunit;

namespace DrawingManagement.Tests
{
    /// <summary>
    /// The program's start (Program.Main): splash, connection check, options download, login form.
    /// </summary>
    public class StartupTests
    {
        /// <summary>
        /// Kept so runMain can put the working address back after every run, including runs that
        /// pass a wrong one.
        /// </summary>
        private static readonly string ServerAddress = Start.ServerAddress;

        /// <summary>
        /// Starts Main as a fresh start would, with the given address in the user settings. The
        /// forms are disposed and the address restored even when Main throws, so the next test
        /// starts against the working server.
        /// </summary>
        private static void runMain(string serverAddress, FormWatch forms)
        {
            Properties.Settings.Default.WebAPI_Server = serverAddress;
            Properties.Settings.Default.WebAPI_SecureFlg = false;
            // as after an earlier start: the address saved, the settings already upgraded
            Properties.Settings.Default.IsUpgrade = true;
            // Saved so the values are in the user settings file and not only in memory.
            Properties.Settings.Default.Save();
            try
            {
                // Main is static and non-public, so it is reached by reflection. An exception it
                // throws arrives wrapped in a TargetInvocationException.
                typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            }
            finally
            {
                forms.Dispose();
                Properties.Settings.Default.WebAPI_Server = ServerAddress;
                Properties.Settings.Default.Save();
            }
        }

        private static void closeLogin(G0001_Login login)
        {
            login.Get<DmsButton>("Btn_Close").PerformClick();
        }

        [Fact]
        public void StartsThroughTheSplashToTheLoginForm()
        {
            Ui.Run(() =>
            {
                int splashProgress = -1;
                using (var messages = new MessageWatch())
                {
                    var forms = new FormWatch().On<G0001_Login>(login =>
                    {
                        // Read while the login form is up. Single fails if no splash, or more than
                        // one, is open at that moment.
                        var splash = Application.OpenForms.OfType<P0006_SplashScreen>().Single();
                        splashProgress = splash.Get<ProgressBar>("progressBar").Value;
                        closeLogin(login);
                    });
                    runMain(ServerAddress, forms);

                    Assert.Empty(messages.Ids);
                    Assert.Equal(new[] { "G0001_Login" }, forms.Seen);
                    Assert.Equal(50, splashProgress);
                    Assert.True(OptionSettings.IsLicenseManagement());
                    Assert.True(SystemTables.Labels.Rows.Count > 0);
                }
            });
        }

        [Fact]
        public void WrongServerAddressAsksForTheServerThenLogsIn()
        {
            Ui.Run(() =>
            {
                string shown = null, saved = null;
                using (var messages = new MessageWatch())
                {
                    var forms = new FormWatch()
                        .On<ServerSettingWindow>(window =>
                        {
                            shown = window.ConnectUrl;
                            window.ConnectUrl = ServerAddress;
                            ((Button)window.AcceptButton).PerformClick();
                        })
                        .On<G0001_Login>(login =>
                        {
                            // the address typed in is read back from the user settings file
                            Properties.Settings.Default.Reload();
                            saved = Properties.Settings.Default.WebAPI_Server;
                            closeLogin(login);
                        });
                    // An address the connection check fails on, so E0127 is shown and the server
                    // setting window opens.
                    runMain("127.0.0.1:1", forms);

                    Assert.Equal(new[] { "E0127" }, messages.Ids);
                    Assert.Equal("127.0.0.1:1", shown);
                    Assert.Equal(ServerAddress, saved);
                    Assert.Equal(new[] { "ServerSettingWindow", "G0001_Login" }, forms.Seen);
                }
            });
        }

        [Fact]
        public void CancelInTheServerSettingEndsTheProgram()
        {
            Ui.Run(() =>
            {
                using (var messages = new MessageWatch())
                {
                    var forms = new FormWatch()
                        .On<ServerSettingWindow>(window => ((Button)window.CancelButton).PerformClick())
                        .On<G0001_Login>(closeLogin);
                    runMain("127.0.0.1:1", forms);

                    Assert.Equal(new[] { "E0127" }, messages.Ids);
                    Assert.Equal(new[] { "ServerSettingWindow" }, forms.Seen);
                }
            });
        }
    }
}
