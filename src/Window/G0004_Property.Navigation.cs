/*
 * Handles record paging, adding the selected attribute group to the shown record or to every
 * record flagged for update, and owner-drawn property tabs with a close image. Paging reloads the
 * form through setPropertyDisp with the next or previous page number and the current revisionDisp.
 * Adding a group first checks the KOMOKU_LIST tables, then asks the SearchProperties service for
 * the group's items and passes the first converted row to addZokuseiGroup. The tab handlers share
 * one close-image rectangle rule: DrawItem paints the image, and MouseDown hit-tests the same
 * rectangle, then calls deleteZokuseiGroup and removes the page. Exceptions raised inside each
 * handler's try block are reported through DmsSendException.doAsync with the user id and form
 * name.
 */
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Validation;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;

namespace DrawingManagement.Window
{
    public partial class G0004_Property : DmsBaseForm
    {
        /// <summary>
        /// Page numbers start at 1, so on page 1 the click does nothing; otherwise the previous
        /// page is shown with the same revision setting and focus returns to the button.
        /// </summary>
        private async void Btn_PrevRecord_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.recordPageCurrent > 1)
                {
                    this.setPropertyDisp(this.recordPageCurrent - 1, this.revisionDisp);
                    this.Btn_PrevRecord.Focus();
                }
            }
            catch (Exception ex)
            {
                // The exception is reported here instead of being rethrown, so it does not escape
                // the async void event handler.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        /// <summary>
        /// Upper bound is recordPageTotal: on page 3 of 3 nothing happens, while on page 2 of 3
        /// page 3 is shown.
        /// </summary>
        private async void Btn_NextRecord_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.recordPageCurrent < this.recordPageTotal)
                {
                    this.setPropertyDisp(this.recordPageCurrent + 1, this.revisionDisp);
                    this.Btn_NextRecord.Focus();
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// Only acts when the form is editable. The selected group counts as new when the shown
        /// record's KOMOKU_LIST has no row for it, or its first matching row has DEL_FLG "1";
        /// otherwise E0016 is shown and nothing is requested.
        /// </summary>
        private async void Cmb_ZokuseiGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Clears any earlier error highlight before the selection is validated again.
                this.Cmb_ZokuseiGroup.ResetErrorColor();
                if (this.isEditable)
                {
                    Validator.ValidateRequiredSelected(this.Lbl_ZokuseiGroup.Text, this.Cmb_ZokuseiGroup);
                    DataTable existKomokuDt = (DataTable)this.propertiesDisp.Rows[0][COLUMNS.KOMOKU_LIST.ToString()];
                    string zokuseiGroupId = this.Cmb_ZokuseiGroup.SelectedValue.ToString();
                    bool isValueChanged = true;
                    // Only the first matching row decides; the group id is inserted between single
                    // quotes in the filter expression.
                    DataRow[] rowsExist = existKomokuDt.Select("ZOKUSEI_GROUP_ID = '" + zokuseiGroupId + "'");
                    if (rowsExist.Length > 0)
                    {
                        // Example: a matching row with DEL_FLG "1" gives true and the group is
                        // added again; DEL_FLG "0" gives false and leads to E0016.
                        isValueChanged = "1".Equals(rowsExist[0][COLUMNS.DEL_FLG.ToString()]);
                    }
                    if (isValueChanged)
                    {
                        using (DmsWebRequest wcRequest = new DmsWebRequest(this))
                        {
                            wcRequest.WebAPI = WebAPIDefine.SearchProperties;
                            wcRequest.ProcId = ProcDefine.G0003;
                            wcRequest.Language = SystemVariable.ApplicationLanguage;
                            wcRequest.SetParams(JSON.ZokuseiGroupId.ToString(), zokuseiGroupId);
                            wcRequest.SetParams(JSON.SearchType.ToString(), "GROUP");

                            // The post is not awaited; reading Result below blocks the UI thread
                            // until the request finishes.
                            Task<bool> requestData = wcRequest.DoPostAsync(false);

                            if (requestData.Result)
                            {
                                // Success needs both a true result and an empty ResMessageId; a
                                // true result that carries a message id only shows that message.
                                if (string.IsNullOrWhiteSpace(wcRequest.ResMessageId)) // 正常処理
                                {
                                    //画面に値を戻す。
                                    List<Komoku> komokuList = wcRequest.DeserializeObject<List<Komoku>>(JSON.Komoku.ToString());
                                    DataTable komokuDt = this.ConvertToDataTable(komokuList);
                                    // Only the first row of the converted item table is used, and
                                    // true marks the target as the record on screen.
                                    DataRow r = komokuDt.Rows[0];
                                    this.addZokuseiGroup(r, existKomokuDt, true);
                                }
                                else
                                {
                                    DMSMessageBox.ShowMessage(wcRequest.ResMessageId, wcRequest.ResMessageArgs);
                                }
                            }
                            else
                            {
                                // On a failed request a message is shown only when the server
                                // supplied an id; otherwise the click ends silently.
                                if (!string.IsNullOrWhiteSpace(wcRequest.ResMessageId))
                                {
                                    DMSMessageBox.ShowMessage(wcRequest.ResMessageId, wcRequest.ResMessageArgs);
                                }
                            }
                        }
                    }
                    else
                    {
                        DMSMessageBox.ShowMessage("E0016");
                    }
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        /// <summary>
        /// Adds the selected group to every row of propertiesListUpdate whose UPD_STATUS is "1".
        /// For the record on screen, when editable, the working copy in propertiesDisp is used
        /// instead of its list row, so edits shown on screen are the ones checked and changed.
        /// </summary>
        private async void Btn_ZokuseiGroupThisRecord_Click(object sender, EventArgs e)
        {
            // This reset runs outside the try block, unlike the rest of the handler.
            this.Cmb_ZokuseiGroup.ResetErrorColor();
            try
            {
                Validator.ValidateRequiredSelected(this.Lbl_ZokuseiGroup.Text, this.Cmb_ZokuseiGroup);

                string zokuseiGroupId = this.Cmb_ZokuseiGroup.SelectedValue.ToString();
                // Stays true only if every flagged record already has an active (DEL_FLG '0') row
                // for the group; the first record lacking one sets false and ends the loop.
                // Example: three flagged records, two already having the group, one not, lets the
                // request go ahead. With no flagged rows the flag stays true and E0016 is shown.
                bool isValueChanged = true;
                foreach (DataRow r in this.propertiesListUpdate.Rows)
                {
                    if (!"1".Equals(r["UPD_STATUS"]))
                        continue;
                    DataRow rRecord = null;
                    string recordId = r[TBW_RECORD.RECORD_ID.ToString()].ToString();
                    if (this.recordIdDisp == recordId && this.isEditable)
                    {
                        rRecord = this.propertiesDisp.Rows[0];
                    }
                    else
                    {
                        rRecord = r;
                    }
                    DataTable existKomokuDt = (DataTable)rRecord[COLUMNS.KOMOKU_LIST.ToString()];
                    DataRow[] rowsExist = existKomokuDt.Select("ZOKUSEI_GROUP_ID ='" + zokuseiGroupId + "' and DEL_FLG = '0'");
                    if (rowsExist.Length == 0)
                    {
                        isValueChanged = false;
                        break;
                    }
                }
                if (isValueChanged)
                {
                    DMSMessageBox.ShowMessage("E0016");
                    return;
                }
                // The group's items are fetched once and the same first row is then added to each
                // flagged record.
                using (DmsWebRequest wcRequest = new DmsWebRequest(this))
                {
                    wcRequest.WebAPI = WebAPIDefine.SearchProperties;
                    wcRequest.ProcId = ProcDefine.G0003;
                    wcRequest.Language = SystemVariable.ApplicationLanguage;
                    wcRequest.SetParams(JSON.ZokuseiGroupId.ToString(), zokuseiGroupId);
                    wcRequest.SetParams(JSON.SearchType.ToString(), "GROUP");


                    Task<bool> requestData = wcRequest.DoPostAsync(false);

                    if (requestData.Result)
                    {
                        if (string.IsNullOrWhiteSpace(wcRequest.ResMessageId)) // 正常処理
                        {
                            List<Komoku> komokuList = wcRequest.DeserializeObject<List<Komoku>>(JSON.Komoku.ToString());
                            DataTable komokuDt = this.ConvertToDataTable(komokuList);
                            //対象のレコードID分を繰り返す。
                            DataRow r = komokuDt.Rows[0];

                            foreach (DataRow rRecord in this.propertiesListUpdate.Rows)
                            {
                                if ("1".Equals(rRecord["UPD_STATUS"]))
                                {
                                    string recordId = rRecord[TBW_RECORD.RECORD_ID.ToString()].ToString();
                                    DataTable existKomokuDt;
                                    bool isDisplay = false;
                                    // Must match the record choice in the check loop above, so the
                                    // same table that was checked is the one changed.
                                    if (recordId == this.recordIdDisp && this.isEditable)
                                    {
                                        existKomokuDt = (DataTable)this.propertiesDisp.Rows[0][COLUMNS.KOMOKU_LIST.ToString()];
                                        isDisplay = true;
                                    }
                                    else
                                    {
                                        existKomokuDt = (DataTable)rRecord[COLUMNS.KOMOKU_LIST.ToString()];
                                    }
                                    // isDisplay is true only for the shown record when editable;
                                    // every other flagged record gets false.
                                    this.addZokuseiGroup(r, existKomokuDt, isDisplay);
                                }
                            }
                        }

                        // Counts every row in propertiesListUpdate, including rows whose
                        // UPD_STATUS is not "1".
                        int cnt = this.propertiesListUpdate.Rows.Count;
                        if (cnt > 0 && string.IsNullOrWhiteSpace(wcRequest.ResMessageId))
                        {
                            // S0011 goes through the form's own ShowMessage with the count as its
                            // argument, unlike the other messages here.
                            this.ShowMessage("S0011", cnt.ToString());
                        }
                        else
                        {
                            DMSMessageBox.ShowMessage(wcRequest.ResMessageId, wcRequest.ResMessageArgs);
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(wcRequest.ResMessageId))
                        {
                            DMSMessageBox.ShowMessage(wcRequest.ResMessageId, wcRequest.ResMessageArgs);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        /// <summary>
        /// Paints each tab header itself: background white for the selected tab and the system
        /// control color for others, then the close image, then the text.
        /// </summary>
        private async void Tab_Property_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                TabPage page = this.Tab_Property.TabPages[e.Index];
                Rectangle tabTextArea = this.Tab_Property.GetTabRect(e.Index);
                // Shrinks the rectangle by 2 pixels on each side. Example: a 100x24 tab at (0,0)
                // becomes (2,2,96,20), and a 16x16 image is drawn at x = 98 - 16 = 82, y = 2 + (20
                // - 16) / 2 = 4.
                tabTextArea.Inflate(-2, -2);
                Bitmap img = DrawingManagement.Properties.Resources.close;
                //文字と×ボタンの描画
                e.Graphics.FillRectangle((new SolidBrush(page == this.Tab_Property.SelectedTab ? Color.White : SystemColors.Control)), e.Bounds);
                if (this.isEditable)
                {
                    // Tabs whose names contain "Common", "File" or "Rireki" never get a close
                    // image, and no tab gets one unless the form is editable.
                    if (!page.Name.Contains("Common") && !page.Name.Contains("File") && !page.Name.Contains("Rireki"))
                    {
                        e.Graphics.DrawImage(img, tabTextArea.Right - img.Width, tabTextArea.Top + (tabTextArea.Height - img.Height) / 2);
                    }
                }
                System.Windows.Forms.TextRenderer.DrawText(e.Graphics, page.Text, page.Font, tabTextArea, page.ForeColor, TextFormatFlags.Default);
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// Recomputes the close rectangle exactly as DrawItem does; if either calculation changes,
        /// the visible image and the clickable area no longer line up.
        /// </summary>
        private async void Tab_Property_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    for (int i = 0; i < this.Tab_Property.TabPages.Count; i++)
                    {
                        Rectangle tabTextArea = this.Tab_Property.GetTabRect(i);
                        tabTextArea.Inflate(-2, -2);
                        Bitmap img = DrawingManagement.Properties.Resources.close;
                        Rectangle closeButton = new Rectangle(tabTextArea.Right - img.Width, tabTextArea.Top + (tabTextArea.Height - img.Height) / 2, img.Width, img.Height);
                        // The loop stops at the first tab whose close rectangle holds the click,
                        // even when that tab turns out not to be closable.
                        if (closeButton.Contains(e.Location))
                        {
                            var page = this.Tab_Property.TabPages[i];
                            if (this.isEditable && (!page.Name.Contains("Common") && !page.Name.Contains("File") && !page.Name.Contains("Rireki")))
                            {
                                // With more than four pages the tab closes at once; with four or
                                // fewer, it closes only after Yes to Q0014.
                                if (this.Tab_Property.TabPages.Count > 4 || DialogResult.Yes == DMSMessageBox.ShowMessage("Q0014"))
                                {
                                    // The group id is the page name after its first five
                                    // characters, e.g. "TpPg_G01" gives "G01"; a shorter name
                                    // throws and is reported by the catch block.
                                    string zokuseiID = page.Name.Substring(5); //"TpPg_"から始まっているので。
                                    // The group is deleted from the data before its page is
                                    // removed from the tab control.
                                    this.deleteZokuseiGroup(zokuseiID);
                                    this.Tab_Property.TabPages.Remove(page);
                                }
                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
    }
}
