/*
 * Event handlers for a form that maintains attribute groups and their items. Loading sets the
 * isTemp edit flag from access rights and an exclusive lock, fills the group list, and enables
 * controls, or closes the form if the list cannot be filled. Insert, item-detail and reflect
 * actions share one server sequence: set common and proc-specific parameters, post, check the
 * status, then hand off to a completion or failure handler. Child dialogs receive isTemp, and any
 * change they report sets isChange and enables the reflect button. Every handler catches
 * exceptions and reports them with the user id and form name.
 */
using System;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Lock;
using DrawingManagementCommon.Trans;

namespace DrawingManagement.Window
{
	public partial class M0003_Zokusei : DmsBaseForm
	{
		private async void ZokuseiCategoryErrorLog_Load(object sender, EventArgs e)
		{
			// Skips the lock and server calls while the form is open in the designer.
			if (base.DesignMode)
			{
				return;
			}
			try
			{
				// isTemp starts true and falls to false when the user has neither write nor delete
				// rights, or when the lock does not leave the screen editable.
				isTemp = true;
				if (!isAccessWritable() && !isAccessDeletable())
				{
					isTemp = false;
				}
				else
				{
					// The lock is only requested for users with write or delete rights, and it is
					// keyed on the attribute-group resource and this screen's id.
					HaitaLock(HAITA.ZOKUSEI_GRP, new string[1] { GamenId.ToString() }, true);
					if (!isHaitaEditable())
					{
						isTemp = false;
					}
				}
				initForm();
				// Controls are enabled only after the group list loads; otherwise the form closes.
				if (setGroupList())
				{
					setEnabledControl();
				}
				else
				{
					Close();
				}
			}
			catch (Exception ex)
			{
				await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, base.Name);
			}
		}

		private async void Btn_MenteKengen_Click(object sender, EventArgs e)
		{
			try
			{
				M0003_Kengen m0003_Kengen = new M0003_Kengen();
				m0003_Kengen.isTempRead = isTemp;
				m0003_Kengen.ShowDialogForm(this);
				// The change flag is read after the modal dialog returns, so the reflect button is
				// enabled only when something was actually changed there.
				if (m0003_Kengen.isKengenChange)
				{
					isChange = true;
					Btn_ReflectionSystem.Enabled = true;
				}
				m0003_Kengen.Dispose();
			}
			catch (Exception ex)
			{
				await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, base.Name);
			}
		}

		private async void Btn_MenteKoumoku_Click(object sender, EventArgs e)
		{
			try
			{
				M0003_Komoku m0003_Komoku = new M0003_Komoku();
				m0003_Komoku.isTempRead = isTemp;
				m0003_Komoku.ShowDialogForm(this);
				if (m0003_Komoku.isKomokuChange)
				{
					isChange = true;
					Btn_ReflectionSystem.Enabled = true;
					// Deselecting and then reselecting the same item raises ItemSelectionChanged
					// twice: first the detail controls are cleared, then the item detail is
					// fetched again from the server with the changed items.
					if (Lst_Group.SelectedItems.Count > 0)
					{
						int index = Lst_Group.SelectedItems[0].Index;
						Lst_Group.Items[index].Selected = false;
						Lst_Group.Items[index].Selected = true;
						Lst_Group.Focus();
					}
				}
				m0003_Komoku.Dispose();
			}
			catch (Exception ex)
			{
				await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, base.Name);
			}
		}

		private async void Btn_Back_Click(object sender, EventArgs e)
		{
			try
			{
				Close();
			}
			catch (Exception ex)
			{
				await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, base.Name);
			}
		}

		private async void Btn_OK_Click(object sender, EventArgs e)
		{
			try
			{
				ValidateGroupName();
				using (DmsWebRequest dmsWebRequest = new DmsWebRequest(this))
				{
					string proc = PROC_TYPE_INSERT_GROUP;
					setCommonWebRequestParameters(dmsWebRequest, proc);
					setCustomWebRequestParameters(dmsWebRequest, proc, null, null);
					// Result blocks until the post completes; a failed post is reported with
					// status -1 instead of a server status.
					if (dmsWebRequest.DoPostAsync(true, "").Result)
					{
						if (checkRequestSuccess(dmsWebRequest, proc, out var status))
						{
							doRequestCompInsertZokuseiGroup(dmsWebRequest);
						}
						else
						{
							doRequestFailProc(dmsWebRequest, proc, status);
						}
					}
					else
					{
						doRequestFailProc(dmsWebRequest, proc, -1);
					}
				}
			}
			catch (Exception ex)
			{
				await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, base.Name);
			}
		}

		private async void Lst_Group_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			try
			{
				resetErrorColor();
				// On deselection the detail is cleared and the move-right button disabled without
				// any server call.
				if (!e.IsSelected)
				{
					clearZokuseiControl();
					Btn_MoveRight.Enabled = false;
					return;
				}
				using (DmsWebRequest dmsWebRequest = new DmsWebRequest(this))
				{
					string proc = PROC_TYPE_SEARCH_KOMOKU_DETAIL;
					setCommonWebRequestParameters(dmsWebRequest, proc);
					setCustomWebRequestParameters(dmsWebRequest, proc, null, null);
					if (dmsWebRequest.DoPostAsync(true, "").Result)
					{
						if (checkRequestSuccess(dmsWebRequest, proc, out var status))
						{
							doRequestCompProcSelectedKomokuChanged(dmsWebRequest);
						}
						else
						{
							doRequestFailProc(dmsWebRequest, proc, status);
						}
					}
					else
					{
						doRequestFailProc(dmsWebRequest, proc, -1);
					}
				}
			}
			catch (Exception ex)
			{
				await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, base.Name);
			}
		}

		private async void Btn_MoveUp_Click(object sender, EventArgs e)
		{
			try
			{
				// The list is reordered only after updateZokuseiGroup succeeds; for example, with
				// index 3 the server call gets (3, 2), the item is reinserted at 2 and stays
				// selected there.
				ListViewItem listViewItem = Lst_Group.SelectedItems[0];
				int index = listViewItem.Index;
				if (updateZokuseiGroup(index, index - 1))
				{
					Lst_Group.Items.Remove(listViewItem);
					Lst_Group.Items.Insert(index - 1, listViewItem);
					Lst_Group.Items[index - 1].Selected = true;
					Lst_Group.Items[index].Selected = false;
					Lst_Group.Focus();
				}
			}
			catch (Exception ex)
			{
				await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, base.Name);
			}
		}

		private async void Btn_MoveDown_Click(object sender, EventArgs e)
		{
			try
			{
				ListViewItem listViewItem = Lst_Group.SelectedItems[0];
				int index = listViewItem.Index;
				// Mirror of moving up; with index 1 the server call gets (1, 2) and the item ends
				// at position 2, still selected.
				if (updateZokuseiGroup(index, index + 1))
				{
					Lst_Group.Items.Remove(listViewItem);
					Lst_Group.Items.Insert(index + 1, listViewItem);
					Lst_Group.Items[index + 1].Selected = true;
					Lst_Group.Items[index].Selected = false;
					Lst_Group.Focus();
				}
			}
			catch (Exception ex)
			{
				await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, base.Name);
			}
		}

		private async void Btn_Delete_Click(object sender, EventArgs e)
		{
			try
			{
				// Answering No to the confirmation leaves the list unchanged.
				if (DMSMessageBox.ShowMessage("Q0002", DmsLanguage.GetText(((LabelId)333).ToString()), DmsLanguage.GetText(((LabelId)94).ToString())) == DialogResult.No)
				{
					return;
				}
				ListViewItem listViewItem = Lst_Group.SelectedItems[0];
				int index = listViewItem.Index;
				if (deleteZokuseiGroup(index))
				{
					Lst_Group.Items.Remove(listViewItem);
					// When the removed item was last, the new last item is selected; for example,
					// deleting index 4 of 5 leaves 4 items, so index 3 is chosen. Otherwise the
					// item that moved into the removed position is selected.
					if (Lst_Group.Items.Count == index)
					{
						Lst_Group.Items[index - 1].Selected = true;
					}
					else
					{
						Lst_Group.Items[index].Selected = true;
					}
					Lst_Group.Focus();
				}
			}
			catch (Exception ex)
			{
				await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, base.Name);
			}
		}

		private async void Btn_ReflectionSystem_Click(object sender, EventArgs e)
		{
			try
			{
				// The reflect request sends no custom arguments beyond the proc type; the
				// completion handler processes the server's response.
				using (DmsWebRequest dmsWebRequest = new DmsWebRequest(this))
				{
					string proc = PROC_TYPE_REFLECTION_SYSTEM;
					setCommonWebRequestParameters(dmsWebRequest, proc);
					setCustomWebRequestParameters(dmsWebRequest, proc, null, null);
					if (dmsWebRequest.DoPostAsync(true, "").Result)
					{
						if (checkRequestSuccess(dmsWebRequest, proc, out var status))
						{
							doRequestCompReflectToSystem(dmsWebRequest);
						}
						else
						{
							doRequestFailProc(dmsWebRequest, proc, status);
						}
					}
					else
					{
						doRequestFailProc(dmsWebRequest, proc, -1);
					}
				}
			}
			catch (Exception ex)
			{
				await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, base.Name);
			}
		}
	}
}
