/*
 * Drives the request form's approval workflow: it fills the ten level comboboxes, loads a saved
 * route into them, closes gaps between levels, and runs the register, approve, remand and cancel
 * actions through ApiService. Each action runs in the same order: checkInput, a Validator.IsValid
 * gate, a confirmation dialog, the awaited API call, a success message, a mail through MailDao,
 * then setting _isRefresh and closing the form. The progress bar rises in steps and is set to 100
 * in each action's finally block. It also binds the record list into the spread sheet and previews
 * a record's PDF.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Stec.Web.Json;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using AxAcroPDFLib;

using DrawingManagementCommon;
using DrawingManagementCommon.Common;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Validation;
using DrawingManagementCommon.Zokusei;
using FarPoint.Win;


namespace DrawingManagement.Window
{
    public partial class G0007_Shinsei : DmsBaseForm
    {
        /// <summary>
        /// All ten kubun comboboxes get the same KbnMstList, and all ten user comboboxes get the
        /// same userList (USER_NAME shown, USER_ID as value). A given index therefore means the
        /// same entry at every level, which moveSelectCombobox relies on when it copies
        /// SelectedIndex between levels.
        /// </summary>
        protected virtual void initComboBox()
        {
            Cmb_ShoninRoute.setJsonDataList(JSON.ShoninRouteList.ToString(), jsonResponce, PARAMETERS.SHONIN_ROUTE_NAME.ToString(), PARAMETERS.SHONIN_ROUTE_ID.ToString());
            Cmb_ShoninKbnLv1.setKubunList(JSON.KbnMstList.ToString(), jsonResponce);
            Cmb_ShoninKbnLv2.setKubunList(JSON.KbnMstList.ToString(), jsonResponce);
            Cmb_ShoninKbnLv3.setKubunList(JSON.KbnMstList.ToString(), jsonResponce);
            Cmb_ShoninKbnLv4.setKubunList(JSON.KbnMstList.ToString(), jsonResponce);
            Cmb_ShoninKbnLv5.setKubunList(JSON.KbnMstList.ToString(), jsonResponce);
            Cmb_ShoninKbnLv6.setKubunList(JSON.KbnMstList.ToString(), jsonResponce);
            Cmb_ShoninKbnLv7.setKubunList(JSON.KbnMstList.ToString(), jsonResponce);
            Cmb_ShoninKbnLv8.setKubunList(JSON.KbnMstList.ToString(), jsonResponce);
            Cmb_ShoninKbnLv9.setKubunList(JSON.KbnMstList.ToString(), jsonResponce);
            Cmb_ShoninKbnLv10.setKubunList(JSON.KbnMstList.ToString(), jsonResponce);

            Cmb_ShoninUserLv1.setDataTable(userList, "USER_NAME", "USER_ID");
            Cmb_ShoninUserLv2.setDataTable(userList, "USER_NAME", "USER_ID");
            Cmb_ShoninUserLv3.setDataTable(userList, "USER_NAME", "USER_ID");
            Cmb_ShoninUserLv4.setDataTable(userList, "USER_NAME", "USER_ID");
            Cmb_ShoninUserLv5.setDataTable(userList, "USER_NAME", "USER_ID");
            Cmb_ShoninUserLv6.setDataTable(userList, "USER_NAME", "USER_ID");
            Cmb_ShoninUserLv7.setDataTable(userList, "USER_NAME", "USER_ID");
            Cmb_ShoninUserLv8.setDataTable(userList, "USER_NAME", "USER_ID");
            Cmb_ShoninUserLv9.setDataTable(userList, "USER_NAME", "USER_ID");
            Cmb_ShoninUserLv10.setDataTable(userList, "USER_NAME", "USER_ID");
        }

        /// <summary>
        /// Shifts filled levels up over empty ones in passes over the pairs 1–2 through 9–10,
        /// calling itself again whenever a pass moved something. Example with only level 3 filled:
        /// pass 1 sees 1–2 both empty and skips, then moves 3 to 2; pass 2 moves 2 to 1; pass 3
        /// moves nothing and ends.
        /// </summary>
        protected virtual void packShoninUserAndKubun()
        {
            bool isMove = false;
            for (int i = 1; i < 10; i++)
            {
                int currentLevel = i;
                string currentKubun = "Cmb_ShoninKbnLv" + currentLevel;
                string currentUser = "Cmb_ShoninUserLv" + currentLevel;
                int nextLevel = i + 1;
                string nextKubun = "Cmb_ShoninKbnLv" + nextLevel;
                string nextUser = "Cmb_ShoninUserLv" + nextLevel;
                // A level moves only when both its comboboxes are set and the level above has
                // neither set. A level with just one of the two set neither receives nor gives a
                // move, so a gap next to it stays in place.
                if (!isSelectCombobox(currentKubun) && !isSelectCombobox(currentUser) &&
                    isSelectCombobox(nextKubun) && isSelectCombobox(nextUser))
                {
                    moveSelectCombobox(nextKubun, currentKubun);
                    moveSelectCombobox(nextUser, currentUser);
                    isMove = true;
                }
            }

            // Recursion ends because each move lowers a filled level's number, and a pass without
            // moves leaves isMove false.
            if (isMove)
            {
                packShoninUserAndKubun();
            }
        }

        private bool isSelectCombobox(string controllName)
        {
            // Controls.Find returns an empty array for an unknown name, so indexing [0] throws
            // when no control has that name. When nothing is selected, SelectedValue is null and
            // the level counts as empty.
            DmsComboBox combobox = (DmsComboBox)Panel_ShoninList.Controls.Find(controllName, true)[0];
            return !string.IsNullOrWhiteSpace(combobox.SelectedValue?.ToString());
        }

        /// <summary>
        /// Copies the source's SelectedIndex to the target, overwriting the target's selection,
        /// then sets the source to -1 so a later isSelectCombobox on it returns false.
        /// </summary>
        private void moveSelectCombobox(string fromControllName, string toControllName)
        {
            DmsComboBox fromCombobox = (DmsComboBox)Panel_ShoninList.Controls.Find(fromControllName, true)[0];
            DmsComboBox toCombobox = (DmsComboBox)Panel_ShoninList.Controls.Find(toControllName, true)[0];
            toCombobox.SelectedIndex = fromCombobox.SelectedIndex;
            fromCombobox.SelectedIndex = -1;
        }

        /// <summary>
        /// Registers a new approval request for the rows in recordListData. As an async void event
        /// handler it handles every exception itself in the two catch blocks. Every return inside
        /// try still runs finally, which sets the progress to 100 and logs the end.
        /// </summary>
        protected virtual async void registerShoninShinsei(object sender, EventArgs e)
        {
            try
            {
                DmsLogging.Info(GetType().Name, GetType().Name + " - RegisterShinsei start.", new StackTrace());
                // 入力チェック
                checkInput();

                // 入力チェックエラー時
                if (!Validator.IsValid())
                {
                    return;
                }

                // Declining the confirmation returns before any API call.
                if (DialogResult.OK != DMSMessageBox.ShowMessage("I0010"))
                {
                    return;
                }


                Get_LoadingIndicator().Get_ProgressBaring().ProgressValue = 1;

                // The same user ID list goes into the request and, for a new request with the
                // checkbox ticked, into the saved route, so both carry the same levels.
                var users = createShoninShinseiUserIDs(false);

                // ConfigureAwait(true) resumes on the UI thread, which the later message boxes,
                // progress updates and Close() need, because WinForms controls may only be used
                // from their own thread.
                ShoninShinsei result = await new ApiService().CreateShoninShinsei(new ApiParam
                    {
                        RecordListData = recordListData,
                        Users = users
                    })
                        .ConfigureAwait(true);

                // A null result counts as a failed request: message E2056 is shown and the form
                // stays open for another attempt.
                if (result == null)
                {
                    DmsLogging.Info(GetType().Name, GetType().Name + " - RegisterShinsei error. result is null.", new StackTrace());
                    DMSMessageBox.ShowMessage("E2056");
                    Get_LoadingIndicator().Get_ProgressBaring().ProgressValue = 100;
                    return;
                }
                DmsLogging.Info(GetType().Name, GetType().Name + " - RegisterShinsei success.", new StackTrace());


                Get_LoadingIndicator().Get_ProgressBaring().ProgressValue = 80;



                // A route master is created only for new requests with the checkbox ticked. This
                // call is not awaited, and the name it saves is the text that checkInput
                // validated.
                if (shinseiMode.Equals(MODE.NEW))
                {
                    if (Chk_RegisterShoninRoute.Checked)
                    {
                        ShoninRouteMst shoninRouteMst = new ApiService().CreateShoninRouteMst(new ApiParam
                        {
                            UserId = UserInfo.GetInstance().UserId,
                            ShoninRouteName = Txt_ShoninRouteName.Text,
                            Users = users
                        });
                    }
                }

                Get_LoadingIndicator().Get_ProgressBaring().ProgressValue = 90;
                DMSMessageBox.ShowMessage("I0011");

                // _isRefresh becomes true only on this success path, just before Close(); every
                // cancel or failure path leaves it untouched.
                new MailDao().SendMail(MailTemplate.ID.登録, MailTemplate.ID.申請);

                _isRefresh = true;
                Close();

            }
            catch (StecException stex)
            {
                DmsLogging.Info(GetType().Name, GetType().Name + " - RegisterShinsei error. result is null.", new StackTrace());
                DmsLogging.Error(GetType().Name, GetType().Name + " - RegisterShinsei showStecError start.", stex);
                // The as-cast gives null for other StecException types, so the is-check fails and
                // those exceptions skip the row-specific branch.
                StecDatabaseException databaseException = stex as StecDatabaseException;
                if(databaseException is StecDatabaseException)
                {
                    // The range excludes RESULT_NG_INSERT_MZ_RECORD_KANRI_COLLECT and includes
                    // RESULT_NG_INSERT_MZ_RECORD_HAKKO; codes outside it fall through to the
                    // generic display below.
                    if (CommonConstValues.RESULT_NG_INSERT_MZ_RECORD_KANRI_COLLECT < databaseException.error.ERROR_CODE && databaseException.error.ERROR_CODE <= CommonConstValues.RESULT_NG_INSERT_MZ_RECORD_HAKKO)
                    {
                        DmsLogging.Info(GetType().Name, GetType().Name + " - StecDatabaseException for MZ_RECORD_KANRI." + databaseException.Message);
                        // TARGET_ROW_NO is 1-based, so row 3 reads recordListData.Rows[2]. Its
                        // USER_NO and NAZCA_PROJECT_CD look up a document number, which is wrapped
                        // in full-width parentheses only when it is non-empty and then shown with
                        // the row number.
                        string DocNo = new ApiService().GetMzRecordKanriNameOnUserNo(recordListData.Rows[databaseException.error.TARGET_ROW_NO - 1]["USER_NO"]?.ToString(), recordListData.Rows[databaseException.error.TARGET_ROW_NO - 1]["NAZCA_PROJECT_CD"]?.ToString());
                        if (!string.IsNullOrEmpty(DocNo))
                        {
                            DocNo = $"（{DocNo}）";
                        }
                        DMSMessageBox.ShowMessage(databaseException, new string[] { databaseException.error.TARGET_ROW_NO.ToString(), DocNo });
                        Get_LoadingIndicator().Get_ProgressBaring().ProgressValue = 100;
                        DmsLogging.Error(GetType().Name, GetType().Name + " - RegisterShinsei showStecError end.", stex);
                        return;
                    }
                }
                DMSMessageBox.ShowMessage(stex);
                DmsLogging.Error(GetType().Name, GetType().Name + " - RegisterShinsei showStecError end.", stex);
                Get_LoadingIndicator().Get_ProgressBaring().ProgressValue = 100;
            }
            catch (Exception ex)
            {
                // Any other exception, including one raised inside checkInput or the API call,
                // shows the generic E2056 message and leaves the form open.
                DmsLogging.Info(GetType().Name, GetType().Name + " - RegisterShinsei error. result is null.", new StackTrace());
                DMSMessageBox.ShowMessage("E2056");
                DmsLogging.Error(GetType().Name, GetType().Name + " - RegisterShinsei showStecError start.", ex);
                Get_LoadingIndicator().Get_ProgressBaring().ProgressValue = 100;
                DmsLogging.Error(GetType().Name, GetType().Name + " - RegisterShinsei showStecError end.", ex);
            }
            finally
            {
                Get_LoadingIndicator().Get_ProgressBaring().ProgressValue = 100;
                DmsLogging.Info(GetType().Name, GetType().Name + " - RegisterShinsei end.", new StackTrace());
            }
        }

        /// <summary>
        /// Approves the request as the current user, sending Txt_ShoninComment with the rows.
        /// Unlike registration, it passes no user list and creates no route.
        /// </summary>
        protected virtual async void approveShoninShinsei(object sender, EventArgs e)
        {
            try
            {
                DmsLogging.Info(GetType().Name, GetType().Name + " - ApproveShinsei start.", new StackTrace());
                // 入力チェック
                checkInput();

                // 入力チェックエラー時
                if (!Validator.IsValid())
                {
                    return;
                }

                if (DialogResult.OK != DMSMessageBox.ShowMessage("I2002"))
                {
                    return;
                }


                Get_LoadingIndicator().Get_ProgressBaring().ProgressValue = 1;


                // The comment sent here is the one checkInput limited to 256 characters.
                ShoninShinsei result = await new ApiService().ApproveShoninShinsei(new ApiParam { RecordListData = recordListData, UserId = UserInfo.GetInstance().UserId, Comment = Txt_ShoninComment.Text })
                        .ConfigureAwait(true);

                if (result == null)
                {
                    DmsLogging.Info(GetType().Name, GetType().Name + " - ApproveShinsei error. result is null.", new StackTrace());
                    DMSMessageBox.ShowMessage("E2056");
                    Get_LoadingIndicator().Get_ProgressBaring().ProgressValue = 100;
                    return;
                }

                DmsLogging.Info(GetType().Name, GetType().Name + " - ApproveShinsei success.", new StackTrace());

                Get_LoadingIndicator().Get_ProgressBaring().ProgressValue = 80;

                DMSMessageBox.ShowMessage("I2003");

                Get_LoadingIndicator().Get_ProgressBaring().ProgressValue = 90;

                new MailDao().SendMail(MailTemplate.ID.承認, MailTemplate.ID.申請);

                _isRefresh = true;
                Close();

            }
            catch (StecException stex)
            {
                // Every StecException, database errors included, is shown as it is here; only
                // registration maps a database error to a row.
                DmsLogging.Info(GetType().Name, GetType().Name + " - ApproveShinsei error. result is null.", new StackTrace());
                DMSMessageBox.ShowMessage(stex);
                DmsLogging.Error(GetType().Name, GetType().Name + " - ApproveShinsei showStecError", stex);
                Get_LoadingIndicator().Get_ProgressBaring().ProgressValue = 100;
            }
            catch (Exception ex)
            {
                DmsLogging.Info(GetType().Name, GetType().Name + " - ApproveShinsei error. result is null.", new StackTrace());
                DMSMessageBox.ShowMessage("E2056");
                DmsLogging.Error(GetType().Name, GetType().Name + " - ApproveShinsei showStecError start.", ex);
                Get_LoadingIndicator().Get_ProgressBaring().ProgressValue = 100;
                DmsLogging.Error(GetType().Name, GetType().Name + " - ApproveShinsei showStecError end.", ex);
            }
            finally
            {
                Get_LoadingIndicator().Get_ProgressBaring().ProgressValue = 100;
                DmsLogging.Info(GetType().Name, GetType().Name + " - ApproveShinsei end.", new StackTrace());
            }
        }

        /// <summary>
        /// Remands the request as the current user with Txt_ShoninComment. It follows
        /// approveShoninShinsei step for step and differs only in the confirmation I2006, the
        /// success message I2007, the API call and the mail template.
        /// </summary>
        protected virtual async void remandShoninShinsei(object sender, EventArgs e)
        {
            try
            {
                DmsLogging.Info(GetType().Name, GetType().Name + " - RemandShinsei start.", new StackTrace());
                // 入力チェック
                checkInput();

                // 入力チェックエラー時
                if (!Validator.IsValid())
                {
                    return;
                }

                if (DialogResult.OK != DMSMessageBox.ShowMessage("I2006"))
                {
                    return;
                }

                Get_LoadingIndicator().Get_ProgressBaring().ProgressValue = 1;

                ShoninShinsei result = await new ApiService().RemandShoninShinsei(new ApiParam { RecordListData = recordListData, UserId = UserInfo.GetInstance().UserId, Comment = Txt_ShoninComment.Text })
                        .ConfigureAwait(true);

                if (result == null)
                {
                    DmsLogging.Info(GetType().Name, GetType().Name + " - RemandShinsei error. result is null.", new StackTrace());
                    DMSMessageBox.ShowMessage("E2056");
                    Get_LoadingIndicator().Get_ProgressBaring().ProgressValue = 100;
                    return;
                }

                DmsLogging.Info(GetType().Name, GetType().Name + " - RemandShinsei success.", new StackTrace());

                Get_LoadingIndicator().Get_ProgressBaring().ProgressValue = 80;

                DMSMessageBox.ShowMessage("I2007");

                Get_LoadingIndicator().Get_ProgressBaring().ProgressValue = 90;

                new MailDao().SendMail(MailTemplate.ID.差戻, MailTemplate.ID.申請);

                _isRefresh = true;
                Close();
            }
            catch (StecException stex)
            {
                DmsLogging.Info(GetType().Name, GetType().Name + " - RemandShinsei error. result is null.", new StackTrace());
                DMSMessageBox.ShowMessage(stex);
                DmsLogging.Error(GetType().Name, GetType().Name + " - RemandShinsei showStecError", stex);
                Get_LoadingIndicator().Get_ProgressBaring().ProgressValue = 100;
            }
            catch (Exception ex)
            {
                DmsLogging.Info(GetType().Name, GetType().Name + " - RemandShinsei error. result is null.", new StackTrace());
                DMSMessageBox.ShowMessage("E2056");
                DmsLogging.Error(GetType().Name, GetType().Name + " - RemandShinsei showStecError start.", ex);
                Get_LoadingIndicator().Get_ProgressBaring().ProgressValue = 100;
                DmsLogging.Error(GetType().Name, GetType().Name + " - RemandShinsei showStecError end.", ex);
            }
            finally
            {
                Get_LoadingIndicator().Get_ProgressBaring().ProgressValue = 100;
                DmsLogging.Info(GetType().Name, GetType().Name + " - RemandShinsei end.", new StackTrace());
            }
        }

        /// <summary>
        /// Cancels the request for the rows in recordListData and sends neither a user ID nor a
        /// comment. It still runs checkInput first, so an over-long comment blocks the cancel.
        /// Unlike the other actions it is private and not virtual, and it skips the 90 progress
        /// step.
        /// </summary>
        private async void cancelShoninShinsei(object sender, EventArgs e)
        {
            try
            {
                DmsLogging.Info(GetType().Name, GetType().Name + " - CancelShinsei start.", new StackTrace());
                // 入力チェック
                checkInput();

                // 入力チェックエラー時
                if (!Validator.IsValid())
                {
                    return;
                }

                if (DialogResult.OK != DMSMessageBox.ShowMessage("I0020"))
                {
                    return;
                }


                Get_LoadingIndicator().Get_ProgressBaring().ProgressValue = 1;

                ShoninShinsei result = await new ApiService().CancelShoninShinsei(new ApiParam { RecordListData = recordListData })
                        .ConfigureAwait(true);

                if (result == null)
                {
                    DmsLogging.Info(GetType().Name, GetType().Name + " - CancelShinsei error. result is null.", new StackTrace());
                    DMSMessageBox.ShowMessage("E2056");
                    Get_LoadingIndicator().Get_ProgressBaring().ProgressValue = 100;
                    return;
                }
                DmsLogging.Info(GetType().Name, GetType().Name + " - CancelShinsei success.", new StackTrace());

                Get_LoadingIndicator().Get_ProgressBaring().ProgressValue = 80;
                DMSMessageBox.ShowMessage("I0021");

                new MailDao().SendMail(MailTemplate.ID.取消, MailTemplate.ID.申請);

                _isRefresh = true;
                Close();
            }
            catch (StecException stex)
            {
                DmsLogging.Info(GetType().Name, GetType().Name + " - CancelShinsei error. result is null.", new StackTrace());
                DMSMessageBox.ShowMessage(stex);
                DmsLogging.Error(GetType().Name, GetType().Name + " - CancelShinsei showStecError", stex);
                Get_LoadingIndicator().Get_ProgressBaring().ProgressValue = 100;
            }
            catch (Exception ex)
            {
                DmsLogging.Info(GetType().Name, GetType().Name + " - CancelShinsei error. result is null.", new StackTrace());
                DMSMessageBox.ShowMessage("E2056");
                DmsLogging.Error(GetType().Name, GetType().Name + " - CancelShinsei showStecError start.", ex);
                Get_LoadingIndicator().Get_ProgressBaring().ProgressValue = 100;
                DmsLogging.Error(GetType().Name, GetType().Name + " - CancelShinsei showStecError end.", ex);
            }
            finally
            {
                Get_LoadingIndicator().Get_ProgressBaring().ProgressValue = 100;
                DmsLogging.Info(GetType().Name, GetType().Name + " - CancelShinsei end.", new StackTrace());
            }
        }


        /// <summary>
        /// Previews the PDF of the record in row rowIndex of recordListData. Rows flagged as
        /// deleted and rows whose SECURITY equals the HIKOKAI description are refused with a
        /// message, and nothing is downloaded for them.
        /// </summary>
        protected virtual void showRecordImagePDF(int rowIndex)
        {
            DataRow rowData = recordListData.Rows[rowIndex];
            string recordId = rowData["RECORD_ID"].ToString();
            // Convert.ToInt32 throws if KAITEI_NO is empty or not numeric, and this method does
            // not catch that.
            int kaiteiNo = Convert.ToInt32(rowData["KAITEI_NO"].ToString());
            string security = rowData["SECURITY"].ToString();

            // The column is optional: when it is absent the deletion check is skipped, and only
            // the exact string "1" blocks the preview.
            if (rowData.Table.Columns.Contains("DEL_CURRENT_FLG"))
            {
                string delCurrentFlg = rowData["DEL_CURRENT_FLG"].ToString();
                if ("1" == delCurrentFlg)
                {
                    DMSMessageBox.ShowMessage("E0010", DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.L00097));
                    return;
                }
            }

            if (security == EnumUtility.GetDescription(DmsCommonConstValue.SECURITY.HIKOKAI))
            {
                DMSMessageBox.ShowMessage("E0101", DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.L00097));
                return;
            }

            var file = new DmsRecordFile
            {
                RECORD_ID = recordId,
                KAITEI_NO = kaiteiNo
            };

            // When DownloadPdf reports success, the file opened is built from the same object's
            // Hidden_PdfPath and Hidden_PdfFileName; otherwise nothing opens.
            if (file.DownloadPdf(this, true))
            {
                // PDF出力成功の場合はプレビュー表示
                string fullPath = file.Hidden_PdfPath + Path.DirectorySeparatorChar + file.Hidden_PdfFileName;
                DmsRecordFile.OpenPath(fullPath);
            }
        }

        /// <summary>
        /// Looks for a local copy named RECORD_ID_KAITEI_NO in the hidden PDF folder, preferring
        /// .pdf over .tif. For recordId R1 and kaiteiNo 2 it checks R1_2.pdf first, then R1_2.tif.
        /// It returns false with an empty filePath when recordId is empty or neither file exists.
        /// </summary>
        private bool checkPdfFilePath(string recordId, int kaiteiNo, out string filePath)
        {
            bool ret = false;
            filePath = "";
            if (string.IsNullOrEmpty(recordId)) return ret;

            var dmsFile = new DmsRecordFile();
            dmsFile.RECORD_ID = recordId;
            dmsFile.KAITEI_NO = kaiteiNo;
            dmsFile.SetHiddenPath(false);
            string basePath = dmsFile.Hidden_PdfPath + Path.DirectorySeparatorChar + recordId + "_" + kaiteiNo;

            if (File.Exists(basePath + ".pdf"))
            {
                filePath = basePath + ".pdf";
                ret = true;
            }
            else if (File.Exists(basePath + ".tif"))
            {
                filePath = basePath + ".tif";
                ret = true;
            }

            return ret;
        }

        private void closeShinseiGamen(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Rebuilds the record sheet: it unbinds and empties the sheet, binds recordList only when
        /// it has rows, then defines one column per recordColumns entry with its header name, width
        /// and cell type. With a null or empty recordList the sheet has no rows but still gets
        /// every column and header.
        /// </summary>
        protected void setSpread(DataTable recordList)
        {
            SheetView view = Spr_RecordList.ActiveSheet;
            view.DataSource = null;
            view.OperationMode = OperationMode.ExtendedSelect;
            // セルのデータと書式を削除
            view.ClearRange(0, 0, view.Rows.Count, view.Columns.Count, false);
            if (view.Rows.Count > 0)
                view.RemoveRows(0, view.Rows.Count);

            if (null != recordList && recordList.Rows.Count > 0)
            {
                view.DataSource = recordList;
            }

            // The column count and order follow recordColumns, and BindDataColumn maps each sheet
            // column to the table field named by ZOKUSEI_KOMOKU_ID, whatever the DataTable's own
            // column order is.
            view.ColumnCount = recordColumns.Count;
            for (int index = 0; index < view.ColumnCount; index++)
            {
                ZokuseiKomoku zokusei = recordColumns[index];
                view.BindDataColumn(index, zokusei.ZOKUSEI_KOMOKU_ID);
                view.ColumnHeader.Cells[0, index].Text = zokusei.ZOKUSEI_KOMOKU_NAME;
                view.ColumnHeader.Cells[0, index].HorizontalAlignment = CellHorizontalAlignment.Left;
                view.SetColumnWidth(index, zokusei.WIDTH);
                view.Columns[index].CellType = zokusei.createZokuseiCellType();


                // A FILE_IMAGE column that came out as a hyperlink gets the preview image,
                // centered, as its background; the type check leaves other cell types alone.
                if ("FILE_IMAGE".Equals(zokusei.ZOKUSEI_KOMOKU_ID) && view.Columns[index].CellType is HyperLinkCellType)
                {
                    HyperLinkCellType cell = (HyperLinkCellType)view.Columns[index].CellType;
                    cell.BackgroundImage = new FarPoint.Win.Picture(Properties.Resources.preview);
                    cell.BackgroundImage.AlignHorz = FarPoint.Win.HorizontalAlignment.Center;
                }
            }
        }

        /// <summary>
        /// Loads the saved route routeId into the form: clearShoninRoute runs first, then the first
        /// row of shoninRouteList whose SHONIN_ROUTE_ID equals routeId fills all ten levels. Equals
        /// compares routeId with the cell object, so a match needs the cell to hold a string with
        /// the same text. With no match the levels stay cleared and Btn_Copy keeps its state.
        /// </summary>
        protected virtual void setShoninRoute(string routeId)
        {
            clearShoninRoute();
            if (!string.IsNullOrEmpty(routeId))
            {
                foreach (DataRow row in shoninRouteList.Rows)
                {
                    if (routeId.Equals(row[PARAMETERS.SHONIN_ROUTE_ID.ToString()]))
                    {
                        // Only the route's owner, whose UserId equals SHONIN_ROUTE_USER_ID, gets
                        // the route name filled in and the checkbox enabled. For anyone else the
                        // name is blanked and the checkbox is disabled, which keeps
                        // registerShoninShinsei from saving the route. The checkbox starts
                        // unchecked in both cases.
                        if (!UserInfo.GetInstance().UserId.Equals(row[PARAMETERS.SHONIN_ROUTE_USER_ID.ToString()]))
                        {
                            Chk_RegisterShoninRoute.Checked = false;
                            Chk_RegisterShoninRoute.Enabled = false;
                            Txt_ShoninRouteName.ResetText();
                        }
                        else
                        {
                            Chk_RegisterShoninRoute.Checked = false;
                            Chk_RegisterShoninRoute.Enabled = true;
                            Txt_ShoninRouteName.Text = row[PARAMETERS.SHONIN_ROUTE_NAME.ToString()].ToString();
                        }

                        Btn_Copy.Enabled = true;

                        for (int i = 0; i < 10; i++)
                        {
                            int level = (i + 1);
                            string kubun = "Cmb_ShoninKbnLv" + level;
                            string user = "Cmb_ShoninUserLv" + level;
                            string shokubun = "SHONIN_KBN_LV" + level;
                            string shoUser = "SHONIN_USER_ID_LV" + level;
                            DmsComboBox CmbKubun = (DmsComboBox)Panel_ShoninList.Controls.Find(kubun, true)[0];
                            DmsComboBox CmbUser = (DmsComboBox)Panel_ShoninList.Controls.Find(user, true)[0];
                            // Assigning SelectedValue selects the entry whose value matches the
                            // cell text, either a kubun value or a user ID; a DBNull cell gives an
                            // empty string through ToString.
                            CmbKubun.SelectedValue = row[shokubun].ToString();
                            CmbUser.SelectedValue = row[shoUser].ToString();
                        }
                        // Stops at the first match, so when route IDs repeat only the earliest row
                        // is loaded.
                        break;
                    }
                }
            }
            else
            {
                // With no route chosen, Btn_Copy is disabled and the checkbox is enabled but
                // unchecked; the levels stay as clearShoninRoute left them.
                Btn_Copy.Enabled = false;
                Chk_RegisterShoninRoute.Enabled = true;
                Chk_RegisterShoninRoute.Checked = false;
            }
        }

        /// <summary>
        /// Empties all twenty level comboboxes with one chained SelectedIndex = -1, then calls
        /// ResetText on the user comboboxes, which also clears any text typed into them. The route
        /// name is set to null and its box disabled, so checkInput skips the name checks until the
        /// box is enabled again.
        /// </summary>
        protected virtual void clearShoninRoute()
        {
            Cmb_ShoninKbnLv1.SelectedIndex = Cmb_ShoninUserLv1.SelectedIndex = Cmb_ShoninKbnLv2.SelectedIndex = Cmb_ShoninUserLv2.SelectedIndex = Cmb_ShoninKbnLv3.SelectedIndex = Cmb_ShoninUserLv3.SelectedIndex = Cmb_ShoninKbnLv4.SelectedIndex = Cmb_ShoninUserLv4.SelectedIndex = Cmb_ShoninKbnLv5.SelectedIndex = Cmb_ShoninUserLv5.SelectedIndex = Cmb_ShoninKbnLv6.SelectedIndex = Cmb_ShoninUserLv6.SelectedIndex = Cmb_ShoninKbnLv7.SelectedIndex = Cmb_ShoninUserLv7.SelectedIndex = Cmb_ShoninKbnLv8.SelectedIndex = Cmb_ShoninUserLv8.SelectedIndex = Cmb_ShoninKbnLv9.SelectedIndex = Cmb_ShoninUserLv9.SelectedIndex = Cmb_ShoninKbnLv10.SelectedIndex = Cmb_ShoninUserLv10.SelectedIndex = -1;
            Cmb_ShoninUserLv1.ResetText();
            Cmb_ShoninUserLv2.ResetText();
            Cmb_ShoninUserLv3.ResetText();
            Cmb_ShoninUserLv4.ResetText();
            Cmb_ShoninUserLv5.ResetText();
            Cmb_ShoninUserLv6.ResetText();
            Cmb_ShoninUserLv7.ResetText();
            Cmb_ShoninUserLv8.ResetText();
            Cmb_ShoninUserLv9.ResetText();
            Cmb_ShoninUserLv10.ResetText();
            Txt_ShoninRouteName.Text = null;
            Txt_ShoninRouteName.Enabled = false;
        }
        /// <summary>
        /// Resets the status display: the request ID, the comment and the level-0 user text, the
        /// comment and time labels for levels 0 to 10, and the status labels for levels 1 to 10.
        /// The status labels go back to a Color.Empty background, which takes the parent's color,
        /// and to black text.
        /// </summary>
        protected virtual void clearStatus()
        {
            Txt_RequestId.ResetText();
            Txt_ShoninComment.ResetText();
            Txt_ShoninUserLv0.ResetText();
            Lbl_ShoninCommentLv0.Text = Lbl_ShoninTimeLv0.Text = Lbl_ShoninCommentLv1.Text = Lbl_ShoninTimeLv1.Text = Lbl_ShoninStatusLv1.Text = Lbl_ShoninCommentLv2.Text = Lbl_ShoninTimeLv2.Text = Lbl_ShoninStatusLv2.Text = Lbl_ShoninCommentLv3.Text = Lbl_ShoninTimeLv3.Text = Lbl_ShoninStatusLv3.Text = Lbl_ShoninCommentLv4.Text = Lbl_ShoninTimeLv4.Text = Lbl_ShoninStatusLv4.Text = Lbl_ShoninCommentLv5.Text = Lbl_ShoninTimeLv5.Text = Lbl_ShoninStatusLv5.Text = Lbl_ShoninCommentLv6.Text = Lbl_ShoninTimeLv6.Text = Lbl_ShoninStatusLv6.Text = Lbl_ShoninCommentLv7.Text = Lbl_ShoninTimeLv7.Text = Lbl_ShoninStatusLv7.Text = Lbl_ShoninCommentLv8.Text = Lbl_ShoninTimeLv8.Text = Lbl_ShoninStatusLv8.Text = Lbl_ShoninCommentLv9.Text = Lbl_ShoninTimeLv9.Text = Lbl_ShoninStatusLv9.Text = Lbl_ShoninCommentLv10.Text = Lbl_ShoninTimeLv10.Text = Lbl_ShoninStatusLv10.Text = null;
            Lbl_ShoninStatusLv1.BackColor = Lbl_ShoninStatusLv2.BackColor = Lbl_ShoninStatusLv3.BackColor = Lbl_ShoninStatusLv4.BackColor = Lbl_ShoninStatusLv5.BackColor = Lbl_ShoninStatusLv6.BackColor = Lbl_ShoninStatusLv7.BackColor = Lbl_ShoninStatusLv8.BackColor = Lbl_ShoninStatusLv9.BackColor = Lbl_ShoninStatusLv10.BackColor = Color.Empty;
            Lbl_ShoninStatusLv1.ForeColor = Lbl_ShoninStatusLv2.ForeColor = Lbl_ShoninStatusLv3.ForeColor = Lbl_ShoninStatusLv4.ForeColor = Lbl_ShoninStatusLv5.ForeColor = Lbl_ShoninStatusLv6.ForeColor = Lbl_ShoninStatusLv7.ForeColor = Lbl_ShoninStatusLv8.ForeColor = Lbl_ShoninStatusLv9.ForeColor = Lbl_ShoninStatusLv10.ForeColor = Color.Black;
        }

    }
}
