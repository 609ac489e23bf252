/*
 * Drives the record property screen and its read-only dialog end to end on the UI thread. Each
 * test logs in through openMain and opens the screen the way the main window does. It then edits
 * cells, clicks buttons or calls the screen's private handlers. Finally it checks both what the
 * screen shows and what the server returns, through the same web calls the screen makes.
 * MessageWatch collects the message ids the screen raises, ShownErrors turns exceptions from async
 * handlers into shown messages so they are collected too, and Commands records external launches.
 * The tests that save or check in work on records that no other test here opens.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrawingManagement.Tests.Support;
using DrawingManagement.Window;
using DrawingManagementCommon;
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
    /// The property screen of records (G0004_Property) behind the licence check, opened from the main
    /// window as its property menu opens it; the read-only property dialog (G0004_Dialog).
    /// The records DR0009001..DR0009012 (stubs/Server/data/property-records.json) are this area's.
    /// </summary>
    public class PropertyTests
    {
        /// <summary>
        /// Start.Init must run before UserInfo is used, and the login must succeed before any
        /// screen is built. The assert stops the test at once on a failed login instead of letting
        /// later screens fail with no user. DoEvents lets the handlers queued by Show run before
        /// the caller touches the window.
        /// </summary>
        private static G0002_Main openMain()
        {
            Start.Init();
            Assert.True(UserInfo.GetInstance().Authenticate("admin", "admin", "JPN", "Program"));
            var main = new G0002_Main();
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>The property screen of these records, as the main window's property menu opens it.</summary>
        private static G0004_Property openProperty(G0002_Main main, params string[] recordIds)
        {
            var form = new G0004_Property(recordIds);
            // The main window hosts the screen, so the screen runs the same checks and load steps
            // as it does from the property menu.
            main.OpenG0004(form);
            // The wait ends when the form is shown or when it has been disposed. A form that
            // closes itself while opening therefore ends the wait too.
            Ui.Pump(() => form.IsDisposed || form.Visible, 3000);
            // The condition is never true, so this always pumps the full 300 ms, giving the
            // screen's asynchronous record loading time to finish before the caller asserts.
            Ui.Pump(() => false, 300);
            return form;
        }

        /// <summary>What the server now holds of a record (the screen's own re-read call).</summary>
        private static JObject property(string recordId)
        {
            // The request is built for the logged-in user, so it sees the records the way the
            // screen does.
            using (var req = new DmsWebRequest(UserInfo.GetInstance(), "Program"))
            {
                req.WebAPI = WebAPIDefine.GetProperties;
                req.ProcId = ProcDefine.SEGAKI_INPUT;
                // One id in RECORD_LIST mode asks for exactly that record.
                req.SetParams("RecordIdList", new List<string> { recordId });
                req.SetParams("SearchType", "RECORD_LIST");
                // DoPostAsync is blocked on with Result. A failed call fails the test here instead
                // of surfacing later as a missing key.
                Assert.True(req.DoPostAsync(false, "").Result);
                // Single throws when the list holds zero or several entries, so an unexpected
                // server answer fails the test rather than picking an arbitrary record.
                return (JObject)((JArray)req.ResJson["PropertiesList"]).Single();
            }
        }

        /// <summary>The attribute sheet of a group on the screen (built when its tab is shown).</summary>
        private static SheetView attributes(G0004_Property form, string groupId)
        {
            // For groupId "G0001" the page is "Page_G0001" and the grid is "Spd_ZokuseiG0001".
            var tabs = form.Get<DmsTabControl>("Tab_Property");
            TabPage page = tabs.TabPages.Cast<TabPage>().Single(p => p.Name == "Page_" + groupId);
            // Selecting the page is what builds its sheet, and DoEvents lets the tab-change
            // handling run before the grid is looked up.
            tabs.SelectedTab = page;
            Application.DoEvents();
            // Find searches all nested controls. Single fails if the grid is missing or
            // duplicated, and the active sheet is returned so the caller can read or write cells
            // directly.
            return ((FpSpread)page.Controls.Find("Spd_Zokusei" + groupId, true).Single()).ActiveSheet;
        }

        /// <summary>A value the server holds for a record: group, item.</summary>
        private static string value(JObject property, string groupId, string itemId)
        {
            // The path is group list, then the group with this id, then its item list, then the
            // item with this id, then its value. Each Single throws if the id is absent or
            // repeated, so a lost or duplicated group shows up as a failure.
            return property["KOMOKU_LIST"].Single(g => (string)g["ZOKUSEI_GROUP_ID"] == groupId)["ZOKUSEI_KOMOKU_LIST"]
                .Single(i => (string)i["ZOKUSEI_KOMOKU_ID"] == itemId)["ZOKUSEI_VALUE"].ToString();
        }

        /// <summary>A value the read-only dialog shows on a group's sheet (row of the item).</summary>
        private static string dialogValue(G0004_Dialog dialog, string groupId, int row)
        {
            var tabs = dialog.Get<DmsTabControl>("Tab_Property");
            // The dialog's pages are matched by the end of their name rather than the exact
            // "Page_" name used on the screen. Column 1 of the sheet holds the value, and the
            // caller's row picks the item.
            TabPage page = tabs.TabPages.Cast<TabPage>().Single(p => p.Name.EndsWith(groupId));
            tabs.SelectedTab = page;
            Application.DoEvents();
            return ((FpSpread)page.Controls.Find("Spd_Zokusei" + groupId, true).Single()).ActiveSheet.Cells[row, 1].Text;
        }

        /// <summary>A click on a cell of a grid, as the mouse gives it to the grid.</summary>
        private static void click(FpSpread spread, int row, int column, MouseButtons button = MouseButtons.Left)
        {
            // The FpSpread here carries a DataGridView child, and the mouse events go to that grid
            // because its handlers react to them.
            DataGridView grid = spread.Controls.OfType<DataGridView>().Single();
            // GetCellDisplayRectangle takes column first, then row. It returns an empty rectangle
            // for a cell that is not displayed, so the cell must be on screen for the click to
            // land on it.
            System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(column, row, false);
            // The point is 5 pixels inside the cell's top-left corner, so it falls within the cell
            // and not on a border. For a cell at (100, 40) the click goes to (105, 45).
            var args = new MouseEventArgs(button, 1, cell.X + 5, cell.Y + 5, 0);
            // OnMouseDown and OnMouseUp are protected on Control, so reflection calls them. This
            // raises the grid's MouseDown and MouseUp events without real input.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { args });
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { args });
            // DoEvents lets anything the handlers queued, such as a context menu or a launch, run
            // before the caller checks.
            Application.DoEvents();
        }

        /// <summary>What the server's history holds of a record (update, check-in and approval rows, oldest first).</summary>
        private static DataTable history(string recordId)
        {
            using (var req = new DmsWebRequest(UserInfo.GetInstance(), "Program"))
            {
                // RIREKI mode with an empty history number asks for the whole history of the
                // record.
                req.WebAPI = WebAPIDefine.WEBAPI_PROPERTY;
                req.ProcId = ProcDefine.PROP_SEL_004;
                req.SetParams("RecordId", recordId);
                req.SetParams("RirekiNo", "");
                req.SetParams("SearchType", "RIREKI");
                // Each of these three flags set to "1" asks for one kind of row: approvals,
                // check-ins and updates. The test uses all three so that the last row is always
                // the newest event of any kind.
                req.SetParams("Shonin", "1");
                req.SetParams("CheckIn", "1");
                req.SetParams("Update", "1");
                Assert.True(req.DoPostAsync(false, "").Result);
                // The rows under RecordRireki are turned into a DataTable. Callers read the last
                // row as the most recent event.
                return req.DeserializeObject<DataTable>("RecordRireki");
            }
        }

        /// <summary>
        /// Shows the errors the screen's handlers raise (an input check throws its message) the way the
        /// program's ThreadException handler shows them, without ending the test's UI thread: the
        /// handlers are async void, so what they throw comes back through the UI thread's context.
        /// </summary>
        private sealed class ShownErrors : System.Threading.SynchronizationContext, IDisposable
        {
            /// <summary>
            /// This captures the context current at construction, so the object must be created on
            /// the UI thread inside Ui.Run. There it is the WinForms context, and every callback is
            /// forwarded to it.
            /// </summary>
            private readonly System.Threading.SynchronizationContext ui = System.Threading.SynchronizationContext.Current;

            public ShownErrors()
            {
                // Installing this as the current context makes the screen's awaits resume through
                // Post below. An exception escaping an async void handler is then re-raised inside
                // that callback.
                SetSynchronizationContext(this);
            }

            /// <summary>
            /// Each posted callback still runs on the UI thread through the captured context. An
            /// exception from it is shown through DMSMessageBox, and MessageWatch can record its
            /// message id. Without this wrapper, an input check's thrown message would surface as
            /// an unhandled exception instead of an E-message.
            /// </summary>
            public override void Post(System.Threading.SendOrPostCallback d, object state)
            {
                ui.Post(s =>
                {
                    try
                    {
                        d(s);
                    }
                    catch (Exception ex)
                    {
                        DMSMessageBox.ShowMessage(ex);
                    }
                }, state);
            }

            public override void Send(System.Threading.SendOrPostCallback d, object state)
            {
                // Synchronous sends go straight through with no catch, so an exception in them
                // reaches the caller.
                ui.Send(d, state);
            }

            public override System.Threading.SynchronizationContext CreateCopy()
            {
                // Returning this instead of a new instance keeps any copy a component takes
                // routing through the same catch.
                return this;
            }

            public void Dispose()
            {
                // This puts back the context captured at construction. Because the ShownErrors
                // using comes first, it is disposed last, so errors raised while the form and main
                // window close still go through it.
                SetSynchronizationContext(ui);
            }
        }

        [Fact]
        public void OpensTheRecordsAndGoesToTheNextAndPreviousRecord()
        {
            // Ui.Run runs the body on a UI thread with a message loop, which the forms and the
            // pumping below need.
            Ui.Run(() =>
            {
                using (var messages = new MessageWatch())
                using (var main = openMain())
                {
                    // Two ids open one screen that pages through them. The label shows the first
                    // record's name, and Lbl_Total shows the count.
                    using (var form = openProperty(main, "DR0009002", "DR0009003"))
                    {
                        Assert.Empty(messages.Ids);
                        Assert.True(form.Visible);
                        Assert.Equal("プロパティ試験 軸", form.Get<DmsLabel>("Lbl_RecordName").Text);
                        Assert.Equal("2", form.Get<DmsLabel>("Lbl_Total").Text);
                        form.Get<DmsButton>("Btn_NextRecord").PerformClick();
                        // Moving to another record loads it asynchronously. The wait is on the
                        // position label, and the name is read only after the label reaches the
                        // new position.
                        Ui.Pump(() => form.Get<DmsLabel>("Lbl_Current").Text == "2");
                        Assert.Equal("プロパティ試験 蓋", form.Get<DmsLabel>("Lbl_RecordName").Text);
                        form.Get<DmsButton>("Btn_PrevRecord").PerformClick();
                        Ui.Pump(() => form.Get<DmsLabel>("Lbl_Current").Text == "1");
                        Assert.Equal("プロパティ試験 軸", form.Get<DmsLabel>("Lbl_RecordName").Text);
                    }
                }
            });
        }

        [Fact]
        public void SavesTheChangedAttributesOfTwoRecordsAndKeepsAnUpdateInTheHistory()
        {
            Ui.Run(() =>
            {
                // MessageWatch is built with DialogResult.Yes here, for the tests whose actions
                // pass through a question box.
                using (var errors = new ShownErrors())
                using (var messages = new MessageWatch(DialogResult.Yes))
                using (var main = openMain())
                {
                    using (var form = openProperty(main, "DR0009004", "DR0009005"))
                    {
                        Assert.True(form.Get<DmsButton>("Btn_TempSave").Enabled);
                        // the required name left empty: the check names it and nothing is saved
                        SheetView sheet = attributes(form, "G0001");
                        Assert.Equal("プロパティ試験 継手", sheet.Cells[1, 1].Text);
                        // The record's required name (row 1, column 1 of group G0001) is emptied.
                        // The save below must stop at the input check.
                        sheet.Cells[1, 1].Text = "";
                        form.Get<DmsButton>("Btn_TempSave").PerformClick();
                        // The check throws its message from an async handler, and ShownErrors
                        // makes it appear as E0001. The assert adds all shown texts to the failure
                        // output so an unexpected message can be seen.
                        Ui.Pump(() => messages.Ids.Contains("E0001"));
                        Assert.True(messages.Ids.Contains("E0001"), string.Join("|", messages.Texts));
                        // The server still holds the old name, which proves the refused save wrote
                        // nothing.
                        Assert.Equal("プロパティ試験 継手", value(property("DR0009004"), "G0001", "K002"));

                        sheet.Cells[1, 1].Text = "継手 改";
                        // The first record's edit is left unsaved while moving on. The single save
                        // below must still carry it, and the server check for DR0009004 proves
                        // that.
                        form.Get<DmsButton>("Btn_NextRecord").PerformClick();
                        Ui.Pump(() => form.Get<DmsLabel>("Lbl_Current").Text == "2");
                        // The sheet is looked up again after the move, so the cell written belongs
                        // to the record now shown.
                        sheet = attributes(form, "G0001");
                        sheet.Cells[1, 1].Text = "枠 改";
                        form.Get<DmsButton>("Btn_TempSave").PerformClick();
                        Ui.Pump(() => messages.Ids.Contains("I0001"));
                        Assert.True(messages.Ids.Contains("I0001"), string.Join("|", messages.Texts));

                        Assert.Equal("継手 改", value(property("DR0009004"), "G0001", "K002"));
                        Assert.Equal("枠 改", value(property("DR0009005"), "G0001", "K002"));
                        DataTable saves = history("DR0009005");
                        // The history comes oldest first, so the last row is the save just made.
                        // Its mode and user show the save was recorded as an update by the
                        // logged-in user.
                        DataRow last = saves.Rows[saves.Rows.Count - 1];
                        Assert.Equal("UPDATE", last["MODE"]);
                        Assert.Equal("管理者", last["TANTO_USER"]);
                    }
                }
            });
        }

        [Fact]
        public void ShowsTheHistoryAndGoesThroughTheOldRevisions()
        {
            Ui.Run(() =>
            {
                using (var errors = new ShownErrors())
                using (var messages = new MessageWatch())
                using (var main = openMain())
                {
                    using (var form = openProperty(main, "DR0009001"))
                    {
                        var tabs = form.Get<DmsTabControl>("Tab_Property");
                        // The history page is shown before the search so its grid and checkboxes
                        // are live.
                        tabs.SelectedTab = form.Get<TabPage>("Page_Rireki");
                        Application.DoEvents();
                        // every kind of event: the approval, both check-ins, oldest first
                        form.Get<DmsCheckbox>("Chk_Shonin").Checked = true;
                        form.Get<DmsCheckbox>("Chk_CheckIn").Checked = true;
                        form.Get<DmsCheckbox>("Chk_Update").Checked = true;
                        form.Get<DmsButton>("Btn_Search").PerformClick();
                        // The search result arrives asynchronously. The fixed 300 ms pump lets it
                        // bind to the grid.
                        Ui.Pump(() => false, 300);
                        var rireki = form.Get<FpSpread>("Spd_Rireki");
                        DataTable rows = (DataTable)rireki.ActiveSheet.DataSource;
                        // With all three kinds selected, the three comments appear in time order:
                        // the two check-ins and then the approval.
                        Assert.Equal(new[] { "初版", "改訂1", "承認しました" }, rows.Rows.Cast<DataRow>().Select(r => r["USER_COMMENT"].ToString()));
                        Assert.Equal("一般 太郎", rows.Rows[0]["TANTO_USER"]);
                        // No history row has been opened yet, so there is no revision to step
                        // forward from.
                        Assert.False(form.Get<DmsButton>("Btn_NextRevision").Enabled);

                        // the first check-in: the record as it was then
                        rireki.ActiveSheet.SetActiveCell(0, 1);
                        // The private cell-click handler is called directly with row 0 and column
                        // 1, matching the active cell set just before. This opens that revision
                        // without a real mouse click.
                        form.Call("Spd_Rireki_CellClick", rireki, new CellClickEventArgs(null, 0, 1, 0, 0, MouseButtons.Left, false, false, false));
                        Ui.Pump(() => false, 300);
                        Assert.Empty(messages.Ids);
                        Assert.Equal("プロパティ試験 台座 初版", attributes(form, "G0001").Cells[1, 1].Text);
                        // Once an old revision is shown, the next revision becomes reachable.
                        Assert.True(form.Get<DmsButton>("Btn_NextRevision").Enabled);

                        // one revision on: the second check-in
                        tabs.SelectedTab = form.Get<TabPage>("Page_Rireki");
                        Application.DoEvents();
                        // The revision buttons step from the active history row. From row 0, next
                        // gives the second check-in, and its values below differ from the first in
                        // rows 1 and 3.
                        rireki.ActiveSheet.SetActiveCell(0, 1);
                        form.Get<DmsButton>("Btn_NextRevision").PerformClick();
                        Ui.Pump(() => false, 300);
                        Assert.Equal("プロパティ試験 台座", attributes(form, "G0001").Cells[1, 1].Text);
                        Assert.Equal("組立図", attributes(form, "G0001").Cells[3, 1].Text);

                        // and back to the first one
                        tabs.SelectedTab = form.Get<TabPage>("Page_Rireki");
                        Application.DoEvents();
                        // From active row 1, previous goes back to row 0, the first check-in.
                        rireki.ActiveSheet.SetActiveCell(1, 1);
                        Assert.True(form.Get<DmsButton>("Btn_PrevRevision").Enabled);
                        form.Get<DmsButton>("Btn_PrevRevision").PerformClick();
                        Ui.Pump(() => false, 300);
                        Assert.Equal("プロパティ試験 台座 初版", attributes(form, "G0001").Cells[1, 1].Text);
                        Assert.Empty(messages.Ids);
                    }
                }
            });
        }

        [Fact]
        public void AddsAttributeGroupsToRecordsAndSavesTheirValues()
        {
            Ui.Run(() =>
            {
                using (var errors = new ShownErrors())
                using (var messages = new MessageWatch(DialogResult.Yes))
                using (var main = openMain())
                {
                    using (var form = openProperty(main, "DR0009008", "DR0009012"))
                    {
                        var combo = form.Get<DmsComboBox>("Cmb_ZokuseiGroup");
                        Assert.True(combo.Enabled);
                        // the record's own group is there already
                        combo.SelectedValue = "G0001";
                        form.Get<DmsButton>("Btn_AddZokuseiGroup").PerformClick();
                        Assert.Equal(new[] { "E0016" }, messages.Ids);

                        // one group to the shown record, one to both records
                        combo.SelectedValue = "G0002";
                        // Btn_AddZokuseiGroup adds G0002 only to the record shown.
                        // Btn_AddZokuseiGroupAll adds G0003 to every open record, which the saved
                        // group lists below show as DR0009008 getting both groups and DR0009012
                        // getting only G0003.
                        form.Get<DmsButton>("Btn_AddZokuseiGroup").PerformClick();
                        combo.SelectedValue = "G0003";
                        form.Get<DmsButton>("Btn_AddZokuseiGroupAll").PerformClick();
                        Ui.Pump(() => false, 300);
                        SheetView customer = attributes(form, "G0002");
                        // Column 0 of a group sheet holds the item's label, and column 1 holds its
                        // value.
                        Assert.Equal("客先図番", customer.Cells[0, 0].Text);
                        customer.Cells[0, 1].Text = "C-9008";
                        customer.Cells[1, 1].Text = "B社";
                        attributes(form, "G0003").Cells[0, 1].Text = "SPEC-9008";
                        form.Get<DmsButton>("Btn_NextRecord").PerformClick();
                        Ui.Pump(() => form.Get<DmsLabel>("Lbl_Current").Text == "2");
                        // The second record has G0003 only because the add-to-all button gave it
                        // that group.
                        attributes(form, "G0003").Cells[0, 1].Text = "SPEC-9012";
                        form.Get<DmsButton>("Btn_TempSave").PerformClick();
                        Ui.Pump(() => messages.Ids.Contains("I0001"));
                        Assert.True(messages.Ids.Contains("I0001"), string.Join("|", messages.Texts));
                    }
                    // The server is read after the screen is disposed, so the check covers what
                    // the one save stored for both records.
                    JObject saved = property("DR0009008");
                    // The order of the group ids is compared too. The added groups follow the
                    // record's own G0001, whose K001 value stays as it was.
                    Assert.Equal(new[] { "G0001", "G0002", "G0003" }, saved["KOMOKU_LIST"].Select(g => (string)g["ZOKUSEI_GROUP_ID"]));
                    Assert.Equal("C-9008", value(saved, "G0002", "K001"));
                    Assert.Equal("B社", value(saved, "G0002", "K002"));
                    Assert.Equal("SPEC-9008", value(saved, "G0003", "K001"));
                    Assert.Equal("PRP-9008", value(saved, "G0001", "K001"));
                    saved = property("DR0009012");
                    Assert.Equal(new[] { "G0001", "G0003" }, saved["KOMOKU_LIST"].Select(g => (string)g["ZOKUSEI_GROUP_ID"]));
                    Assert.Equal("SPEC-9012", value(saved, "G0003", "K001"));
                }
            });
        }

        [Fact]
        public void ASaveAfterAnotherWindowSavedTheRecordIsRefusedAndShowsTheOtherValues()
        {
            Ui.Run(() =>
            {
                using (var errors = new ShownErrors())
                using (var messages = new MessageWatch(DialogResult.Yes))
                using (var main = openMain())
                using (var first = openProperty(main, "DR0009007"))
                using (var second = openProperty(main, "DR0009007"))
                {
                    attributes(second, "G0001").Cells[1, 1].Text = "座金 別の窓";
                    second.Get<DmsButton>("Btn_TempSave").PerformClick();
                    Ui.Pump(() => messages.Ids.Contains("I0001"));

                    attributes(first, "G0001").Cells[1, 1].Text = "座金 この窓";
                    first.Get<DmsButton>("Btn_TempSave").PerformClick();
                    // The first screen still holds the record as it was before the other save, so
                    // its save is refused with E0114. The server keeps the other screen's value.
                    Ui.Pump(() => messages.Ids.Contains("E0114"));
                    Assert.True(messages.Ids.Contains("E0114"), string.Join("|", messages.Texts));
                    Assert.Equal("座金 別の窓", value(property("DR0009007"), "G0001", "K002"));
                    // the screen reads the record again
                    Assert.Equal("座金 別の窓", attributes(first, "G0001").Cells[1, 1].Text);
                }
            });
        }

        [Fact]
        public void TheReadOnlyDialogShowsARevisionOfARecord()
        {
            Ui.Run(() =>
            {
                using (var errors = new ShownErrors())
                using (var messages = new MessageWatch())
                using (var main = openMain())
                {
                    // as the application form opens it: a record and its revision
                    using (var first = new G0004_Dialog("DR0009001", "0"))
                    using (var current = new G0004_Dialog("DR0009001", "1"))
                    {
                        // Both dialogs are shown over the main window, and the fixed pump gives
                        // their loading time to finish.
                        first.ShowForm(main, true);
                        current.ShowForm(main, true);
                        Ui.Pump(() => false, 300);
                        Assert.Empty(messages.Ids);
                        Assert.True(first.Visible && current.Visible);
                        Assert.Equal("プロパティ試験 台座 初版", dialogValue(first, "G0001", 1));
                        Assert.Equal("部品図", dialogValue(first, "G0001", 3));
                        Assert.Equal("プロパティ試験 台座", dialogValue(current, "G0001", 1));
                    }
                }
            });
        }

        [Fact]
        public void ReplacesTheMainFileAndAddsARelatedFileThatTheServerStores()
        {
            Ui.Run(() =>
            {
                // A fresh folder per run, named with a GUID in "N" format (32 hex digits, no
                // hyphens), keeps these files apart from any earlier run's.
                string dir = Path.Combine(Path.GetTempPath(), "dm-prop-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                string mainPath = Path.Combine(dir, "bearing-r2.pdf");
                string relatedPath = Path.Combine(dir, "bearing-note.txt");
                // The main file's text starts with the PDF header. The related file's content is
                // compared after the server returns it.
                File.WriteAllText(mainPath, "%PDF-1.4\n% bearing revision 2\n%%EOF\n");
                File.WriteAllText(relatedPath, "bearing note");
                using (var errors = new ShownErrors())
                using (var commands = new Commands())
                using (var messages = new MessageWatch(DialogResult.Yes))
                using (var main = openMain())
                {
                    using (var form = openProperty(main, "DR0009009"))
                    {
                        // the user drops the files on the main-file and the related-file lists
                        var drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { mainPath }), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
                        // DragEnter runs before DragDrop on the main list, as a real drag would.
                        // The related list's drop below is called without it.
                        form.Call("Spd_FileMain_DragEnter", form.Get<FpSpread>("Spd_FileMain"), drop);
                        form.Call("Spd_FileMain_DragDrop", form.Get<FpSpread>("Spd_FileMain"), drop);
                        drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { relatedPath }), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
                        form.Call("Spd_FileRelated_DragDrop", form.Get<FpSpread>("Spd_FileRelated"), drop);
                        Ui.Pump(() => false, 300);
                        Assert.Equal("bearing-r2.pdf", form.Get<FpSpread>("Spd_FileMain").ActiveSheet.Cells[0, 0].Text);

                        // One save sends both the replaced main file and the new related file.
                        form.Get<DmsButton>("Btn_TempSave").PerformClick();
                        Ui.Pump(() => messages.Ids.Contains("I0001"));
                        Assert.True(messages.Ids.Contains("I0001"), string.Join("|", messages.Texts));

                        // the related list's 現行: the stored file, fetched into the temporary folder and shown
                        form.Call("Spd_FileRelated_ButtonClicked", form.Get<FpSpread>("Spd_FileRelated"), new EditorNotifyEventArgs(null, null, 0, 1));
                        string[] opened = commands.Given("xdg-open");
                        // Assert.Single requires exactly one launch.
                        Assert.Equal("bearing note", File.ReadAllText(Assert.Single(opened)));
                        // The newest message is still the save's I0001, so opening the stored file
                        // raised no message.
                        Assert.Equal("I0001", messages.Ids.Last());
                    }
                    JObject saved = property("DR0009009");
                    // ToDictionary throws on a repeated key, so two entries with the same name and
                    // kind fail the test. The comparison then requires exactly two files: the new
                    // main file with flag "1" and the related file with flag "0".
                    var files = saved["KANREN_FILE_LIST"].ToDictionary(f => (string)f["FILE_NAME"] + (string)f["DOC_KIND_KBN"], f => (string)f["MAIN_FILE_FLG"]);
                    Assert.Equal(new Dictionary<string, string> { { "bearing-r2.pdf", "1" }, { "bearing-note.txt", "0" } }, files);
                    // the new main file is a new stored file
                    Assert.NotEqual("F000102", (string)saved["KANREN_FILE_LIST"].Single(f => (string)f["MAIN_FILE_FLG"] == "1")["FILE_ID"]);
                }
            });
        }

        [Fact]
        public void RecordsNotAllCheckedOutByTheUserOpenReadOnly()
        {
            Ui.Run(() =>
            {
                using (var messages = new MessageWatch())
                using (var main = openMain())
                using (var form = openProperty(main, "DR0009002", "DR0009006"))
                {
                    // one record checked out by the user, one free to check out: nothing is editable
                    Assert.False(form.Get<DmsButton>("Btn_TempSave").Visible);
                    Assert.False(form.Get<DmsButton>("Btn_CheckIn").Visible);
                    Assert.True(form.Get<DmsButton>("Btn_CheckOut").Visible);
                    Assert.True(form.Get<DmsButton>("Btn_CheckOut").Enabled);
                    // The sheet itself is in read-only mode, so its cells cannot be edited, not
                    // only the buttons.
                    Assert.Equal(OperationMode.ReadOnly, attributes(form, "G0001").OperationMode);
                    Assert.False(form.Get<DmsComboBox>("Cmb_ZokuseiGroup").Enabled);
                    Assert.Empty(messages.Ids);
                }
            });
        }
        [Fact]
        public void ChecksInTheEditedRecordsFromTheScreen()
        {
            Ui.Run(() =>
            {
                using (var errors = new ShownErrors())
                using (var messages = new MessageWatch(DialogResult.Yes))
                using (var main = openMain())
                using (var form = openProperty(main, "DR0009010", "DR0009011"))
                {
                    // Both records are edited before the check-in. The check-in must send both,
                    // including the one no longer shown.
                    attributes(form, "G0001").Cells[1, 1].Text = "歯車 改";
                    form.Get<DmsButton>("Btn_NextRecord").PerformClick();
                    Ui.Pump(() => form.Get<DmsLabel>("Lbl_Current").Text == "2");
                    attributes(form, "G0001").Cells[1, 1].Text = "軸継手 改";
                    form.Get<DmsButton>("Btn_CheckIn").PerformClick();
                    Ui.Pump(() => messages.Ids.Contains("I0001"));
                    // The exact sequence shows that the check-in asked its question Q0015, which
                    // MessageWatch answered with Yes, and then confirmed with I0001 and no other
                    // message.
                    Assert.Equal(new[] { "Q0015", "I0001" }, messages.Ids);

                    // Each pair is a record id and the value typed for it on the screen.
                    foreach (var check in new[] { new[] { "DR0009010", "歯車 改" }, new[] { "DR0009011", "軸継手 改" } })
                    {
                        JObject saved = property(check[0]);
                        Assert.Equal(check[1], value(saved, "G0001", "K002"));
                        // no longer checked out: free to check out again
                        Assert.Equal("2", (string)saved["UPD_STATUS"]);
                        DataTable rows = history(check[0]);
                        // The newest history row of each record is the check-in just made.
                        Assert.Equal("CHECKIN", rows.Rows[rows.Rows.Count - 1]["MODE"]);
                    }
                    // the screen reads the records again, read-only now
                    Ui.Pump(() => form.Get<DmsButton>("Btn_CheckOut").Visible);
                    Assert.True(form.Get<DmsButton>("Btn_CheckOut").Visible);
                    Assert.False(form.Get<DmsButton>("Btn_CheckIn").Visible);
                }
            });
        }

        [Fact]
        public void TheReadOnlyScreenOpensThePdfOfTheMainFile()
        {
            Ui.Run(() =>
            {
                using (var commands = new Commands())
                using (var messages = new MessageWatch())
                using (var main = openMain())
                using (var form = openProperty(main, "DR0009001"))
                {
                    // right-click the main file > PDFを開く
                    form.Get<DmsTabControl>("Tab_Property").SelectedTab = form.Get<TabPage>("Page_File");
                    Application.DoEvents();
                    // The right-click goes through the grid's mouse handlers at row 0, column 0,
                    // as a user's would.
                    click(form.Get<FpSpread>("Spd_FileMain"), 0, 0, MouseButtons.Right);
                    var menu = form.Get<ContextMenuStrip>("context_mainFile");
                    // The menu shown by the right-click is closed before its item is performed.
                    menu.Close();
                    // The item is reached by index 1. A change in the menu's item order changes
                    // what this test clicks.
                    menu.Items[1].PerformClick();
                    string[] opened = commands.Given("xdg-open");
                    // The launched path must equal the screen's private pdfPath, and that file
                    // must start with the PDF header.
                    Assert.Equal(new[] { form.Get<string>("pdfPath") }, opened);
                    Assert.StartsWith("%PDF", File.ReadAllText(opened[0]));
                    Assert.Empty(messages.Ids);
                }
            });
        }

        [Fact]
        public void TheLinkCellOfAUrlItemOpensItsAddress()
        {
            Ui.Run(() =>
            {
                using (var commands = new Commands())
                using (var messages = new MessageWatch())
                using (var main = openMain())
                {
                    // the read-only property screen of a record nobody checked out, then the read-only dialog
                    using (var form = openProperty(main, "DR0000003"))
                    {
                        // Group G0002 holds the URL item at row 2, with its address in column 1.
                        Assert.Equal("https://example.com/customers/a-100", attributes(form, "G0002").Cells[2, 1].Text);
                        // The click reaches the link cell through the grid's mouse handlers on the
                        // editable screen's sheet.
                        click(form.Controls.Find("Spd_ZokuseiG0002", true).OfType<FpSpread>().Single(), 2, 1);
                    }
                    using (var dialog = new G0004_Dialog("DR0000003", "0"))
                    {
                        dialog.ShowForm(main, true);
                        Ui.Pump(() => false, 300);
                        Assert.Equal("https://example.com/customers/a-100", dialogValue(dialog, "G0002", 2));
                        // The same item is clicked on the read-only dialog's sheet. This gives one
                        // launch from each window.
                        click(dialog.Controls.Find("Spd_ZokuseiG0002", true).OfType<FpSpread>().Single(), 2, 1);
                    }
                    // The launches may complete after the clicks return. The wait runs until both
                    // are recorded, for up to 3000 ms.
                    Ui.Pump(() => commands.Given("xdg-open").Length == 2, 3000);
                    Assert.Equal(new[] { "https://example.com/customers/a-100", "https://example.com/customers/a-100" }, commands.Given("xdg-open"));
                    Assert.Empty(messages.Ids);
                }
            });
        }

        [Fact]
        public void TextDraggedOverTheFileListsIsNotTakenForFiles()
        {
            Ui.Run(() =>
            {
                using (var errors = new ShownErrors())
                using (var messages = new MessageWatch())
                using (var main = openMain())
                using (var form = openProperty(main, "DR0009002"))
                {
                    foreach (string list in new[] { "Spd_FileMain", "Spd_FileRelated" })
                    {
                        // The drag carries plain text, not a FileDrop list. The effect starts at
                        // All, so a handler that leaves it unchanged fails the assert below.
                        var drag = new DragEventArgs(new DataObject(DataFormats.Text, "bearing"), 0, 0, 0, DragDropEffects.All, DragDropEffects.All);
                        // The test calls the DragEnter handler of each list by name, once for the
                        // main-file list and once for the related-file list.
                        form.Call(list + "_DragEnter", form.Get<FpSpread>(list), drag);
                        Ui.Pump(() => false, 300);
                        // Each list must refuse the text by setting the effect to None, and no
                        // message may be shown for it.
                        Assert.Equal(DragDropEffects.None, drag.Effect);
                    }
                    Assert.Empty(messages.Ids);
                }
            });
        }
    }
}
