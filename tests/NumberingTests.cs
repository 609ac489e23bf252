/*
 * Exercises numbering registration and the numbering-rule master end to end. Each test logs in
 * with message boxes answered Yes unless it changes the answer, drives the screens' controls, and
 * then reads back what the server holds through the same web calls the screens make. withSaiban
 * sets group, folder, file paths and record ids on the numbering screen before Show.
 * openRuleMaster opens the rule screen and, when given a rule id, waits until that rule's name has
 * loaded. Dialogs a screen opens, such as block, property or file-choice dialogs, are answered by
 * FormWatch handlers registered before the click that opens them. GUID-based file names and
 * attribute values make every run's rows new to the server.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Collections.Concurrent;
using System.Windows.Forms;
using DrawingManagement.Tests.Support;
using DrawingManagement.Window;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Window;
using FarPoint.Win.Spread;
using Xunit;

namespace DrawingManagement.Tests
{
    /// <summary>
    /// Numbering registration (G0005_SaibanToroku) and the numbering-rule master (M0006_Saiban) behind the
    /// licence check, against the server stand-in.
    /// </summary>
    public class NumberingTests
    {
        /// <summary>Lets the form work (events and posted continuations) for a while.</summary>
        private static void pump(int ms = 500)
        {
            // A wall-clock loop with a 10 ms sleep between DoEvents calls, so that continuations
            // posted to the UI thread get to run. Unlike pumpUntil, it never returns early.
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Lets the form work until a condition holds (at most 5 seconds).</summary>
        private static void pumpUntil(Func<bool> done)
        {
            // Returns after at most 5 s whether or not the condition held. Callers assert
            // afterwards.
            Ui.Pump(done, 5000);
        }

        /// <summary>Opens the numbering-rule master as the menu does; with a rule id, shows that rule.</summary>
        private static M0006_Saiban openRuleMaster(string ruleId = null)
        {
            var form = new M0006_Saiban();
            form.Show();
            // The fixed pump lets the rule list load before a rule is picked from it.
            pump();
            if (ruleId != null)
            {
                form.Get<DmsComboBox>("Cmb_SaibanRule").SelectedValue = ruleId;
                // Selecting a rule loads it, and an empty name means it is still loading. A rule
                // whose name really were empty would make this wait the full 5 s.
                pumpUntil(() => form.Get<DmsTextBox>("Txt_SaibanRuleName").Text != "");
            }
            return form;
        }

        /// <summary>Logs in (the licence stays refused) with message boxes answered, then runs the body.</summary>
        private static void loggedIn(Action<MessageWatch> body)
        {
            Ui.Run(() =>
            {
                Start.Init();
                // Yes is the default answer, which confirms questions such as QS0008 and Q0008.
                // Tests set Answer to No where they decline.
                using (var messages = new MessageWatch(DialogResult.Yes))
                {
                    // Authenticates through UserInfo directly instead of through the login form,
                    // with the same user, language and caller name the program uses.
                    Assert.True(UserInfo.GetInstance().Authenticate("admin", "admin", "JPN", "Program"));
                    // The login's own messages, such as the licence refusal, are cleared so that
                    // each test sees only the messages it causes.
                    messages.Ids.Clear();
                    body(messages);
                }
            });
        }

        /// <summary>Local files with unique names for one test.</summary>
        private static string[] files(params string[] names)
        {
            // A fresh directory per call, so that equal file names given by different tests never
            // collide.
            string dir = Path.Combine(Path.GetTempPath(), "dm-saiban-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return names.Select(n =>
            {
                string path = Path.Combine(dir, n);
                // Each file's content is its own name, so none of the files is empty.
                File.WriteAllText(path, n);
                return path;
            }).ToArray();
        }

        /// <summary>Opens the numbering screen as the main window does.</summary>
        private static void withSaiban(string groupId, string[] paths, string[] recordIds, Action<G0005_SaibanToroku, MessageWatch> body)
        {
            loggedIn(messages =>
            {
                using (var form = new G0005_SaibanToroku())
                {
                    // All prm values are set before Show. The tests pass either paths or record
                    // ids and leave the other null.
                    form.prmZokuseiGroupId = groupId;
                    form.prmFolderId = "S0002";
                    form.prmFileList = paths;
                    form.prmRecordIdList = recordIds;
                    form.Show();
                    pump();
                    body(form, messages);
                }
            });
        }

        private static SheetView sheet(G0005_SaibanToroku form)
        {
            return form.Get<DmsSpread>("Spd_SaibanList").ActiveSheet;
        }

        private static string cell(G0005_SaibanToroku form, int row, string column)
        {
            // colIdxList, read from the form by name, maps column keys to grid indexes. A key that
            // is not in it throws KeyNotFoundException.
            return sheet(form).Cells[row, form.Get<Dictionary<string, int>>("colIdxList")[column]].Text;
        }

        private static void setCell(G0005_SaibanToroku form, int row, string column, string text)
        {
            sheet(form).Cells[row, form.Get<Dictionary<string, int>>("colIdxList")[column]].Text = text;
        }

        /// <summary>The numbering rows the server holds for records (the screen's own load call).</summary>
        private static DataTable serverRows(string groupId, params string[] recordIds)
        {
            // Builds the same search list the screen sends: one row per record id, with the file
            // columns empty.
            DataTable list = new DataTable();
            list.Columns.Add("NO");
            list.Columns.Add("RECORD_ID");
            list.Columns.Add("FILE_ID");
            list.Columns.Add("FILE_NAME");
            list.Columns.Add("LOCAL_PATH");
            foreach (string id in recordIds)
            {
                // list.Rows.Count + 1 is evaluated before the row is added, so two ids get NO 1
                // and 2.
                list.Rows.Add(list.Rows.Count + 1, id, "", "", "");
            }
            using (DmsWebRequest req = new DmsWebRequest(UserInfo.GetInstance(), "G0005_SaibanToroku"))
            {
                req.WebAPI = CustomWebAPI.G0005_Saiban;
                req.ProcId = ProcDefine.PROC_SEARCH;
                req.SetParams("ZOKUSEI_GROUP_ID", groupId);
                req.SetParams("FileListForSerach", list);
                req.SetParams("FOLDER_ID", "S0002");
                req.SetParams("RecordNameEditable", "0");
                Assert.True(req.DoPostAsync(false, "").Result);
                // SaibanList holds one row per record sent, with its SAIBAN_VALUE and STATUS as
                // the server stores them.
                return req.DeserializeObject<DataTable>("SaibanList");
            }
        }

        private static int serial(string number)
        {
            // Strips the "DWG-" prefix and parses the rest, so "DWG-0012" gives 12. A value
            // shorter than the prefix, or with non-digits after it, throws.
            return int.Parse(number.Substring("DWG-".Length));
        }

        [Fact]
        public void NumbersNewFilesByTheRuleAfterAskingForTheMissingName()
        {
            // The GUID suffixes make both files new to the server, so both rows start unnumbered.
            string[] paths = files("frame-" + Guid.NewGuid().ToString("N") + ".dwg", "plate-" + Guid.NewGuid().ToString("N") + ".dwg");
            withSaiban("G0001", paths, null, (form, messages) =>
            {
                Assert.Equal(2, sheet(form).RowCount);
                // STATUS is "0" on a fresh row and becomes "1" once the row is numbered, as
                // asserted below.
                Assert.Equal("0", cell(form, 0, "STATUS"));
                Assert.Equal(Path.GetFileName(paths[1]), cell(form, 1, "FILE_NAME"));

                // the second row's drawing name is left out: nothing is numbered
                setCell(form, 0, "G0001K002", "フレーム");
                // SaibanAll with one required name still missing raises E0093. Row 0, though
                // complete, gets no record id either, so nothing is numbered in part.
                form.Get<DmsButton>("Btn_SaibanAll").PerformClick();
                pump();
                Assert.Equal(new[] { "E0093" }, messages.Ids);
                Assert.Equal("", cell(form, 0, "RECORD_ID"));

                setCell(form, 1, "G0001K002", "プレート");
                // With both names filled, QS0008 is answered Yes and I0001 follows. Ids
                // accumulate, so the earlier E0093 stays first.
                form.Get<DmsButton>("Btn_SaibanAll").PerformClick();
                pump();
                Assert.Equal(new[] { "E0093", "QS0008", "I0001" }, messages.Ids);

                // G0001K001 gets DWG- plus four digits. Rows numbered in one run take consecutive
                // serials: if the first is DWG-0041, the second is DWG-0042.
                string first = cell(form, 0, "G0001K001"), second = cell(form, 1, "G0001K001");
                Assert.StartsWith("DWG-", first);
                Assert.Equal(4, first.Length - "DWG-".Length);
                Assert.Equal(serial(first) + 1, serial(second));
                Assert.Equal("1", cell(form, 0, "STATUS"));
                Assert.Equal("プレート", cell(form, 1, "G0001K002"));

                // The record ids the rows received are passed to the screen's own search call, to
                // confirm that the server stored the same numbers with STATUS 1.
                DataTable held = serverRows("G0001", cell(form, 0, "RECORD_ID"), cell(form, 1, "RECORD_ID"));
                Assert.Equal(new[] { first, second }, held.Rows.Cast<DataRow>().Select(r => r["SAIBAN_VALUE"].ToString()));
                Assert.Equal(new[] { "1", "1" }, held.Rows.Cast<DataRow>().Select(r => r["STATUS"].ToString()));
            });
        }

        [Fact]
        public void AddFromTheMainWindowNumbersANewRowByTheFirstGroupsRule()
        {
            loggedIn(messages =>
            {
                string group = null, number = null;
                // The handler runs when the main window opens the numbering screen, so the screen
                // is driven from inside the handler and closed there.
                using (var main = new G0002_Main())
                using (new FormWatch().On<G0005_SaibanToroku>(form =>
                {
                    // opened without a group, the screen shows the first one
                    pump();
                    // Opened without a group id, the screen's group combo shows which group it
                    // fell back to.
                    group = (string)form.Get<DmsComboBox>("Cmb_ZokuseiGroup").SelectedValue;
                    // Btn_AddRow adds an empty row with no file, which becomes row 0.
                    form.Get<DmsButton>("Btn_AddRow").PerformClick();
                    setCell(form, 0, "G0001K002", "ステー");
                    form.Get<DmsButton>("Btn_SaibanAll").PerformClick();
                    pump();
                    number = cell(form, 0, "G0001K001");
                    form.Close();
                }))
                {
                    main.Show();
                    pump();
                    // ファイル > 追加
                    main.Call("menuAdd_Click", null, EventArgs.Empty);
                }
                // The group and the number were captured inside the handler and are checked only
                // after both windows have been disposed.
                Assert.Equal("G0001", group);
                Assert.Matches("^DWG-[0-9]{4}$", number);
                // No E0093: the one item the rule needs from the user was filled before numbering.
                Assert.Equal(new[] { "QS0008", "I0001" }, messages.Ids);
            });
        }

        [Fact]
        public void RuleMasterShowsARuleWithItsBlocksAndKeepsItWhenTheNameIsLeftOut()
        {
            loggedIn(messages =>
            {
                using (var form = openRuleMaster("R0001"))
                {
                    Assert.Equal("社内図番", form.Get<DmsTextBox>("Txt_SaibanRuleName").Text);
                    Assert.Equal("G0001", form.Get<DmsComboBox>("Cmb_UseZokuseiGroup").SelectedValue);
                    Assert.Equal("G0001", form.Get<DmsComboBox>("Cmb_ZokuseiGroup").SelectedValue);
                    Assert.Equal("2", form.Get<DmsComboBox>("Cmb_UseBlockNum").SelectedValue);
                    // block 1 fixed text "DWG-", block 2 a serial number
                    Assert.Equal("0", form.Get<DmsComboBox>("Cmb_Kind1").SelectedValue);
                    Assert.Equal("DWG-", form.Get<DmsLabel>("Lbl_SetValue1").Text);
                    Assert.Equal("3", form.Get<DmsComboBox>("Cmb_Kind2").SelectedValue);
                    // Block 3 has no kind because the rule uses only two blocks.
                    Assert.Null(form.Get<DmsComboBox>("Cmb_Kind3").SelectedValue);

                    // the name is left out: the rule is not sent and keeps its name
                    form.Get<DmsTextBox>("Txt_SaibanRuleName").Text = "";
                    form.Get<DmsButton>("Btn_Update").PerformClick();
                    pump();
                    // E0001 is raised and the update stops before anything is sent.
                    Assert.Equal(new[] { "E0001" }, messages.Ids);
                    // The rule list is fetched straight from the server with the call that fills
                    // the rule combo, to confirm that R0001 keeps its name.
                    using (DmsWebRequest req = new DmsWebRequest(UserInfo.GetInstance(), "M0006_Saiban"))
                    {
                        req.WebAPI = WebAPIDefine.BATCH0006;
                        req.ProcId = ProcDefine.INIT;
                        Assert.True(req.DoPostAsync(false, "").Result);
                        DataTable rules = req.DeserializeObject<DataTable>("SaibanIdList");
                        Assert.Contains(rules.Rows.Cast<DataRow>(), r => r["SAIBAN_ID"].ToString() == "R0001" && r["SAIBAN_NAME"].ToString() == "社内図番");
                    }
                }
            });
        }

        [Fact]
        public void ClickingAFileCellFetchesTheRowOfTheRecordThatHoldsTheFile()
        {
            // Opened with record ids instead of files. DR0000001 and DR0000002 come with their
            // stored numbers.
            withSaiban("G0001", null, new[] { "DR0000001", "DR0000002" }, (form, messages) =>
            {
                Assert.Equal(2, sheet(form).RowCount);
                // numbered records with files are locked on this screen
                Assert.Equal("DWG-0001", cell(form, 0, "G0001K001"));
                // STATUS "3" marks row 1 as one of the locked rows.
                Assert.Equal("3", cell(form, 1, "STATUS"));

                DmsSpread spread = form.Get<DmsSpread>("Spd_SaibanList");
                int documentColumn = form.Get<Dictionary<string, int>>("colIdxList")["DOCUMENT_URL"];
                // The handler is non-public, so it is reached by reflection with an
                // EditorNotifyEventArgs naming row 1 and the DOCUMENT_URL column, as a click on
                // that cell's button would.
                System.Reflection.MethodInfo clicked = typeof(G0005_SaibanToroku).GetMethod("Spd_SaibanList_ButtonClicked",
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                clicked.Invoke(form, new object[] { spread, new EditorNotifyEventArgs(spread.GetRootWorkbook(), null, 1, documentColumn) });
                pump();
                // After the click, _salbanList holds one row: the record that owns row 1's file,
                // DR0000002, numbered DWG-0002.
                DataTable rows = form.Get<DataTable>("_salbanList");
                Assert.Equal("DR0000002", rows.Rows.Cast<DataRow>().Single()["RECORD_ID"].ToString());
                Assert.Equal("DWG-0002", rows.Rows[0]["SAIBAN_VALUE"].ToString());

                // a row without a stored file is fetched by its selection instead
                setCell(form, 0, "FILE_ID", "");
                clicked.Invoke(form, new object[] { spread, new EditorNotifyEventArgs(spread.GetRootWorkbook(), null, 0, documentColumn) });
                pump();
                // Fetched by selection instead, the row comes back with an empty RECORD_ID, the
                // group stays G0001, and no message is raised.
                Assert.Equal("", form.Get<DataTable>("_salbanList").Rows.Cast<DataRow>().Single()["RECORD_ID"].ToString());
                Assert.Equal("G0001", form.Get<DmsComboBox>("Cmb_ZokuseiGroup").SelectedValue);
                Assert.Empty(messages.Ids);
            });
        }

        [Fact]
        public void TheNumberButtonOfARowPicksTheRowsFile()
        {
            string[] paths = files("shaft-" + Guid.NewGuid().ToString("N") + ".dwg", "bolt-" + Guid.NewGuid().ToString("N") + ".dwg");
            // Only the first path is listed on the screen. The second is the file the dialog
            // returns.
            withSaiban("G0001", new[] { paths[0] }, null, (form, messages) =>
            {
                DmsSpread spread = form.Get<DmsSpread>("Spd_SaibanList");
                int button = form.Get<Dictionary<string, int>>("colIdxList")["BTN_SAIBAN"];
                // SaveAs answers the file dialog that the row's number button opens with paths[1].
                using (new FormWatch().SaveAs(paths[1]))
                {
                    form.Call("Spd_SaibanList_ButtonClicked", spread, new EditorNotifyEventArgs(spread.GetRootWorkbook(), null, 0, button));
                    pump();
                }
                // The row takes the picked file: DOCUMENT_URL shows just the file name, and
                // LOCAL_PATH the full path.
                Assert.Equal(Path.GetFileName(paths[1]), cell(form, 0, "DOCUMENT_URL"));
                Assert.Equal(paths[1], cell(form, 0, "LOCAL_PATH"));
            });
        }

        [Fact]
        public void NumbersCountOnPerAttributeValueAndStopAtTheRulesMaximum()
        {
            string[] paths = files("a1-" + Guid.NewGuid().ToString("N") + ".pdf", "a2-" + Guid.NewGuid().ToString("N") + ".pdf",
                "b1-" + Guid.NewGuid().ToString("N") + ".pdf", "a3-" + Guid.NewGuid().ToString("N") + ".pdf");
            // Customer values are "A" or "B" followed by six hex characters, new in every run, so
            // each customer's serial starts fresh.
            string customerA = "A" + Guid.NewGuid().ToString("N").Substring(0, 6), customerB = "B" + Guid.NewGuid().ToString("N").Substring(0, 6);
            withSaiban("G0002", paths, null, (form, messages) =>
            {
                string[] customers = { customerA, customerA, customerB, customerA };
                for (int i = 0; i < customers.Length; i++)
                {
                    // Rows get the customers A, A, B, A, and the serial counts separately for each
                    // customer value.
                    setCell(form, i, "G0002K001", customers[i]);
                }
                form.Get<DmsButton>("Btn_SaibanAll").PerformClick();
                pump();

                // C + customer drawing number + "-" + serial from 8 to 9, counted per customer
                Assert.Equal("C" + customerA + "-8", cell(form, 0, "G0002K002"));
                Assert.Equal("C" + customerA + "-9", cell(form, 1, "G0002K002"));
                Assert.Equal("C" + customerB + "-8", cell(form, 2, "G0002K002"));
                // Row 3 is A's third file. Its serial would go past the rule's maximum of 9 after
                // 8 and 9, so it stays unnumbered with STATUS 0.
                Assert.Equal("", cell(form, 3, "G0002K002"));
                Assert.Equal("0", cell(form, 3, "STATUS"));
                Assert.Equal("QS0008", messages.Ids[0]);
                // The last message names the failed row as No.4, for row index 3, together with
                // E0111.
                Assert.Contains("No.4 (E0111)", messages.Texts.Last());
            });
        }

        /// <summary>
        /// Answers the rule screen's block dialogs in the order they open: a constant (text), a date
        /// format (its name), a serial number ("digits,start,max,step,pad") or attribute values
        /// ("item:before=after;before=after").
        /// </summary>
        private static FormWatch blockDialogs(params string[] answers)
        {
            // One shared queue: answers are taken in the order the dialogs open, whatever their
            // type, so the list must follow the block order exactly.
            var queue = new Queue<string>(answers);
            return new FormWatch()
                .On<M0006_ConstValue>(d =>
                {
                    d.Get<DmsTextBox>("Txt_ConstValue").Text = queue.Dequeue();
                    d.Get<DmsButton>("Btn_Ok").PerformClick();
                })
                .On<M0006_DateFormat>(d =>
                {
                    d.Get<DmsComboBox>("Cmb_Format").SelectedValue = queue.Dequeue();
                    d.Get<DmsButton>("Btn_Ok").PerformClick();
                })
                .On<M0006_SaibanValue>(d =>
                {
                    // "3,1,999,1,0" gives 3 digits, start 1, maximum 999, step 1 and pad character
                    // 0.
                    string[] v = queue.Dequeue().Split(',');
                    d.Get<DmsComboBox>("Cmb_Keta").SelectedValue = v[0];
                    d.Get<DmsTextBox>("Txt_InitValue").Text = v[1];
                    d.Get<DmsTextBox>("Txt_MaxValue").Text = v[2];
                    d.Get<DmsTextBox>("Txt_AddValue").Text = v[3];
                    d.Get<DmsTextBox>("Txt_SuppressChar").Text = v[4];
                    d.Get<DmsButton>("Btn_Ok").PerformClick();
                })
                .On<M0006_ZokuseiValue>(d =>
                {
                    // "K004:組立図=A;部品図=P" selects item K004 and sets AFTER_STR to A and P on the
                    // rows whose value is 組立図 or 部品図.
                    string[] v = queue.Dequeue().Split(':');
                    d.Get<DmsComboBox>("Cmb_ZokuseiKomoku").SelectedValue = v[0];
                    DataTable values = (DataTable)d.Get<DmsSpread>("Spr_ZokuseiValue").DataSource;
                    foreach (string pair in v[1].Split(';'))
                    {
                        string[] change = pair.Split('=');
                        // [0] throws if the value is not listed in the dialog's table.
                        values.Select("TBM_ZOKUSEI_TYPE_VALUE='" + change[0] + "'")[0]["AFTER_STR"] = change[1];
                    }
                    d.Get<DmsButton>("Btn_Ok").PerformClick();
                });
        }

        /// <summary>Chooses a block's kind and sets its value through the block's dialog.</summary>
        private static void setBlock(M0006_Saiban form, int block, string kind)
        {
            // Kind codes used by these tests: 0 fixed text, 1 date format, 2 attribute value, 3
            // serial number. Each kind opens its own dialog.
            form.Get<DmsComboBox>("Cmb_Kind" + block).SelectedValue = kind;
            form.Get<DmsButton>("Btn_Block" + block).PerformClick();
            // 100 ms lets the dialog open and be answered by the watch before the next block.
            pump(100);
        }

        /// <summary>A numbering rule as the server holds it (the rule screen's own load call): SaibanList, SaibanRuleList, SaibanChangeList.</summary>
        private static Dictionary<string, DataTable> serverRule(string ruleId)
        {
            using (DmsWebRequest req = new DmsWebRequest(UserInfo.GetInstance(), "M0006_Saiban"))
            {
                req.WebAPI = WebAPIDefine.SaibanRuleWebAPI;
                req.ProcId = ProcDefine.SaibanRuleProc;
                req.SetParams("ProcType", "Rule");
                req.SetParams("SAIBAN_RULE_ID", ruleId);
                Assert.True(req.DoPostAsync(false, "").Result);
                // All three tables come from one response and are keyed by their names.
                return new[] { "SaibanList", "SaibanRuleList", "SaibanChangeList" }.ToDictionary(n => n, n => req.DeserializeObject<DataTable>(n));
            }
        }

        /// <summary>The rule names the rule combo offers (the screen's load call), by id.</summary>
        private static Dictionary<string, string> serverRuleNames()
        {
            using (DmsWebRequest req = new DmsWebRequest(UserInfo.GetInstance(), "M0006_Saiban"))
            {
                req.WebAPI = WebAPIDefine.BATCH0006;
                req.ProcId = ProcDefine.INIT;
                Assert.True(req.DoPostAsync(false, "").Result);
                return req.DeserializeObject<DataTable>("SaibanIdList").Rows.Cast<DataRow>()
                    .ToDictionary(r => r["SAIBAN_ID"].ToString(), r => r["SAIBAN_NAME"].ToString());
            }
        }

        private static string[] column(DataTable table, string name)
        {
            return table.Rows.Cast<DataRow>().Select(r => r[name].ToString()).ToArray();
        }

        [Fact]
        public void AddsARuleBlockByBlockAndOnceStartedTheNextNumbersFollowIt()
        {
            // The date block uses the four-digit year, so the expected numbers are built from the
            // current year.
            string year = DateTime.Now.ToString("yyyy");
            string[] paths = files("spec-a-" + Guid.NewGuid().ToString("N") + ".pdf", "spec-b-" + Guid.NewGuid().ToString("N") + ".pdf");
            loggedIn(messages =>
            {
                string ruleId;
                using (var form = openRuleMaster())
                {
                    form.Get<DmsTextBox>("Txt_SaibanRuleName").Text = "仕様書番号";
                    form.Get<DmsTextBox>("Txt_Setumei").Text = "SP-年-連番3桁";
                    form.Get<DmsComboBox>("Cmb_UseZokuseiGroup").SelectedValue = "G0003";
                    pump();
                    form.Get<DmsComboBox>("Cmb_ZokuseiGroup").SelectedValue = "G0003";
                    form.Get<DmsComboBox>("Cmb_ZokuseiKomoku").SelectedValue = "K001";
                    form.Get<DmsComboBox>("Cmb_UseBlockNum").SelectedValue = "3";
                    pump();
                    // Answers for blocks 1 to 3 and then 4, in that order: text SP-, date format
                    // 西暦4桁 (yyyy), text -, and a serial of 3 digits from 1 to 999, step 1, padded
                    // with 0.
                    using (blockDialogs("SP-", "西暦4桁 (yyyy)", "-", "3,1,999,1,0"))
                    {
                        setBlock(form, 1, "0");
                        setBlock(form, 2, "1");
                        setBlock(form, 3, "0");

                        // no serial-number block yet: nothing is registered
                        form.Get<DmsButton>("Btn_Insert").PerformClick();
                        pump();
                        Assert.Equal(new[] { "E0035" }, messages.Ids);
                        // The refusal came before saving: no rule of that name exists on the
                        // server.
                        Assert.DoesNotContain("仕様書番号", serverRuleNames().Values);

                        // A fourth block is added and made the serial. The watch is still active,
                        // so it answers that block's dialog too.
                        form.Get<DmsComboBox>("Cmb_UseBlockNum").SelectedValue = "4";
                        pump();
                        setBlock(form, 4, "3");
                    }
                    // Each label shows its block's value. The serial block shows its digit count,
                    // 3桁.
                    Assert.Equal(new[] { "SP-", "西暦4桁 (yyyy)", "-", "3桁" }, Enumerable.Range(1, 4).Select(i => form.Get<DmsLabel>("Lbl_SetValue" + i).Text));

                    form.Get<DmsButton>("Btn_SaibanEx").PerformClick();
                    pump();
                    // Samples are text SP-, the year, text - and serial 1 padded to 3 digits,
                    // giving SP-<year>-001. The third sample steps to 003.
                    Assert.Equal("SP-" + year + "-001", form.Get<DmsTextBox>("Txt_FirstNo").Text);
                    Assert.Equal("SP-" + year + "-003", form.Get<DmsTextBox>("Txt_ThirdNo").Text);

                    form.Get<DmsButton>("Btn_Insert").PerformClick();
                    pump();
                    // After the insert the combo selects the new rule, which yields its id on the
                    // server.
                    ruleId = (string)form.Get<DmsComboBox>("Cmb_SaibanRule").SelectedValue;
                    Assert.Equal("仕様書番号", serverRuleNames()[ruleId]);
                    // a new rule is not in use until it is started
                    Assert.Equal("使用中にする", form.Get<DmsButton>("Btn_StartStop").Text);
                    form.Get<DmsButton>("Btn_StartStop").PerformClick();
                    pump();
                    // Starting flips the button text, and no question is asked because the rule
                    // has no unsaved edits.
                    Assert.Equal("未使用にする", form.Get<DmsButton>("Btn_StartStop").Text);
                    Assert.Equal(new[] { "E0035" }, messages.Ids);
                }

                Dictionary<string, DataTable> held = serverRule(ruleId);
                // SET_TYPE per line matches the kinds chosen: text, date, text, serial.
                Assert.Equal(new[] { "0", "1", "0", "3" }, column(held["SaibanRuleList"], "SET_TYPE"));
                Assert.Equal("G0003", held["SaibanList"].Rows[0]["D_ZOKUSEIGROUP_ID"].ToString());

                // the numbering screen now numbers the group's files by the new rule
                using (var saiban = new G0005_SaibanToroku())
                {
                    saiban.prmZokuseiGroupId = "G0003";
                    saiban.prmFolderId = "S0002";
                    saiban.prmFileList = paths;
                    saiban.Show();
                    pump();
                    Assert.Equal("G0003", saiban.Get<DmsComboBox>("Cmb_ZokuseiGroup").SelectedValue);
                    // Each row's G0003K001 gets 仮 before numbering, and numbering writes the
                    // rule's number over it.
                    setCell(saiban, 0, "G0003K001", "仮");
                    setCell(saiban, 1, "G0003K001", "仮");
                    saiban.Get<DmsButton>("Btn_SaibanAll").PerformClick();
                    pump();
                    Assert.Equal("SP-" + year + "-001", cell(saiban, 0, "G0003K001"));
                    Assert.Equal("SP-" + year + "-002", cell(saiban, 1, "G0003K001"));
                    // The E0035 from the first insert attempt is still listed. Numbering adds
                    // QS0008 and I0001.
                    Assert.Equal(new[] { "E0035", "QS0008", "I0001" }, messages.Ids);
                }
            });
        }

        [Fact]
        public void ChangesARulesBlocksWithAttributeValuesAndTheServerNumbersByTheChangedRule()
        {
            loggedIn(messages =>
            {
                using (var form = openRuleMaster("R0003"))
                {
                    Assert.Equal("区分別図番", form.Get<DmsTextBox>("Txt_SaibanRuleName").Text);
                    // R0003 numbers item K002 and, as loaded, begins with text Z- followed by a
                    // serial block.
                    Assert.Equal("K002", form.Get<DmsComboBox>("Cmb_ZokuseiKomoku").SelectedValue);
                    Assert.Equal("Z-", form.Get<DmsLabel>("Lbl_SetValue1").Text);
                    Assert.Equal("3", form.Get<DmsComboBox>("Cmb_Kind2").SelectedValue);

                    // the name of another rule is refused by the server
                    form.Get<DmsTextBox>("Txt_SaibanRuleName").Text = "社内図番";
                    form.Get<DmsButton>("Btn_Update").PerformClick();
                    pump();
                    // The server refuses with E0022, and R0003's name there is unchanged.
                    Assert.Equal(new[] { "E0022" }, messages.Ids);
                    Assert.Equal("区分別図番", serverRuleNames()["R0003"]);

                    // block 2 becomes the drawing kind (組立図 → A, 部品図 → P), block 3 the serial from 5
                    form.Get<DmsTextBox>("Txt_SaibanRuleName").Text = "区分別図番 (区分付き)";
                    form.Get<DmsComboBox>("Cmb_UseBlockNum").SelectedValue = "3";
                    pump();
                    // Block 2 maps K004's values 組立図 to A and 部品図 to P. Block 3 is a 2-digit
                    // serial from 5 to 99.
                    using (blockDialogs("K004:組立図=A;部品図=P", "2,5,99,1,0"))
                    {
                        setBlock(form, 2, "2");
                        setBlock(form, 3, "3");
                    }
                    Assert.Equal("区分", form.Get<DmsLabel>("Lbl_SetValue2").Text);
                    form.Get<DmsButton>("Btn_SaibanEx").PerformClick();
                    pump();
                    // Z-A05 traces as text Z-, then A as 組立図's mapped value, then serial 5 padded
                    // to two digits. The second sample steps to 06.
                    Assert.Equal("Z-A05", form.Get<DmsTextBox>("Txt_FirstNo").Text);
                    Assert.Equal("Z-A06", form.Get<DmsTextBox>("Txt_SecondNo").Text);

                    form.Get<DmsButton>("Btn_Update").PerformClick();
                    pump();
                    // No new message: the update goes through, and the list still holds only the
                    // earlier E0022.
                    Assert.Equal(new[] { "E0022" }, messages.Ids);
                }

                Dictionary<string, DataTable> held = serverRule("R0003");
                Assert.Equal("区分別図番 (区分付き)", held["SaibanList"].Rows[0]["RULE_NAME"].ToString());
                Assert.Equal(new[] { "0", "2", "3" }, column(held["SaibanRuleList"], "SET_TYPE"));
                // Only the attribute line carries an item id, and only the serial line a start
                // number.
                Assert.Equal(new[] { "", "K004", "" }, column(held["SaibanRuleList"], "ZOKUSEI_KOMOKU_ID"));
                Assert.Equal(new[] { "", "", "5" }, column(held["SaibanRuleList"], "START_NO"));
                // The line whose LINE_NO is 2 carries a nested table holding the before and after
                // pairs.
                DataTable changes = (DataTable)held["SaibanChangeList"].Rows.Cast<DataRow>().Single(r => r["LINE_NO"].ToString() == "2")["SaibanChangeList"];
                Assert.Equal(new[] { "組立図=A", "部品図=P" }, changes.Rows.Cast<DataRow>().Select(r => r["BEFORE_STR"] + "=" + r["AFTER_STR"]));

                // the numbering screen's call numbers a part drawing by the changed rule
                using (DmsWebRequest req = new DmsWebRequest(UserInfo.GetInstance(), "G0005_SaibanToroku"))
                {
                    // One item with an empty RECORD_ID and K004 set to 部品図 under rule R0003, in
                    // the shape the numbering screen sends.
                    var item = new Dictionary<string, object>
                    {
                        { "NO", "1" }, { "RECORD_ID", "" },
                        { "ZOKUSEI_VALUE_LIST", new[] { new Dictionary<string, string> { { "ZOKUSEI_KOMOKU_ID", "K004" }, { "ZOKUSEI_VALUE", "部品図" }, { "SAIBAN_RULE_ID", "R0003" } } } },
                    };
                    req.WebAPI = CustomWebAPI.G0005_Saiban;
                    req.ProcId = ProcDefine.PROC_UPDATE;
                    req.SetParams("ZOKUSEI_GROUP_ID", "G0001");
                    req.SetParams("FOLDER_ID", "S0002");
                    req.SetParams("SaibanList", new[] { item });
                    Assert.True(req.DoPostAsync(false, "").Result);
                    DataTable numbered = req.DeserializeObject<DataTable>("SaibanList");
                    // Expected Z-P05: text Z-, P for 部品図, and the start 5 padded to two digits,
                    // written into K002.
                    Assert.Equal("Z-P05", ((DataTable)numbered.Rows[0]["zokuseiValueList"]).Rows.Cast<DataRow>()
                        .Single(r => r["ZOKUSEI_KOMOKU_ID"].ToString() == "K002")["ZOKUSEI_VALUE"].ToString());
                }
            });
        }

        [Fact]
        public void ASecondRuleForAnItemThatAlreadyHasOneIsRefused()
        {
            loggedIn(messages =>
            {
                using (var form = openRuleMaster())
                {
                    form.Get<DmsTextBox>("Txt_SaibanRuleName").Text = "図番その2";
                    form.Get<DmsComboBox>("Cmb_UseZokuseiGroup").SelectedValue = "G0001";
                    pump();
                    form.Get<DmsComboBox>("Cmb_ZokuseiGroup").SelectedValue = "G0001";
                    form.Get<DmsComboBox>("Cmb_ZokuseiKomoku").SelectedValue = "K001";
                    form.Get<DmsComboBox>("Cmb_UseBlockNum").SelectedValue = "2";
                    pump();
                    using (blockDialogs("X-", "2,1,99,1,0"))
                    {
                        setBlock(form, 1, "0");
                        setBlock(form, 2, "3");
                    }
                    form.Get<DmsButton>("Btn_Insert").PerformClick();
                    pump();
                    // 社内図番 (R0001) already numbers 社内図面's 図面番号
                    Assert.Equal(new[] { "E0080" }, messages.Ids);
                    Assert.DoesNotContain("図番その2", serverRuleNames().Values);
                    // The combo stays on no rule. Convert.ToString turns a null SelectedValue into
                    // an empty string, so null and "" both pass.
                    Assert.Equal("", Convert.ToString(form.Get<DmsComboBox>("Cmb_SaibanRule").SelectedValue));
                }
            });
        }

        [Fact]
        public void TheSampleNumbersAreRefusedWhenTheSerialMaximumLeavesNoRoom()
        {
            loggedIn(messages =>
            {
                using (var form = openRuleMaster())
                {
                    form.Get<DmsComboBox>("Cmb_UseZokuseiGroup").SelectedValue = "G0002";
                    pump();
                    // A 3-digit serial with start 5, maximum 5 and step 1.
                    using (blockDialogs("3,5,5,1,0"))
                    {
                        setBlock(form, 1, "3");
                    }
                    form.Get<DmsButton>("Btn_SaibanEx").PerformClick();
                    pump();
                    // start 5 with step 1 needs a maximum above 6
                    Assert.Equal(new[] { "E0051" }, messages.Ids);
                    // When refused, no sample numbers are filled in.
                    Assert.Equal("", form.Get<DmsTextBox>("Txt_FirstNo").Text);
                }
            });
        }

        [Fact]
        public void AChangeIsRefusedWhenAnotherUserUpdatedTheRuleAfterItWasLoaded()
        {
            loggedIn(messages =>
            {
                using (var form = openRuleMaster("R0003"))
                {
                    string name = form.Get<DmsTextBox>("Txt_SaibanRuleName").Text;
                    // The 1.1 s pause puts user1's update at a later time than the load of the
                    // rule.
                    Thread.Sleep(1100);

                    // user1 starts the same rule meanwhile
                    using (DmsWebRequest req = new DmsWebRequest(UserInfo.GetInstance(), "M0006_Saiban"))
                    {
                        // The same session's request, sent in user1's name.
                        req.UserId = "user1";
                        req.WebAPI = WebAPIDefine.SaibanRuleWebAPI;
                        req.ProcId = ProcDefine.SaibanStartProc;
                        req.SetParams("ProcType", "Start");
                        req.SetParams("SAIBAN_RULE_ID", "R0003");
                        Assert.True(req.DoPostAsync(false, "").Result);
                    }

                    form.Get<DmsTextBox>("Txt_SaibanRuleName").Text = name + " 改";
                    form.Get<DmsButton>("Btn_Update").PerformClick();
                    pump();
                    // E0003 is raised, and the server keeps the name that was loaded.
                    Assert.Equal(new[] { "E0003" }, messages.Ids);
                    Assert.Equal(name, serverRuleNames()["R0003"]);
                }
            });
        }

        [Fact]
        public void SwitchingRulesWithUnsavedEditsAsksFirstAndNoKeepsTheEdits()
        {
            loggedIn(messages =>
            {
                using (var form = openRuleMaster("R0003"))
                {
                    var rule = form.Get<DmsComboBox>("Cmb_SaibanRule");
                    string edited = form.Get<DmsTextBox>("Txt_SaibanRuleName").Text + " 案";
                    form.Get<DmsTextBox>("Txt_SaibanRuleName").Text = edited;

                    // No to Q0008: the combo goes back to R0003, and the edited name stays in the
                    // box.
                    messages.Answer = DialogResult.No;
                    rule.SelectedValue = "R0001";
                    pump();
                    Assert.Equal(new[] { "Q0008" }, messages.Ids);
                    Assert.Equal("R0003", rule.SelectedValue);
                    Assert.Equal(edited, form.Get<DmsTextBox>("Txt_SaibanRuleName").Text);

                    messages.Answer = DialogResult.Yes;
                    // With Yes, R0001 loads and the edit is dropped. R0003 on the server never
                    // receives it.
                    rule.SelectedValue = "R0001";
                    pumpUntil(() => form.Get<DmsTextBox>("Txt_SaibanRuleName").Text == "社内図番");
                    Assert.Equal(new[] { "Q0008", "Q0008" }, messages.Ids);
                    Assert.Equal("社内図番", form.Get<DmsTextBox>("Txt_SaibanRuleName").Text);
                    Assert.NotEqual(edited, serverRuleNames()["R0003"]);
                }
            });
        }

        [Fact]
        public void DecliningToStartAnEditedRuleLeavesTheScreenWorking()
        {
            loggedIn(messages =>
            {
                using (var form = openRuleMaster())
                {
                    // a new rule is not in use
                    form.Get<DmsTextBox>("Txt_SaibanRuleName").Text = "客先図番連番";
                    form.Get<DmsComboBox>("Cmb_UseZokuseiGroup").SelectedValue = "G0002";
                    pump();
                    form.Get<DmsComboBox>("Cmb_ZokuseiGroup").SelectedValue = "G0002";
                    form.Get<DmsComboBox>("Cmb_ZokuseiKomoku").SelectedValue = "K001";
                    form.Get<DmsComboBox>("Cmb_UseBlockNum").SelectedValue = "1";
                    pump();
                    using (blockDialogs("2,1,99,1,0"))
                    {
                        setBlock(form, 1, "3");
                    }
                    form.Get<DmsButton>("Btn_Insert").PerformClick();
                    pump();

                    // edited, and starting it is declined
                    form.Get<DmsTextBox>("Txt_SaibanRuleName").Text = "客先図番連番 案";
                    // No to QS0008 when starting the edited rule, so the rule is not started.
                    messages.Answer = DialogResult.No;
                    form.Get<DmsButton>("Btn_StartStop").PerformClick();
                    pump();
                    Assert.Equal(new[] { "QS0008" }, messages.Ids);

                    // another rule can still be picked: the edits are asked about, then dropped
                    messages.Answer = DialogResult.Yes;
                    // The screen still accepts a rule change: Q0008 is asked, answered Yes, and
                    // R0001 loads.
                    form.Get<DmsComboBox>("Cmb_SaibanRule").SelectedValue = "R0001";
                    pumpUntil(() => form.Get<DmsTextBox>("Txt_SaibanRuleName").Text == "社内図番");
                    Assert.Equal(new[] { "QS0008", "Q0008" }, messages.Ids);
                    Assert.Equal("社内図番", form.Get<DmsTextBox>("Txt_SaibanRuleName").Text);
                }
            });
        }

        [Fact]
        public void AClearedSerialMaximumStillLetsTheBlockBeSet()
        {
            loggedIn(messages =>
            {
                using (var form = openRuleMaster())
                {
                    form.Get<DmsComboBox>("Cmb_UseZokuseiGroup").SelectedValue = "G0002";
                    pump();
                    using (new FormWatch().On<M0006_SaibanValue>(d =>
                    {
                        d.Get<DmsComboBox>("Cmb_Keta").SelectedValue = "3";
                        d.Get<DmsTextBox>("Txt_InitValue").Text = "1";
                        d.Get<DmsTextBox>("Txt_AddValue").Text = "1";
                        DmsTextBox max = d.Get<DmsTextBox>("Txt_MaxValue");
                        max.Text = "";
                        // The maximum is cleared and its Leave handler is called directly, as
                        // leaving the field would.
                        d.Call("Txt_MaxValue_Leave", max, EventArgs.Empty);
                        d.Get<DmsButton>("Btn_Ok").PerformClick();
                        // If the dialog is still visible after OK, it is cancelled, and the label
                        // check below then shows whether OK took the value.
                        if (d.Visible)
                        {
                            d.Get<DmsButton>("Btn_Cancel").PerformClick();
                        }
                    }))
                    {
                        setBlock(form, 1, "3");
                    }
                    // 3桁 shows that the serial block was set with three digits.
                    Assert.Equal("3桁", form.Get<DmsLabel>("Lbl_SetValue1").Text);
                }
            });
        }

        [Fact]
        public void OpeningACheckOutOfAnotherPcWithALocalCopyMovesItToThisPcUnlessTheChoiceIsCancelled()
        {
            // Commands records the external commands the screen starts. Given("xdg-open") returns
            // the files passed to the opener.
            using (var commands = new Commands())
            {
                withSaiban("G0001", null, new[] { "DR0008501", "DR0008502" }, (form, messages) =>
                {
                    // Before the test, both records are checked out on OTHER-PC.
                    var before = Records.Info("DR0008501", "DR0008502");
                    Assert.All(before.Values, r => Assert.Equal("OTHER-PC", r.MACHINE_NAME));
                    // both have a copy edited on this PC
                    var localPaths = new[] { before["DR0008501"], before["DR0008502"] }.Select(r =>
                    {
                        // After SetHiddenPath(false), Hidden_EditFilePath and Hidden_FileName give
                        // where the record's local copy belongs, and a copy is written there.
                        r.SetHiddenPath(false);
                        string local = Path.Combine(r.Hidden_EditFilePath, r.Hidden_FileName);
                        File.WriteAllText(local, "edited here " + r.RECORD_ID);
                        return local;
                    }).ToArray();

                    // the user picks this PC's copy for the first row and cancels the choice for the second
                    sheet(form).ClearSelection();
                    // Selects rows 0 and 1 in column 0.
                    sheet(form).AddSelection(0, 0, 2, 1);
                    var choices = new List<string>();
                    // the grid's context menu: open the original
                    using (var dialogs = new FormWatch().On<SelectMainFileWindow>(d =>
                    {
                        // Records whether rdoLocal was preselected, then clicks OK in the first
                        // dialog and Cancel in the second.
                        choices.Add(d.Get<RadioButton>("rdoLocal").Checked ? "local" : "");
                        d.Get<Button>(choices.Count == 1 ? "btnOk" : "btnCancel").PerformClick();
                    }))
                    {
                        form.Call("openMainFile", null, EventArgs.Empty);
                        // Waits until both dialogs have been seen, using the default wait.
                        Ui.Pump(() => dialogs.Seen.Count > 1);
                    }
                    // This PC's copy was preselected in both dialogs.
                    Assert.Equal(new[] { "local", "local" }, choices);

                    var after = Records.Info("DR0008501", "DR0008502");
                    // Only the confirmed row moved to this machine. The opener got its local file,
                    // and the file's content is unchanged.
                    Assert.Equal(Environment.MachineName, after["DR0008501"].MACHINE_NAME);
                    Assert.Equal("OTHER-PC", after["DR0008502"].MACHINE_NAME);
                    Assert.Equal(new[] { localPaths[0] }, commands.Given("xdg-open"));
                    Assert.Equal("edited here DR0008501", File.ReadAllText(localPaths[0]));
                    // the moved row now carries its local copy for upload and check-in
                    Assert.Equal(localPaths[0], cell(form, 0, "LOCAL_PATH"));
                    Assert.Equal("", cell(form, 1, "LOCAL_PATH"));

                    // opened again, the moved row hands its local copy straight to the opener
                    sheet(form).ClearSelection();
                    // Only row 0 this time. No dialog is expected, since choices stays at 2.
                    sheet(form).AddSelection(0, 0, 1, 1);
                    form.Call("openMainFile", null, EventArgs.Empty);
                    // Waits up to 3 s for a second call to the opener.
                    Ui.Pump(() => commands.Given("xdg-open").Length == 2, 3000);
                    Assert.Equal(new[] { localPaths[0], localPaths[0] }, commands.Given("xdg-open"));
                    Assert.Equal(2, choices.Count);
                    Assert.Empty(messages.Ids);
                });
            }
        }
    }
}
