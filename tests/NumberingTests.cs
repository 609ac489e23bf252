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
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Trans;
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
            Ui.Pump(done, 5000);
        }

        /// <summary>Logs in (the licence stays refused) with message boxes answered, then runs the body.</summary>
        private static void loggedIn(Action<MessageWatch> body)
        {
            Ui.Run(() =>
            {
                Start.Init();
                using (var messages = new MessageWatch(DialogResult.Yes))
                {
                    Assert.True(UserInfo.GetInstance().Authenticate("admin", "admin", "JPN", "Program"));
                    messages.Ids.Clear();
                    body(messages);
                }
            });
        }

        /// <summary>Local files with unique names for one test.</summary>
        private static string[] files(params string[] names)
        {
            string dir = Path.Combine(Path.GetTempPath(), "dm-saiban-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return names.Select(n =>
            {
                string path = Path.Combine(dir, n);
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
            return sheet(form).Cells[row, form.Get<Dictionary<string, int>>("colIdxList")[column]].Text;
        }

        private static void setCell(G0005_SaibanToroku form, int row, string column, string text)
        {
            sheet(form).Cells[row, form.Get<Dictionary<string, int>>("colIdxList")[column]].Text = text;
        }

        /// <summary>The numbering rows the server holds for records (the screen's own load call).</summary>
        private static DataTable serverRows(string groupId, params string[] recordIds)
        {
            DataTable list = new DataTable();
            list.Columns.Add("NO");
            list.Columns.Add("RECORD_ID");
            list.Columns.Add("FILE_ID");
            list.Columns.Add("FILE_NAME");
            list.Columns.Add("LOCAL_PATH");
            foreach (string id in recordIds)
            {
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
                return req.DeserializeObject<DataTable>("SaibanList");
            }
        }

        private static int serial(string number)
        {
            return int.Parse(number.Substring("DWG-".Length));
        }

        [Fact]
        public void NumbersNewFilesByTheRuleAfterAskingForTheMissingName()
        {
            string[] paths = files("frame-" + Guid.NewGuid().ToString("N") + ".dwg", "plate-" + Guid.NewGuid().ToString("N") + ".dwg");
            withSaiban("G0001", paths, null, (form, messages) =>
            {
                Assert.Equal(2, sheet(form).RowCount);
                Assert.Equal("0", cell(form, 0, "STATUS"));
                Assert.Equal(Path.GetFileName(paths[1]), cell(form, 1, "FILE_NAME"));

                // the second row's drawing name is left out: nothing is numbered
                setCell(form, 0, "G0001K002", "フレーム");
                form.Get<DmsButton>("Btn_SaibanAll").PerformClick();
                pump();
                Assert.Equal(new[] { "E0093" }, messages.Ids);
                Assert.Equal("", cell(form, 0, "RECORD_ID"));

                setCell(form, 1, "G0001K002", "プレート");
                form.Get<DmsButton>("Btn_SaibanAll").PerformClick();
                pump();
                Assert.Equal(new[] { "E0093", "QS0008", "I0001" }, messages.Ids);

                string first = cell(form, 0, "G0001K001"), second = cell(form, 1, "G0001K001");
                Assert.StartsWith("DWG-", first);
                Assert.Equal(4, first.Length - "DWG-".Length);
                Assert.Equal(serial(first) + 1, serial(second));
                Assert.Equal("1", cell(form, 0, "STATUS"));
                Assert.Equal("プレート", cell(form, 1, "G0001K002"));

                DataTable held = serverRows("G0001", cell(form, 0, "RECORD_ID"), cell(form, 1, "RECORD_ID"));
                Assert.Equal(new[] { first, second }, held.Rows.Cast<DataRow>().Select(r => r["SAIBAN_VALUE"].ToString()));
                Assert.Equal(new[] { "1", "1" }, held.Rows.Cast<DataRow>().Select(r => r["STATUS"].ToString()));
            });
        }
        [Fact]
        public void RuleMasterShowsARuleWithItsBlocksAndKeepsItWhenTheNameIsLeftOut()
        {
            loggedIn(messages =>
            {
                using (var form = new M0006_Saiban())
                {
                    form.Show();
                    pump();
                    var rule = form.Get<DmsComboBox>("Cmb_SaibanRule");
                    rule.SelectedValue = "R0001";
                    pumpUntil(() => form.Get<DmsTextBox>("Txt_SaibanRuleName").Text != "");

                    Assert.Equal("社内図番", form.Get<DmsTextBox>("Txt_SaibanRuleName").Text);
                    Assert.Equal("G0001", form.Get<DmsComboBox>("Cmb_UseZokuseiGroup").SelectedValue);
                    Assert.Equal("G0001", form.Get<DmsComboBox>("Cmb_ZokuseiGroup").SelectedValue);
                    Assert.Equal("2", form.Get<DmsComboBox>("Cmb_UseBlockNum").SelectedValue);
                    // block 1 fixed text "DWG-", block 2 a serial number
                    Assert.Equal("0", form.Get<DmsComboBox>("Cmb_Kind1").SelectedValue);
                    Assert.Equal("DWG-", form.Get<DmsLabel>("Lbl_SetValue1").Text);
                    Assert.Equal("3", form.Get<DmsComboBox>("Cmb_Kind2").SelectedValue);
                    Assert.Null(form.Get<DmsComboBox>("Cmb_Kind3").SelectedValue);

                    // the name is left out: the rule is not sent and keeps its name
                    form.Get<DmsTextBox>("Txt_SaibanRuleName").Text = "";
                    form.Get<DmsButton>("Btn_Update").PerformClick();
                    pump();
                    Assert.Equal(new[] { "E0001" }, messages.Ids);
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
            withSaiban("G0001", null, new[] { "DR0000001", "DR0000002" }, (form, messages) =>
            {
                Assert.Equal(2, sheet(form).RowCount);
                // numbered records with files are locked on this screen
                Assert.Equal("DWG-0001", cell(form, 0, "G0001K001"));
                Assert.Equal("3", cell(form, 1, "STATUS"));

                DmsSpread spread = form.Get<DmsSpread>("Spd_SaibanList");
                int documentColumn = form.Get<Dictionary<string, int>>("colIdxList")["DOCUMENT_URL"];
                System.Reflection.MethodInfo clicked = typeof(G0005_SaibanToroku).GetMethod("Spd_SaibanList_ButtonClicked",
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                clicked.Invoke(form, new object[] { spread, new EditorNotifyEventArgs(spread.GetRootWorkbook(), null, 1, documentColumn) });
                pump();
                DataTable rows = form.Get<DataTable>("_salbanList");
                Assert.Equal("DR0000002", rows.Rows.Cast<DataRow>().Single()["RECORD_ID"].ToString());
                Assert.Equal("DWG-0002", rows.Rows[0]["SAIBAN_VALUE"].ToString());

                // a row without a stored file is fetched by its selection instead
                setCell(form, 0, "FILE_ID", "");
                clicked.Invoke(form, new object[] { spread, new EditorNotifyEventArgs(spread.GetRootWorkbook(), null, 0, documentColumn) });
                pump();
                Assert.Equal("", form.Get<DataTable>("_salbanList").Rows.Cast<DataRow>().Single()["RECORD_ID"].ToString());
                Assert.Equal("G0001", form.Get<DmsComboBox>("Cmb_ZokuseiGroup").SelectedValue);
                Assert.Empty(messages.Ids);
            });
        }

        [Fact]
        public void NumbersCountOnPerAttributeValueAndStopAtTheRulesMaximum()
        {
            string[] paths = files("a1-" + Guid.NewGuid().ToString("N") + ".pdf", "a2-" + Guid.NewGuid().ToString("N") + ".pdf",
                "b1-" + Guid.NewGuid().ToString("N") + ".pdf", "a3-" + Guid.NewGuid().ToString("N") + ".pdf");
            string customerA = "A" + Guid.NewGuid().ToString("N").Substring(0, 6), customerB = "B" + Guid.NewGuid().ToString("N").Substring(0, 6);
            withSaiban("G0002", paths, null, (form, messages) =>
            {
                string[] customers = { customerA, customerA, customerB, customerA };
                for (int i = 0; i < customers.Length; i++)
                {
                    setCell(form, i, "G0002K001", customers[i]);
                }
                form.Get<DmsButton>("Btn_SaibanAll").PerformClick();
                pump();

                // C + customer drawing number + "-" + serial from 8 to 9, counted per customer
                Assert.Equal("C" + customerA + "-8", cell(form, 0, "G0002K002"));
                Assert.Equal("C" + customerA + "-9", cell(form, 1, "G0002K002"));
                Assert.Equal("C" + customerB + "-8", cell(form, 2, "G0002K002"));
                Assert.Equal("", cell(form, 3, "G0002K002"));
                Assert.Equal("0", cell(form, 3, "STATUS"));
                Assert.Equal("QS0008", messages.Ids[0]);
                Assert.Contains("No.4 (E0111)", messages.Texts.Last());
            });
        }
    }
}
