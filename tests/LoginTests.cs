/*
 * Runs the login form through its fields and login button, then checks the message ids raised, the
 * form's state, and what the login leaves in UserInfo, the saved settings and the private data
 * folder. withLoginForm runs start-up with a chosen language before the form is built and wraps it
 * in a MessageWatch. login fills both fields and clicks, so each test is a few login calls
 * followed by assertions. The language test persists settings and resets AppLanguage to an empty
 * string in a finally block, so later starts do not inherit its language.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DrawingManagement.Tests.Support;
using DrawingManagement.Window;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using Xunit;

namespace DrawingManagement.Tests
{
    /// <summary>
    /// The login form (G0001_Login) against the server stand-in, whose licence part always refuses.
    /// </summary>
    public class LoginTests
    {
        /// <summary>
        /// Opens the login form after the program's start-up steps, with message boxes answered.
        /// </summary>
        private static void withLoginForm(string language, Action<G0001_Login, MessageWatch> body)
        {
            Ui.Run(() =>
            {
                // Start-up with the language runs before the form is constructed, so the form is
                // built in that language.
                Start.Init(language);
                using (var messages = new MessageWatch())
                using (var form = new G0001_Login())
                {
                    form.Show();
                    Application.DoEvents();
                    body(form, messages);
                }
            });
        }

        private static void login(G0001_Login form, string userId, string password)
        {
            // The text boxes are set directly. Only the button click runs the login logic.
            form.Get<DmsTextBox>("Txt_UserId").Text = userId;
            form.Get<DmsTextBox>("Txt_Password").Text = password;
            form.Get<DmsButton>("Btn_Login").PerformClick();
            Application.DoEvents();
        }

        [Fact]
        public void RightPasswordEndsInTheLicenceMessageAndWritesNoTicket()
        {
            withLoginForm("JPN", (form, messages) =>
            {
                login(form, "admin", "admin");

                // The password check succeeded and recorded the user, but CheckLicense stays
                // false. The licence refusal is a separate step that comes after authentication.
                Assert.Equal("admin", UserInfo.GetInstance().UserId);
                Assert.False(UserInfo.GetInstance().CheckLicense);
                // The only message is C0021, and its text contains 210003. The form stays open
                // with no DialogResult, so the login did not complete.
                Assert.Equal(new[] { "C0021" }, messages.Ids);
                Assert.Contains("210003", messages.Texts[0]);
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.True(form.Visible);
                // No ticket.dat is written in the private data folder when the licence is refused.
                Assert.False(File.Exists(Path.Combine(SystemVariable.PrivateDataFileFolder, "ticket.dat")));
            });
        }

        [Fact]
        public void WrongPasswordShowsTheServerMessageAndTheFormStays()
        {
            withLoginForm("JPN", (form, messages) =>
            {
                // A wrong password raises E0200, and the form stays open with no DialogResult,
                // ready for another try.
                login(form, "user1", "wrong");

                Assert.Equal(new[] { "E0200" }, messages.Ids);
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.True(form.Visible);
            });
        }

        [Fact]
        public void EmptyFieldsAreRequiredBeforeAnyAuthentication()
        {
            withLoginForm("JPN", (form, messages) =>
            {
                var userId = form.Get<DmsTextBox>("Txt_UserId");
                var password = form.Get<DmsTextBox>("Txt_Password");

                // User id empty, with the correct password.
                login(form, "", "admin");
                // a wrong password too: an authentication would answer E0200
                login(form, "admin", "");

                // Two E0001 messages and no E0200 show that neither attempt reached
                // authentication. Each message text contains the label of the field that was left
                // empty.
                Assert.Equal(new[] { "E0001", "E0001" }, messages.Ids);
                Assert.Contains(form.Get<DmsLabel>("Lbl_UserId").Text, messages.Texts[0]);
                Assert.Contains(form.Get<DmsLabel>("Lbl_Password").Text, messages.Texts[1]);
                // The two boxes no longer share a back colour, so the field in error is marked
                // apart from the other.
                Assert.NotEqual(userId.BackColor, password.BackColor);
            });
        }

        [Fact]
        public void AnotherLanguageReloadsLabelsAndMessages()
        {
            withLoginForm("JPN", (form, messages) =>
            {
                var label = form.Get<DmsLabel>("Lbl_UserId");
                string japanese = label.Text;
                // Only the combo changes here. The new language is checked after the login has
                // run.
                form.Get<DmsComboBox>("Cmb_Language").SelectedValue = "ENG";

                try
                {
                    login(form, "admin", "admin");
                    // Reload re-reads the persisted settings, so the asserts below check what was
                    // saved rather than values held in memory.
                    Properties.Settings.Default.Reload();

                    Assert.Equal("ENG", SystemVariable.ApplicationLanguage);
                    Assert.NotEqual(japanese, label.Text);
                    Assert.Equal("User ID", label.Text);
                    Assert.Equal(new[] { "C0021" }, messages.Ids);
                    // The licence message now comes in English, and the label shows its English
                    // text.
                    Assert.StartsWith("Failed to obtain a licence", messages.Texts[0]);
                    // kept for the next start
                    Assert.Equal("ENG", Properties.Settings.Default.AppLanguage);
                    Assert.Equal("admin", Properties.Settings.Default.LastUserId);
                }
                finally
                {
                    // Reset and saved, so the next start and later tests begin without ENG.
                    // LastUserId keeps the value the login wrote.
                    Properties.Settings.Default.AppLanguage = "";
                    Properties.Settings.Default.Save();
                }
            });
        }
    }
}
