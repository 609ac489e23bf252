/*
 * Drives the record-file commands end to end through the real forms. Each test runs its body on
 * the UI thread through Ui.Run, logs in and opens G0002_Main with open, selects record rows with
 * select, then calls a private click handler by name with menu. It checks the outcome through
 * MessageWatch (the message ids and texts shown), Commands (the arguments given to external
 * programs such as lp and xdg-open), FormWatch (dialogs answered as they appear) and Records.Info,
 * which reads a record's state back from the server. download and security query the server
 * directly, so a result can be checked apart from the UI. Most tests change server-side records,
 * so each works only on its own record ids.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DrawingManagement.Common;
using DrawingManagement.Form;
using DrawingManagement.Popup;
using DrawingManagement.Tests.Support;
using DrawingManagement.Window;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Node;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Window;
using FarPoint.Win.Spread;
using Newtonsoft.Json.Linq;
using Xunit;
using WinForm = System.Windows.Forms.Form;

namespace DrawingManagement.Tests
{
    /// <summary>
    /// A record's files behind the licence check: open, print and save, moving a check-out to this PC,
    /// related files, check-in, check-out cancel, the check-out / revision-up dialog, record security and
    /// the PDF preview, started from the main window's record list as the user starts them. The records are
    /// this area's own (folder 仕様書, S0005).
    /// </summary>
    public class FileTests
    {
        /// <summary>
        /// Folder id that open looks for in the main window's tree; First throws
        /// InvalidOperationException if no node of that type carries it.
        /// </summary>
        private const string FOLDER = "S0005";

        /// <summary>
        /// Lazily yields every node in pre-order: a node, then all of its descendants, then its
        /// next sibling, at every depth.
        /// </summary>
        private static IEnumerable<TreeNode> all(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in all(node.Nodes))
                {
                    yield return child;
                }
            }
        }

        /// <summary>A stored file's bytes as the server hands them out (FileDownload of that file id).</summary>
        private static string download(string recordId, string fileId, bool pdf = false, string user = null)
        {
            // A fresh, uniquely named folder per call, so a download never reads a file left there
            // by an earlier call; the read below expects the bytes at dir/file.
            string dir = Path.Combine(Path.GetTempPath(), "dm-files-" + Guid.NewGuid().ToString("N"));
            using (var req = new DmsWebRequest(UserInfo.GetInstance(), "FileTests"))
            {
                // With a user given, the request carries that id instead of the logged-in user's,
                // which is how TheCheckOutDialogHoldsItsRecordsUntilItCloses acts as user1 through
                // the same request type.
                if (user != null)
                {
                    req.UserId = user;
                }
                req.WebAPI = "FileDownload";
                req.SetParams("RECORD_ID", recordId);
                req.SetParams("FILE_ID", fileId);
                // The pdf flag travels as 1 or 0; CHECK_SECURITY is always sent as 1, which is
                // what lets FilesOfARecordWithSecurityAreRefusedToOtherUsers see a refusal here.
                req.SetParams("PDF", pdf ? "1" : "0");
                req.SetParams("CHECK_SECURITY", "1");
                // A failed download returns refused plus the server's message id instead of
                // throwing, so a test can assert it as one string, for example refused E0101;
                // .Result blocks the UI thread until the request ends.
                if (!req.DoDownload(dir, "file").Result)
                {
                    return "refused " + req.ResMessageId;
                }
                // Read as text: the tests compare it with PDF text operators or with the plain
                // strings they wrote before a check-in.
                return File.ReadAllText(Path.Combine(dir, "file"));
            }
        }

        /// <summary>Logs in, opens the main window as the program does and lists this area's folder.</summary>
        private static G0002_Main open(params string[] recordIds)
        {
            // Init and Authenticate prepare the shared UserInfo instance that every request in
            // these tests uses; a failed login stops the test here.
            Start.Init();
            Assert.True(UserInfo.GetInstance().Authenticate("admin", "admin", "JPN", "Program"));
            // the records the test works on, as the server holds them now
            Assert.Equal(recordIds.Length, Records.Info(recordIds).Values.Count(r => string.IsNullOrEmpty(r.MessageId)));
            var main = new G0002_Main();
            // Show plus DoEvents lets the form's load handlers run before the tree is searched.
            main.Show();
            Application.DoEvents();
            // Searches the whole tree, not only its roots, and selects the node before the click,
            // as a real click would.
            DmsNodeItem item = all(main.Get<UcCommonTree>("Tree_System").TreeControl.Nodes).OfType<DmsNodeItem>().First(n => n.FOLDER_ID == FOLDER);
            item.TreeView.SelectedNode = item;
            // The private mouse-click handler is called directly with a left click just inside the
            // node's bounds; this is what lists the folder's records in sprResult, which select
            // reads.
            main.Call("Tree_System_NodeMouseClick", item.TreeView, new TreeNodeMouseClickEventArgs(item, MouseButtons.Left, 1, item.Bounds.Left + 2, item.Bounds.Top + 2));
            Application.DoEvents();
            return main;
        }

        /// <summary>Selects the rows of these records in the list, as the user does before a command.</summary>
        private static void select(G0002_Main main, params string[] recordIds)
        {
            var spread = main.Get<FpSpread>("sprResult");
            // The grid is bound to a DataTable, and a record's row index in that table is used as
            // its row on the sheet, so this assumes the sheet shows the rows in table order.
            DataTable table = (DataTable)spread.DataSource;
            // Clearing first means a call with no ids leaves nothing selected, which the first
            // print test relies on.
            spread.ActiveSheet.ClearSelection();
            foreach (string id in recordIds)
            {
                // An id that is not in the list makes Select return an empty array, and [0] then
                // throws IndexOutOfRangeException; the id is put into the filter between quotes as
                // it stands.
                int row = table.Rows.IndexOf(table.Select("RECORD_ID = '" + id + "'")[0]);
                spread.ActiveSheet.AddSelection(row, 0, 1, 1);
            }
            // Runs the window's private getSelectedRecordIds, passing true, so the window takes in
            // the selection set above before any command runs.
            main.Call("getSelectedRecordIds", true);
        }

        /// <summary>A click on one of the main window's record commands.</summary>
        private static void menu(G0002_Main main, string handler)
        {
            // Handlers are private, so Call invokes them by name with a null sender; Pump's
            // condition is never true, so it keeps the message loop running until the 300 limit
            // runs out, giving the command's dialogs and queued work their turn.
            main.Call(handler, null, EventArgs.Empty);
            Ui.Pump(() => false, 300);
        }

        private static string tempDir()
        {
            // Each call makes a new empty folder under the temp path; nothing in these tests
            // deletes it.
            string dir = Path.Combine(Path.GetTempPath(), "dm-files-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void PrintsAndOpensThePdfsOfTheSelectedRecords()
        {
            Ui.Run(() =>
            {
                using (var commands = new Commands())
                using (var messages = new MessageWatch())
                using (var main = open("DR0000201", "DR0000202"))
                {
                    // nothing selected yet: refused before anything is sent
                    select(main);
                    menu(main, "menuPrint_Click");
                    Assert.Equal(new[] { "E0002" }, messages.Ids);
                    // Commands keeps, per program, the arguments it was started with; no lp entry
                    // means no print was attempted.
                    Assert.Empty(commands.Given("lp"));

                    select(main, "DR0000201", "DR0000202");
                    menu(main, "menuPrint_Click");
                    // For lp these are the paths of the downloaded PDFs, one per selected record,
                    // in the order of the selected rows.
                    string[] files = commands.Given("lp");
                    Assert.Equal(new[] { "DR0000201_0.pdf", "DR0000202_2.pdf" }, files.Select(Path.GetFileName));
                    // Each file must hold the text operator that draws its own record's label, so
                    // the right content went to each file, not only a file of the right name.
                    Assert.Contains("(SPEC-0201) Tj", File.ReadAllText(files[0]));
                    Assert.Contains("(SPEC-0202) Tj", File.ReadAllText(files[1]));

                    // open: the PDFs are fetched again into the same place and shown
                    File.Delete(files[0]);
                    File.Delete(files[1]);
                    // Deleting the printed files first shows that open downloads them again rather
                    // than finding them on disk.
                    menu(main, "menuOpenPDF_Click");
                    // The openers are started without being waited for, so the test pumps until
                    // two xdg-open calls are noted or the 3000 limit passes.
                    Ui.Pump(() => commands.Given("xdg-open").Length == 2, 3000);
                    // (the openers run side by side: either may note its file first)
                    Assert.Equal(files, commands.Given("xdg-open").OrderBy(f => f));
                    Assert.Contains("(SPEC-0201) Tj", File.ReadAllText(files[0]));
                    Assert.Contains("(SPEC-0202) Tj", File.ReadAllText(files[1]));

                    // no lp: printing opens the PDFs for the user to print from
                    commands.Remove("lp");
                    // With lp gone the print command falls back to opening, which adds two
                    // xdg-open calls to the two already noted.
                    menu(main, "menuPrint_Click");
                    Ui.Pump(() => commands.Given("xdg-open").Length == 4, 3000);
                    // Skip(2) drops the opens of the step before; the message list still holds
                    // only the first E0002, so the fallback shows no error.
                    Assert.Equal(files, commands.Given("xdg-open").Skip(2).OrderBy(f => f));
                    Assert.Equal(new[] { "E0002" }, messages.Ids);
                }
            });
        }

        [Fact]
        public void SavesTheOriginalAndThePdfsWhereTheUserChooses()
        {
            Ui.Run(() =>
            {
                // Every saved file is looked for in this one folder.
                string dir = tempDir();
                using (var messages = new MessageWatch())
                using (var main = open("DR0000201", "DR0000202", "DR0000220"))
                {
                    // a record without a file has nothing to save
                    select(main, "DR0000220");
                    menu(main, "menuSaveAs_Click");
                    Assert.Equal(new[] { "E0086" }, messages.Ids);

                    // one record: its original under the name the user types
                    select(main, "DR0000201");
                    // FormWatch.SaveAs answers the file dialog the command shows with this path;
                    // the answer applies only inside the using block.
                    using (new FormWatch().SaveAs(Path.Combine(dir, "copy.pdf")))
                    {
                        menu(main, "menuSaveAs_Click");
                    }
                    // Save as writes the record's original, whose content holds its label.
                    Assert.Contains("(SPEC-0201) Tj", File.ReadAllText(Path.Combine(dir, "copy.pdf")));

                    // two records: their PDFs into the folder the user picks, named after the records
                    select(main, "DR0000201", "DR0000202");
                    // For several records the dialog is answered with a path inside dir ending in
                    // folder.; the files land in dir itself under names taken from the records,
                    // not from that typed name.
                    using (new FormWatch().SaveAs(Path.Combine(dir, "folder.")))
                    {
                        menu(main, "menuSaveAsPDF_Click");
                    }
                    Assert.Contains("(SPEC-0201) Tj", File.ReadAllText(Path.Combine(dir, "参照用仕様書A.pdf")));
                    Assert.Contains("(SPEC-0202) Tj", File.ReadAllText(Path.Combine(dir, "参照用仕様書B.pdf")));
                    // Both saves succeed without a message: the only id noted is the E0086 from
                    // the record without a file.
                    Assert.Equal(new[] { "E0086" }, messages.Ids);
                }
            });
        }

        [Fact]
        public void OpeningCheckOutsOfAnotherPcMovesThemToThisPc()
        {
            Ui.Run(() =>
            {
                using (var commands = new Commands())
                using (var messages = new MessageWatch())
                using (var main = open("DR0000203", "DR0000219"))
                {
                    var before = Records.Info("DR0000203", "DR0000219");
                    // Both records start checked out on a machine named OTHER-PC, not this one.
                    Assert.All(before.Values, r => Assert.Equal("OTHER-PC", r.MACHINE_NAME));
                    // the copy of the first one the user edits on this PC; the second has none here
                    var local = before["DR0000203"];
                    local.SetHiddenPath(false);
                    string localPath = Path.Combine(local.Hidden_EditFilePath, local.Hidden_FileName);
                    // Writing a file at the first record's edit path gives this PC a copy of it;
                    // the second record's path is only computed, and nothing is written there.
                    File.WriteAllText(localPath, "edited here");
                    var remote = before["DR0000219"];
                    string remotePath = Path.Combine(remote.Hidden_EditFilePath, remote.Hidden_FileName);

                    select(main, "DR0000203", "DR0000219");
                    var choices = new List<string>();
                    // The handler runs once per SelectMainFileWindow, in record order, notes which
                    // radio button is already checked and accepts it with OK; an empty string
                    // would mean neither was.
                    using (var dialogs = new FormWatch().On<SelectMainFileWindow>(d =>
                    {
                        // this PC's copy where there is one, else the server's file for editing here
                        choices.Add(d.Get<RadioButton>("rdoLocal").Checked ? "local" : d.Get<RadioButton>("rdoServerEdit").Checked ? "server" : "");
                        d.Get<Button>("btnOk").PerformClick();
                    }))
                    {
                        menu(main, "menuOpen_Click");
                        // Seen counts the dialogs handled; more than one means both records'
                        // dialogs have been answered.
                        Ui.Pump(() => dialogs.Seen.Count > 1);
                    }
                    Assert.Equal(new[] { "local", "server" }, choices);
                    // Opening moved both check-outs to this machine's name.
                    Assert.All(Records.Info("DR0000203", "DR0000219").Values, r => Assert.Equal(Environment.MachineName, r.MACHINE_NAME));
                    // this PC's copy is kept; the other is fetched; both are shown
                    Assert.Equal("edited here", File.ReadAllText(localPath));
                    // The server's file was fetched to the edit path computed above, while the
                    // local copy kept the text written before.
                    Assert.Contains("(SPEC-0219) Tj", File.ReadAllText(remotePath));
                    Ui.Pump(() => commands.Given("xdg-open").Length == 2, 3000);
                    // Both lists are sorted, since the two openers may note their files in either
                    // order.
                    Assert.Equal(new[] { localPath, remotePath }.OrderBy(f => f), commands.Given("xdg-open").OrderBy(f => f));
                    Assert.Empty(messages.Ids);
                }
            });
        }

        [Fact]
        public void AddsRelatedFilesAndRefusesASecondFileOfTheSameName()
        {
            Ui.Run(() =>
            {
                string dir = tempDir();
                File.WriteAllText(Path.Combine(dir, "memo.txt"), "memo");
                File.WriteAllText(Path.Combine(dir, "calc.csv"), "1,2,3");
                using (var messages = new MessageWatch())
                using (var main = open("DR0000214", "DR0000215"))
                {
                    select(main, "DR0000214");
                    // memo.txt is offered twice for one record: the first two uploads get I0001
                    // and the third is refused with E0003, whose text must contain the string
                    // checked below.
                    foreach (string name in new[] { "memo.txt", "calc.csv", "memo.txt" })
                    {
                        // Each upload's file dialog is answered with the path of one file in dir.
                        using (new FormWatch().SaveAs(Path.Combine(dir, name)))
                        {
                            menu(main, "menuRelFileUpload_Click");
                        }
                    }
                    Assert.Equal(new[] { "I0001", "I0001", "E0003" }, messages.Ids);
                    Assert.Contains("関連ファイル仕様書A", messages.Texts[2]);

                    // the same name on another record is its own file
                    select(main, "DR0000215");
                    using (new FormWatch().SaveAs(Path.Combine(dir, "memo.txt")))
                    {
                        menu(main, "menuRelFileUpload_Click");
                    }
                    // Only the last id is checked, since the three from the first record are still
                    // in the list.
                    Assert.Equal("I0001", messages.Ids.Last());
                }
            });
        }

        [Fact]
        public void ChecksInTheEditedFileAndTheUnchangedRecord()
        {
            Ui.Run(() =>
            {
                using (var messages = new MessageWatch())
                using (var main = open("DR0000201", "DR0000204", "DR0000205"))
                {
                    var before = Records.Info("DR0000204", "DR0000205");
                    // Both records start checked out by admin, the user logged in by open.
                    Assert.All(before.Values, r => Assert.Equal("admin", r.CHECKOUT_USER_ID));
                    // the user edited the file of one of them on this PC
                    var edited = before["DR0000204"];
                    edited.SetHiddenPath(false);
                    string local = Path.Combine(edited.Hidden_EditFilePath, edited.Hidden_FileName);
                    // New bytes in the local edit copy make this record the edited one; the other
                    // has no local change.
                    File.WriteAllText(local, "%PDF-1.4 edited");

                    // a record nobody checked out cannot be checked in
                    select(main, "DR0000201");
                    menu(main, "menuCheckIn_Click");
                    Assert.Equal(new[] { "E0003" }, messages.Ids);

                    select(main, "DR0000204", "DR0000205");
                    menu(main, "menuCheckIn_Click");
                    // Check-in of both ends with I0001, after the E0003 from the refused record.
                    Assert.Equal("I0001", messages.Ids.Last());

                    var after = Records.Info("DR0000204", "DR0000205");
                    Assert.All(after.Values, r => Assert.Equal("", r.CHECKOUT_USER_ID));
                    // The edited record gets a new file id whose original downloads as the local
                    // bytes; the unchanged one keeps its old file id, so its file was not
                    // replaced.
                    Assert.NotEqual(before["DR0000204"].FILE_ID, after["DR0000204"].FILE_ID);
                    Assert.Equal("%PDF-1.4 edited", download("DR0000204", after["DR0000204"].FILE_ID));
                    Assert.Equal(before["DR0000205"].FILE_ID, after["DR0000205"].FILE_ID);
                    // the uploaded copy leaves this PC
                    Assert.False(File.Exists(local));
                }
            });
        }

        [Fact]
        public void CancelsTheCheckOutOfTheUserButNotThatOfAnother()
        {
            Ui.Run(() =>
            {
                using (var messages = new MessageWatch())
                using (var main = open("DR0000206", "DR0000207"))
                {
                    select(main, "DR0000206", "DR0000207");
                    // Cancel runs over both records at once: the user's own check-out is released,
                    // the other is kept and reported.
                    menu(main, "menuCheckOutCancel_Click");
                    // the other user's check-out is listed as refused
                    Assert.Equal(new[] { "E0003" }, messages.Ids);
                    Assert.Contains("取消仕様書B", messages.Texts[0]);
                    var after = Records.Info("DR0000206", "DR0000207");
                    Assert.Equal("", after["DR0000206"].CHECKOUT_USER_ID);
                    // The check-out held by user1 is untouched.
                    Assert.Equal("user1", after["DR0000207"].CHECKOUT_USER_ID);
                }
            });
        }

        [Fact]
        public void ChecksOutThroughTheDialogRaisingTheRevisionWhereAsked()
        {
            Ui.Run(() =>
            {
                using (var messages = new MessageWatch())
                using (var main = open("DR0000208", "DR0000209", "DR0000210"))
                {
                    select(main, "DR0000208", "DR0000209", "DR0000210");
                    List<string> reasons = null;
                    using (var dialogs = new FormWatch().On<G0017_CheckCountUp>(d =>
                    {
                        // Spd_CountUpList has one row per selected record, in selection order, so
                        // row 1 is DR0000209.
                        SheetView sheet = d.Get<FpSpread>("Spd_CountUpList").ActiveSheet;
                        Assert.Equal(3, sheet.RowCount);
                        // Column 1 holds each row's reason text, read for all three rows before
                        // anything is changed.
                        reasons = Enumerable.Range(0, 3).Select(r => sheet.Cells[r, 1].Text).ToList();
                        // Column 4 shows the revision as old → new; with the box unticked both
                        // sides are equal, 3 → 3 for the second record.
                        Assert.Equal("3 → 3", sheet.Cells[1, 4].Text);
                        // raise the revision of the first record only
                        sheet.Cells[0, 5].Value = true;
                        // The spread's ButtonClicked handler is called directly for row 0, column
                        // 5, as a click on the box would; after it, column 4 reads 0 → 1.
                        d.Call("Spd_CountUpList_ButtonClicked", d.Get<FpSpread>("Spd_CountUpList"), new EditorNotifyEventArgs(null, null, 0, 5));
                        Assert.Equal("0 → 1", sheet.Cells[0, 4].Text);
                        d.Get<Button>("Btn_OK").PerformClick();
                    }))
                    {
                        menu(main, "menuCheckOut_Click");
                        Ui.Pump(() => dialogs.Seen.Count > 0);
                    }
                    // the record in approval is shown with its reason and left alone
                    Assert.Equal("", reasons[0]);
                    // An empty reason goes with a record that can be checked out; the third
                    // record, which has a reason, is the one left alone after OK.
                    Assert.NotEqual("", reasons[2]);
                    Assert.Equal(new[] { "I0001" }, messages.Ids);
                    Assert.Equal(new[] { "チェックアウト・版数アップが完了しました。" }, messages.Texts);

                    var after = Records.Info("DR0000208", "DR0000209", "DR0000210");
                    Assert.Equal("admin", after["DR0000208"].CHECKOUT_USER_ID);
                    // The revision went from 0 to 1 only for the record whose box was ticked; the
                    // second stays at 3.
                    Assert.Equal(1, after["DR0000208"].KAITEI_NO);
                    Assert.Equal("admin", after["DR0000209"].CHECKOUT_USER_ID);
                    Assert.Equal(3, after["DR0000209"].KAITEI_NO);
                    Assert.Equal("", after["DR0000210"].CHECKOUT_USER_ID);

                    // cancelling gives the first record its revision back
                    select(main, "DR0000208");
                    menu(main, "menuCheckOutCancel_Click");
                    // Cancel brings KAITEI_NO back from 1 to 0.
                    Assert.Equal(0, Records.Info("DR0000208")["DR0000208"].KAITEI_NO);
                }
            });
        }

        [Fact]
        public void OpensTheMainFilePickedOnThePropertyScreenOfACheckOutBeforeItIsSaved()
        {
            Ui.Run(() =>
            {
                // The file the user will pick: a minimal PDF header and end marker in a fresh
                // folder.
                string picked = Path.Combine(tempDir(), "spec220.pdf");
                File.WriteAllText(picked, "%PDF-1.4\n%%EOF\n");
                using (var commands = new Commands())
                using (var messages = new MessageWatch())
                using (var main = open("DR0000220"))
                {
                    // checked out with 開く ticked: the property screen opens on the record
                    select(main, "DR0000220");
                    using (new FormWatch().On<G0017_CheckCountUp>(d =>
                    {
                        // Row 0, column 6 is ticked and passed through the handler as a click
                        // would; after OK the property form comes up.
                        d.Get<FpSpread>("Spd_CountUpList").ActiveSheet.Cells[0, 6].Value = true;
                        d.Call("Spd_CountUpList_ButtonClicked", d.Get<FpSpread>("Spd_CountUpList"), new EditorNotifyEventArgs(null, null, 0, 6));
                        d.Get<Button>("Btn_OK").PerformClick();
                    }))
                    {
                        menu(main, "menuCheckOut_Click");
                        // Waits until a visible property form exists; Single below then requires
                        // exactly one.
                        Ui.Pump(() => Application.OpenForms.OfType<G0004_Property>().Any(f => f.Visible));
                    }
                    G0004_Property form = Application.OpenForms.OfType<G0004_Property>().Single(f => f.Visible);
                    // The file page is selected and the messages pumped before the upload button
                    // is pressed.
                    form.Get<DmsTabControl>("Tab_Property").SelectedTab = form.Get<TabPage>("Page_File");
                    Application.DoEvents();
                    // The upload's file dialog is answered with the picked path; nothing saves the
                    // form afterwards.
                    using (new FormWatch().SaveAs(picked))
                    {
                        form.Get<DmsButton>("Btn_UploadMain").PerformClick();
                    }
                    // right-click the main file > 原本を開く
                    form.Call("Spd_FileMain_CellClick", form.Get<FpSpread>("Spd_FileMain"), new CellClickEventArgs(null, 0, 0, 10, 10, MouseButtons.Right, false, false, false));
                    // The right-click handler brings up the menu; closing it and calling
                    // PerformClick on Items[0] runs the first item without leaving the menu open.
                    form.Get<ContextMenuStrip>("context_mainFile").Close();
                    form.Get<ContextMenuStrip>("context_mainFile").Items[0].PerformClick();
                    // xdg-open gets the picked file's own path, and only one message, I0001,
                    // appeared across check-out, upload and open.
                    Assert.Equal(new[] { picked }, commands.Given("xdg-open"));
                    Assert.Equal(new[] { "I0001" }, messages.Ids);
                }
            });
        }

        /// <summary>The security lines of records as the security dialog loads them (its own API).</summary>
        private static Dictionary<string, List<string>> security(params string[] recordIds)
        {
            // Posts to API_0051 under PROC_ID_DP004 in read-only mode and flattens each record's
            // RECORD_SECURITY into sorted SECURITY_KBN:SECURITY_ID:SECURITY strings keyed by
            // record id, so assertions compare plain lists; ToDictionary throws if a record id
            // comes back twice.
            using (var req = new DmsWebRequest(UserInfo.GetInstance(), "FileTests"))
            {
                req.WebAPI = WebAPIDefine.API_0051;
                req.ProcId = ProcDefine.PROC_ID_DP004;
                req.SetParams("RecordIdList", recordIds);
                req.SetParams("IsReadOnly", "1");
                Assert.True(req.DoPostAsync().Result);
                return ((JArray)req.ResJson["RecordSecurityList"]).ToDictionary(r => r["RECORD_ID"].ToString(),
                    r => ((JArray)r["RECORD_SECURITY"]).Select(s => s["SECURITY_KBN"] + ":" + s["SECURITY_ID"] + ":" + s["SECURITY"]).OrderBy(s => s).ToList());
            }
        }

        [Fact]
        public void SetsTheSecurityOfTheSelectedRecords()
        {
            Ui.Run(() =>
            {
                using (var messages = new MessageWatch())
                using (var main = open("DR0000211", "DR0000212"))
                {
                    select(main, "DR0000211", "DR0000212");
                    using (var dialogs = new FormWatch().On<G0016_RecordSecuritySetting>(d =>
                    {
                        ListView records = d.Get<ListView>("List_Record");
                        Assert.Equal(2, records.Items.Count);
                        // Selecting DR0000211 in List_Record loads its lines into Spd_Security
                        // once the messages are pumped.
                        records.Items.Cast<ListViewItem>().First(i => i.Name == "DR0000211").Selected = true;
                        Application.DoEvents();
                        SheetView sheet = d.Get<FpSpread>("Spd_Security").ActiveSheet;
                        // the group that may download it already
                        Assert.Equal(1, sheet.RowCount);
                        Assert.Equal("製造部", sheet.Cells[0, 0].Text);

                        // nothing changed yet
                        d.Get<Button>("Btn_RegistAll").PerformClick();
                        // Registering with no change is refused with E0054, and the dialog stays
                        // open for the steps below.
                        Assert.Equal(new[] { "E0054" }, messages.Ids);

                        // user1 may edit, on both records
                        ListView users = d.Get<ListView>("List_User");
                        // The user is found by the text of the second column.
                        users.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "user1").Selected = true;
                        d.Get<Button>("Btn_AddUser").PerformClick();
                        // Adding user1 appends row 1 under the existing group row.
                        Assert.Equal(2, sheet.RowCount);
                        var spread = d.Get<FpSpread>("Spd_Security");
                        sheet.Cells[1, 2].Value = true;
                        // Row 1, column 2 is ticked and handled, then the column 4 handler is
                        // called without setting a value; saved, user1's line reads 3.
                        d.Call("Spd_Security_ButtonClicked", spread, new EditorNotifyEventArgs(null, null, 1, 2));
                        d.Call("Spd_Security_ButtonClicked", spread, new EditorNotifyEventArgs(null, null, 1, 4));
                        d.Get<Button>("Btn_RegistAll").PerformClick();
                    }))
                    {
                        menu(main, "menuKengen_Click");
                        Ui.Pump(() => dialogs.Seen.Count > 0);
                    }
                    Assert.Equal(new[] { "E0054", "I0001" }, messages.Ids);
                    var saved = security("DR0000211", "DR0000212");
                    // The group line keeps its 1 on the first record; the second had no line
                    // before and gets only user1's, so Btn_RegistAll wrote the added user to every
                    // record in the list.
                    Assert.Equal(new[] { "G:GR0002:1", "U:user1:3" }, saved["DR0000211"]);
                    Assert.Equal(new[] { "U:user1:3" }, saved["DR0000212"]);
                }
            });
        }

        [Fact]
        public void PreviewShowsTheRecordsPdfRenderedByPdfium()
        {
            Ui.Run(() =>
            {
                // Logs in without the main window, since the preview form is built directly from a
                // record id.
                Start.Init();
                Assert.True(UserInfo.GetInstance().Authenticate("admin", "admin", "JPN", "Program"));
                Assert.Empty(Records.Info("DR0000216")["DR0000216"].MessageId);
                using (var messages = new MessageWatch())
                using (var preview = new P0001_PdfPreview("DR0000216", 0))
                {
                    preview.Show();
                    Application.DoEvents();
                    Assert.True(preview.IsPreviewFile);
                    var viewer = preview.Get<AxAcroPDFLib.AxAcroPDF>("axAcroPDF");
                    // The viewer is pointed at the downloaded path, and that file holds the
                    // record's own label.
                    Assert.Equal(preview.getDownloadPath, viewer.src);
                    Assert.Contains("(SPEC-0216) Tj", File.ReadAllText(viewer.src));

                    // the page as PDFium draws it: a frame and a line of text on white
                    Assert.Equal(1, PDFiumApi.GetMaxPage(viewer.src));
                    using (var page = (Bitmap)PDFiumApi.GetPDFPageImage(viewer.src, 0))
                    {
                        // The page image is 2550 pixels wide, and its corner pixel at 10, 10 is
                        // white.
                        Assert.Equal(2550, page.Width);
                        Assert.Equal(Color.White.ToArgb(), page.GetPixel(10, 10).ToArgb());
                        // 300 * 92 / 72 is 383 in integer arithmetic; the pixel at x 1000 on that
                        // row must be dark, brightness under 0.5.
                        Assert.True(page.GetPixel(1000, 300 * 92 / 72).GetBrightness() < 0.5f);
                    }
                }

                // a record whose file is no PDF has nothing to preview
                using (var messages = new MessageWatch())
                using (var preview = new P0001_PdfPreview("DR0000218", 0))
                {
                    // The form is never shown: the constructor alone finds no PDF to preview and
                    // keeps the server's E0099 in errorRecord.
                    Assert.False(preview.IsPreviewFile);
                    Assert.Equal("E0099", preview.errorRecord.ResMessageId);
                }
            });
        }

        [Fact]
        public void FilesOfARecordWithSecurityAreRefusedToOtherUsers()
        {
            Ui.Run(() =>
            {
                // Start.Login switches the signed-in user; user1 gets E0101 for this record both
                // from Records.Info and as the download refusal.
                Start.Login("user1");
                Assert.Equal("E0101", Records.Info("DR0000213")["DR0000213"].MessageId);
                // An empty file id with pdf set still reaches the security check.
                Assert.Equal("refused E0101", download("DR0000213", "", true));
                // a record without security lines is open to everyone
                Assert.Contains("(SPEC-0201) Tj", download("DR0000201", "", true));

                Start.Login("admin");
                // As admin the same download returns the record's PDF.
                Assert.Contains("(SPEC-0213) Tj", download("DR0000213", "", true));
            });
        }

        [Fact]
        public void TheCheckOutDialogHoldsItsRecordsUntilItCloses()
        {
            Ui.Run(() =>
            {
                Start.Login("admin");
                Assert.Empty(Records.Info("DR0000217")["DR0000217"].MessageId);
                // Posts a lock or release of the D_RECORD row of DR0000217 under user1's id and
                // returns the message id, which is empty when the server accepted it.
                Func<string, string> asUser1 = webApi =>
                {
                    using (var req = new DmsWebRequest(UserInfo.GetInstance(), "FileTests"))
                    {
                        req.UserId = "user1";
                        req.WebAPI = webApi;
                        req.SetParams("HaitaList", new[] { new DmsHaitaItemRow { HAITA_KBN = "D_RECORD", KEY1 = "DR0000217" } });
                        Assert.True(req.DoPostAsync().Result);
                        return req.ResMessageId;
                    }
                };
                using (var messages = new MessageWatch())
                using (var dialog = new G0017_CheckCountUp(new[] { "DR0000217" }))
                {
                    dialog.Show();
                    Application.DoEvents();
                    // While the dialog is open it holds the record: OK is enabled for admin, and
                    // user1's lock is refused with E0121.
                    Assert.True(dialog.Get<Button>("Btn_OK").Enabled);
                    Assert.Equal("E0121", asUser1("HaitaLock"));
                    // Cancel releases the hold, so user1's next lock succeeds with an empty
                    // message id.
                    dialog.Get<Button>("Btn_Cancel").PerformClick();
                    Application.DoEvents();
                }
                Assert.Equal("", asUser1("HaitaLock"));

                // now user1 holds it: the dialog lists it as excluded and cannot check it out
                using (var messages = new MessageWatch())
                using (var dialog = new G0017_CheckCountUp(new[] { "DR0000217" }))
                {
                    dialog.Show();
                    Application.DoEvents();
                    // With user1 holding the lock, OK stays disabled; the dialog is disposed
                    // without a click.
                    Assert.False(dialog.Get<Button>("Btn_OK").Enabled);
                }
                // The record was never checked out, and user1's release is accepted with an empty
                // message id.
                Assert.Equal("", Records.Info("DR0000217")["DR0000217"].CHECKOUT_USER_ID);
                Assert.Equal("", asUser1("HaitaRelease"));
            });
        }

        /// <summary>
        /// One HaitaList entry; HAITA_KBN and KEY1 are the only fields the test sets.
        /// </summary>
        private class DmsHaitaItemRow
        {
            public string HAITA_KBN { get; set; }
            public string KEY1 { get; set; }
        }
    }
}
