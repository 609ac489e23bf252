/*
 * Event handlers for a Windows Forms screen that reorder rows in two ListViews (Lst_Selected and
 * Lst_SelectValue), switch edit buttons on and off as rows are selected, and post update, delete
 * and insert requests through DmsWebRequest. Each reorder handler first calls updateZokuseiKomoku
 * or updateZokuseiSelect with the current and target index, and moves the ListViewItem only when
 * that call returns true. Each request handler follows the same order: common parameters, then
 * custom parameters keyed by the request id, then the post, then either a completion handler or
 * doRequestFailProc. The isTemp field decides whether editing controls are enabled. Every handler
 * sends any exception to DmsSendException.doAsync along with the user id and the form Name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using Stec.Common.Exception;

namespace DrawingManagement.Window
{
    /// <summary>
    /// All DM ”\—Í ‘®«İ’è —p“sì¬‰æ–Ê
    /// </summary>
    public partial class M0003_Zokusei : DmsBaseForm
    {
        /// <summary>
        /// &^‚Ú¯Á@è‰æ@dÃÔ@!
        /// </summary>
        private async void Btn_UpArrow_Click(object sender, EventArgs e)
        {
            // SelectedItems[0] throws when no row is selected, so a click with nothing selected
            // ends in the catch below rather than moving anything.
            try
            {
                var selected = Lst_Selected.SelectedItems[0];
                int index = selected.Index;

                // The view changes only when the update call returns true, so a refused move
                // leaves the list as it was.
                if (updateZokuseiKomoku(index, index - 1))
                {
                    // The selection is read again after the update call, and that item is the one
                    // moved. Remove followed by Insert at index - 1 moves it up one place: in
                    // A,B,C with C at 2, removing C gives A,B, and inserting at 1 gives A,C,B.
                    selected = Lst_Selected.SelectedItems[0];
                    Lst_Selected.Items.Remove(selected);
                    Lst_Selected.Items.Insert(index - 1, selected);
                    Lst_Selected.Focus(); // À—Ñ•ÏXŒã‚É‚à•K—v
                }
            }
            catch (Exception exception)
            {
                // Exceptions are not rethrown: the async void handler reports the error with the
                // user id and form name, and the form stays open.
                await DmsSendException.doAsync(exception, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// &^‚yhm@è‰æ@dÃÔ@!
        /// </summary>
        private async void Btn_DownArrow_Click(object sender, EventArgs e)
        {
            try
            {
                var selected = Lst_Selected.SelectedItems[0];
                int index = selected.Index;

                // Moving down works because removing the item first shortens the list. With B at 1
                // in A,B,C, removing it gives A,C, and inserting at 2 gives A,C,B.
                if (updateZokuseiKomoku(index, index + 1))
                {
                    selected = Lst_Selected.SelectedItems[0];
                    Lst_Selected.Items.Remove(selected);
                    Lst_Selected.Items.Insert(index + 1, selected);
                    Lst_Selected.Focus(); // run¬‰Äƒó¬
                }
            }
            catch (Exception exception)
            {
                await DmsSendException.doAsync(exception, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// Q10(à–Úˆê——)­´ Àƒ½ÛÙ‰
        /// </summary>
        private async void lst_Zokusei_ItemSelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // The first selected row is cleared and then selected again, and the list gets
                // focus. With nothing selected, the index read throws and the catch reports it.
                int index = Lst_Selected.SelectedItems[0].Index;
                Lst_Selected.Items[index].Selected = false;
                Lst_Selected.Items[index].Selected = true;
                Lst_Selected.Focus();
            }
            catch (Exception exception)
            {
                await DmsSendException.doAsync(exception, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// r19Aˆê——'&å¨ğ’è'¡­´ ‰æ–Ê•\¦B|o™°Ä‚É˜Aƒ‹¤Ï°¼®İ‚ğŒÄ‚Ô
        /// </summary>
        private async void Lst_SelectValue_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            try
            {
                // On deselection the up, down, change and delete buttons are disabled. The add
                // button and the text box keep their current state.
                if (!e.IsSelected)
                {
                    Btn_SelectValueUp.Enabled = false;
                    Btn_SelectValueDown.Enabled = false;
                    Btn_SelectValueNameChange.Enabled = false;
                    Btn_SelectValueNameDel.Enabled = false;
                    return;
                }

                // When isTemp is false, selecting a row changes no controls, so the value cannot
                // be edited from this list.
                if (isTemp)
                {
                    Txt_SelectValueName.Text = getSelectValue_SelectValue();
                    Txt_SelectValueName.Enabled = true;
                    Btn_SelectValueNameAdd.Enabled = true;
                    Btn_SelectValueNameChange.Enabled = true;
                    Btn_SelectValueNameDel.Enabled = true;
                    // The arrows are set from the row's position. With 4 rows, index 0 disables Up
                    // and enables Down, and index 3 enables Up and disables Down. A single row
                    // disables both.
                    Btn_SelectValueUp.Enabled = (Lst_SelectValue.SelectedItems[0].Index == 0) ? false : true;
                    Btn_SelectValueDown.Enabled = (Lst_SelectValue.SelectedItems[0].Index == Lst_SelectValue.Items.Count - 1) ? false : true;
                }
            }
            catch (Exception exception)
            {
                await DmsSendException.doAsync(exception, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// r19A&^‚Ú¯Á@è‰æ@dÃÔ@!
        /// </summary>
        private async void Btn_SelectValue_UpArrow_Click(object sender, EventArgs e)
        {
            try
            {
                var selected = Lst_SelectValue.SelectedItems[0];
                int index = selected.Index;

                // The same guarded move as the upper list, but persisted through
                // updateZokuseiSelect. The row moves only if that call returns true.
                if (updateZokuseiSelect(index, index - 1))
                {
                    selected = Lst_SelectValue.SelectedItems[0];
                    Lst_SelectValue.Items.Remove(selected);
                    Lst_SelectValue.Items.Insert(index - 1, selected);
                    Lst_SelectValue.Focus(); // À—Ñ•ÏXŒã‚É‚à•K—v
                }
            }
            catch (Exception exception)
            {
                await DmsSendException.doAsync(exception, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// r19A&^‚yhm@è‰æ@å¨ğ’è@1@dÃÔ@!
        /// </summary>
        private async void Btn_SelectValue_DownArrow_Click(object sender, EventArgs e)
        {
            try
            {
                var selected = Lst_SelectValue.SelectedItems[0];
                int index = selected.Index;

                if (updateZokuseiSelect(index, index + 1))
                {
                    // Selection is read again after the update call. Remove followed by Insert at
                    // index + 1 lands the row one place lower, as in the upper list.
                    selected = Lst_SelectValue.SelectedItems[0];
                    Lst_SelectValue.Items.Remove(selected);
                    Lst_SelectValue.Items.Insert(index + 1, selected);
                    Lst_SelectValue.Focus(); // À—Ñ•ÏXŒã‚É‚à•K—v
                }
            }
            catch (Exception exception)
            {
                await DmsSendException.doAsync(exception, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// r19A&"·×°³¼°¿ØÙˆê——@¯°¸•ÏX"‰æ–Ê \‘¢•ÏX“¯ŠúˆÀ‚³‚¹@­²İÄ°Ù•\¦	r—¿‚¬¯İ	_“à¯¯¸Ä© u±¸Ş×İİ¸•ñ¯¯í¯½v‰ß”
        /// </summary>
        private async void Picture_MoveLeft_Click(object sender, EventArgs e)
        {
            try
            {
                // This click can only enable Btn_MoveLeft, and only when isTemp is set. It never
                // disables the button.
                if (isTemp)
                {
                    Btn_MoveLeft.Enabled = true;
                }
            }
            catch (Exception exception)
            {
                await DmsSendException.doAsync(exception, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// r20—ñ—ß@¯İ¸ °¸üİÄ½ÏÀ°³¼°¿ØÙğ’è@æ@î•ñí
        /// </summary>
        private async void DoRequestCommandUpdateZokuseiSelect(object sender, EventArgs e)
        {
            try
            {
                // Validation runs before the duplicate scan and the post. If either throws, no
                // request is sent.
                ValidateSelectValue();

                /*Ô‰ñŒ‹‰Ê*/
                int errorId;

                // The id of the selected value is used to skip that value's own row, so saving it
                // unchanged is not reported as a duplicate.
                string selectId = getSelectValue_SelectId();

                // Each other row's SELECT_VALUE cell is compared with the text box using exact
                // string equality. Columns are looked up by name via nameof, so the column Name
                // must equal the field name or the lookup fails. On a match the text box is marked
                // and focused, and LogicException E0027 is thrown and caught below.
                foreach (ListViewItem item in Lst_SelectValue.Items)
                {
                    if (!item.SubItems[Lst_SelectValue.Columns[nameof(TBM_ZOKUSEI_SELECT.SELECT_ID)].Index].Text.Equals(selectId))
                    {
                        if (item.SubItems[Lst_SelectValue.Columns[nameof(TBM_ZOKUSEI_SELECT.SELECT_VALUE)].Index].Text.Equals(Txt_SelectValueName.Text))
                        {
                            Txt_SelectValueName.SetErrorColor();
                            Txt_SelectValueName.Focus();
                            throw new LogicException("E0027", DmsLanguage.GetText(LabelId.ListValue1.ToString()));
                        }
                    }
                }

                // The using block disposes the request only after the completion or failure
                // handler has read it.
                using (DmsWebRequest webRequest = new DmsWebRequest(this))
                {
                    string requestId = PROC_TYPE_UPDATE_SELECT;
                    /*Ì‘Ş½ÄZÑ¯ÀİŠ®*/
                    setCommonWebRequestParameters(webRequest, requestId);
                    /*‰¼*/
                    setCustomWebRequestParameters(webRequest, requestId, null, null);
                    /*Ì‘Ş½ÄZÑ¯ÀİŠ®*/
                    var task = webRequest.DoPostAsync(false, "");
                    // Result blocks until the post finishes. A true result goes on to
                    // checkRequestSuccess, which also supplies the errorId for the failure path.
                    if (task.Result)
                    {
                        /*Ô‰ñí*/
                        if (checkRequestSuccess(webRequest, requestId, out errorId))
                        {
                            // The response is handed to the update completion handler only after
                            // the request check passes.
                            doRequestCompProcUpdateZokuseiSelect(webRequest);
                        }
                        else
                        {
                            doRequestFailProc(webRequest, requestId, errorId);
                        }
                    }
                    else
                    {
                        // -1 is passed when the post returned false, because no error id was read
                        // from a response.
                        doRequestFailProc(webRequest, requestId, -1);
                    }
                }
            }
            catch (Exception exception)
            {
                await DmsSendException.doAsync(exception, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// Q08à–Ú¥°ÙF‰»@­´ æ@î•ñí
        /// </summary>
        private async void DoRequestCommandDeleteZokuseiSelect(object sender, EventArgs e)
        {
            try
            {
                var js = new Dictionary<string, object>();

                /*Ô‰ñŒ‹‰Ê*/
                int errorId;

                // No validation or duplicate check runs before a delete. What is deleted is set by
                // setCustomWebRequestParameters for this request id.
                using (DmsWebRequest webRequest = new DmsWebRequest(this))
                {
                    string requestId = PROC_TYPE_DELETE_SELECT;
                    /*Ì‘Ş½ÄZÑ¯ÀİŠ®*/
                    setCommonWebRequestParameters(webRequest, requestId);
                    /*‰¼*/
                    setCustomWebRequestParameters(webRequest, requestId, null, null);
                    /*Ì‘Ş½ÄZÑ¯ÀİŠ®*/
                    var task = webRequest.DoPostAsync(false, "");
                    if (task.Result)
                    {
                        /*Ô‰ñí*/
                        if (checkRequestSuccess(webRequest, requestId, out errorId))
                        {
                            // The response goes to the delete completion handler only after
                            // checkRequestSuccess returns true.
                            doRequestCompProcDeleteZokuseiSelect(webRequest);
                        }
                        else
                        {
                            doRequestFailProc(webRequest, requestId, errorId);
                        }
                    }
                    else
                    {
                        doRequestFailProc(webRequest, requestId, -1);
                    }
                }
            }
            catch (Exception exception)
            {
                await DmsSendException.doAsync(exception, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// Q22—ñ}²½¯ Aˆê——
        /// </summary>
        private async void DoRequestCommandInsertZokuseiSet(object sender, EventArgs e)
        {
            try
            {
                int errorId;

                using (DmsWebRequest webRequest = new DmsWebRequest(this))
                {
                    // Insert uses the same request sequence as update and delete, and differs only
                    // in the request id and the completion handler.
                    string requestId = PROC_TYPE_INSERT_SET;
                    setCommonWebRequestParameters(webRequest, requestId);
                    setCustomWebRequestParameters(webRequest, requestId, null, null);
                    var task = webRequest.DoPostAsync(false, "");
                    // As with update and delete, a failed post calls doRequestFailProc with -1.
                    if (task.Result)
                    {
                        if (checkRequestSuccess(webRequest, requestId, out errorId))
                        {
                            // doRequestCompProcInsertZokuseiSet runs only for a response that
                            // passed checkRequestSuccess.
                            doRequestCompProcInsertZokuseiSet(webRequest);
                        }
                        else
                        {
                            // A response that fails the check passes the errorId read by
                            // checkRequestSuccess to doRequestFailProc.
                            doRequestFailProc(webRequest, requestId, errorId);
                        }
                    }
                    else
                    {
                        doRequestFailProc(webRequest, requestId, -1);
                    }
                }
            }
            catch (Exception exception)
            {
                await DmsSendException.doAsync(exception, UserInfo.GetInstance().UserId, Name);
            }
        }
    }
}
