/*
 * Exercises the mail screens (SMTP setting, mail-notice list and setting, push-notice list and
 * setting, contract-document notice) by driving their WinForms controls by name through Get<T>
 * inside Ui.Run, after a login that fixes the user every request carries. Results are checked
 * twice: on the open screen, and afterwards through call(), which posts to the same web API the
 * screens use and reads the response JSON. Message boxes are recorded by MessageWatch, whose Ids
 * the tests compare with expected message ids. Forms opened by a click are handled by FormWatch
 * handlers wrapped in guard, and rethrow after the opening call turns a failed assertion inside
 * such a handler into a test failure. Notices a test creates get names made distinct by unique, so
 * repeated runs never meet their own earlier data.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DrawingManagement.Tests.Support;
using DrawingManagement.Window;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Trans;
using FarPoint.Win.Spread;
using Newtonsoft.Json;
using Xunit;

namespace DrawingManagement.Tests
{
    /// <summary>
    /// Mail notices (push-notice list and setting, mail-notice list and setting, contract-document
    /// notices) and the SMTP settings, behind the licence check against the server stand-in.
    /// </summary>
    public class MailTests
    {
        /// <summary>Start-up steps and the login through the server (the licence stays refused).</summary>
        private static void login(string user = "admin")
        {
            // Each test calls this first inside Ui.Run, so UserInfo.GetInstance() already holds
            // the logged-in user when call() builds its requests; "admin" is the default, and the
            // ownership test passes "user1".
            Start.Login(user);
        }

        /// <summary>A dialog's answer that keeps its failure for the test and closes the dialog.</summary>
        private static Action<T> guard<T>(List<Exception> errors, Action<T> body) where T : System.Windows.Forms.Form
        {
            // The returned handler is what FormWatch.On receives and runs with the form that
            // appeared; the body's assertions run against that form while it is open.
            return form =>
            {
                try
                {
                    body(form);
                }
                catch (Exception ex)
                {
                    // The exception is stored instead of leaving the handler, so the code that
                    // opened the form can return normally and the test reaches rethrow(errors),
                    // which throws it there.
                    errors.Add(ex);
                    // Closing ends the form, so the click or menu call that opened it can return;
                    // without this the test would stay on the open form after a failed assertion.
                    form.Close();
                }
            };
        }

        private static void rethrow(List<Exception> errors)
        {
            // An empty list means every guarded handler finished; only the first stored exception
            // is thrown and any later ones are dropped.
            if (errors.Count > 0)
            {
                // ExceptionDispatchInfo rethrows the captured exception with its original stack
                // trace, so the failure points into the handler body rather than here.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(errors[0]).Throw();
            }
        }

        /// <summary>Presses a button whose handler awaits the server (Ui.Run's context brings it back here).</summary>
        private static void press(Button button)
        {
            // PerformClick raises Click synchronously; a handler that awaits the server continues
            // later on the UI thread, so callers follow this with pump until the result shows.
            button.PerformClick();
        }

        /// <summary>Lets the UI thread work until the condition holds (or 10 s pass).</summary>
        private static void pump(Func<bool> until)
        {
            // Callers always follow this with an assertion on the same condition, so a wait that
            // ends without it holding shows up as that assertion failing.
            Ui.Pump(until);
        }

        private static string unique(string name)
        {
            // The GUID's "N" format is 32 hex digits without hyphens; the first six are kept, so
            // unique("一覧A") gives something like "一覧A 3f9a0c". Distinct names matter because a
            // folder refuses a second notice of the same name (E0022).
            return name + " " + Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        /// <summary>A call of the screens' own API as the logged-in user; the response data.</summary>
        private static DmsWebRequest call(string webApi, string procId, Dictionary<string, object> args = null)
        {
            // The request is made for the current login with "MailTests" as its caller name,
            // mirroring how the screens build theirs.
            DmsWebRequest req = new DmsWebRequest(UserInfo.GetInstance(), "MailTests");
            req.WebAPI = webApi;
            req.ProcId = procId;
            // The language is fixed to "JPN", so texts the server returns are the Japanese ones
            // the assertions expect.
            req.Language = "JPN";
            // A null args becomes an empty dictionary, so a call without parameters posts only the
            // API and process ids.
            foreach (var pair in args ?? new Dictionary<string, object>())
            {
                req.SetParams(pair.Key, pair.Value);
            }
            // .Result blocks until the post completes, and the assertion makes any failed post
            // fail the test at once.
            Assert.True(req.DoPostAsync(false, "").Result);
            // The request is returned undisposed because its ResJson is still needed; every caller
            // disposes it through using.
            return req;
        }

        /// <summary>The mail-notice list as the list screen asks for it (all, as administrator).</summary>
        private static DataTable mailNotices()
        {
            // AdminFlg "1" asks for every stored notice as the administrator's list does, so
            // notices of any owner can be found by name.
            using (DmsWebRequest req = call(WebAPIDefine.MailNotice, ProcDefine.P0001, new Dictionary<string, object> { { "AdminFlg", "1" } }))
            {
                // The MailNoticeList entry is a JSON array that Json.NET turns into a DataTable
                // with one column per field.
                return JsonConvert.DeserializeObject<DataTable>(req.ResJson["MailNoticeList"].ToString());
            }
        }

        private static DataRow mailNotice(string name)
        {
            // FirstOrDefault gives null when no row has that name, which is what the delete checks
            // assert; with unique names at most one row matches.
            return mailNotices().Rows.Cast<DataRow>().FirstOrDefault(r => r["MAIL_NOTICE_NAME"].ToString() == name);
        }

        /// <summary>One stored mail notice as the setting screen reads it (edit / copy).</summary>
        private static DmsWebRequest mailNoticeSetting(string id)
        {
            // Returns the request itself so the caller reads any field of ResJson; the caller
            // disposes it.
            return call(WebAPIDefine.selectSettingForEditAndCopyMailNotice, ProcDefine.PROC_LOAD, new Dictionary<string, object> { { "MailNoticeID", id } });
        }

        private static List<string> ids(DmsWebRequest req, string key, string column)
        {
            // For example, ids(req, "NoticeUserList", "USER_ID") on one row whose USER_ID is user1
            // gives ["user1"]. Order is the server's, so assertions against several ids compare in
            // that order.
            return JsonConvert.DeserializeObject<DataTable>(req.ResJson[key].ToString()).Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToList();
        }

        /// <summary>Selects the list row of that shown name (the lists select one row), and presses the select button.</summary>
        private static void choose(ListView list, Button select, string name)
        {
            // the tab that holds the list is brought to the front first, as the user does
            for (Control c = list; c != null; c = c.Parent)
            {
                // The loop climbs from the list up to the form, so every tab page on the way is
                // brought forward, the innermost first; DoEvents lets each tab change finish
                // before the next.
                if (c is TabPage page && page.Parent is TabControl tabs)
                {
                    tabs.SelectedTab = page;
                    Application.DoEvents();
                }
            }
            // Matching uses the last subitem, the same text shown reads, so a name taken from
            // shown can be chosen.
            foreach (ListViewItem item in list.Items)
            {
                // Every other item is deselected, so only the named entry moves; if no entry has
                // that exact text, nothing is selected and the press moves nothing.
                item.Selected = item.SubItems[item.SubItems.Count - 1].Text == name;
            }
            // DoEvents lets the button's work finish before the next choose, so several choices in
            // a row see the updated lists.
            select.PerformClick();
            Application.DoEvents();
        }

        private static List<string> shown(ListView list)
        {
            // The last subitem holds the displayed name; comparing these lists checks what the
            // user sees, in display order.
            return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[i.SubItems.Count - 1].Text).ToList();
        }

        // ------------------------------------------------------------------ SMTP (M0007)

        [Fact]
        public void SmtpSettingsLoadAndSave()
        {
            // All steps run inside Ui.Run, which, per press's note, provides the context awaited
            // handlers resume on.
            Ui.Run(() =>
            {
                login();
                // Without an answer argument, the watch records messages but is given no reply for
                // questions; this test expects none.
                using (var messages = new MessageWatch())
                using (var form = new M0007_MailSmtp())
                {
                    form.Show();
                    Application.DoEvents();
                    // The stored server name is loaded into the form when it is shown.
                    Assert.Equal("127.0.0.1", form.Get<TextBox>("Txt_SmtpServerName").Text);

                    // A port change together with a sender text that is no address: the save must
                    // stop with exactly E0067, and the form must stay undisposed.
                    form.Get<TextBox>("Txt_SmtpPortNo").Text = "2526";
                    form.Get<TextBox>("Txt_notifierAddress").Text = "not an address";
                    form.Get<Button>("Btn_save").PerformClick();
                    pump(() => messages.Ids.Count > 0);
                    Assert.Equal(new[] { "E0067" }, messages.Ids);
                    Assert.False(form.IsDisposed);

                    // A valid sender with authentication on and the same password typed twice;
                    // this save closes the form.
                    form.Get<TextBox>("Txt_notifierAddress").Text = "notice@example.com";
                    form.Get<CheckBox>("Chk_requireSmtpAuth").Checked = true;
                    form.Get<TextBox>("Txt_userid").Text = "mailer";
                    form.Get<TextBox>("Txt_password").Text = "secret";
                    form.Get<TextBox>("Txt_passwordConfirm").Text = "secret";
                    form.Get<Button>("Btn_save").PerformClick();
                    pump(() => form.IsDisposed || !form.Visible);
                    // Not visible is the sign of a successful save; the form itself is disposed
                    // only by the enclosing using.
                    Assert.False(form.Visible);
                }
                // Read back through the screen's own GET process: the port comes back as the
                // string "2526", the auth flag as "1", and user and password as typed.
                using (DmsWebRequest req = call(WebAPIDefine.GET_MAILSMTP, ProcDefine.PROC_ID_GET))
                {
                    Assert.Equal("127.0.0.1", req.ResJson["SmtpServer"].ToString());
                    Assert.Equal("2526", req.ResJson["SmtpPortNo"].ToString());
                    Assert.Equal("notice@example.com", req.ResJson["FromAddress"].ToString());
                    Assert.Equal("1", req.ResJson["SmtpAuthFlg"].ToString());
                    Assert.Equal("mailer", req.ResJson["SmtpUser"].ToString());
                    Assert.Equal("secret", req.ResJson["SmtpPassword"].ToString());
                }
            });
        }

        [Fact]
        public void SmtpPasswordsThatDifferAreNotSaved()
        {
            // The password stored before the attempt is kept, so the end can prove the refused
            // save changed nothing.
            Ui.Run(() =>
            {
                login();
                string before;
                using (DmsWebRequest req = call(WebAPIDefine.GET_MAILSMTP, ProcDefine.PROC_ID_GET))
                {
                    before = req.ResJson["SmtpPassword"].ToString();
                }
                // DialogResult.Yes is the answer given to questions; here it confirms discarding
                // changes when the form closes.
                using (var messages = new MessageWatch(DialogResult.Yes))
                using (var form = new M0007_MailSmtp())
                {
                    form.Show();
                    Application.DoEvents();
                    form.Get<CheckBox>("Chk_requireSmtpAuth").Checked = true;
                    form.Get<TextBox>("Txt_userid").Text = "mailer";
                    // A GUID makes the typed password differ from anything stored, so an unwanted
                    // save would show in the final comparison.
                    form.Get<TextBox>("Txt_password").Text = "one-" + Guid.NewGuid().ToString("N");
                    form.Get<TextBox>("Txt_passwordConfirm").Text = "other";
                    form.Get<Button>("Btn_save").PerformClick();
                    pump(() => messages.Ids.Count > 0);
                    // The mismatch must give only E0119, and the form must stay open for
                    // correction.
                    Assert.Equal(new[] { "E0119" }, messages.Ids);
                    Assert.True(form.Visible);
                    // closing with changes asks Q0008 first
                    form.Close();
                    Application.DoEvents();
                    // The close question follows the earlier error, proving the failed save left
                    // the form marked as changed.
                    Assert.Equal(new[] { "E0119", "Q0008" }, messages.Ids);
                }
                using (DmsWebRequest req = call(WebAPIDefine.GET_MAILSMTP, ProcDefine.PROC_ID_GET))
                {
                    // The stored password equals the one read before, so neither the refused save
                    // nor the discarded close wrote it.
                    Assert.Equal(before, req.ResJson["SmtpPassword"].ToString());
                }
            });
        }

        [Fact]
        public void SmtpChangesDiscardedOnCloseReleaseTheLock()
        {
            Ui.Run(() =>
            {
                // The helper below posts as user1 instead of the logged-in admin: HAITA_KBN
                // "KAKUNIN" with the key M0007 goes to the web API it is given, and the reply's
                // message id is returned.
                login();
                // another user's try at the screen's lock: "" when it is free (it is then theirs)
                Func<string, string> asUser1 = webApi =>
                {
                    using (var req = new DmsWebRequest(UserInfo.GetInstance(), "MailTests"))
                    {
                        req.UserId = "user1";
                        req.WebAPI = webApi;
                        req.SetParams("HAITA_KBN", "KAKUNIN");
                        req.SetParams("KEYS", new[] { "M0007" });
                        Assert.True(req.DoPostAsync().Result);
                        return req.ResMessageId;
                    }
                };
                string whileClosing = null;
                using (var messages = new MessageWatch(DialogResult.Yes))
                using (var form = new M0007_MailSmtp())
                {
                    form.Show();
                    Application.DoEvents();
                    // A change of the port alone marks the form as changed, so closing asks Q0008.
                    form.Get<TextBox>("Txt_SmtpPortNo").Text = "2599";
                    // asked once the screen's own closing handler has run and the close goes ahead
                    form.FormClosing += (s, e) => whileClosing = asUser1("HaitaLock");
                    form.Close();
                    Application.DoEvents();
                    // Q0008 is answered Yes by the watch, so the changes are discarded and the
                    // close goes ahead.
                    Assert.Equal(new[] { "Q0008" }, messages.Ids);
                }
                // user1's lock is released before the assertion, so a failure here still leaves
                // M0007 free for later tests.
                asUser1("HaitaRelease");
                // An empty reply means user1 obtained the lock during the close, so the screen had
                // already given it up when changes were discarded.
                Assert.Equal("", whileClosing);
            });
        }

        // ------------------------------------------------------------------ mail-notice list (G0019)

        /// <summary>Stores a notice through the setting screen's own API; its id.</summary>
        private static string newMailNotice(string name, string folderId = "S0002")
        {
            // The parameters mirror the setting screen's insert: the owner is admin, the
            // recipients are group UG002 only, one subject and one sentence derived from the name,
            // and every other list is empty.
            using (DmsWebRequest req = call(WebAPIDefine.MailNoticeSetting, ProcDefine.Insert, new Dictionary<string, object>
            {
                { "MailNoticeName", name }, { "FolderID", folderId }, { "OwnerUserId", "admin" },
                { "NoticeOffFlg", "0" }, { "CollectUnsendFlg", "0" },
                { "Subject", new List<string> { name + " 件名" } }, { "Sentence", new List<string> { name + " 本文" } },
                { "NoticeUserGroupList", new List<string> { "UG002" } }, { "NoticeUserList", new List<string>() },
                { "NoticeMailToKomokuList", new List<string>() }, { "NoticeCCAddressList", new List<string>() },
                { "NoticeDispKomokuList", new List<string>() },
            }))
            {
                // I0001 is the success reply of the insert; any other id fails the test before the
                // lookup.
                Assert.Equal("I0001", req.ResMessageId);
            }
            // The new id is then looked up by name in the administrator's list, which relies on
            // the name being unique.
            return mailNotice(name)["MAIL_NOTICE_ID"].ToString();
        }

        private static void openRow(G0019_MailNoticeList list, string id)
        {
            // The sheet row chosen is the position of the id in the form's mailNoticeList table,
            // so this relies on the sheet showing the table's rows in the same order.
            SheetView sheet = list.Get<DmsSpread>("Spr_MailNotice").ActiveSheet;
            DataTable table = list.Get<DataTable>("mailNoticeList");
            sheet.ActiveRowIndex = table.Rows.Cast<DataRow>().ToList().FindIndex(r => r["MAIL_NOTICE_ID"].ToString() == id);
            // The private ContextMenu_Open handler is called through reflection with a null
            // sender, as its menu item would call it; it opens the setting form for the active
            // row.
            typeof(G0019_MailNoticeList).GetMethod("ContextMenu_Open", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(list, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void MailNoticeListOpensOneToEditAndDeletesAnother()
        {
            Ui.Run(() =>
            {
                login();
                // Two fresh notices in folder S0002: the first is renamed and gets a user, the
                // second is deleted.
                string first = unique("一覧A"), second = unique("一覧B"), renamed = unique("一覧A改");
                string firstId = newMailNotice(first), secondId = newMailNotice(second);
                var errors = new List<Exception>();
                // DialogResult.Yes also answers the delete question Q0002.
                using (var messages = new MessageWatch(DialogResult.Yes))
                using (var list = new G0019_MailNoticeList())
                {
                    list.Show();
                    Application.DoEvents();
                    DataTable table = list.Get<DataTable>("mailNoticeList");
                    var names = table.Rows.Cast<DataRow>().Select(r => r["MAIL_NOTICE_NAME"].ToString()).ToList();
                    // The seeded notice is listed beside the new ones.
                    Assert.Contains("社内図面 週次通知", names);
                    Assert.Contains(first, names);
                    Assert.Contains(second, names);
                    // The list shows the folder path and the group name for UG002 in place of
                    // their ids.
                    Assert.Equal("図面/社内図面", table.Rows.Cast<DataRow>().First(r => r["MAIL_NOTICE_ID"].ToString() == firstId)["FOLDER_NAME"].ToString());
                    Assert.Equal("品質保証部", table.Rows.Cast<DataRow>().First(r => r["MAIL_NOTICE_ID"].ToString() == firstId)["NOTICE_TARGET"].ToString());

                    // edit: an empty name is refused first, then the new name is saved
                    using (new FormWatch().On(guard<G0020_MailNoticeSetting>(errors, setting =>
                    {
                        Assert.Equal(first, setting.Get<TextBox>("Txt_MailNoticeName").Text);
                        Assert.Equal(new[] { "品質保証部" }, shown(setting.Get<ListView>("Lst_SelectedGroupNoticeTo")));
                        // An empty name makes the save show a message and keep the form; its id is
                        // checked as the first recorded message once the form has closed.
                        setting.Get<TextBox>("Txt_MailNoticeName").Text = "";
                        setting.Get<Button>("Btn_Regist").PerformClick();
                        pump(() => messages.Ids.Count > 0);
                        setting.Get<TextBox>("Txt_MailNoticeName").Text = renamed;
                        // Choosing a user next to the group; the server should then keep both
                        // recipient lists.
                        choose(setting.Get<ListView>("Lst_ListUserNoticeTo"), setting.Get<Button>("Btn_UserSelect"), "一般 太郎");
                        // This save succeeds and closes the form, so openRow can return.
                        setting.Get<Button>("Btn_Regist").PerformClick();
                    })))
                    {
                        // openRow runs inside the watch's using, so the handler is active while
                        // the setting form opens.
                        openRow(list, firstId);
                    }
                    rethrow(errors);
                    Assert.Equal("E0001", messages.Ids.First());

                    // delete: answered Yes to Q0002
                    using (new FormWatch().On(guard<G0020_MailNoticeSetting>(errors, setting => setting.Get<Button>("Btn_Delete").PerformClick())))
                    {
                        openRow(list, secondId);
                    }
                    rethrow(errors);
                    Assert.Contains("Q0002", messages.Ids);
                    // The list's table is read again after both forms closed, so the renamed and
                    // deleted entries show whether the list was refreshed.
                    names = list.Get<DataTable>("mailNoticeList").Rows.Cast<DataRow>().Select(r => r["MAIL_NOTICE_NAME"].ToString()).ToList();
                    Assert.Contains(renamed, names);
                    Assert.DoesNotContain(first, names);
                    Assert.DoesNotContain(second, names);
                }
                using (DmsWebRequest req = mailNoticeSetting(firstId))
                {
                    Assert.Equal(renamed, req.ResJson["MailNoticeName"].ToString());
                    // The group chosen at creation is kept, and the user added in the edit is
                    // stored as user1.
                    Assert.Equal(new[] { "UG002" }, ids(req, "NoticeUserGroupList", "USER_GROUP_ID"));
                    Assert.Equal(new[] { "user1" }, ids(req, "NoticeUserList", "USER_ID"));
                }
                // The deleted notice is gone from the server's list, not only from the screen.
                Assert.Null(mailNotice(second));
            });
        }

        // ------------------------------------------------------------------ mail-notice setting (G0020)

        private static string cell(DmsSpread spread, int row, int col = 0)
        {
            // The column defaults to 0, where the subject, sentence and CC sheets keep their
            // single entry.
            return spread.ActiveSheet.Cells[row, col].Text;
        }

        [Fact]
        public void MailNoticeSettingForAFolderRegistersItsRecipients()
        {
            Ui.Run(() =>
            {
                login();
                string name = unique("仕様書通知");
                using (var messages = new MessageWatch())
                using (var form = new G0020_MailNoticeSetting())
                {
                    // The folder id is set before Show, so loading uses folder S0005 for its label
                    // and default items.
                    form.prmFolderId = "S0005";
                    form.Show();
                    Application.DoEvents();
                    Assert.Equal("文書/仕様書", form.Get<Label>("Lbl_FolderInput").Text);
                    // the folder's attribute group gives the items shown in the mail by default
                    Assert.Equal(new[] { "仕様書.文書番号" }, shown(form.Get<ListView>("Lst_ZokuseiKomoku")));

                    form.Get<TextBox>("Txt_MailNoticeName").Text = name;
                    form.Get<DmsSpread>("Spr_Subject").ActiveSheet.Cells[0, 0].Text = "仕様書が更新されました";
                    form.Get<DmsSpread>("Spr_Sentence").ActiveSheet.Cells[0, 0].Text = "内容を確認してください。";
                    // no recipient yet
                    form.Get<Button>("Btn_Regist").PerformClick();
                    pump(() => messages.Ids.Count > 0);
                    Assert.Equal(new[] { "E0120" }, messages.Ids);

                    // groups filtered by the server on the name's beginning
                    form.Get<TextBox>("Txt_Group").Text = "設";
                    press(form.Get<Button>("Btn_GroupFilter"));
                    pump(() => form.Get<ListView>("Lst_ListGroupNoticeTo").Items.Count == 1);
                    Assert.Equal(new[] { "設計部" }, shown(form.Get<ListView>("Lst_ListGroupNoticeTo")));
                    // Selected from the filtered list, the group's id comes back as UG001 at the
                    // end.
                    choose(form.Get<ListView>("Lst_ListGroupNoticeTo"), form.Get<Button>("Btn_GroupSelect"), "設計部");
                    choose(form.Get<ListView>("Lst_ListUserNoticeTo"), form.Get<Button>("Btn_UserSelect"), "一般 太郎");
                    // Two attribute items become recipients, read back as two group/item keys.
                    choose(form.Get<ListView>("Lst_ListZokuseiTo"), form.Get<Button>("Btn_ZokuseiKomokuSelect"), "客先名");
                    choose(form.Get<ListView>("Lst_ListZokuseiTo"), form.Get<Button>("Btn_ZokuseiKomokuSelect"), "作成日");
                    Assert.Equal(new[] { "設計部" }, shown(form.Get<ListView>("Lst_SelectedGroupNoticeTo")));
                    // Both chosen attribute items have moved to the selected list.
                    Assert.Equal(2, form.Get<ListView>("Lst_SelectedZokuseiKomokuTo").Items.Count);
                    form.Get<DmsSpread>("Spr_CCAddress").ActiveSheet.Cells[0, 0].Text = "cc-spec@example.com";

                    // the recipients' addresses, as the server resolves the group and the user
                    form.Get<TabControl>("Tab_NoticeTo").SelectedIndex = 4;
                    Application.DoEvents();
                    DmsSpread sendTo = form.Get<DmsSpread>("Spr_SendToList");
                    var addresses = Enumerable.Range(0, sendTo.ActiveSheet.RowCount).Select(r => cell(sendTo, r, 3)).ToList();
                    // The addresses are sorted before comparing because the order in which the
                    // server resolves group and user is not fixed.
                    Assert.Equal(new[] { "admin@example.com", "user1@example.com" }, addresses.OrderBy(a => a));

                    // With a recipient now present the same save succeeds and hides the form.
                    form.Get<Button>("Btn_Regist").PerformClick();
                    pump(() => form.IsDisposed || !form.Visible);
                    Assert.False(form.Visible);
                }
                // The list row proves the save and shows the folder path; the stored setting is
                // then read by the row's id.
                DataRow row = mailNotice(name);
                Assert.NotNull(row);
                Assert.Equal("文書/仕様書", row["FOLDER_NAME"].ToString());
                using (DmsWebRequest req = mailNoticeSetting(row["MAIL_NOTICE_ID"].ToString()))
                {
                    Assert.Equal("S0005", req.ResJson["FolderID"].ToString());
                    // Subject and sentence come back as single strings, though the insert sends
                    // them as lists.
                    Assert.Equal("仕様書が更新されました", req.ResJson["Subject"].ToString());
                    Assert.Equal("内容を確認してください。", req.ResJson["Sentence"].ToString());
                    Assert.Equal(new[] { "UG001" }, ids(req, "NoticeUserGroupList", "USER_GROUP_ID"));
                    Assert.Equal(new[] { "user1" }, ids(req, "NoticeUserList", "USER_ID"));
                    // Each mail-to attribute is identified by its group and item ids joined with
                    // "/", sorted so the comparison is independent of server order.
                    Assert.Equal(new[] { "G0001/K003", "G0002/K002" }, JsonConvert.DeserializeObject<DataTable>(req.ResJson["NoticeMailToKomokuList"].ToString())
                        .Rows.Cast<DataRow>().Select(r => r["ZOKUSEI_GROUP_ID"] + "/" + r["ZOKUSEI_KOMOKU_ID"]).OrderBy(k => k));
                    Assert.Equal(new[] { "cc-spec@example.com" }, ids(req, "NoticeCCAddressList", "ADDRESS"));
                    // A single display item is stored, from group G0003: the folder's default,
                    // left unchanged by the test.
                    Assert.Equal(new[] { "G0003" }, ids(req, "NoticeDispKomokuList", "ZOKUSEI_GROUP_ID"));
                }
            });
        }

        /// <summary>The setting screen of 社内図面 as the main window opens it, one of its notices copied (複写).</summary>
        private static G0020_MailNoticeSetting copyOf(string id)
        {
            var form = new G0020_MailNoticeSetting();
            // S0002 is the folder whose notices the combo offers.
            form.prmFolderId = "S0002";
            form.Show();
            Application.DoEvents();
            ComboBox notices = form.Get<ComboBox>("Cmb_MailNotice");
            // The combo's DataTable is searched for the id; an id not in it gives index -1, which
            // leaves no notice selected.
            notices.SelectedIndex = ((DataTable)notices.DataSource).Rows.Cast<DataRow>().ToList().FindIndex(r => r["MAIL_NOTICE_ID"].ToString() == id);
            // Btn_CreateCopy fills the form from the selected notice as a new notice; the caller
            // owns the returned form and disposes it.
            form.Get<Button>("Btn_CreateCopy").PerformClick();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void MailNoticeCopyNeedsANameOfItsOwn()
        {
            Ui.Run(() =>
            {
                login();
                string name = unique("承認通知の写し");
                using (var messages = new MessageWatch())
                using (var form = copyOf("MN0002"))
                {
                    // At least three notices of that folder are offered, the copy's source among
                    // them.
                    Assert.True(((DataTable)form.Get<ComboBox>("Cmb_MailNotice").DataSource).Rows.Count >= 3);
                    Assert.Equal("社内図面 承認通知", form.Get<TextBox>("Txt_MailNoticeName").Text);
                    Assert.Equal(new[] { "管理者" }, shown(form.Get<ListView>("Lst_SelectedUserNoticeTo")));
                    // The source's notice-off setting is copied together with its name and
                    // recipients.
                    Assert.True(form.Get<CheckBox>("Chk_NoticeOff").Checked);

                    // the folder already has a notice of that name
                    form.Get<Button>("Btn_Regist").PerformClick();
                    pump(() => !string.IsNullOrEmpty(form.StatusMessage));
                    Assert.True(form.Visible);
                    // The refusal is the E0022 text filled with the name, shown in the form's
                    // status message and not in a box; the final empty Ids check confirms no box
                    // appeared.
                    Assert.Contains(DrawingManagementCommon.Message.DmsMessage.GetMessageWithId("E0022", "社内図面 承認通知"), form.StatusMessage);

                    form.Get<TextBox>("Txt_MailNoticeName").Text = name;
                    form.Get<Button>("Btn_Regist").PerformClick();
                    pump(() => form.IsDisposed || !form.Visible);
                    Assert.False(form.Visible);
                    Assert.Empty(messages.Ids);
                }
                DataRow row = mailNotice(name);
                Assert.NotNull(row);
                // The copy is stored under a new id, not written over MN0002.
                Assert.NotEqual("MN0002", row["MAIL_NOTICE_ID"].ToString());
                // The off flag "1" was copied and saved.
                Assert.Equal("1", row["MAIL_NOTICE_OFF_FLG"].ToString());
                using (DmsWebRequest req = mailNoticeSetting(row["MAIL_NOTICE_ID"].ToString()))
                {
                    // Subject and user come from the source, though only the name was changed.
                    Assert.Equal("承認のお知らせ", req.ResJson["Subject"].ToString());
                    Assert.Equal(new[] { "admin" }, ids(req, "NoticeUserList", "USER_ID"));
                }
                // the original stays as it was
                Assert.NotNull(mailNotice("社内図面 承認通知"));
            });
        }

        [Fact]
        public void ACopyKeepsTheAttributeRecipientsAndDisplayItemsOfItsSource()
        {
            Ui.Run(() =>
            {
                login();
                string name = unique("週次通知の写し");
                var errors = new List<Exception>();
                using (var messages = new MessageWatch())
                {
                    // The copy gets a new name only, so all other fields are the source's.
                    using (var form = copyOf("MN0001"))
                    {
                        // The copy shows the source's attribute recipient and display item, not
                        // the folder's defaults.
                        Assert.Equal(new[] { "社内図面.図面番号" }, shown(form.Get<ListView>("Lst_SelectedZokuseiKomokuTo")));
                        Assert.Equal(new[] { "社内図面.図面名称" }, shown(form.Get<ListView>("Lst_ZokuseiKomoku")));
                        form.Get<TextBox>("Txt_MailNoticeName").Text = name;
                        form.Get<Button>("Btn_Regist").PerformClick();
                        pump(() => form.IsDisposed || !form.Visible);
                        Assert.False(form.Visible);
                    }
                    // reopened from the list: the same recipients and items as the source
                    using (var list = new G0019_MailNoticeList())
                    {
                        list.Show();
                        Application.DoEvents();
                        var rows = list.Get<DataTable>("mailNoticeList").Rows.Cast<DataRow>().ToList();
                        DataRow copy = rows.First(r => r["MAIL_NOTICE_NAME"].ToString() == name);
                        // The list's target column of the copy equals the source's, so the
                        // recipients were stored as copied.
                        Assert.Equal(rows.First(r => r["MAIL_NOTICE_ID"].ToString() == "MN0001")["NOTICE_TARGET"].ToString(), copy["NOTICE_TARGET"].ToString());
                        using (new FormWatch().On(guard<G0020_MailNoticeSetting>(errors, setting =>
                        {
                            Assert.Equal(new[] { "社内図面.図面番号" }, shown(setting.Get<ListView>("Lst_SelectedZokuseiKomokuTo")));
                            Assert.Equal(new[] { "社内図面.図面名称" }, shown(setting.Get<ListView>("Lst_ZokuseiKomoku")));
                            // The setting form is closed without saving, after its lists were
                            // checked.
                            setting.Close();
                        })))
                        {
                            openRow(list, copy["MAIL_NOTICE_ID"].ToString());
                        }
                        rethrow(errors);
                    }
                    // No message box was shown while copying, saving or reopening.
                    Assert.Empty(messages.Ids);
                }
            });
        }

        // ------------------------------------------------------------------ push notices (G0014, G0015)

        private static DataTable pushNotices()
        {
            // Push notices come from their own API, but the response uses the same MailNoticeList
            // key as the mail notices.
            using (DmsWebRequest req = call(WebAPIDefine.API0007, ProcDefine.PROCID_GET, new Dictionary<string, object> { { "AdminFlg", "1" } }))
            {
                return JsonConvert.DeserializeObject<DataTable>(req.ResJson["MailNoticeList"].ToString());
            }
        }

        private static DataRow pushNotice(string name)
        {
            // As with mail notices, null means no row of that name.
            return pushNotices().Rows.Cast<DataRow>().FirstOrDefault(r => r["PUSH_NOTICE_NAME"].ToString() == name);
        }

        /// <summary>Stores a push notice through the setting screen's own API; its id.</summary>
        private static string newPushNotice(string name)
        {
            // An empty PushNoticeId marks a new notice. The subjects are paired with the languages
            // by position, JPN then ENG, and the single attribute item is K001 of group G0002.
            using (DmsWebRequest req = call(WebAPIDefine.P_M_PUSH_NOTICE_INIT, ProcDefine.REGIST, new Dictionary<string, object>
            {
                { "PushNoticeId", "" }, { "PushNoticeName", name }, { "FolderId", "S0003" }, { "TriggerKbn", "1" },
                { "GroupIdList", new List<string> { "UG003" } }, { "UserIdList", new List<string>() },
                { "SubjectLang", new List<string> { "JPN", "ENG" } }, { "Subject", new List<string> { "登録", "Registered" } },
                { "PushNoticeOffFlg", "0" }, { "ZokuseiGroiupId", "G0002" }, { "ZokuseiKomokuId", "K001" },
            }))
            {
                // I0001 confirms the registration before the id is looked up by name.
                Assert.Equal("I0001", req.ResMessageId);
            }
            return pushNotice(name)["PUSH_NOTICE_ID"].ToString();
        }

        private static void invoke(object form, string handler)
        {
            // GetMethod looks up a private instance handler by name, which is then called like an
            // event with a null sender and empty arguments.
            form.GetType().GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(form, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void PushNoticeListOpensOneToEditWithTheItemPicker()
        {
            Ui.Run(() =>
            {
                login();
                string name = unique("客先図面 通知"), renamed = unique("客先図面 承認通知");
                // The notice is created in folder S0003 through the API, so the list shows it when
                // it loads.
                string id = newPushNotice(name);
                var errors = new List<Exception>();
                using (var messages = new MessageWatch())
                using (var list = new G0014_MailList())
                {
                    list.Show();
                    Application.DoEvents();
                    DataTable table = list.Get<DataTable>("mailNoticeList");
                    DataRow row = table.Rows.Cast<DataRow>().First(r => r["PUSH_NOTICE_ID"].ToString() == id);
                    // A seeded push notice appears next to the created one.
                    Assert.Contains(table.Rows.Cast<DataRow>(), r => r["PUSH_NOTICE_NAME"].ToString() == "社内図面 登録通知");
                    Assert.Equal("図面/客先図面", row["FOLDER_NAME"].ToString());
                    // The trigger "1" the notice was stored with is shown as 登録時.
                    Assert.Equal("登録時", row["TRIGGER_KBN"].ToString());

                    using (new FormWatch().On(guard<G0015_MailSetting>(errors, setting =>
                    {
                        Assert.Equal(name, setting.Get<TextBox>("Txt_PushNoticeName").Text);
                        Assert.Equal("登録時", setting.Get<ComboBox>("Cmb_NoticeTrigger").Text);
                        Assert.Equal(new[] { "営業部" }, shown(setting.Get<ListView>("Lst_SelectedGroupNoticeTo")));
                        Assert.Equal(new[] { "客先図面.客先図番" }, shown(setting.Get<ListView>("Lst_ZokuseiKomoku")));
                        // Edit mode is turned on before any field is changed.
                        setting.Get<Button>("Btn_Edit").PerformClick();
                        Application.DoEvents();
                        // an empty name is refused
                        setting.Get<TextBox>("Txt_PushNoticeName").Text = "";
                        setting.Get<Button>("Btn_Regist").PerformClick();
                        pump(() => messages.Ids.Count > 0);
                        setting.Get<TextBox>("Txt_PushNoticeName").Text = renamed;
                        // The trigger is set by its value "3", which the server returns as
                        // TriggerKbn.
                        setting.Get<ComboBox>("Cmb_NoticeTrigger").SelectedValue = "3";
                        choose(setting.Get<ListView>("Lst_ListUserNoticeTo"), setting.Get<Button>("Btn_UserSelect"), "一般 太郎");
                        // the picker: the whole group 客先図面 (its first item is there already)
                        using (new FormWatch().On(guard<G0015_Dialog>(errors, dialog =>
                        {
                            var picker = dialog.Get<DrawingManagement.Form.UcKomokuSelect>("ucKomokuSelect");
                            TreeView tree = picker.Get<TreeView>("Tree_Komoku");
                            // The picker's top nodes are the attribute groups, in this order.
                            Assert.Equal(new[] { "社内図面", "客先図面", "仕様書" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => n.Text == "客先図面");
                            // Adding the whole group node adds its items; the item already
                            // selected is not added twice, as the next assertion shows.
                            picker.Get<Button>("Btn_Add").PerformClick();
                            dialog.Get<Button>("Btn_OK").PerformClick();
                        })))
                        {
                            // The button opens the picker, answered by the inner watch; its
                            // handler presses OK, which closes the picker.
                            setting.Get<Button>("Btn_ZokuseiEdit").PerformClick();
                        }
                        // Three items now, the one already selected first.
                        Assert.Equal(new[] { "客先図面.客先図番", "客先図面.客先名", "客先図面.参照URL" }, shown(setting.Get<ListView>("Lst_ZokuseiKomoku")));
                        // The save closes the setting form, and the opening call then returns.
                        setting.Get<Button>("Btn_Regist").PerformClick();
                    })))
                    {
                        // The row is made active by its table position, as openRow does for mail
                        // notices.
                        list.Get<DmsSpread>("Spr_MailNotice").ActiveSheet.ActiveRowIndex = table.Rows.IndexOf(row);
                        invoke(list, "ContextMenu_Open");
                    }
                    rethrow(errors);
                    // The refusal of the empty name was the first message recorded.
                    Assert.Equal("E0001", messages.Ids.First());
                    Assert.Contains(list.Get<DataTable>("mailNoticeList").Rows.Cast<DataRow>(), r => r["PUSH_NOTICE_NAME"].ToString() == renamed);
                }
                // The EDIT process reads the stored push notice of folder S0003 by id, as the
                // setting screen does.
                using (DmsWebRequest req = call(WebAPIDefine.P_M_PUSH_NOTICE_INIT, ProcDefine.EDIT, new Dictionary<string, object> { { "FolderId", "S0003" }, { "PushNoticeId", id } }))
                {
                    Assert.Equal(renamed, req.ResJson["PushNoticeName"].ToString());
                    Assert.Equal("3", req.ResJson["TriggerKbn"].ToString());
                    // The group was left as created; the user and the two added items are stored
                    // alongside it.
                    Assert.Equal(new[] { "UG003" }, ids(req, "GroupSelectList", "USER_GROUP_ID"));
                    Assert.Equal(new[] { "user1" }, ids(req, "UserSelectList", "USER_ID"));
                    Assert.Equal(new[] { "K001", "K002", "K003" }, ids(req, "ZokuseiKomokuList", "ZOKUSEI_KOMOKU_ID"));
                    // Both language subjects are kept as registered, since the edit did not touch
                    // them.
                    Assert.Equal(new[] { "登録", "Registered" }, ids(req, "SubjectList", "PUSH_NOTICE_DIS_STRING"));
                }
            });
        }

        // ------------------------------------------------------------------ contract-document notices (G0021)

        [Fact]
        public void ContractNoticesAreRegisteredWithTheirMailTexts()
        {
            Ui.Run(() =>
            {
                login();
                // A unique alert text, so the final check can tell this run's text from any stored
                // earlier.
                string alert = unique("期限が近づいています");
                var errors = new List<Exception>();
                // The handler is registered before the menu click below, since that click is what
                // opens the notice form.
                using (var messages = new MessageWatch())
                using (var main = new G0002_Main())
                using (new FormWatch().On(guard<G0021_KeiyakusyoNotice>(errors, form =>
                {
                    ComboBox kinds = form.Get<ComboBox>("Cmb_NoticeList");
                    // The kinds offered come from an attribute's select values, two in the seed
                    // data.
                    Assert.Equal(new[] { "組立図", "部品図" }, ((DataTable)kinds.DataSource).Rows.Cast<DataRow>().Select(r => r["ZOKUSEI_SELECT_VALUE"].ToString()));
                    ComboBox dates = form.Get<ComboBox>("Cmb_SendDate1");
                    Assert.Contains("作成日", ((DataTable)dates.DataSource).Rows.Cast<DataRow>().Select(r => r["KomokuName"].ToString()));

                    // 組立図: one date, 30 days after 作成日
                    kinds.SelectedIndex = 0;
                    form.Get<TextBox>("Txt_Subject").Text = "組立図の契約期限";
                    form.Get<CheckBox>("Chk_SendDate1").Checked = true;
                    form.Get<TextBox>("Txt_SendDate1").Text = "30";
                    dates.SelectedValue = "G0001/K003";
                    // 部品図: its subject forgotten first
                    kinds.SelectedIndex = 1;
                    Application.DoEvents();
                    // Kind 1 is left without a subject, so the save must give only E0001 and keep
                    // the form.
                    form.Get<TextBox>("Txt_Subject").Text = "";
                    form.Get<Button>("Btn_Regist").PerformClick();
                    pump(() => messages.Ids.Count > 0);
                    Assert.Equal(new[] { "E0001" }, messages.Ids);
                    Assert.True(form.Visible);

                    // Kind 1 is selected again before its valid entries are filled.
                    kinds.SelectedIndex = 1;
                    form.Get<TextBox>("Txt_Subject").Text = "部品図の契約期限";
                    // Kind 1 uses the second send-date slot, with 7 and the same base date key.
                    form.Get<CheckBox>("Chk_SendDate2").Checked = true;
                    form.Get<TextBox>("Txt_SendDate2").Text = "7";
                    form.Get<ComboBox>("Cmb_SendDate2").SelectedValue = "G0001/K003";

                    // the mail texts: the alert text changed
                    using (new FormWatch().On(guard<G0021_Dialog>(errors, dialog =>
                    {
                        // The text box first shows the stored text for the check; choosing
                        // Rad_Warning shows the alert text instead.
                        Assert.Equal("契約書の確認が必要です。", dialog.Get<TextBox>("Txt_Sentence").Text);
                        dialog.Get<RadioButton>("Rad_Warning").Checked = true;
                        Assert.Equal("契約期限が近づいています。", dialog.Get<TextBox>("Txt_Sentence").Text);
                        dialog.Get<TextBox>("Txt_Sentence").Text = alert;
                        // The dialog's save stores the changed alert text and closes the dialog.
                        dialog.Get<Button>("Btn_Regist").PerformClick();
                    })))
                    {
                        form.Get<Button>("Btn_SetSentence").PerformClick();
                    }
                    rethrow(errors);

                    // This save succeeds, and hiding the form ends the handler.
                    form.Get<Button>("Btn_Regist").PerformClick();
                    pump(() => form.IsDisposed || !form.Visible);
                    Assert.False(form.Visible);
                })))
                {
                    // マスタメンテ > 契約書ﾌｧｲﾙ通知設定, as the seed's options offer it
                    main.Show();
                    Application.DoEvents();
                    // The drop-down handler is called as the menu opens, since it sets which
                    // master items are available.
                    main.Call("menuMaster_DropDownOpening", null, EventArgs.Empty);
                    ToolStripItem item = main.Get<ToolStripItem>("menuKeiyakusyoNotice");
                    // The contract-notice item must be both available and enabled for the seed's
                    // options before it is clicked.
                    Assert.True(item.Available && item.Enabled);
                    // The click opens the notice form, and the guarded handler runs the whole
                    // scenario before this returns.
                    item.PerformClick();
                    rethrow(errors);
                }
                // The Init type reads back the saved settings and the registered notices.
                using (DmsWebRequest req = call(WebAPIDefine.API_SPR_KEIYAKUSYO_NOTICE, ProcDefine.PROCKEY_KEIYAKU_BTN_KAKUNIN, new Dictionary<string, object> { { "Type", "Init" } }))
                {
                    DataTable settings = JsonConvert.DeserializeObject<DataTable>(req.ResJson["NoticeSettingList"].ToString());
                    Assert.Equal(new[] { "組立図の契約期限", "部品図の契約期限" }, settings.Rows.Cast<DataRow>().Select(r => r["SUBJECT"].ToString()).OrderBy(t => t));
                    // Kind 0 has ZOKUSEI_SELECT_ID "1"; its first date is enabled with the 30 and
                    // the base date key entered.
                    DataRow first = settings.Rows.Cast<DataRow>().First(r => r["ZOKUSEI_SELECT_ID"].ToString() == "1");
                    Assert.Equal("1", first["YUKO_FLG1"].ToString());
                    Assert.Equal("30", first["ADD_VALUE1"].ToString());
                    Assert.Equal("G0001/K003", first["DATE_CALC_KBN1"].ToString());
                    DataTable registered = JsonConvert.DeserializeObject<DataTable>(req.ResJson["RegisteredNoticeList"].ToString());
                    // Registered notices exist after the save.
                    Assert.NotEmpty(registered.Rows);
                }
                // The mail texts are read through the common API.
                using (DmsWebRequest req = call(WebAPIDefine.DmsCommonWebApi, ProcDefine.PROC_SELECT, new Dictionary<string, object> { { "Type", "Mail" } }))
                {
                    DataTable texts = JsonConvert.DeserializeObject<DataTable>(req.ResJson["SentenceList"].ToString());
                    // The ALERT text is this run's unique text, while CHK_ON keeps its stored
                    // text.
                    Assert.Equal(alert, texts.Rows.Cast<DataRow>().First(r => r["KBN_KEY"].ToString() == "ALERT")["SENTENCE"].ToString());
                    Assert.Equal("契約書の確認が必要です。", texts.Rows.Cast<DataRow>().First(r => r["KBN_KEY"].ToString() == "CHK_ON")["SENTENCE"].ToString());
                }
            });
        }

        // ------------------------------------------------------------------ rules the jobs rest on

        [Fact]
        public void AUserListsOnlyTheNoticesTheyOwn()
        {
            Ui.Run(() =>
            {
                // Logged in as user1, both lists show only that user's notices.
                login("user1");
                using (var messages = new MessageWatch())
                using (var mails = new G0019_MailNoticeList())
                using (var pushes = new G0014_MailList())
                {
                    mails.Show();
                    pushes.Show();
                    Application.DoEvents();
                    // Every listed mail notice has the same owner; notices that newMailNotice
                    // stores with owner admin are therefore left out.
                    var owners = mails.Get<DataTable>("mailNoticeList").Rows.Cast<DataRow>().Select(r => r["OWNER_USER_NAME"].ToString()).Distinct();
                    Assert.Equal(new[] { "一般 太郎" }, owners);
                    // The seeded notice owned by user1 is listed.
                    Assert.Contains(mails.Get<DataTable>("mailNoticeList").Rows.Cast<DataRow>(), r => r["MAIL_NOTICE_NAME"].ToString() == "社内図面 承認通知");
                    // Exactly one push notice is listed for this user.
                    Assert.Equal(new[] { "仕様書 更新通知" }, pushes.Get<DataTable>("mailNoticeList").Rows.Cast<DataRow>().Select(r => r["PUSH_NOTICE_NAME"].ToString()));
                    Assert.Empty(messages.Ids);
                }
            });
        }

        [Fact]
        public void ANoticeDeletedMeanwhileDoesNotOpen()
        {
            Ui.Run(() =>
            {
                login();
                string name = unique("消える通知");
                // The notice exists when the list loads, so its row is there.
                string id = newMailNotice(name);
                var errors = new List<Exception>();
                using (var messages = new MessageWatch())
                using (var list = new G0019_MailNoticeList())
                {
                    list.Show();
                    Application.DoEvents();
                    // The notice is deleted through the API after the list loaded, so the list
                    // still shows a row the server no longer has.
                    using (DmsWebRequest req = call(WebAPIDefine.MailNoticeSetting, ProcDefine.Delete, new Dictionary<string, object> { { "MailNoticeID", id } }))
                    {
                        Assert.Equal("I0001", req.ResMessageId);
                    }
                    // The watch is kept in a variable so that Seen can be read after its using
                    // ends.
                    var watch = new FormWatch().On(guard<G0020_MailNoticeSetting>(errors, setting => setting.Close()));
                    using (watch)
                    {
                        openRow(list, id);
                        // DoEvents lets any form the open started appear while the watch is still
                        // active.
                        Application.DoEvents();
                    }
                    // the server's answer (E0085) stops the open; the list shows no message of its own
                    Assert.Empty(watch.Seen);
                    Assert.Empty(messages.Ids);
                }
            });
        }
    }
}
