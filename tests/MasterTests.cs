using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DrawingManagement.Tests.Support;
using DrawingManagement.Window;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Trans;
using FarPoint.Win.Spread;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DrawingManagement.Tests
{
    /// <summary>
    /// The masters behind the licence check: attributes and attribute items (M0003), users, groups and
    /// roles (M0004), system settings (M0005), against the server stand-in.
    /// </summary>
    public class MasterTests
    {
        /// <summary>The program's start-up steps and a login through the server (the licence stays refused).</summary>
        private static void login(string userId = "admin", string password = "admin")
        {
            Start.Init();
            Assert.True(UserInfo.GetInstance().Authenticate(userId, password, "JPN", "Program"));
            Assert.False(UserInfo.GetInstance().CheckLicense);
        }

        /// <summary>Pumps the UI until the condition holds (async handlers finish on the UI thread).</summary>
        private static void pump(Func<bool> until, int milliseconds = 5000)
        {
            Application.DoEvents();
            Ui.Pump(until, milliseconds);
        }

        /// <summary>A call of a screen's own API as the logged-in user.</summary>
        private static JObject post(string webApi, string procId, params object[] keyValues)
        {
            using (var req = new DmsWebRequest(UserInfo.GetInstance(), "Program"))
            {
                req.WebAPI = webApi;
                req.ProcId = procId;
                for (int i = 0; i < keyValues.Length; i += 2)
                {
                    req.SetParams((string)keyValues[i], keyValues[i + 1]);
                }
                Assert.True(req.DoPostAsync(false, "").Result);
                var answer = new JObject { ["MessageId"] = req.ResMessageId ?? "" };
                if (req.ResJson != null)
                {
                    answer["Data"] = req.ResJson;
                }
                return answer;
            }
        }

        /// <summary>The users as the user master loads them.</summary>
        private static JArray users()
        {
            return (JArray)post(WebAPIDefine.USER, ProcDefine.PROC_ID_LOAD, "ProcType", "LOAD_USER_MASTER")["Data"]["SelectUserList"];
        }

        private static JObject user(string id)
        {
            return users().Cast<JObject>().Single(u => (string)u["USER_ID"] == id);
        }

        /// <summary>The attribute items (live, or the working copy).</summary>
        private static JArray komoku(bool temp)
        {
            return (JArray)post(CustomWebAPI.M0003_ZokuseiMaster, ProcDefine.P00001, "ProcType", "LOAD_KOMOKU", "IS_TEMP", temp ? "1" : "0")["Data"]["KomokuList"];
        }

        private static int rowOf(DmsSpread spread, string column, string value)
        {
            var table = (DataTable)spread.DataSource;
            for (int i = 0; i < table.Rows.Count; i++)
            {
                if (table.Rows[i][column].ToString() == value)
                {
                    return i;
                }
            }
            return -1;
        }

        // ---- M0003: attribute groups and attribute items ----

        /// <summary>Calls a handler of a form (the event a grid raises on a user's click).</summary>
        private static void call(object form, string handler, params object[] args)
        {
            var method = form.GetType().GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
            Assert.NotNull(method);
            method.Invoke(form, args);
        }

        private static string[] names(JArray items)
        {
            return items.Select(i => (string)i["KOMOKU_NAME"]).ToArray();
        }

        [Fact]
        public void AnAttributeItemInUseIsDeletedOnlyAfterConfirmation()
        {
            Ui.Run(() =>
            {
                login();
                using (var messages = new MessageWatch(DialogResult.OK))
                using (var form = new M0003_Komoku())
                {
                    // as the attribute master opens it for the holder of the attribute lock
                    form.isTempRead = true;
                    form.Show();
                    Application.DoEvents();
                    var list = form.Get<DmsSpread>("Spr_KomokuList");
                    foreach (var name in new[] { "図面名称", "重量" })
                    {
                        list.ActiveSheet.SetActiveCell(rowOf(list, "KOMOKU_NAME", name), 1);
                        call(form, "Spr_KomokuList_SelectionChanged", list, null);
                        form.Get<DmsButton>("Btn_KomokuDel").PerformClick();
                        Application.DoEvents();
                    }
                    // 図面名称 is used by a group: the question is declined; 重量 is used by none
                    Assert.Equal(new[] { "Q0002", "Q0013", "Q0002", "I0001" }, messages.Ids);
                }
                var items = names(komoku(true));
                Assert.Contains("図面名称", items);
                Assert.DoesNotContain("重量", items);
            });
        }

        // ---- M0004: users, groups and roles ----

        /// <summary>Selects the grid row of a user the way the user grid's handlers read it.</summary>
        private static void selectUser(M0004_User form, string userId)
        {
            var spread = form.Get<DmsSpread>("Spr_User");
            int row = rowOf(spread, "USER_ID", userId);
            Assert.True(row >= 0, userId);
            spread.ActiveSheet.ClearSelection();
            spread.ActiveSheet.AddSelection(row, -1, 1, -1);
        }

        [Fact]
        public void RetiringUsersFromTheUserMaster()
        {
            Ui.Run(() =>
            {
                login();
                using (var messages = new MessageWatch())
                using (var form = new M0004_User())
                {
                    form.Show();
                    Application.DoEvents();
                    foreach (var id in new[] { "kretire1", "admin", "kretire2" })
                    {
                        selectUser(form, id);
                        form.Get<DmsButton>("Btn_DelUser").PerformClick();
                        pump(() => false, 300);
                    }
                    // the logged-in user cannot retire themselves
                    Assert.Equal(new[] { "E0031" }, messages.Ids);
                }
                Assert.Equal("1", (string)user("kretire1")["DEL_FLG"]);
                Assert.Equal("1", (string)user("kretire2")["DEL_FLG"]);
                Assert.Equal("", (string)user("kretire2")["NOW_GROUP_ID"]);
                Assert.Equal("0", (string)user("admin")["DEL_FLG"]);
                // a retired user can no longer log in
                using (var messages = new MessageWatch())
                {
                    Assert.False(UserInfo.GetInstance().Authenticate("kretire1", "kretire1", "JPN", "Program"));
                    Assert.Equal(new[] { "E0200" }, messages.Ids);
                }
            });
        }

        [Fact]
        public void AccountDialogSavesTheLoggedInUsersMailAndPassword()
        {
            Ui.Run(() =>
            {
                login("kaccount", "kaccount");
                using (var messages = new MessageWatch())
                using (var dialog = new M0004_Dialog())
                {
                    dialog.LoginUserEdit = true;
                    dialog.Show();
                    Application.DoEvents();
                    Assert.Equal("kaccount", dialog.Get<DmsTextBox>("Txt_UserId").Text);
                    Assert.Equal("設定 花子", dialog.Get<DmsTextBox>("Txt_UserName").Text);
                    Assert.False(dialog.Get<DmsTextBox>("Txt_UserName").Enabled);

                    // a malformed mail address is refused by the dialog
                    dialog.Get<DmsTextBox>("Txt_MailAddress").Text = "hanako-at-example";
                    dialog.Get<DmsButton>("Btn_Regist").PerformClick();
                    pump(() => messages.Ids.Count > 0);
                    Assert.Equal(new[] { "E0067" }, messages.Ids);
                    Assert.True(dialog.Visible);

                    dialog.Get<DmsTextBox>("Txt_MailAddress").Text = "hanako@example.com";
                    dialog.Get<DmsTextBox>("Txt_Password").Text = "hanako2";
                    dialog.Get<DmsButton>("Btn_Regist").PerformClick();
                    pump(() => !dialog.Visible);
                    Assert.False(dialog.Visible);
                }
                var saved = user("kaccount");
                Assert.Equal("hanako@example.com", (string)saved["EMAIL"]);
                Assert.Equal("R0002", (string)saved["ROLL_ID"]);
                using (var messages = new MessageWatch())
                {
                    Assert.True(UserInfo.GetInstance().Authenticate("kaccount", "hanako2", "JPN", "Program"));
                    Assert.False(UserInfo.GetInstance().Authenticate("kaccount", "kaccount", "JPN", "Program"));
                }
            });
        }

        [Fact]
        public void OnlyAnAdministratorChangesAnotherUser()
        {
            Ui.Run(() =>
            {
                login("user1", "user1");
                var answer = post(WebAPIDefine.UserGroup, ProcDefine.PROC_S, "ProcType", "SAVE_USER", "USER_ID", "admin", "USER_NM", "x",
                    "PASSWORD", DrawingManagementCommon.Utility.StringUtility.Encryption("x"), "PERMISSION_ADM", "1", "EMAIL", "",
                    "ROLL_ID", "R0001", "SSO_RELATION", "0", "USER_NM_KANA", "", "DEL_FLG", "0");
                Assert.Equal("E0101", (string)answer["MessageId"]);
                Assert.Equal("管理者", (string)user("admin")["USER_NM"]);
            });
        }

        // ---- M0005: system settings ----

        [Fact]
        public void SystemSettingsLoadAndSave()
        {
            Ui.Run(() =>
            {
                login();
                var before = (JObject)post(WebAPIDefine.M0005_SystemSetting, ProcDefine.PROC_INIT)["Data"]["SystemSettingData"];
                try
                {
                    using (var messages = new MessageWatch())
                    using (var form = new M0005_SystemSetting())
                    {
                        form.Show();
                        Application.DoEvents();
                        Assert.Equal((string)before["SearchLimit"], form.Get<DmsTextBox>("Txt_SearchLimit").Text);
                        Assert.Equal((string)before["ThumbnailLimit"], form.Get<DmsTextBox>("Txt_ThumbnailLimit").Text);
                        Assert.Equal((string)before["SecurityLv"], form.Get<DmsTextBox>("Txt_SecurityLevel").Text);

                        // a thumbnail limit above the search limit is refused by the form
                        form.Get<DmsTextBox>("Txt_SearchLimit").Text = "300";
                        form.Get<DmsTextBox>("Txt_ThumbnailLimit").Text = "301";
                        form.Get<DmsButton>("Btn_Save").PerformClick();
                        pump(() => messages.Ids.Count > 0);
                        Assert.Equal(new[] { "E0007" }, messages.Ids);
                        Assert.True(form.Visible);

                        form.Get<DmsTextBox>("Txt_ThumbnailLimit").Text = "250";
                        form.Get<DmsCheckbox>("Chk_RecordDelAdminOnly").Checked = true;
                        form.Get<DmsButton>("Btn_Save").PerformClick();
                        pump(() => !form.Visible);
                        Assert.False(form.Visible);
                    }
                    var after = (JObject)post(WebAPIDefine.M0005_SystemSetting, ProcDefine.PROC_INIT)["Data"]["SystemSettingData"];
                    Assert.Equal("300", (string)after["SearchLimit"]);
                    Assert.Equal("250", (string)after["ThumbnailLimit"]);
                    Assert.Equal("1", (string)after["RecordAdminDelFlg"]);
                    Assert.Equal((string)before["SecurityLv"], (string)after["SecurityLv"]);
                }
                finally
                {
                    // the seed values again, for the other tests
                    post(WebAPIDefine.M0005_SystemSetting, ProcDefine.PROC_UPDATE, "RecordAdminDelFlg", (string)before["RecordAdminDelFlg"],
                        "SecurityLv", (string)before["SecurityLv"], "SearchLimit", (string)before["SearchLimit"], "ThumbnailLimit", (string)before["ThumbnailLimit"]);
                }
            });
        }

        [Fact]
        public void SystemSettingsAreSavedByAdministratorsOnly()
        {
            Ui.Run(() =>
            {
                login("user1", "user1");
                var answer = post(WebAPIDefine.M0005_SystemSetting, ProcDefine.PROC_UPDATE, "RecordAdminDelFlg", "1", "SecurityLv", "1", "SearchLimit", "10", "ThumbnailLimit", "5");
                Assert.Equal("E0101", (string)answer["MessageId"]);
                Assert.NotEqual("10", (string)post(WebAPIDefine.M0005_SystemSetting, ProcDefine.PROC_INIT)["Data"]["SystemSettingData"]["SearchLimit"]);
            });
        }
    }
}
