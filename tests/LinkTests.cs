/*
 * Drives the link dialog and the expansion windows through their real controls on the UI thread,
 * then checks what they show and what the server holds afterwards. Every test logs in first. The
 * expansion tests also open the main window, because windows opened from an expansion window are
 * looked up in the main window's ChildWindows. The grid helpers share one path: tree and acquired
 * read cells at column indexes taken by reflection from the window, and menu sets the active cell
 * and the selection before it clicks a context-menu entry. Saved links are read back with a
 * separate GET, not through the dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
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
    /// Record links (G0011_Link) and the generation expansion (G0009_SeiTenkai, reverse G0010_GyakuTenkai)
    /// behind the licence check, against the server's seed records DR0000001..3: DR0000001 is the parent of
    /// DR0000002 and DR0000003, DR0000002 the parent of DR0000003; DR0000001 links to DR0000002 and
    /// DR0000003 to DR0000001.
    /// </summary>
    public class LinkTests
    {
        /// <summary>
        /// The three seed records. The dialog shows their names as フレーム組立図 for FRAME, ブラケット部品図 for
        /// BRACKET and A社 外形図 for OUTLINE, and the tests compare against those names.
        /// </summary>
        private const string FRAME = "DR0000001";
        private const string BRACKET = "DR0000002";
        private const string OUTLINE = "DR0000003";

        /// <summary>Logs in and opens the main window as the program does, then runs the test's steps in it.</summary>
        private static void withMain(Action<G0002_Main, MessageWatch> steps)
        {
            Ui.Run(() =>
            {
                // Login must come before the main window is constructed, since the window and
                // everything opened from it use the logged-in session.
                login();
                // The MessageWatch is opened before the window exists, so that any message box
                // raised while the window loads is already recorded and answered. Both are
                // disposed when steps returns, main last.
                using (var messages = new MessageWatch())
                using (var main = new G0002_Main())
                {
                    main.Show();
                    // DoEvents lets the Load and Shown handlers run before the steps touch any
                    // control.
                    Application.DoEvents();
                    steps(main, messages);
                }
            });
        }

        [Fact]
        public void LinkJob_AddsDroppedRecordsAndSavesThem()
        {
            Ui.Run(() =>
            {
                login();
                using (var messages = new MessageWatch())
                using (G0011_Link form = openLinks(BRACKET))
                {
                    // The header label carries the source record's name. BRACKET has no saved
                    // links in the seed data, so the list starts empty.
                    Assert.Equal("ブラケット部品図", form.Get<Label>("Lbl_SourceName").Text);
                    Assert.Empty(shownNames(form));

                    // 自分自身は E0084 で断られ、二度落とした図面は 1 行のまま
                    drop(form, FRAME, BRACKET);
                    // FRAME is dropped a second time, together with OUTLINE. The list keeps a
                    // single FRAME row and appends OUTLINE after it in drop order. Across both
                    // drops, the only message is the one E0084 from dropping BRACKET on itself.
                    drop(form, OUTLINE, FRAME);
                    Assert.Equal(new[] { "フレーム組立図", "A社 外形図" }, shownNames(form));
                    Assert.Equal(new[] { "E0084" }, messages.Ids);

                    // Registering with changes closes the dialog. The close can happen after the
                    // click returns, so the test pumps until the form is disposed.
                    form.Get<Button>("Btn_Regist").PerformClick();
                    pumpUntil(() => form.IsDisposed);
                    Assert.True(form.IsDisposed);
                }
                // Checked after the form is gone, with a separate GET. savedLinks sorts the ids,
                // so FRAME before OUTLINE does not depend on the order the server returns them in.
                Assert.Equal(new[] { FRAME, OUTLINE }, savedLinks(BRACKET));
            });
        }

        [Fact]
        public void LinkJob_ShowsSavedLinksAndSavesARemoval()
        {
            Ui.Run(() =>
            {
                login();
                using (var messages = new MessageWatch())
                using (G0011_Link form = openLinks(FRAME))
                {
                    Assert.Equal("フレーム組立図", form.Get<Label>("Lbl_SourceName").Text);
                    // FRAME's saved link to BRACKET is loaded as soon as the dialog is shown.
                    Assert.Equal(new[] { "ブラケット部品図" }, shownNames(form));

                    // 何も変えずに登録すると E0071 で、画面は開いたまま
                    form.Get<Button>("Btn_Regist").PerformClick();
                    Application.DoEvents();
                    Assert.Equal(new[] { "E0071" }, messages.Ids);
                    Assert.False(form.IsDisposed);

                    // Selecting a row is what enables Btn_Delete. DoEvents lets the selection
                    // event run before Enabled is checked.
                    ListView list = form.Get<ListView>("Lst_LinkTo");
                    list.Items[0].Selected = true;
                    Application.DoEvents();
                    Assert.True(form.Get<Button>("Btn_Delete").Enabled);
                    // Delete only removes the row from the list. Nothing reaches the server until
                    // Btn_Regist, which this time sees a change and closes the form.
                    form.Get<Button>("Btn_Delete").PerformClick();
                    Assert.Empty(shownNames(form));
                    form.Get<Button>("Btn_Regist").PerformClick();
                    pumpUntil(() => form.IsDisposed);
                }
                // The removal was saved: FRAME now has no links on the server.
                Assert.Empty(savedLinks(FRAME));
            });
        }

        [Fact]
        public void LinkDrop_ReportsRecordsThatDoNotExistAndKeepsTheOthers()
        {
            Ui.Run(() =>
            {
                login();
                using (var messages = new MessageWatch())
                using (G0011_Link form = openLinks(OUTLINE))
                {
                    // An unknown id is dropped together with BRACKET. The test expects one E0003
                    // whose text contains E0042, and BRACKET is still added after the existing
                    // FRAME row, so one bad id does not reject the whole drop.
                    drop(form, "DR9999999", BRACKET);
                    Assert.Equal(new[] { "E0003" }, messages.Ids);
                    Assert.Contains("E0042", messages.Texts[0]);
                    Assert.Equal(new[] { "フレーム組立図", "ブラケット部品図" }, shownNames(form));

                    // 取り消すと何も保存されない
                    form.Get<Button>("Btn_Cancel").PerformClick();
                    pumpUntil(() => form.IsDisposed);
                }
                // OUTLINE's links on the server are still just its seed link to FRAME. The BRACKET
                // row added on screen was never sent.
                Assert.Equal(new[] { FRAME }, savedLinks(OUTLINE));
            });
        }

        [Fact]
        public void LinkDialog_ClosesForARecordTheServerDoesNotHold()
        {
            Ui.Run(() =>
            {
                login();
                using (var messages = new MessageWatch())
                {
                    // No using block: for an id the server does not hold, the dialog is expected
                    // to dispose itself after it loads, and the test only waits for that.
                    G0011_Link form = openLinks("DR9999999");
                    pumpUntil(() => form.IsDisposed);
                    Assert.True(form.IsDisposed);
                }
            });
        }

        [Fact]
        public void ExpansionJob_ExpandsChildrenGenerationByGeneration()
        {
            withMain((main, messages) =>
            {
                // Opening shows only the root row at level 0. Children are fetched only when a row
                // is expanded.
                G0009_SeiTenkai form = openExpansion(main, FRAME);
                Assert.Equal(new[] { FRAME + ":0" }, tree(form));
                // the grid heads the fixed columns it shows by their names
                var grid = form.Get<FpSpread>("Spr_Result").Controls.OfType<DataGridView>().Single();
                Assert.Equal(new[] { "図番展開", "ファイル", "改訂番号", "ファイル名" },
                    grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Take(4).Select(c => c.HeaderText));

                // TENKAI on row 0 inserts FRAME's children directly below it at level 1, BRACKET
                // first and then OUTLINE.
                menu(form, 0, G0009_SeiTenkai.SPR_CONTEXT_MENU.TENKAI);
                Assert.Equal(new[] { FRAME + ":0", BRACKET + ":1", OUTLINE + ":1" }, tree(form));

                // 子の子 (BRACKET の下の OUTLINE が 2 階層目に入る)
                menu(form, 1, G0009_SeiTenkai.SPR_CONTEXT_MENU.TENKAI);
                Assert.Equal(new[] { FRAME + ":0", BRACKET + ":1", OUTLINE + ":2", OUTLINE + ":1" }, tree(form));
                Assert.Empty(messages.Ids);
                // The window was opened with ShowForm rather than in a using block, so it is
                // closed here before withMain disposes main.
                form.Close();
            });
        }

        [Fact]
        public void ReverseExpansionJob_ExpandsParentsGenerationByGeneration()
        {
            withMain((main, messages) =>
            {
                // OUTLINE is the record with two parents, FRAME and BRACKET, which gives the
                // reverse tree two branches.
                G0009_SeiTenkai down = openExpansion(main, OUTLINE);
                Assert.Equal(new[] { OUTLINE + ":0" }, tree(down));

                // 正展開の画面から逆展開を開く
                menu(down, 0, G0009_SeiTenkai.SPR_CONTEXT_MENU.GYAKUTENKAI);
                // The reverse window appears after the menu click has returned and is found among
                // main's ChildWindows. The test pumps until one exists, then expects exactly one.
                pumpUntil(() => main.ChildWindows.OfType<G0010_GyakuTenkai>().Any());
                G0010_GyakuTenkai up = main.ChildWindows.OfType<G0010_GyakuTenkai>().Single();
                // The reverse window takes the record id of the row the menu acted on, here row 0.
                Assert.Equal(OUTLINE, up.pRecordId);

                // The reverse window is driven with G0009's SPR_CONTEXT_MENU values, which index
                // its own context menu the same way.
                menu(up, 0, G0009_SeiTenkai.SPR_CONTEXT_MENU.TENKAI);
                // Upward expansion lists OUTLINE's parents at level 1: FRAME, then BRACKET.
                Assert.Equal(new[] { OUTLINE + ":0", FRAME + ":1", BRACKET + ":1" }, tree(up));
                // Row 2 is BRACKET, whose only parent FRAME is inserted below it at level 2.
                menu(up, 2, G0009_SeiTenkai.SPR_CONTEXT_MENU.TENKAI);
                Assert.Equal(new[] { OUTLINE + ":0", FRAME + ":1", BRACKET + ":1", FRAME + ":2" }, tree(up));
                Assert.Empty(messages.Ids);
                // Neither window was opened in a using block. The reverse window is closed first,
                // then the window it was opened from.
                up.Close();
                down.Close();
            });
        }

        [Fact]
        public void ExpansionJob_ExpandsAllLevelsAtOnce()
        {
            withMain((main, messages) =>
            {
                using (G0009_SeiTenkai form = openExpansion(main, FRAME))
                {
                    // The full tree expected under FRAME, as in the step-by-step test. OUTLINE
                    // appears both under BRACKET at level 2 and directly under FRAME at level 1.
                    var all = new[] { FRAME + ":0", BRACKET + ":1", OUTLINE + ":2", OUTLINE + ":1" };

                    // 子も孫も一度に入り、展開し終えた行は展開済みになる
                    menu(form, 0, G0009_SeiTenkai.SPR_CONTEXT_MENU.ZENTENKAI);
                    // ZENTENKAI finishes after the click has returned. The root's acquired flag
                    // turning to 1 is the signal that stops the pumping.
                    pumpUntil(() => acquired(form, 0));
                    Assert.Equal(all, tree(form));
                    // Rows below the root are flagged as loaded as well, here BRACKET in row 1, so
                    // they will not be fetched again.
                    Assert.True(acquired(form, 1));
                    // The grid is expected to be visible once the whole-tree expansion has ended.
                    Assert.True(form.Get<FpSpread>("Spr_Result").Visible);

                    // 展開済みの行にもう一度頼んでも、行は増えない
                    menu(form, 0, G0009_SeiTenkai.SPR_CONTEXT_MENU.ZENTENKAI);
                    // pumpUntil with a condition that never holds simply pumps for 500 ms, giving
                    // a late answer time to add rows before the counts are checked.
                    pumpUntil(() => false, 500);
                    Assert.Equal(all, tree(form));
                    // RowCount includes hidden rows. Matching all.Length therefore shows that no
                    // duplicate rows were added, hidden ones included.
                    Assert.Equal(all.Length, sheet(form).RowCount);
                    Assert.Empty(messages.Ids);
                }
            });
        }

        [Fact]
        public void ExpandAll_ReplacesTheRowsLoadedUnderACollapsedRecord()
        {
            withMain((main, messages) =>
            {
                using (G0009_SeiTenkai form = openExpansion(main, FRAME))
                {
                    // TENKAI twice on the root: the first click loads and shows the children, the
                    // second collapses them. Their rows stay loaded but hidden, and tree skips
                    // them.
                    menu(form, 0, G0009_SeiTenkai.SPR_CONTEXT_MENU.TENKAI);
                    menu(form, 0, G0009_SeiTenkai.SPR_CONTEXT_MENU.TENKAI);
                    Assert.Equal(new[] { FRAME + ":0" }, tree(form));

                    // 畳んだ行の下に読み込み済みの 2 行は入れ替わり、隠れた行は残らない
                    menu(form, 0, G0009_SeiTenkai.SPR_CONTEXT_MENU.ZENTENKAI);
                    // Waits for the four visible rows of the full tree.
                    pumpUntil(() => tree(form).Count == 4);
                    Assert.Equal(new[] { FRAME + ":0", BRACKET + ":1", OUTLINE + ":2", OUTLINE + ":1" }, tree(form));
                    // Any old child rows left in place next to the newly fetched ones would push
                    // RowCount, which counts hidden rows, above 4.
                    Assert.Equal(4, sheet(form).RowCount);
                }
            });
        }

        [Fact]
        public void ExpandAll_IsCancelledWhileItsRowsAreFetched()
        {
            withMain((main, messages) =>
            {
                using (G0009_SeiTenkai form = openExpansion(main, FRAME))
                {
                    SheetView s = sheet(form);
                    // The selection is set by hand, as menu() does, but without the DoEvents that
                    // menu() runs after its click. Btn_Cancel is therefore clicked before the
                    // fetched rows can be taken in.
                    s.SetActiveCell(0, 1, true);
                    s.AddSelection(0, 1, 1, 1);
                    form.Get<ContextMenuStrip>("context").Items[(int)G0009_SeiTenkai.SPR_CONTEXT_MENU.ZENTENKAI].PerformClick();
                    // cancelled before the server's answer is taken in: the row stays collapsed
                    form.Get<Button>("Btn_Cancel").PerformClick();
                    // Pumps for up to 1.5 s for an acquired flag that is expected never to be set.
                    // The wait only gives a late answer the chance to show up.
                    pumpUntil(() => acquired(form, 0), 1500);
                    Assert.Equal(new[] { FRAME + ":0" }, tree(form));
                    Assert.False(acquired(form, 0));
                    Assert.True(form.Get<FpSpread>("Spr_Result").Visible);
                    // Btn_Cancel is expected to be hidden once the cancelled job has ended.
                    Assert.False(form.Get<Button>("Btn_Cancel").Visible);
                    Assert.Empty(messages.Ids);
                }
            });
        }

        [Fact]
        public void Expansion_TakesTheActiveRowWhenNothingIsSelected()
        {
            withMain((main, messages) =>
            {
                using (G0009_SeiTenkai form = openExpansion(main, FRAME))
                {
                    // The root is expanded so that row 1 holds BRACKET.
                    menu(form, 0, G0009_SeiTenkai.SPR_CONTEXT_MENU.TENKAI);
                    string[] shown = null;
                    using (new FormWatch().On<G0004_Property>(p =>
                    {
                        // The property window is handled as it opens: its RecordIds are captured
                        // and it is closed straight away.
                        shown = p.RecordIds;
                        p.Close();
                    }))
                    {
                        // Only the active cell is set, without AddSelection, so PROPERTIES has to
                        // take the active row when nothing is selected.
                        sheet(form).SetActiveCell(1, 1, true);
                        form.Get<ContextMenuStrip>("context").Items[(int)G0009_SeiTenkai.SPR_CONTEXT_MENU.PROPERTIES].PerformClick();
                        // The property window can open after the click returns, so the test waits
                        // up to 3 s for the handler to run.
                        pumpUntil(() => shown != null, 3000);
                    }
                    Assert.Equal(new[] { BRACKET }, shown);
                }
            });
        }

        [Fact]
        public void Expansion_OpensTheLinksOfFoundRecordsOnceEach()
        {
            withMain((main, messages) =>
            {
                using (G0009_SeiTenkai form = openExpansion(main, FRAME))
                {
                    // try/finally closes every link window even when an assertion fails, so none
                    // is left open under main.
                    try
                    {
                        menu(form, 0, G0009_SeiTenkai.SPR_CONTEXT_MENU.TENKAI);
                        Assert.Equal(new[] { FRAME + ":0", BRACKET + ":1", OUTLINE + ":1" }, tree(form));

                        // Row 2 is OUTLINE, whose one saved link points to FRAME.
                        menu(form, 2, G0009_SeiTenkai.SPR_CONTEXT_MENU.LINK);
                        pumpUntil(() => linkWindows(main).Count == 1);
                        G0011_Link outline = linkWindows(main).Single();
                        Assert.Equal(OUTLINE, outline.pRecordId);
                        Assert.Equal("A社 外形図", outline.Get<Label>("Lbl_SourceName").Text);
                        Assert.Equal(new[] { "フレーム組立図" }, shownNames(outline));

                        // 同じ図面をもう一度: 開いている画面が前に出るだけで、二つ目は開かない
                        menu(form, 2, G0009_SeiTenkai.SPR_CONTEXT_MENU.LINK);
                        // Pumps for 500 ms, long enough for a second window to appear if one were
                        // going to.
                        pumpUntil(() => false, 500);
                        // Assert.Same: the one open window is still the very instance opened
                        // first.
                        Assert.Same(outline, linkWindows(main).Single());

                        // Row 1 is BRACKET, a different record, so a second window opens. The
                        // windows are listed in opening order, OUTLINE's first.
                        menu(form, 1, G0009_SeiTenkai.SPR_CONTEXT_MENU.LINK);
                        pumpUntil(() => linkWindows(main).Count == 2);
                        Assert.Equal(new[] { "A社 外形図", "ブラケット部品図" }, linkWindows(main).Select(w => w.Get<Label>("Lbl_SourceName").Text));
                        Assert.Empty(messages.Ids);
                    }
                    finally
                    {
                        linkWindows(main).ForEach(w => w.Close());
                    }
                }
            });
        }

        [Fact]
        public void Expansion_OpensThePropertiesOfAFoundRecord()
        {
            withMain((main, messages) =>
            {
                using (G0009_SeiTenkai form = openExpansion(main, FRAME))
                {
                    menu(form, 0, G0009_SeiTenkai.SPR_CONTEXT_MENU.TENKAI);

                    string[] shown = null;
                    using (var watch = new FormWatch().On<G0004_Property>(p =>
                    {
                        shown = p.RecordIds;
                        p.Close();
                    }))
                    {
                        // menu() adds the row to the selection as well as making it active, unlike
                        // the active-row-only case tested earlier.
                        menu(form, 1, G0009_SeiTenkai.SPR_CONTEXT_MENU.PROPERTIES);
                        pumpUntil(() => shown != null);
                    }
                    Assert.Equal(new[] { BRACKET }, shown);
                }
            });
        }

        [Fact]
        public void Expansion_ClosesForARecordTheServerDoesNotHold()
        {
            withMain((main, messages) =>
            {
                // As with the link dialog, an id the server does not hold makes the window dispose
                // itself, and the test only waits for that.
                G0009_SeiTenkai form = openExpansion(main, "DR9999999");
                pumpUntil(() => form.IsDisposed);
                Assert.True(form.IsDisposed);
            });
        }

        private static void login()
        {
            // Every test in this class calls this before it constructs a window, either directly
            // or through withMain.
            Start.Login();
        }

        /// <summary>Pumps the UI until the condition holds (or the time, 10 s unless given, has passed).</summary>
        private static void pumpUntil(Func<bool> done, int milliseconds = 10000)
        {
            // Returns when done() holds or the time runs out, without failing on timeout. The
            // tests rely on that when they pass a condition that is always false just to pump, and
            // they assert afterwards.
            Ui.Pump(done, milliseconds);
        }

        /// <summary>The record ids the server holds as links of a record (the dialog's own GET).</summary>
        private static List<string> savedLinks(string recordId)
        {
            // Built on the logged-in user's instance, so this can only run after login.
            using (DmsWebRequest req = new DmsWebRequest(UserInfo.GetInstance(), "Program"))
            {
                req.WebAPI = WebAPIDefine.LINK_RECORD;
                req.ProcId = ProcDefine.GET;
                req.SetParams("RECORD_ID", recordId);
                // .Result blocks until the post finishes. A false result fails the test before the
                // response is read.
                Assert.True(req.DoPostAsync().Result);
                // LinkList arrives as JSON and is turned into a DataTable. Only RECORD_ID is read,
                // and sorting it makes comparisons independent of the server's order.
                DataTable links = JsonConvert.DeserializeObject<DataTable>(req.ResJson["LinkList"].ToString());
                return links.Rows.Cast<DataRow>().Select(r => r["RECORD_ID"].ToString()).OrderBy(s => s).ToList();
            }
        }

        /// <summary>Drops record ids onto the link list, as a drag from the main list does.</summary>
        private static void drop(G0011_Link form, params string[] recordIds)
        {
            ListView list = form.Get<ListView>("Lst_LinkTo");
            DataObject data = new DataObject();
            // The ids are stored under the full type name of List<string>, the format the link
            // list reads on a drop.
            data.SetData(typeof(List<string>).FullName, recordIds.ToList());
            // Key state and position are zero, all effects are allowed, and Move is the chosen
            // effect.
            var args = new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.Move);
            // OnDragDrop is protected, so it is called by reflection on the ListView. That raises
            // its DragDrop handlers as a real drop would, without a mouse drag.
            typeof(Control).GetMethod("OnDragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { args });
            Application.DoEvents();
        }

        private static List<string> shownNames(G0011_Link form)
        {
            // Reads the second column of each row, which holds the record names the tests compare.
            return form.Get<ListView>("Lst_LinkTo").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToList();
        }

        private static G0011_Link openLinks(string recordId)
        {
            // pRecordId is set before Show, because the dialog loads the record and its links when
            // it is shown. The dialog gets no owner, unlike an expansion window.
            G0011_Link form = new G0011_Link();
            form.pRecordId = recordId;
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Opens an expansion window as the main window does (its own, not owned by main).</summary>
        private static G0009_SeiTenkai openExpansion(G0002_Main main, string recordId)
        {
            G0009_SeiTenkai form = new G0009_SeiTenkai();
            form.pRecordId = recordId;
            form.ShowForm(main, true);
            Application.DoEvents();
            return form;
        }

        private static SheetView sheet(G0009_SeiTenkai form)
        {
            return form.Get<FpSpread>("Spr_Result").ActiveSheet;
        }

        /// <summary>Rows of the grid as "record id:level" (visible rows only).</summary>
        private static List<string> tree(G0009_SeiTenkai form)
        {
            SheetView s = sheet(form);
            // The indexes come from the window, which finds them in the server's column list, so
            // they are looked up on each call rather than fixed.
            int idColumn = column(form, "intIdColumn");
            int levelColumn = column(form, "intLevelColumn");
            var rows = new List<string>();
            for (int i = 0; i < s.RowCount; i++)
            {
                // Hidden rows are skipped, because collapsing hides rows instead of removing them.
                // After expanding and then collapsing FRAME, this returns only DR0000001:0 even
                // though RowCount is larger.
                if (s.Rows[i].Visible)
                {
                    rows.Add(s.Cells[i, idColumn].Text + ":" + s.Cells[i, levelColumn].Text);
                }
            }
            return rows;
        }

        /// <summary>Whether a row's children have been loaded (the window's acquired column).</summary>
        private static bool acquired(G0009_SeiTenkai form, int row)
        {
            // Compared as text: "1" means loaded, and anything else, an empty cell included, means
            // not loaded.
            return sheet(form).Cells[row, column(form, "intAcquiredColumn")].Text == "1";
        }

        /// <summary>The link windows open under the main window, in the order they opened.</summary>
        private static List<G0011_Link> linkWindows(G0002_Main main)
        {
            // Disposed windows are filtered out, so counts reflect only the link windows still
            // open.
            return main.ChildWindows.OfType<G0011_Link>().Where(w => !w.IsDisposed).ToList();
        }

        /// <summary>A grid column the window found in the server's column list (its intXxxColumn).</summary>
        private static int column(G0009_SeiTenkai form, string name)
        {
            // The intXxxColumn members are non-public instance properties. With a wrong name
            // GetProperty returns null and the GetValue call throws.
            return (int)typeof(G0009_SeiTenkai).GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>Selects one row and clicks an item of the grid's context menu.</summary>
        private static void menu(G0009_SeiTenkai form, int row, G0009_SeiTenkai.SPR_CONTEXT_MENU item)
        {
            SheetView s = sheet(form);
            // Both the active cell and the selection are set on the same row, so whichever of the
            // two a menu item reads, it finds this row.
            s.SetActiveCell(row, 1, true);
            s.AddSelection(row, 1, 1, 1);
            form.Get<ContextMenuStrip>("context").Items[(int)item].PerformClick();
            // Only one DoEvents. Menu actions that finish later are waited for by the caller.
            Application.DoEvents();
        }
    }
}
