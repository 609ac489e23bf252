/*
 * Drives the main window's menus and folder-tree edits. Each DropDownOpening handler recomputes
 * Enabled and Visible on its submenu items every time the menu opens. It starts from the current
 * selection (getSelectedRecordIds, selectedIds) or from the folder flags and lastSearchFolder
 * shared with the rest of the form. Authorization checks from DmsCommand and UserInfo and feature
 * switches from OptionSettings are then layered on top, so a later step can override an earlier
 * one. Tree_AddFolder inserts a node with an empty FOLDER_ID and opens its label editor.
 * Tree_AfterLabelEdit then validates the name, posts an add or an update depending on that empty
 * id, and rolls the node back when the post or the server message fails.
 */
using DrawingManagement.Common;
using DrawingManagement.Form;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Node;
using DrawingManagementCommon.Option;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Utility;
using Stec.Common.Exception;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using FormId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId;

namespace DrawingManagement.Window
{
    /// <summary>
    /// G0002
    /// </summary>
    public partial class G0002_Main : DmsBaseForm
    {
        /// <summary>
        /// Three layers run in order: selection sets a baseline, then authorization turns items
        /// off, then option switches and the selected folder type decide visibility. Moving a
        /// permission check above the baseline would let the baseline turn that item back on.
        /// </summary>
        protected virtual void menuFile_DropDownOpening(object sender, EventArgs e)
        {
            // When this returns false, every File item is disabled in the else branch. When it
            // returns true, selectedIds is read to decide the rest.
            if (getSelectedRecordIds(true))
            {
                // Enabling every drop-down item first means items not named in the list below keep
                // Enabled = true as their default for this opening.
                for (int i = 0; i < menuFile.DropDownItems.Count; i++)
                {
                    menuFile.DropDownItems[i].Enabled = true;
                }

                // The listed record actions need at least one selected record. For example, Length
                // 0 disables all eighteen of them, while Length 3 leaves them enabled.
                bool wkbEnable = true;
                if (selectedIds.Length == 0) wkbEnable = false;
                
				menuSaibanTemp.Enabled = wkbEnable;
                menuOpen.Enabled = wkbEnable;
                menuOpenPDF.Enabled = wkbEnable;
                menuPrint.Enabled = wkbEnable;
                menuProperty.Enabled = wkbEnable;
                menuSaveAs.Enabled = wkbEnable;
                menuFileUpload.Enabled = wkbEnable;
                menuSendToWork.Enabled = wkbEnable;
                menuDelFromWork.Enabled = wkbEnable;
                menuSendToCommon.Enabled = wkbEnable;
                menuDelFromCommon.Enabled = wkbEnable;
                menuCheckIn.Enabled = wkbEnable;
                menuCheckOut.Enabled = wkbEnable;
                menuCheckOutCancel.Enabled = wkbEnable;
                menuShinsei.Enabled = wkbEnable;
                menuSelfApproval.Enabled = wkbEnable;
                menuDelete.Enabled = wkbEnable;
                menuKengen.Enabled = wkbEnable;
                // Delete survives a failed isAccessDeletable check only when isAllMisaiban is
                // true. Both must be false for menuDelete to be disabled here, and nothing happens
                // when no record is selected.
                if (wkbEnable)
                {
                    if (base.isAccessDeletable() == false)
                    {
                        if (!isAllMisaiban)
                        {
                            menuDelete.Enabled = false;
                        }
                    }
                }
            }
            else
            {
                // When the selection lookup fails, the whole File menu is disabled, including
                // items the later checks never touch.
                for (int i = 0; i < menuFile.DropDownItems.Count; i++)
                {
                    menuFile.DropDownItems[i].Enabled = false;
                }
            }

            // This runs after the selection baseline, so missing numbering authorization removes
            // menuAdd and menuSaibanTemp even with records selected.
            if (DmsCommand.GetInstance().HasSaibanAuth(this) == false)
            {
                menuAdd.Enabled = false;
                menuSaibanTemp.Enabled = false;
            }

            // All three check-in/check-out items depend on one authorization, so they are disabled
            // together.
            if (DmsCommand.GetInstance().HasCheckInAuth(this) == false)
            {
                menuCheckIn.Enabled = false;
                menuCheckOut.Enabled = false;
                menuCheckOutCancel.Enabled = false;
            }

            //セキュリティレベルが文書管理者以外は、権限設定を非表示
            if (SystemVariable.SecurityLv != ((int)DmsCommonConstValue.SECURITY.ADMINISTRATOR).ToString())
            {
                // SecurityLv is a string, so it is compared with the ADMINISTRATOR enum's integer
                // rendered by ToString(). Any other level hides the permission-setting item
                // entirely.
                menuKengen.Visible = false;
            }

            //ユーザー権限のアクセスレベル
            if (UserInfo.GetInstance().checkAccessLevelOver(FormId.G0032, DmsCommonConstValue.SECURITY.REFERENCE) == false)
            {
                // This is separate from the visibility rule above. Even a visible menuKengen is
                // disabled when the G0032 access level is not over REFERENCE.
                menuKengen.Enabled = false;
            }

            //共通フォルダ運用初期設定
            if (OptionSettings.IsCommonFolderTree() == false)
            {
                //共通フォルダ機能がOFFだったら、下記2つは非表示
                menuSendToCommon.Visible = false;
                // menuDelFromCommon.Visible is reassigned a few lines below from lastSearchFolder,
                // so that later line decides its final visibility. This line only settles it for
                // menuSendToCommon.
                menuDelFromCommon.Visible = false;
            }

            //自己承認
            //自己承認機能がOFFだったら、非表示
            menuSelfApproval.Visible = OptionSettings.IsSelfApproval();

            //採番機能
            if (OptionSettings.IsSaiban())
            {
                // With numbering on, the temporary-numbering item shows only for a work or common
                // folder. A null lastSearchFolder, or any other folder type, hides it.
                if (lastSearchFolder != null && (lastSearchFolder.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.WORK_FOLDER || lastSearchFolder.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.COM_FOLDER))
                {
                    //作業フォルダ、共通フォルダのみファイルメニューに表示する
                    menuSaibanTemp.Visible = true;
                }
                else
                {
                    menuSaibanTemp.Visible = false;
                }
            }
            else
            {
                //採番機能がOFFだったら仮採番登録実行を非表示
                menuSaibanTemp.Visible = false;
            }

            //作業フォルダ以外を選択したら、作業フォルダから削除は非表示
            menuDelFromWork.Visible = (lastSearchFolder != null && lastSearchFolder.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.WORK_FOLDER);

            //共通フォルダ以外を選択したら、共通フォルダから削除は非表示
            menuDelFromCommon.Visible = (lastSearchFolder != null && lastSearchFolder.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.COM_FOLDER);

            //ユーザー権限のアクセスレベル
            if (UserInfo.GetInstance().checkAccessLevelOver(FormId.G0007, DmsCommonConstValue.SECURITY.EDIT) == false)
            {
                // Application and self-approval need the G0007 access level to be over EDIT.
                // Otherwise both stay visible but are disabled.
                menuShinsei.Enabled = false;
                menuSelfApproval.Enabled = false;
            }

            // ワークフロー機能がOFFのとき、ファイルメニューの「申請」を非表示
            if (OptionSettings.IsWorkflow() == false)
            {
                // With workflow off, application and self-approval are hidden whatever the checks
                // above decided.
                menuShinsei.Visible = false;

                // 自己承認を非表示にする
                menuSelfApproval.Visible = false;
                // The loop finds menuSelfApproval by reference and hides whatever item directly
                // follows it. For example, if self-approval sits at index 14, index 15 is hidden
                // as well.
                for (int i = 0; i < menuFile.DropDownItems.Count; i++)
                {
                    // 自己承認の下の項目を非表示にする
                    if (menuFile.DropDownItems[i] == menuSelfApproval)
                    {
                        menuFile.DropDownItems[i + 1].Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Link operations apply only to exactly one selected record. Tracing the selection: Length
        /// 0 gives wkbEnable false, Length 1 enables all three items, and Length 2 or more sets
        /// groupEnable and disables them.
        /// </summary>
        private void menuLink_DropDownOpening(object sender, EventArgs e)
        {
			if (getSelectedRecordIds(true))
            {
                for (int i = 0; i < menuLink.DropDownItems.Count; i++)
                {
                    menuLink.DropDownItems[i].Enabled = true;
                }

                bool wkbEnable = true;

                // groupEnable marks a multi-selection and takes precedence over wkbEnable in the
                // branch below.
                bool groupEnable = false;

                //資料が１件も選択されていない場合
                if (selectedIds.Length == 0)
                {
                    wkbEnable = false;
                }

                //複数選択されている場合
                else if (selectedIds.Length > 1)
                {
                    groupEnable = true;
                }

                if (groupEnable)
                {
                    menuLinkToDown.Enabled = false;
                    menuLinkToUp.Enabled = false;
                    menuSetLink.Enabled = false;
                }
                else
                {
                    menuLinkToDown.Enabled = wkbEnable;
                    menuLinkToUp.Enabled = wkbEnable;
                    menuSetLink.Enabled = wkbEnable;
                }
            }
            else
            {
                // When the selection lookup fails, every Link item is disabled. The access checks
                // that follow can only disable further, never re-enable.
                for (int i = 0; i < menuLink.DropDownItems.Count; i++)
                {
                    menuLink.DropDownItems[i].Enabled = false;
                }
            }

            //ユーザー権限のアクセスレベル
            if (UserInfo.GetInstance().checkAccessLevel(FormId.G0035, DmsCommonConstValue.SECURITY.SEEDMODE))
            {
                //参照権限のあるユーザーは利用不可
                menuLinkToDown.Enabled = false;
            }
            //ユーザー権限のアクセスレベル
            if (UserInfo.GetInstance().checkAccessLevel(FormId.G0036, DmsCommonConstValue.SECURITY.SEEDMODE))
            {
                //参照権限のあるユーザーは利用不可
                menuLinkToUp.Enabled = false;
            }
            //ユーザー権限のアクセスレベル
            if (UserInfo.GetInstance().checkAccessLevel(FormId.G0037, DmsCommonConstValue.SECURITY.SEEDMODE))
            {
                //参照権限のあるユーザーは利用不可
                menuSetLink.Enabled = false;
            }
        }

        /// <summary>
        /// Mail-notice list visibility follows the option switch alone. Access checks below affect
        /// only Enabled, so a hidden item stays hidden regardless of rights.
        /// </summary>
        private void menuJokyo_DropDownOpening(object sender, EventArgs e)
        {
			menuMailNoticeList.Visible = (OptionSettings.IsUseMailNotice());

            // 状況確認の子メニュー - 可能なものは有効にしておきます
            menuShoninList.Enabled = true;
            // The items are re-enabled on every opening so a disable from an earlier opening does
            // not carry over. Each item is then disabled when its own form's SEEDMODE check
            // returns true.
            menuNoticeList.Enabled = true;
            menuMailNoticeList.Enabled = true;
            menuProgress.Enabled = true;

            //■表示制御///////////////
            //ユーザー権限のアクセスレベル
            if (UserInfo.GetInstance().checkAccessLevel(FormId.G0006, DmsCommonConstValue.SECURITY.SEEDMODE))
            {
                menuShoninList.Enabled = false;
            }
            if (UserInfo.GetInstance().checkAccessLevel(FormId.G0014, DmsCommonConstValue.SECURITY.SEEDMODE))
            {
                menuNoticeList.Enabled = false;
            }
            if (UserInfo.GetInstance().checkAccessLevel(FormId.G0018, DmsCommonConstValue.SECURITY.SEEDMODE))
            {
                menuMailNoticeList.Enabled = false;
            }
            if (UserInfo.GetInstance().checkAccessLevel(FormId.G0008, DmsCommonConstValue.SECURITY.SEEDMODE))
            {
                menuProgress.Enabled = false;
            }
            // With workflow off, the approval list is hidden even though its Enabled state was
            // computed above.
            if (!OptionSettings.IsWorkflow())
            {
                menuShoninList.Visible = false;
            }
        }

        /// <summary>
        /// Visibility here comes from option switches and Enabled from access checks. Most items
        /// also require UserInfo.AdminFlg, so a non-admin loses them whatever their form access
        /// level.
        /// </summary>
        private void menuMaster_DropDownOpening(object sender, EventArgs e)
        {
			//採番機能
            menuSaiban.Visible = OptionSettings.IsSaiban();
            // The mail master is hidden only when both contract management and mail notice are
            // off. Either one being on keeps it visible.
            if (!OptionSettings.IsKeiyakusyoKanri() && !OptionSettings.IsUseMailNotice())
            {
                menuMail.Visible = false;
            }
            if (!OptionSettings.IsWorkflow())
            {
                menuShoninRoute.Visible = false;
            }

            //■表示制御///////////////
            //ユーザー権限のアクセスレベル
            if (UserInfo.GetInstance().checkAccessLevel(FormId.G0025, DmsCommonConstValue.SECURITY.SEEDMODE) || UserInfo.GetInstance().AdminFlg == false)
            {
                // Either condition disables the user master: a true SEEDMODE check on G0025, or
                // AdminFlg false.
                menuUser.Enabled = false;
            }
            //ユーザー権限のアクセスレベル
            if (UserInfo.GetInstance().checkAccessLevel(FormId.G0024, DmsCommonConstValue.SECURITY.SEEDMODE) || UserInfo.GetInstance().AdminFlg == false)
            {
                menuZokuseiMaster.Enabled = false;
            }
            //ユーザー権限のアクセスレベル
            if (UserInfo.GetInstance().checkAccessLevel(FormId.G0023, DmsCommonConstValue.SECURITY.SEEDMODE))
            {
                // Unlike its neighbours, the approval route master is not tied to AdminFlg; only
                // its G0023 SEEDMODE check can disable it.
                menuShoninRoute.Enabled = false;
            }
            //ユーザー権限のアクセスレベル
            if (UserInfo.GetInstance().checkAccessLevel(FormId.G0027, DmsCommonConstValue.SECURITY.SEEDMODE) || UserInfo.GetInstance().AdminFlg == false)
            {
                menuSaiban.Enabled = false;
            }
            //ユーザー権限のアクセスレベル
            if (UserInfo.GetInstance().checkAccessLevel(FormId.G0026, DmsCommonConstValue.SECURITY.SEEDMODE) || UserInfo.GetInstance().AdminFlg == false)
            {
                menuSystem.Enabled = false;
            }
            //ユーザー権限のアクセスレベル
            if (UserInfo.GetInstance().checkAccessLevel(FormId.G0028, DmsCommonConstValue.SECURITY.SEEDMODE) || UserInfo.GetInstance().AdminFlg == false)
            {
                menuMail.Enabled = false;
            }
            // Contract notice visibility follows the contract-management option only.
            if (!OptionSettings.IsKeiyakusyoKanri())
            {
                menuKeiyakusyoNotice.Visible = false;
            }
            // Unlike the other items here, this one is reset to enabled before its check. It then
            // stays enabled only when the G0020 level is over REFERENCE and the user is an admin.
            menuKeiyakusyoNotice.Enabled = true;
            //ユーザー権限のアクセスレベル
            if (!UserInfo.GetInstance().checkAccessLevelOver(FormId.G0020, DmsCommonConstValue.SECURITY.REFERENCE) || UserInfo.GetInstance().AdminFlg == false)
            {
                menuKeiyakusyoNotice.Enabled = false;
            }
        }

        /// <summary>
        /// Both display-setting items need one of the five folder-selection flags to be set. Within
        /// that, the shared variant also needs admin rights and a folder owned by SYSTEM_INIT.
        /// </summary>
        protected virtual void menuDisp_DropDownOpening(object sender, EventArgs e)
        {
			// Both items are reset to enabled each opening so the checks below start from the same
			// baseline.
			menuSetDisp.Enabled = true;
            menuSetDispCom.Enabled = true;

            //システムフォルダ以外を選択の場合は項目設定不可
            if (isSystemFolderSelect == false && isFilterSelect == false && isTodoSelect == false && isTempSelect == false && isCommonSelect == false)
            {
                // None of the five selection flags is set, so both display-setting items are
                // disabled and the access checks are skipped.
                menuSetDisp.Enabled = false;
                menuSetDispCom.Enabled = false;
            }
            else
            {
                //ユーザー権限のアクセスレベル
                if (UserInfo.GetInstance().checkAccessLevel(FormId.G0013, DmsCommonConstValue.SECURITY.SEEDMODE))
                {
                    // The personal display setting is disabled only by the G0013 SEEDMODE check.
                    menuSetDisp.Enabled = false;
                }

                //ユーザー権限のアクセスレベル
                if (UserInfo.GetInstance().checkAccessLevel(FormId.G0013, DmsCommonConstValue.SECURITY.SEEDMODE) || UserInfo.GetInstance().AdminFlg == false)
                {
                    menuSetDispCom.Enabled = false;
                }

                // The shared display setting is further limited to folders whose FOLDER_OWNER is
                // exactly "SYSTEM_INIT". An admin with full G0013 access still loses it on a
                // folder with any other owner.
                DmsNodeItem nodeItem = lastSearchFolder;
                if (nodeItem.FOLDER_OWNER != "SYSTEM_INIT")
                {
                    menuSetDispCom.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Notification items are meaningful only for a selected search folder (isFilterSelect).
        /// CSV output follows the same five-flag rule used by the display menu.
        /// </summary>
        private void menuFolder_DropDownOpening(object sender, EventArgs e)
        {
			// フォルダの子メニュー - 可能なものは有効にしておきます
            menuSetNotification.Enabled = true;
            menuMailNoticeSetting.Enabled = true;

            //メール通知機能がOFFだったら、メール発信は非表示
            if (!OptionSettings.IsUseMailNotice())
            {
                // Visibility of mail-notice setting follows the option switch; the Enabled logic
                // below runs either way.
                menuMailNoticeSetting.Visible = false;
            }

            //システムフォルダ以外を選択の場合はCSV出力不可
            if (isSystemFolderSelect == false && isFilterSelect == false && isTodoSelect == false && isTempSelect == false && isCommonSelect == false)
            {
                // CSV output is disabled unless one of the five folder-selection flags is set, and
                // it is enabled explicitly otherwise.
                menuCsv.Enabled = false;
            }
            else
            {
                menuCsv.Enabled = true;
            }

            // 検索フォルダ以外が選択されていたら、通知設定、メール通知設定を使用不可に
            if (!isFilterSelect)
            {
                // Without a search folder selected, both notification items are disabled and none
                // of the access checks run.
                menuSetNotification.Enabled = false;
                menuMailNoticeSetting.Enabled = false;
            }
            else
            {
                menuSetNotification.Enabled = true;
                menuMailNoticeSetting.Enabled = true;

                //■表示制御///////////////
                //ユーザー権限のアクセスレベル
                if (UserInfo.GetInstance().checkAccessLevel(FormId.G0015, DmsCommonConstValue.SECURITY.SEEDMODE))
                {
                    // Each notification item has its own form id: G0015 for notification and G0019
                    // for mail notice.
                    menuSetNotification.Enabled = false;
                }
                //ユーザー権限のアクセスレベル
                if (UserInfo.GetInstance().checkAccessLevel(FormId.G0019, DmsCommonConstValue.SECURITY.SEEDMODE))
                {
                    menuMailNoticeSetting.Enabled = false;
                }
                // 初期検索フォルダ配下の検索フォルダは通知設定、メール通知設定不可
                if (lastSearchFolder.PFOLDER_ID == "SEARCH_INIT")
                {
                    // Search folders whose parent id is "SEARCH_INIT", the initial search root,
                    // cannot take notification settings even when access allows it.
                    menuSetNotification.Enabled = false;
                    menuMailNoticeSetting.Enabled = false;
                }
                // A locked folder blocks both notification items, checked after every other rule
                // so nothing re-enables them.
                if (isLockedFolderFlg == true)
                {
                    menuSetNotification.Enabled = false;
                    menuMailNoticeSetting.Enabled = false;
                }
            }
        }

        private void menuSetting_DropDownOpening(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The sender is the clicked tree node, not a control. Its FOLDER_ID becomes the parent of
        /// a new search folder, and the search-filter init data fetched from the server is handed
        /// to Con_Search in ADD mode.
        /// </summary>
        private void Tree_Search_AddNewly(object sender, EventArgs e)
        {
            try
            {
                // The status bar is cleared before anything else so a message from an earlier
                // action does not linger.
                base.StatusMessage = "";

                //■引数チェック///////////////
                if (sender == null) return;
                // A sender that is null or not a DmsNodeItem ends the handler silently, with no
                // message.
                if (sender is DmsNodeItem == false) return;

                //選択したノードのフォルダIDが親フォルダIDになる
                DmsNodeItem nodeItem = (DmsNodeItem)sender;
                string parentFolderId = nodeItem.FOLDER_ID;
                // A node without a folder id cannot serve as a parent, so nothing is requested.
                if (string.IsNullOrWhiteSpace(parentFolderId)) return;

                //■検索条件初期表示情報取得処理 実行///////////////
                using (DmsWebRequest req = new DmsWebRequest(this))
                {
                    // The two localized labels are sent as the display names for the common and
                    // user filter groups.
                    req.WebAPI = WebAPIDefine.GetSearchFilterInitData;
                    req.ProcId = ProcDefine.G0032;
                    req.SetParams("FilterCommon", DmsLanguage.GetText(LabelId._112));
                    req.SetParams("FilterUser", DmsLanguage.GetText(LabelId._113));

                    // Reading Result blocks until the post completes, so Con_Search is set up in
                    // the same handler call.
                    Task<bool> Task = req.DoPostAsync(true, "");
                    // A failed post returns without further action here.
                    if (Task.Result == false) return;

                    // Con_Search is prepared only when the server returned no message id. A
                    // returned id leaves Con_Search unchanged.
                    if (string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        //■新規検索フォルダ 引数設定///////////////
                        Con_Search.prmFolderId = string.Empty;                      //フォルダID
                        // An empty folder id with this parent id and ADD mode describes a folder
                        // that does not exist yet. SetInitDataTable then loads the fetched
                        // response into Con_Search.
                        Con_Search.prmPfolderId = parentFolderId;                   //親フォルダID
                        Con_Search.prmDispMode = DmsCommonConstValue.MODE.ADD;    //モード
                        Con_Search.SetInitDataTable(req);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any exception, including one raised while reading Result, is shown to the user
                // instead of escaping the event handler.
                ShowException(ex);
            }
        }

        /// <summary>
        /// Reuses an open search window when one matches folder id, parent id and mode;
        /// folder_owner is not part of the match. For example, a second request for the same folder
        /// in the same mode activates the existing window instead of opening another.
        /// </summary>
        private void openG0003(DmsCommonConstValue.MODE mode, string folder_id, string parent_folder_id, string folder_owner)
        {
			bool flag = false;
            // Every child window is scanned, so each matching G0003_Search is activated, not just
            // the first.
            foreach (DmsBaseForm g in ChildWindows)
            {
                if (g.GamenId == FormId.G0003_Search)
                {
                    if (((G0003_Search)g).prmFolderId == folder_id &&
                        ((G0003_Search)g).prmPfolderId == parent_folder_id &&
                        ((G0003_Search)g).prmDispMode == mode)
                    {
                        flag = true;
                        DmsCommand.ActivateForm(g);
                    }
                }
            }
            // A new window is created only when no match was found, and only that new window
            // receives folder_owner.
            if (flag == false)
            {
                G0003_Search G0003 = new G0003_Search();
                G0003.prmDispMode = mode;
                G0003.prmFolderId = folder_id;
                G0003.prmPfolderId = parent_folder_id;
                G0003.prmFolderOwner = folder_owner;
                G0003.ShowForm(this, true);
            }
        }

        /// <summary>
        /// Starts creating a subfolder under the clicked node. The new node has no FOLDER_ID, which
        /// Tree_AfterLabelEdit reads as the sign of a new folder when it saves the name.
        /// </summary>
        private void Tree_AddFolder(object sender, EventArgs e)
        {
            try
            {
                base.StatusMessage = "";

                if (sender == null) { return; }
                if (sender is DmsNodeItem == false) { return; }

                UcCommonTree tree;

                DmsNodeItem nodeItem = (DmsNodeItem)sender;
                if (nodeItem.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.SEARCH_FOLDER)
                {
                    tree = this.Tree_Search;
                }
                else if (nodeItem.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.COM_FOLDER)
                {
                    tree = this.Tree_Common;
                }
                else
                {
                    // Any folder type other than search or common, such as a work or individual
                    // folder, goes to Tree_Temp.
                    tree = this.Tree_Temp;
                }

                // The child takes its parent's folder type and owner so that the later save posts
                // the right kind of folder.
                DmsNodeItem data = new DmsNodeItem();
                data.PFOLDER_ID = nodeItem.FOLDER_ID;
                data.FOLDER_TYPE = nodeItem.FOLDER_TYPE;
                data.FOLDER_OWNER = nodeItem.FOLDER_OWNER;
                // After insertion, the parent is expanded so the new node is visible before its
                // label editor opens.
                tree.SetNode(nodeItem, data, false);
                nodeItem.Expand();
                data.BeginEdit();
            }
            catch (System.Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Saves a new or renamed folder when label editing ends. It validates the name locally,
        /// posts an add or update, and on any failure either removes an unsaved node or reopens the
        /// editor, restoring the previous FOLDER_NAME.
        /// </summary>
        private void Tree_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                base.StatusMessage = "";
				string folderText = "";
                // Label is null when the edit was cancelled without a change. That case is handled
                // in the else branch.
                if (e.Label != null)
                {
                    // フォルダ名が有効
                    string label = e.Label;
                    // The cast assumes every node in these trees is a DmsNodeItem.
                    DmsNodeItem node = (DmsNodeItem)e.Node;

                    //新規、もしくは名称の変更
                    UcCommonTree tree;
                    // The tree is chosen by the same folder-type rule as in Tree_AddFolder, so the
                    // saved node is selected in the tree it lives in.
                    if (node.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.SEARCH_FOLDER)
                    {
                        tree = this.Tree_Search;
                    }
                    else if (node.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.COM_FOLDER)
                    {
                        tree = this.Tree_Common;
                    }
                    else
                    {
                        tree = this.Tree_Temp;
                    }

                    // A blank or whitespace-only name is rejected by cancelling the edit and
                    // reopening the editor. For example, "   " keeps the user in edit mode with no
                    // message.
                    if (string.IsNullOrWhiteSpace(label))
                    {
                        e.CancelEdit = true;
                        e.Node.BeginEdit();
                        return;
                    }
                    // procName and folderText are chosen per folder type. folderText fills the
                    // error messages and procName the E0112 message.
                    string procName = "";
                    if (node.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.SEARCH_FOLDER)
                    {
                        procName = DmsLanguage.GetText(LabelId._115);
                        folderText = DmsLanguage.GetText(LabelId._116);
                    }
                    else if (node.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.INDIVIDUAL_FOLDER)
                    {
                        procName = DmsLanguage.GetText(LabelId._355);
                        folderText = DmsLanguage.GetText(LabelId._730);
                    }
                    else if (node.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.COM_FOLDER)
                    {
                        procName = DmsLanguage.GetText(LabelId._084);
                        folderText = DmsLanguage.GetText(LabelId._116);
                    }
                    else
                    {
                        procName = DmsLanguage.GetText(LabelId._301);
                        folderText = DmsLanguage.GetText(LabelId._116);
                    }

                    //文字長の制限をかける//////////////
                    if (StringUtility.GetByteCount(label) > 256)
                    {
                        //[E0004]{0}は{1}以内で入力してください。入力文字数は{2}です
                        e.CancelEdit = true;
                        // The limit counts bytes from StringUtility.GetByteCount, not characters.
                        // Cancelling restores the old text, and BeginEdit reopens the editor so
                        // the user can shorten the name.
                        e.Node.BeginEdit();
                        // The E0004 arguments are the folder label, the limit "256" and the actual
                        // byte count of the rejected name.
                        DMSMessageBox.ShowMessage("E0004", folderText, "256", StringUtility.GetByteCount(label).ToString());
                        return;
                    }

                    //同じ階層で名称重複チェック
                    if (e.Node.Parent != null)
                    {
                        // Siblings are compared with an exact, case-sensitive Equals, skipping the
                        // node itself by Index. Root-level nodes have no Parent and are not
                        // checked here; the server's E0009 reply covers them.
                        foreach (TreeNode sibling in e.Node.Parent.Nodes)
                        {
                            if (e.Label.Equals(sibling.Text) && e.Node.Index != sibling.Index)
                            {
                                DMSMessageBox.ShowMessage("E0009", folderText);
                                e.CancelEdit = true;
                                e.Node.BeginEdit();
                                return;
                            }
                        }
                    }

                    // The previous name is kept so every failure path below can put it back on the
                    // node.
                    string DMM_FOLDER_NAME = node.FOLDER_NAME;   // バックアップ

                    # region フォルダ追加/名称変更// 
                    // The new name is set before getData so the posted folder data carries it.
                    node.FOLDER_NAME = label;
                    using (DmsWebRequest req = new DmsWebRequest(this))
                    {

                        // An empty FOLDER_ID marks the node placed by Tree_AddFolder, so it is
                        // added. Any existing id sends an update instead.
                        if (string.IsNullOrWhiteSpace(node.FOLDER_ID))
                        {
                            req.WebAPI = CustomWebAPI.AddFolder;
                            req.ProcName = DmsLanguage.GetText(LabelId._044);
                        }
                        else
                        {
                            req.WebAPI = WebAPIDefine.UpdateFolder;
                            req.ProcName = DmsLanguage.GetText(LabelId._068);
                        }
                        req.SetParams("Folder", node.getData());

                        Task<bool> Task = req.DoPostAsync(false, "");
                        // When the post itself failed, the name is restored. A never-saved node is
                        // removed, while an existing folder returns to edit mode.
                        if (Task.Result == false)
                        {
                            node.FOLDER_NAME = DMM_FOLDER_NAME; // バックアップした名前に戻す

                            // 新規フォルダ作成時は追加に失敗しているのでノードを削除
                            if (string.IsNullOrWhiteSpace(node.FOLDER_ID)) { e.Node.Remove(); }
                            else
                            {
                                e.CancelEdit = true;
                                e.Node.BeginEdit();
                            }

                            // メッセージIDが返却されている場合はエラーダイアログ表示
                            if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                            {
                                // An exception dialog appears only when a message id came back
                                // with the failure.
                                ShowException(new LogicException(req.ResMessageId, req.ResMessageArgs));
                            }

                            return;
                        }

                        // The post went through but the server answered with a message id, so the
                        // old name is restored before deciding how to react.
                        if (string.IsNullOrWhiteSpace(req.ResMessageId) == false)
                        {
                            node.FOLDER_NAME = DMM_FOLDER_NAME;   // バックアップした名前に戻す

                            // When the message does not allow continuing, it is shown and the node
                            // is rolled back the same way as a failed post.
                            if (!DmsMessage.IsCanContinu(req.ResMessageId))
                            {
                                //処理中止メッセージ
                                DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);

                                // 新規フォルダ作成時は追加に失敗しているのでノードを削除
                                if (string.IsNullOrWhiteSpace(node.FOLDER_ID)) { e.Node.Remove(); }
                                else
                                {
                                    e.CancelEdit = true;
                                    e.Node.BeginEdit();
                                }

                                return;
                            }

                            // E0003 is rolled back like a failure but reported through
                            // ShowException instead of a plain message box.
                            if (req.ResMessageId == "E0003")
                            {
                                // 新規フォルダ作成時は追加に失敗しているのでノードを削除
                                if (string.IsNullOrWhiteSpace(node.FOLDER_ID)) { e.Node.Remove(); }
                                else
                                {
                                    e.CancelEdit = true;
                                    e.Node.BeginEdit();
                                }

                                ShowException(new LogicException(req.ResMessageId, req.ResMessageArgs));
                                return;
                            }

                            // The remaining ids decide the node's fate. E0085 removes the node
                            // even for an existing folder, E0009 and E0112 refresh the affected
                            // tree, and any other id reopens the editor.
                            switch (req.ResMessageId)
                            {
                                case "E0085":
                                    DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                                    e.Node.Remove();
                                    break;

                                case "E0009":
                                    DMSMessageBox.ShowMessage(req.ResMessageId, folderText);
                                    // For a duplicate name reported by the server, the tree of
                                    // this folder type is refreshed instead of reopening the
                                    // editor.
                                    this.refreshChangedTree(node.FOLDER_TYPE);
                                    break;

                                case "E0112":
                                    //処理中止メッセージ
                                    DMSMessageBox.ShowMessage(req.ResMessageId, req.ProcName, procName);
                                    this.refreshChangedTree(node.FOLDER_TYPE);
                                    break;

                                default:
                                    //存在するメッセージのIDの場合表示
                                    DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                                    // For an unrecognized message id, the edit is cancelled and
                                    // the editor reopened so the user can try another name.
                                    e.CancelEdit = true;
                                    e.Node.BeginEdit();
                                    break;
                            }
                            return;
                        }

                        // A newly added folder receives its id from the "NewFolder_Id" value in
                        // the response, so later edits of this node take the update path.
                        if (string.IsNullOrWhiteSpace(node.FOLDER_ID))
                        {
                            string folderId = req.DeserializeObject<string>("NewFolder_Id");
                            node.FOLDER_ID = folderId;
                            // フォルダ編集権限
                            if (node.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.WORK_FOLDER || node.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.COM_FOLDER)
                            {
                                // For work and common folders, the attribute group id is set to
                                // the new folder id.
                                node.ZOKUSEI_GROUP_ID = folderId;
                            }
                        }

                        // Selecting the saved node makes it the current node of its tree.
                        tree.SelectedNode = e.Node;
                    }
                    #endregion
                }
                else
                {
                    //フォルダ名取りやめ
                    DmsNodeItem node = (DmsNodeItem)e.Node;

                    // 新規作成キャンセル
                    if (string.IsNullOrWhiteSpace(node.FOLDER_ID))
                    {
                        // Label is null in this branch, so a new, unsaved node stays in edit mode
                        // instead of being left in the tree without a name. An existing folder
                        // simply keeps its old name.
                        if (string.IsNullOrWhiteSpace(e.Label))
                        {
                            e.CancelEdit = true;
                            e.Node.BeginEdit();
                            return;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // After any exception the edit is cancelled and reopened so the node is not left
                // showing an unsaved label.
                this.ShowException(ex);
                e.CancelEdit = true;
                e.Node.BeginEdit();
            }
        }
    }
}
