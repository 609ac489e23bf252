/*
 * Edits push notification settings for a folder: the setting's name, trigger, recipient groups and
 * users, a subject per language, attribute items and an off flag. Load calls loadInitData, which
 * posts to the init API and fills the controls through setInitBaseData and setSelectedData, then
 * sets which controls are enabled. Edit and Copy post an EDIT request, release any lock on the
 * previously loaded id and refill the form; Regist validates with inputCheck and posts the fields
 * gathered by setResistParameter. The handlers share pushNoticeId, which picks between new and
 * update, groupList and userList, the full recipient sources that setDispList filters, and
 * isFromMenu, which picks between menu mode and single-setting mode. Shown closes the form unless
 * loading succeeded.
 */
using DrawingManagementCommon;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Utility;
using DrawingManagementCommon.Error;
using Stec.Common.Exception;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Lock;
using DrawingManagementCommon.Validation;

namespace DrawingManagement.Window
{
    public partial class G0015_MailSetting : DmsBaseForm
    {
        /// <summary>
        /// Request parameter and response field keys. Each member is sent or looked up by its
        /// ToString() name, so renaming a member changes the key string itself, and the spelling
        /// must stay exactly as the server uses it.
        /// </summary>
        private enum REQ_PARAMS
        {
            MessegeId,
            MessegeArgs,
            ProcName,
            PushNoticeId,
            PushNoticeName,
            OwnerUserId,
            TriggerKbn,
            /// <summary>
            /// Deserialized into pushNoticeList. Cmb_PushNotice_SelectedIndexChanged reads its rows
            /// by combo index minus one, so the row order has to match the combo items after the
            /// first one.
            /// </summary>
            PushNoticeList,
            NoticeTriggerList,
            GroupList,
            GroupSelectList,
            UserList,
            UserSelectList,
            SubjectList,
            ZokuseiKomokuList,
            PushNoticeOffFlg,
            FolderPath,
            FolderId,
            /// <summary>
            /// Sent only by Btn_Regist_Click, with the localized user-setting label as its value.
            /// </summary>
            SettingSource,
        }
        /// <summary>
        /// KOMOKU_NAME is the bound name of the spread's item-name column, and initSubject matches
        /// on it to lock that column; ZOKUSEI_KOMOKU_NAME is the key of the visible attribute list
        /// column.
        /// </summary>
        private enum COLUMNS
        {
            KOMOKU_NAME,
            ZOKUSEI_KOMOKU_NAME,
        }
        /// <summary>
        /// Gives the order of the second dimension of listConfAry: bound column key, width, and
        /// visible flag.
        /// </summary>
        private enum listConfIdx
        {
            LIST_KOMOKU_ID,
            LIST_WIDTH,
            LIST_VISIBLE
        }
        /// <summary>
        /// Chooses which pair of list views and which source table setDispList works on.
        /// </summary>
        private enum LIST_TYPE
        {
            GROUP,
            USER,
        }
        /// <summary>
        /// Set by the caller before the form is shown. Each loadInitData call copies it into
        /// folderId, and fromWhere reads it to choose the mode.
        /// </summary>
        public string prmFolderId { set; get; }
        /// <summary>
        /// Set by the caller. When it is empty and prmFolderId is set, the form runs in menu mode;
        /// otherwise it shows and edits this one setting.
        /// </summary>
        public string prmPushNoticeId { set; get; }
        /// <summary>
        /// Starts as prmFolderId and is replaced by the server's FolderId whenever setSelectedData
        /// runs.
        /// </summary>
        private string folderId;
        /// <summary>
        /// Id of the setting currently loaded. Null or empty makes Regist send REGIST, and anything
        /// else sends UPDATE. Edit and Copy save it in tempPushNoticeId and put it back when their
        /// request cannot continue.
        /// </summary>
        private string pushNoticeId;
        /// <summary>
        /// Set only by setSelectedData. It is compared with the login user to disable Edit for
        /// users who are neither the owner nor an admin.
        /// </summary>
        private string ownerUserId;
        /// <summary>
        /// Full list of recipient groups from the server. setDispList filters a copy of it and
        /// never changes it.
        /// </summary>
        private DataTable groupList = null;
        /// <summary>
        /// Full list of recipient users from the server, used in the same way as groupList.
        /// </summary>
        private DataTable userList = null;
        /// <summary>
        /// Saved settings for the combo. Used only for the owner lookup on a selection change.
        /// </summary>
        private DataTable pushNoticeList = null;
        private DataTable subjectList = null;
        /// <summary>
        /// Attribute items as first loaded in menu mode. Edit restores them when the empty combo
        /// entry is chosen.
        /// </summary>
        private DataTable defaultZokuseiList = null;
        /// <summary>
        /// Subject rows as first loaded in menu mode. Edit copies them back into subjectList when
        /// the empty combo entry is chosen.
        /// </summary>
        private DataTable defualtSubjectList = null;
        /// <summary>
        /// Attribute items last loaded or returned by the dialog. The list view, not this table, is
        /// what gets sent on save.
        /// </summary>
        private DataTable zokuseiKomokuList = null;
        /// <summary>
        /// True when only a folder id was passed. The form then offers the combo of saved settings
        /// instead of one fixed setting.
        /// </summary>
        private bool isFromMenu;
        /// <summary>
        /// Set only after a successful first load. The Shown handler closes the form while it is
        /// false.
        /// </summary>
        private bool isShow;
        private bool _hasError;
        /// <summary>
        /// Name of the integer column that getDataTableWithSortKey adds so that filtered rows keep
        /// the server's order.
        /// </summary>
        private const string COL_SORT_KEY = "SORT_KEY";

        /// <summary>
        /// One row per subject spread column: bound field, width, and "1" for visible. Row 0 is
        /// hidden and holds the kubun value that setResistParameter sends as the subject language.
        /// Row 1 is the locked item name at width 100. Row 2 is the editable subject text at width
        /// 450, read as column 2 by inputCheck. setSubjectData later replaces the widths of columns
        /// 1 and 2.
        /// </summary>
        string[,] listConfAry = new string[,] {
            { TBM_KUBUN.KUBUN_VALUE.ToString(), "0", "0" },
            { COLUMNS.KOMOKU_NAME.ToString(), "100", "1" },
            { TBW_PUSH_NOTICE_LANGUAGE.PUSH_NOTICE_DIS_STRING.ToString(), "450", "1" },
        };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public G0015_MailSetting()
        {
            // Starts false so that a failed load leads Shown to close the form.
            isShow = false;
            _hasError = false;
            InitializeComponent();
        }

        /// <summary>
        /// G0015_MailSettingが表示される前に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void G0015_MailSetting_Load(object sender, EventArgs e)
        {
            // Exceptions go to DmsSendException. If one happens before isShow is set, the Shown
            // handler then closes the form.
            try
            {
                // 表示データ初期化
                loadInitData();
            }
            catch (Exception ex)
            {
                // システムエラー表示
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// G0015_MailSettingの表示データの初期化
        /// </summary>
        private void loadInitData(bool isReload = false)
        {
            // The working ids are reset from the caller's parameters on every call, so a reload
            // from Edit or Copy drops any id chosen in the combo.
            folderId = prmFolderId;
            pushNoticeId = prmPushNoticeId;

            // Only the first load builds the list columns, checks the parameters and fixes the
            // mode; a reload keeps them.
            if (!isReload)
            {
                // 画面の初期化
                initForm();

                // FolderIdとPushNoticeIdがない場合は、メッセージを表示
                if (string.IsNullOrWhiteSpace(folderId) && string.IsNullOrWhiteSpace(pushNoticeId))
                {
                    // Only a message: loading goes on and the request below is still posted, with
                    // both ids empty.
                    DMSMessageBox.ShowMessage("E0098");
                }

                //　メニューからかどうか確認
                fromWhere();
            }

            // The request is disposed when the block ends, including when the post fails or Close
            // is called inside it.
            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                // 処理カテゴリ
                req.ProcId = ProcDefine.SEARCH;
                // Every operation on this form posts to the same API; ProcId tells SEARCH, EDIT,
                // REGIST, UPDATE and DELETE apart.
                req.WebAPI = WebAPIDefine.P_M_PUSH_NOTICE_INIT;
                req.ProcName = DmsLanguage.GetText(LabelId.INIT);
                // Null ids are sent as empty strings.
                req.SetParams(REQ_PARAMS.FolderId.ToString(), folderId ?? string.Empty);
                req.SetParams(REQ_PARAMS.PushNoticeId.ToString(), pushNoticeId ?? string.Empty);
                // AP-004-1 基本情報設定処理（一覧データ検索）を呼出
                Task<Boolean> task = req.DoPostAsync(true, "");
                // Result blocks the UI thread until the post finishes. False means the post
                // failed: a reload then closes the form, and a first load leaves isShow false so
                // Shown closes it.
                if (task.Result)
                {
                    // メッセージIDが存在する場合
                    if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        // A message id here means no data was returned to show. On a reload the
                        // form closes at once; on a first load isShow stays false and Shown closes
                        // it.
                        if (isReload)
                            Close();
                    }
                    else
                    {
                        // Marks the first load as successful so that Shown keeps the form open.
                        if (!isReload)
                            isShow = true;
                        // Kept only for the owner check in Cmb_PushNotice_SelectedIndexChanged.
                        pushNoticeList = req.DeserializeObject<DataTable>(REQ_PARAMS.PushNoticeList.ToString());
                        // Fills the combos, recipient sources, subject sheet and attribute list,
                        // and clears any earlier selections.
                        setInitBaseData(req);
                        // In single-setting mode the saved recipients and off flag are shown, and
                        // both available lists are filtered again so that recipients now in the
                        // selected lists drop out of them.
                        if (!isFromMenu)
                        {
                            setSelectedData(req);
                            setDispList(LIST_TYPE.USER);
                            setDispList(LIST_TYPE.GROUP);
                        }

                        // 参照権限の場合は画面を制御
                        if (isAccessReadOnly())
                        {
                            // 全コントロールを使用不可にする
                            SetEnabled(false, true);
                        }
                        else
                        {
                            // 全コントロールを使用可能にする
                            SetEnabled(true, false);
                            // The mode-specific visibility and enabling runs only for users who
                            // may write; read-only users keep everything disabled.
                            setInitControl();
                        }
                        // Checked again after setInitControl because it can re-enable Edit. An
                        // empty ownerUserId, as in menu mode before any setting is loaded, leaves
                        // Edit as it is.
                        if (!UserInfo.GetInstance().AdminFlg)
                        {
                            //作図担当者が存在かつ、オーナーじゃない場合
                            if (!string.IsNullOrWhiteSpace(ownerUserId) && !UserInfo.GetInstance().UserId.Equals(ownerUserId))
                            {
                                Btn_Edit.Enabled = false;
                            }
                        }
                    }
                }
                else
                {
                    if (isReload)
                        Close();
                }
            }
        }

        /// <summary>
        /// メニューからどうか
        /// </summary>
        private void fromWhere()
        {
            //パラメーターのチェック
            isFromMenu = !string.IsNullOrWhiteSpace(prmFolderId) && string.IsNullOrWhiteSpace(prmPushNoticeId);
        }

        /// <summary>
        /// 画面の初期化
        /// </summary>
        private void initForm()
        {
            // New settings start with the localized default name.
            Txt_PushNoticeName.Text = DmsLanguage.GetText(LabelId.PUSH_NOTICE_DEFAULT_NAME);

            Cmb_PushNotice.DropDownStyle = ComboBoxStyle.DropDownList;
            // SelectedValue is later read as the push notification id by Edit and Copy.
            Cmb_PushNotice.DisplayMember = TBW_PUSH_NOTICE.PUSH_NOTICE_NAME.ToString();
            Cmb_PushNotice.ValueMember = TBW_PUSH_NOTICE.PUSH_NOTICE_ID.ToString();

            Cmb_NoticeTrigger.DropDownStyle = ComboBoxStyle.DropDownList;
            // SelectedValue is sent as the trigger kind in setResistParameter.
            Cmb_NoticeTrigger.DisplayMember = "itemDisp";
            Cmb_NoticeTrigger.ValueMember = "itemValue";
            // Starts with nothing selected, so the required-selection check forces the user to
            // choose.
            Cmb_NoticeTrigger.SelectedIndex = -1;

            // 配信先（グループ）初期化
            Lst_ListGroupNoticeTo.Clear();
            // Every recipient list has a hidden id column of width 0 and a name column of width
            // -2, which sizes the last column to its header and fills the remaining width. Code
            // reads SubItems[0] as the id and SubItems[1] as the name.
            Lst_ListGroupNoticeTo.View = View.Details;
            Lst_ListGroupNoticeTo.Columns.Add(
                TBM_USER_GROUP.USER_GROUP_ID.ToString(), 0);
            Lst_ListGroupNoticeTo.Columns.Add(
                TBM_USER_GROUP.USER_GROUP_NAME.ToString(), -2);
            // Full row selection lets a click on the visible name select the row that holds the
            // hidden id.
            Lst_ListGroupNoticeTo.FullRowSelect = true;

            // 選択された配信先（グループ）初期化
            Lst_SelectedGroupNoticeTo.Clear();
            // Same two-column layout, so select and delete can move rows between the two lists
            // unchanged.
            Lst_SelectedGroupNoticeTo.View = View.Details;
            Lst_SelectedGroupNoticeTo.Columns.Add(
                TBM_USER_GROUP.USER_GROUP_ID.ToString(), 0);
            Lst_SelectedGroupNoticeTo.Columns.Add(
                TBM_USER_GROUP.USER_GROUP_NAME.ToString(), -2);
            Lst_SelectedGroupNoticeTo.FullRowSelect = true;

            // 配信先（ユーザ）初期化
            Lst_ListUserNoticeTo.Clear();
            // User lists use the same hidden-id and visible-name layout as the group lists.
            Lst_ListUserNoticeTo.View = View.Details;
            Lst_ListUserNoticeTo.Columns.Add(
                TBM_USER.USER_ID.ToString(), 0);
            Lst_ListUserNoticeTo.Columns.Add(
                TBM_USER.USER_NAME.ToString(), -2);
            Lst_ListUserNoticeTo.FullRowSelect = true;

            // 選択された配信先（ユーザ）初期化
            Lst_SelectedUserNoticeTo.Clear();
            // Its ids are sent as UserIdList on save.
            Lst_SelectedUserNoticeTo.View = View.Details;
            Lst_SelectedUserNoticeTo.Columns.Add(
                TBM_USER.USER_ID.ToString(), 0);
            Lst_SelectedUserNoticeTo.Columns.Add(
                TBM_USER.USER_NAME.ToString(), -2);
            Lst_SelectedUserNoticeTo.FullRowSelect = true;

            // 属性項目リスト初期化
            Lst_ZokuseiKomoku.Clear();
            // Two hidden id columns come before the visible name, so SubItems[0] is the group id,
            // [1] the item id and [2] the display name. setResistParameter and
            // Btn_ZokuseiEdit_Click rely on this order.
            Lst_ZokuseiKomoku.View = View.Details;
            Lst_ZokuseiKomoku.Columns.Add(
                TBW_PUSH_NOTICE_ZOKUSEI.ZOKUSEI_GROUP_ID.ToString(), 0);
            Lst_ZokuseiKomoku.Columns.Add(
                TBW_PUSH_NOTICE_ZOKUSEI.ZOKUSEI_KOMOKU_ID.ToString(), 0);
            Lst_ZokuseiKomoku.Columns.Add(
                COLUMNS.ZOKUSEI_KOMOKU_NAME.ToString(), -2);
            Lst_ZokuseiKomoku.FullRowSelect = true;
        }

        /// <summary>
        /// 画面の初期化
        /// </summary>
        private void setInitControl()
        {

            // 画面の初期化
            // 登録、新規作成ボタンは常に使用可能
            // 保存されたプッシュ通知設定がない場合
            if (isFromMenu && !(Cmb_PushNotice.Items.Count > 1))
            {
                // 「プッシュ通知設定」「保存されたプッシュ通知設定」「編集」「コピー」ボタンは非表示
                Lbl_PushNotice.Visible = false;
                // Menu mode with no saved setting beyond the first entry, which is index 0 and
                // treated as "none": the picker row is hidden and the form acts as a blank new
                // setting.
                Cmb_PushNotice.Visible = false;
                Btn_Edit.Visible = false;
                Btn_CreateCopy.Visible = false;

                // NEW with editing allowed: inputs are enabled, while Delete and Copy are
                // disabled.
                setControl("NEW", true);
            }
            else
            {
                // Inputs stay disabled until Edit or Copy loads a setting. Pnl_PushNotice is
                // skipped by setControl, so the combo, Edit and Copy stay usable.
                setControl("NEW", false);

                // ドロップダウンリストを一番上に配置
                if (!isFromMenu)
                {
                    // In single-setting mode there is nothing to pick, so only Edit and Copy
                    // remain on the first row.
                    Lbl_PushNotice.Visible = false;
                    Cmb_PushNotice.Visible = false;

                    // 作図担当者とログインユーザが異なる場合
                    if (!UserInfo.GetInstance().AdminFlg && !UserInfo.GetInstance().UserId.Equals(ownerUserId))
                    {
                        // 編集ボタンの制御
                        Btn_Edit.Enabled = false;

                        // 複製作成ボタンの制御
                        Btn_CreateCopy.Enabled = true;
                    }
                    else
                    {
                        // 編集ボタンの制御
                        Btn_Edit.Enabled = true;

                        // 複製作成ボタンの制御
                        Btn_CreateCopy.Enabled = true;
                    }
                }
            }

            // Gives the group and user labels the same width so that both filter text boxes line
            // up. For example, with widths 40 and 52 the group label is widened to 52.
            int groupWidth = Lbl_Group.Width;
            int userWidth = Lbl_User.Width;

            if (userWidth > groupWidth)
            {
                // AutoSize is turned off first; otherwise the label would size itself again and
                // drop the new width.
                Lbl_Group.AutoSize = false;
                Lbl_Group.Width = userWidth;
            } 
            else
            {
                Lbl_User.AutoSize = false;
                Lbl_User.Width = groupWidth;
            }

            // 削除ボタン制御
            checkUsingDeleteBtn();
        }

        /// <summary>
        /// Loads the parts of the init response that both modes share. Selected recipients are
        /// added later by setSelectedData, which is why the available lists are filtered again
        /// after it.
        /// </summary>
        private void setInitBaseData(DmsWebRequest req)
        {
            // 入力項目の初期化
            clearSelectData();
            Lst_ZokuseiKomoku.Items.Clear();

            isHaitaEditable();

            // プッシュ通知設定ドロップダウンリスト作成
            Cmb_PushNotice.setJsonDataList(REQ_PARAMS.PushNoticeList.ToString(), req.ResJson,
                TBW_PUSH_NOTICE.PUSH_NOTICE_NAME.ToString(), TBW_PUSH_NOTICE.PUSH_NOTICE_ID.ToString());

            // フォルダ表示の再設定
            Lbl_FolderInput.Text = req.ResJson[REQ_PARAMS.FolderPath.ToString()].ToString();
            // 通知契機ドロップダウンリスト作成
            Cmb_NoticeTrigger.setKubunList(REQ_PARAMS.NoticeTriggerList.ToString(), req.ResJson);
            // A missing TriggerKbn field leaves the trigger unselected instead of calling ToString
            // on null.
            if (req.ResJson[REQ_PARAMS.TriggerKbn.ToString()] != null)
            {
                Cmb_NoticeTrigger.SelectedValue = req.ResJson[REQ_PARAMS.TriggerKbn.ToString()].ToString();
            }
            else
            {
                Cmb_NoticeTrigger.SelectedIndex = -1;
            }

            // 配信先（グループ）リスト作成
            groupList = req.DeserializeObject<DataTable>(REQ_PARAMS.GroupList.ToString());

            // 配信先（ユーザ）リスト作成
            userList = req.DeserializeObject<DataTable>(REQ_PARAMS.UserList.ToString());

            // 件名リスト作成
            subjectList = req.DeserializeObject<DataTable>(REQ_PARAMS.SubjectList.ToString());
            initSubject();
            setSubjectData();

            // 属性項目リスト作成
            zokuseiKomokuList = req.DeserializeObject<DataTable>(REQ_PARAMS.ZokuseiKomokuList.ToString());
            // Each attribute row becomes a list item in the order group id, item id, name,
            // matching the columns set up in initForm.
            foreach (DataRow dr in zokuseiKomokuList.Rows)
            {
                Lst_ZokuseiKomoku.Items.Add(
                    new ListViewItem(
                        new string[] {
                                    dr[ TBW_PUSH_NOTICE_ZOKUSEI.ZOKUSEI_GROUP_ID.ToString()].ToString(),
                                    dr[ TBW_PUSH_NOTICE_ZOKUSEI.ZOKUSEI_KOMOKU_ID.ToString() ].ToString(),
                                    dr[ TBW_PUSH_NOTICE_ZOKUSEI.ZOKUSEI_KOMOKU_NAME.ToString() ].ToString()
                        }
                    )
                );
            }

            // DataTable.Copy makes independent snapshots, so later edits to subjectList or
            // zokuseiKomokuList do not change the defaults that Edit restores.
            if (isFromMenu)
            {
                defualtSubjectList = subjectList.Copy();
                defaultZokuseiList = zokuseiKomokuList.Copy();
            }

            // リスト項目抽出
            setDispList(LIST_TYPE.USER);
            // No recipients are selected at this point, so both available lists show every source
            // row in server order.
            setDispList(LIST_TYPE.GROUP);
        }

        /// <summary>
        /// 属性項目リストの「編集」押下時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_ZokuseiEdit_Click(object sender, EventArgs e)
        {
            // Any exception, including one from the name split below, goes to DmsSendException,
            // and the attribute list is left unchanged.
            try
            {
                // 対比用データテーブルの作成
                DataTable dispColumnList = new DataTable();
                // The dialog receives the current attribute list as a table with separate group
                // and item names.
                dispColumnList.Columns.Add(TBW_PUSH_NOTICE_ZOKUSEI.ZOKUSEI_GROUP_ID.ToString());
                dispColumnList.Columns.Add(TBW_PUSH_NOTICE_ZOKUSEI.ZOKUSEI_KOMOKU_ID.ToString());
                dispColumnList.Columns.Add(TBW_PUSH_NOTICE_ZOKUSEI.ZOKUSEI_GROUP_NAME.ToString());
                dispColumnList.Columns.Add(TBW_PUSH_NOTICE_ZOKUSEI.ZOKUSEI_KOMOKU_NAME.ToString());
                // WIDTH is passed empty for every row.
                dispColumnList.Columns.Add("WIDTH");
                if (Lst_ZokuseiKomoku.Items != null)
                {
                    foreach (ListViewItem item in Lst_ZokuseiKomoku.Items)
                    {
                        // The display name is split on '.', taking the first part as the group
                        // name and the second as the item name. "Drawing.Size" gives "Drawing" and
                        // "Size"; a name with no dot has no index 1, and the exception reaches the
                        // catch.
                        dispColumnList.Rows.Add(
                            item.SubItems[0].Text,
                            item.SubItems[1].Text,
                            item.SubItems[2].Text.Split('.')[0],
                            item.SubItems[2].Text.Split('.')[1],
                            string.Empty);
                    }
                }

                // 表示列設定ダイアログ呼出
                var dlgForm = new G0015_Dialog();
                // The dialog works from the list view's contents, not from zokuseiKomokuList.
                dlgForm.dispColumnList = dispColumnList;
                dlgForm.ShowDialog(this);

                // Only OK replaces the list; any other result keeps the current attribute items.
                if (dlgForm.DialogResult == DialogResult.OK)
                {
                    // 画面表示の再設定
                    zokuseiKomokuList = dlgForm.zokuseiKomokuList;

                    // ドロップダウンリストを属性項目リストに表示
                    Lst_ZokuseiKomoku.Items.Clear();
                    // The list is rebuilt from the dialog's table, which must have the same three
                    // columns that setInitBaseData reads.
                    foreach (DataRow dr in zokuseiKomokuList.Rows)
                    {
                        Lst_ZokuseiKomoku.Items.Add(
                            new ListViewItem(
                                new string[] {
                                    dr[ TBW_PUSH_NOTICE_ZOKUSEI.ZOKUSEI_GROUP_ID.ToString()].ToString(),
                                    dr[ TBW_PUSH_NOTICE_ZOKUSEI.ZOKUSEI_KOMOKU_ID.ToString() ].ToString(),
                                    dr[ TBW_PUSH_NOTICE_ZOKUSEI.ZOKUSEI_KOMOKU_NAME.ToString() ].ToString()
                                }
                            )
                        );
                    }
                }

                //　メモリリーク対応
                dlgForm.Dispose();

            }
            catch (Exception ex)
            {
                // システムエラー表示
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// 「登録」ボタン押下時のイベント
        /// 検索条件を設定情報に登録する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_Regist_Click(object sender, EventArgs e)
        {
            // Validation failures arrive as exceptions from inputCheck and are reported through
            // DmsSendException.
            try
            {
                //全入力項目チェック
                if (!inputCheck())
                {
                    // inputCheck returns false only when the subject sheet has no rows, and this
                    // return shows no message. Missing recipients or a blank or too-long subject
                    // throw instead.
                    return;
                }

                using (DmsWebRequest req = new DmsWebRequest(this))
                {
                    // An empty id, for a new setting or after Copy, registers a new record;
                    // otherwise the loaded setting is updated.
                    if (string.IsNullOrWhiteSpace(pushNoticeId))
                    {
                        // 処理カテゴリ
                        req.ProcId = ProcDefine.REGIST;
                    }
                    else
                    {
                        // 処理カテゴリ
                        req.ProcId = ProcDefine.UPDATE;
                    }
                    // 接続先API
                    req.WebAPI = WebAPIDefine.P_M_PUSH_NOTICE_INIT;
                    req.Language = SystemVariable.ApplicationLanguage;
                    req.ProcName = DmsLanguage.GetText(LabelId.SAVE);

                    // Tags the save with the localized user-setting label as its source.
                    req.SetParams(REQ_PARAMS.SettingSource.ToString(), DmsLanguage.GetText(LabelId.USER_SETTING));

                    // All field values are collected from the controls at this moment, not from
                    // the cached tables.
                    setResistParameter(req);

                    Task<Boolean> task = req.DoPostAsync(true, "");
                    // The form closes only when the response carries one of these two message ids;
                    // any other result leaves it open so the input can be corrected.
                    if (task.Result)
                    {
                        if (req.ResMessageId == "I0001" || req.ResMessageId == "E0112")
                            Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // システムエラー表示
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// 配信先（グループ）の「絞込」ボタン押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_GroupFilter_Click(object sender, EventArgs e)
        {
            // The error highlight is cleared before validating, so a corrected value no longer
            // shows red.
            Txt_Group.ResetErrorColor();

            try
            {
                // An empty source table has nothing to filter, so the length check and refresh are
                // skipped.
                if (groupList.Rows.Count > 0) // 元データが空の場合、処理を抜ける
                {
                    //入力チェック
                    Validator.ValidateLength(DmsLanguage.GetText(LabelId.GROUP), Txt_Group, 256);

                    // 配信先（グループ）抽出
                    setDispList(LIST_TYPE.GROUP);
                }
            }
            catch (Exception ex)
            {
                // システムエラー表示
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// 配信先（ユーザ）の「絞込」ボタン押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_UserFilter_Click(object sender, EventArgs e)
        {
            // Same flow as the group filter, applied to the user text box and user source.
            Txt_User.ResetErrorColor();

            try
            {
                if (userList.Rows.Count > 0) // 元データが空の場合、処理を抜ける
                {
                    //入力チェック
                    Validator.ValidateLength(DmsLanguage.GetText(LabelId.USER), Txt_User, 256);

                    // 配信先（ユーザ）抽出
                    setDispList(LIST_TYPE.USER);
                }
            }
            catch (Exception ex)
            {
                // システムエラー表示
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// 配信先（グループ）の「選択」ボタン押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_GroupSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // Does nothing when no available group is highlighted.
                if (Lst_ListGroupNoticeTo.SelectedItems.Count == 0)
                {
                    return;
                }
                //配列のインデックスを示す 
                int idx = Lst_ListGroupNoticeTo.SelectedIndices[0];
                // The list is single-select, so the first selected index is the only one.
                ListViewItem listItem = Lst_ListGroupNoticeTo.Items[idx];
                string[] selectedItem = new string[] { listItem.SubItems[0].Text.ToString(), listItem.SubItems[1].Text.ToString() };

                // 選択済みの一覧と比較して、選択が被っていた場合は処理を行わないようにする。
                foreach (ListViewItem item in Lst_SelectedGroupNoticeTo.Items)
                {
                    // A group already in the selected list, matched on both id and name, is not
                    // added again.
                    if (item.SubItems[0].Text.ToString().Equals(selectedItem[0]) && item.SubItems[1].Text.ToString().Equals(selectedItem[1]))
                    {
                        return;
                    }
                }
                // The refresh that follows adds the new id to the NOT IN filter, so the group
                // leaves the available list.
                Lst_SelectedGroupNoticeTo.Items.Add(new ListViewItem(selectedItem));

                // リスト項目抽出
                setDispList(LIST_TYPE.GROUP);
            }
            catch (Exception ex)
            {
                // システムエラー表示
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }
        /// <summary>
        /// 配信先（グループ）の「削除」ボタン押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_GroupDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (Lst_SelectedGroupNoticeTo.SelectedItems.Count == 0)
                {
                    return;
                }
                //配列のインデックスを示す
                int idx = Lst_SelectedGroupNoticeTo.SelectedIndices[0];

                // Refiltering drops the id from NOT IN, so the group returns to the available list
                // in its original sort position.
                Lst_SelectedGroupNoticeTo.Items[idx].Remove();

                setDispList(LIST_TYPE.GROUP);
            }
            catch (Exception ex)
            {
                // システムエラー表示
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// 配信先（ユーザ）の「選択」ボタン押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_UserSelect_Click(object sender, EventArgs e)
        {
            try
            {
                if (Lst_ListUserNoticeTo.SelectedItems.Count == 0)
                {
                    return;
                }

                // Clears any highlight in the selected-user list before the move.
                Lst_SelectedUserNoticeTo.SelectedIndices.Clear();
                //配列のインデックスを示す
                int idx = Lst_ListUserNoticeTo.SelectedIndices[0];
                ListViewItem listItem = Lst_ListUserNoticeTo.Items[idx];
                string[] selectedItem = new string[] { listItem.SubItems[0].Text.ToString(), listItem.SubItems[1].Text.ToString() };

                // 選択済みの一覧と比較して、選択が被っていた場合は処理を行わないようにする。
                foreach (ListViewItem item in Lst_SelectedUserNoticeTo.Items)
                {
                    if (item.SubItems[0].Text.ToString().Equals(selectedItem[0]) && item.SubItems[1].Text.ToString().Equals(selectedItem[1]))
                    {
                        return;
                    }
                }
                // As with groups, refiltering removes this user from the available list.
                Lst_SelectedUserNoticeTo.Items.Add(new ListViewItem(selectedItem));

                // リスト項目抽出
                setDispList(LIST_TYPE.USER);
            }
            catch (Exception ex)
            {
                // システムエラー表示
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// 配信先（ユーザ）の「削除」ボタン押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_UserDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (Lst_SelectedUserNoticeTo.SelectedItems.Count == 0)
                {
                    return;
                }
                //配列のインデックスを示す
                int idx = Lst_SelectedUserNoticeTo.SelectedIndices[0];
                // The removed user reappears in the available list if it still matches the filter
                // text.
                Lst_SelectedUserNoticeTo.Items[idx].Remove();

                // リスト項目抽出
                setDispList(LIST_TYPE.USER);
            }
            catch (Exception ex)
            {
                // システムエラー表示
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// 「削除」ボタン押下時のイベント
        /// プッシュ通知設定情報から選択されたプッシュ通知設定レコードを削除する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                // The request is prepared before the confirmation, but it is only posted if the
                // user answers Yes.
                using (DmsWebRequest req = new DmsWebRequest(this))
                {
                    req.WebAPI = WebAPIDefine.P_M_PUSH_NOTICE_INIT;
                    req.ProcId = ProcDefine.DELETE;
                    req.Language = SystemVariable.ApplicationLanguage;
                    req.ProcName = Btn_Delete.Text;

                    // Deletes by the currently loaded id; a null id is sent as an empty string.
                    req.SetParams(REQ_PARAMS.PushNoticeId.ToString(), pushNoticeId ?? string.Empty);

                    // The confirmation shows the name currently in the text box, which may differ
                    // from the saved name.
                    if (DMSMessageBox.ShowMessage("Q0002", Txt_PushNoticeName.Text, DmsLanguage.GetText(LabelId.BUTTON_DELETE)) == DialogResult.Yes)
                    {
                        Task<Boolean> task = req.DoPostAsync(true, "");
                        if (task.Result)
                        {
                            // The form closes only on message I0001; any other response leaves it
                            // open.
                            if (req.ResMessageId == "I0001")
                                Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // システムエラー表示
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// 「編集」押下のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Edit_Click(object sender, EventArgs e)
        {
            // Uses ShowException rather than DmsSendException, like Copy and the key handler.
            try
            {
                // Clears the status text and error colors left from an earlier action.
                resetStatusTxt();
                resetErrorColor();

                //プッシュ通知IDを退避
                var tempPushNoticeId = pushNoticeId;

                // メニューからの場合　
                if (isFromMenu)
                {
                    // プッシュ通知がなしを選択した場合
                    if (string.IsNullOrWhiteSpace(Cmb_PushNotice.SelectedValue.ToString()))
                    {
                        // 排他解除
                        if (!string.IsNullOrWhiteSpace(tempPushNoticeId))
                        {
                            // Choosing the empty entry in menu mode abandons the setting being
                            // edited, so its edit lock is released before the form is reset.
                            HaitaRelese(HAITA.MAIL_SETTING, new string[] { tempPushNoticeId }, false);
                        }

                        // The empty id makes the next Regist create a new setting.
                        pushNoticeId = string.Empty;
                        clearSelectData();

                        // 件名リスト作成
                        subjectList = defualtSubjectList.Copy();
                        // The default subjects from the first load are shown again.
                        setSubjectData();

                        // Enables every input, and disables Delete and Copy, for a fresh setting.
                        setControl("NEW", true);

                        // リスト項目抽出
                        setDispList(LIST_TYPE.USER);
                        // Both available lists go back to the full sources, since clearSelectData
                        // emptied the selected lists.
                        setDispList(LIST_TYPE.GROUP);

                        // 属性項目リスト作成
                        Lst_ZokuseiKomoku.Items.Clear();
                        // Refills the attributes from the snapshot taken when the form opened in
                        // menu mode.
                        foreach (DataRow dr in defaultZokuseiList.Rows)
                        {
                            Lst_ZokuseiKomoku.Items.Add(
                                new ListViewItem(
                                    new string[] {
                                        dr[ TBW_PUSH_NOTICE_ZOKUSEI.ZOKUSEI_GROUP_ID.ToString()].ToString(),
                                        dr[ TBW_PUSH_NOTICE_ZOKUSEI.ZOKUSEI_KOMOKU_ID.ToString() ].ToString(),
                                        dr[ TBW_PUSH_NOTICE_ZOKUSEI.ZOKUSEI_KOMOKU_NAME.ToString() ].ToString()
                                    }
                                )
                            );
                        }

                        // 入力項目の使用可否を判定
                        isHaitaEditable();
                        // Nothing is posted in this branch.
                        return;
                    }
                    else
                    {
                        // The id to edit comes from the combo's value member.
                        pushNoticeId = Cmb_PushNotice.SelectedValue.ToString();
                    } 
                }
                else
                {
                    // Outside menu mode the only setting that can be edited is the one passed in.
                    pushNoticeId = prmPushNoticeId;
                }

                // 編集処理で使用する接続メソッドパーツの作成
                using (DmsWebRequest req = new DmsWebRequest(this))
                {
                    // 処理カテゴリ
                    req.ProcId = ProcDefine.EDIT;
                    // EDIT returns the setting's full data and is treated below as taking an edit
                    // lock.
                    req.WebAPI = WebAPIDefine.P_M_PUSH_NOTICE_INIT;
                    req.ProcName = Btn_Edit.Text;
                    req.SetParams(REQ_PARAMS.FolderId.ToString(), folderId ?? string.Empty);
                    req.SetParams(REQ_PARAMS.PushNoticeId.ToString(), pushNoticeId ?? string.Empty);
                    // Result blocks until the reply arrives.
                    Task<Boolean> task = req.DoPostAsync(true, "");
                    if (task.Result)
                    {
                        //　編集排他チェックでエラーがない、または他のメッセージの場合
                        if (req.ResMessageId.IsCanContinu())
                        {
                            // E0003 is the case the code treats as an existing lock. Only when the
                            // reply is not E0003 is the lock on the previously loaded id released.
                            // If the same id is edited again, it is released here and locked again
                            // below.
                            if (req.ResMessageId != MessegeId.E0003.ToString())
                            {
                                // Nothing is released when no setting was loaded before.
                                if (!string.IsNullOrWhiteSpace(tempPushNoticeId))
                                {
                                    // 排他解除
                                    HaitaRelese(HAITA.MAIL_SETTING, new string[] { tempPushNoticeId }, false);
                                }
                            }

                            // メッセージIDが存在する場合
                            if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                            {
                                //　編集排他が既に存在する場合
                                if (req.ResMessageId == MessegeId.E0003.ToString())
                                {
                                    // The setting is locked elsewhere, so the previous id stays
                                    // current and the form is not changed.
                                    pushNoticeId = tempPushNoticeId;
                                }
                                else
                                {

                                    // For any other message, menu mode reloads the form and
                                    // single-setting mode closes it.
                                    if (isFromMenu)
                                    {
                                        loadInitData(true);
                                    }
                                    else
                                    {
                                        Close();
                                    }
                                }
                            }
                            else
                            {
                                // Fresh recipient sources replace the cached ones before
                                // selections are drawn from them.
                                groupList = req.DeserializeObject<DataTable>(REQ_PARAMS.GroupList.ToString());
                                userList = req.DeserializeObject<DataTable>(REQ_PARAMS.UserList.ToString());

                                // 入力項目の初期化
                                clearSelectData();

                                //　リストの再再作成
                                setDispList(LIST_TYPE.USER);
                                // The first refresh runs before selections exist; the one at the
                                // end runs after setSelectedData has filled the selected lists.
                                setDispList(LIST_TYPE.GROUP);

                                // 選択されたプッシュ通知設定を表示
                                setSelectedData(req);
                                // 通知契機ドロップダウンリスト作成
                                Cmb_NoticeTrigger.SelectedValue = req.ResJson[REQ_PARAMS.TriggerKbn.ToString()].ToString();

                                // 件名リスト作成
                                subjectList = req.DeserializeObject<DataTable>(REQ_PARAMS.SubjectList.ToString());
                                // The subject sheet is bound to the returned rows when there are
                                // any.
                                setSubjectData();

                                // 属性項目リスト作成
                                zokuseiKomokuList = req.DeserializeObject<DataTable>(REQ_PARAMS.ZokuseiKomokuList.ToString());
                                // clearSelectData emptied the attribute list, so these rows are
                                // not added to leftovers.
                                foreach (DataRow dr in zokuseiKomokuList.Rows)
                                {
                                    Lst_ZokuseiKomoku.Items.Add(
                                        new ListViewItem(
                                            new string[] {
                                                dr[ TBW_PUSH_NOTICE_ZOKUSEI.ZOKUSEI_GROUP_ID.ToString()].ToString(),
                                                dr[ TBW_PUSH_NOTICE_ZOKUSEI.ZOKUSEI_KOMOKU_ID.ToString() ].ToString(),
                                                dr[ TBW_PUSH_NOTICE_ZOKUSEI.ZOKUSEI_KOMOKU_NAME.ToString() ].ToString()
                                            }
                                        )
                                    );
                                }

                                // 排他行ロック
                                HaitaLock(HAITA.MAIL_SETTING, new string[] { pushNoticeId }, true);

                                // 入力項目の使用可否を判定
                                setControl("EDIT", isHaitaEditable());

                                //　リストの再再作成
                                setDispList(LIST_TYPE.USER);
                                // Removes the now-selected recipients from the available lists.
                                setDispList(LIST_TYPE.GROUP);
                            }

                        }
                        else
                        {
                            // The reply is not one that allows continuing, so the earlier id is
                            // restored and the form is not changed.
                            pushNoticeId = tempPushNoticeId;
                        }
                    }
                    else
                    {
                        //　編集排他ロック処理をしていない場合
                        pushNoticeId = tempPushNoticeId;
                    }
                }
            }
            catch (Exception ex)
            {
                // システムエラー表示
                ShowException(ex);
            }
        }

        /// <summary>
        /// 「複製」押下のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_CreateCopy_Click(object sender, EventArgs e)
        {
            // Copy loads an existing setting into the form and then detaches it, so that saving
            // creates a new record.
            try
            {
                resetStatusTxt();
                resetErrorColor();

                //プッシュ通知IDを退避
                var tempPushNoticeId = pushNoticeId;

                // プッシュ通知がなしを選択した場合
                if (string.IsNullOrWhiteSpace(Cmb_PushNotice.SelectedValue.ToString()) && isFromMenu)
                {
                    // Menu mode with the empty entry has nothing to copy.
                    return;
                }

                using (DmsWebRequest req = new DmsWebRequest(this))
                {
                    // Copy uses the same EDIT request as Edit to fetch the source setting.
                    req.ProcId = ProcDefine.EDIT;
                    req.WebAPI = WebAPIDefine.P_M_PUSH_NOTICE_INIT;
                    req.ProcName = Btn_CreateCopy.Text;

                    if (isFromMenu)
                    {
                        // Menu mode copies the setting chosen in the combo; otherwise it copies
                        // the one passed in.
                        req.SetParams(REQ_PARAMS.PushNoticeId.ToString(), Cmb_PushNotice.SelectedValue.ToString());
                    }
                    else
                    {
                        req.SetParams(REQ_PARAMS.PushNoticeId.ToString(), prmPushNoticeId);
                    }
                    // Unlike the other requests, the folder id is not changed from null to an
                    // empty string here.
                    req.SetParams(REQ_PARAMS.FolderId.ToString(), folderId);
                    Task<Boolean> task = req.DoPostAsync(true, "");
                    if (task.Result)
                    {
                        if (req.ResMessageId.IsCanContinu())
                        {
                            // As in Edit, the previously loaded id is released unless the reply
                            // reports an existing lock.
                            if (req.ResMessageId != MessegeId.E0003.ToString())
                            {
                                // 排他解除

                                if (!string.IsNullOrWhiteSpace(tempPushNoticeId))
                                    HaitaRelese(HAITA.MAIL_SETTING, new string[] { tempPushNoticeId }, false); 
                                
                                // Rechecks editability after the release; the result is not used
                                // here.
                                isHaitaEditable();
                            }
                            // メッセージIDが存在する場合
                            if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                            {
                                //　編集排他が既に存在する場合
                                if (req.ResMessageId == MessegeId.E0003.ToString())
                                {
                                    // The previous id is kept, and the form is not changed.
                                    pushNoticeId = tempPushNoticeId;
                                }
                                else
                                {
                                    //コピー以外
                                    if (isFromMenu)
                                    {
                                        // Menu mode reloads the whole form; single-setting mode
                                        // closes.
                                        loadInitData(true);
                                    }
                                    else
                                    {
                                        Close();
                                    }
                                }
                            }
                            else
                            {
                                // Recipient sources are refreshed from the copied setting's reply.
                                groupList = req.DeserializeObject<DataTable>(REQ_PARAMS.GroupList.ToString());
                                userList = req.DeserializeObject<DataTable>(REQ_PARAMS.UserList.ToString());
                                // 入力項目の初期化
                                clearSelectData();

                                //リストの作成
                                setDispList(LIST_TYPE.USER);
                                setDispList(LIST_TYPE.GROUP);

                                // 選択されたプッシュ通知設定を表示
                                setSelectedData(req);
                                // 通知契機ドロップダウンリスト作成
                                Cmb_NoticeTrigger.SelectedValue = req.ResJson[REQ_PARAMS.TriggerKbn.ToString()].ToString();

                                // 件名リスト作成
                                subjectList = req.DeserializeObject<DataTable>(REQ_PARAMS.SubjectList.ToString());
                                // The copied subjects are shown in the sheet.
                                setSubjectData();

                                // 属性項目リスト作成
                                zokuseiKomokuList = req.DeserializeObject<DataTable>(REQ_PARAMS.ZokuseiKomokuList.ToString());
                                // Attribute items of the source setting are copied into the list.
                                foreach (DataRow dr in zokuseiKomokuList.Rows)
                                {
                                    Lst_ZokuseiKomoku.Items.Add(
                                        new ListViewItem(
                                            new string[] {
                                            dr[ TBW_PUSH_NOTICE_ZOKUSEI.ZOKUSEI_GROUP_ID.ToString()].ToString(),
                                            dr[ TBW_PUSH_NOTICE_ZOKUSEI.ZOKUSEI_KOMOKU_ID.ToString() ].ToString(),
                                            dr[ TBW_PUSH_NOTICE_ZOKUSEI.ZOKUSEI_KOMOKU_NAME.ToString() ].ToString()
                                            }
                                        )
                                    );
                                }

                                // 入力項目の使用可否を判定
                                setControl("COPY", true);

                                //リストの作成
                                setDispList(LIST_TYPE.USER);
                                // The lists are filtered again after the copied selections were
                                // added. Unlike Edit, no lock is taken, and the id is cleared next
                                // so that Regist sends REGIST.
                                setDispList(LIST_TYPE.GROUP);
                                // 新規登録として動作するように設定
                                pushNoticeId = string.Empty;
                            }
                        }
                        else
                        {
                            // The earlier id is restored when the reply does not allow continuing.
                            pushNoticeId = tempPushNoticeId;
                        }
                    }
                    else
                    {
                        //　編集排他ロック処理をしていない場合
                        pushNoticeId = tempPushNoticeId;
                    }
                }
            }
            catch (Exception ex)
            {
                // システムエラー表示
                ShowException(ex);
            }
        }

        /// <summary>
        /// プッシュ通知ドロップダウンリストの選択変更時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Cmb_PushNotice_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                //先頭行でない場合
                if (Cmb_PushNotice.SelectedIndex > 0)
                {
                    // Index 0 is the "none" entry, which is not a row of pushNoticeList, so combo
                    // index i maps to row i - 1; index 3 reads row 2. Admins may always edit;
                    // others only their own settings.
                    bool isHasEditEnabled = UserInfo.GetInstance().AdminFlg || pushNoticeList.Rows[Cmb_PushNotice.SelectedIndex - 1][TBW_PUSH_NOTICE.OWNER_USER_ID.ToString()].ToString().Equals(UserInfo.GetInstance().UserId);
                    //プッシュ通知設定
                    Btn_Edit.Enabled = isHasEditEnabled;
                    // Copy is allowed for any saved setting, whoever owns it.
                    Btn_CreateCopy.Enabled = true;

                    // 削除ボタンの制御
                    checkUsingDeleteBtn();
                } 
                else
                {
                    //プッシュ通知無し
                    Btn_Edit.Enabled = true;
                    // With "none", Edit stays enabled so it can reset the form to a blank setting,
                    // and Copy has no source.
                    Btn_CreateCopy.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // システムエラー表示
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// テキストボックスでEnter押された場合リスト抽出を実行する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter refreshes the matching list, skipping the length check that the filter
                // buttons run.
                if (e.KeyCode == Keys.Return)
                {
                    // One handler serves both text boxes, told apart by the sender.
                    if (sender == Txt_Group)
                    {
                        setDispList(LIST_TYPE.GROUP);
                    }
                    else if (sender == Txt_User)
                    {
                        setDispList(LIST_TYPE.USER);
                    }
                }
            }
            catch (Exception ex)
            {
                // システムエラー表示
                ShowException(ex);
            }
        }

        /// <summary>
        /// 選択されたプッシュ通知を表示する。
        /// </summary>
        /// <param name="req"></param>
        private void setSelectedData(DmsWebRequest req)
        {
            // タイトル前に付与するフォルダパスの再設定
            ownerUserId = req.ResJson[REQ_PARAMS.OwnerUserId.ToString()].ToString();
            // The folder and name shown are replaced with those stored for the loaded setting.
            folderId = req.ResJson[REQ_PARAMS.FolderId.ToString()].ToString();
            Txt_PushNoticeName.Text = req.ResJson[REQ_PARAMS.PushNoticeName.ToString()].ToString();

            //配信先（グループ）
            DataTable groupSelectD = req.DeserializeObject<DataTable>(REQ_PARAMS.GroupSelectList.ToString());
            // Each saved group id is looked up in groupList, and the display name comes from
            // there. Ids missing from groupList are dropped, so they are not sent again on save.
            foreach (DataRow dr in groupSelectD.Rows)
            {
                foreach (DataRow dr2 in groupList.Rows)
                {
                    if (dr["USER_GROUP_ID"].ToString().Equals(dr2["USER_GROUP_ID"].ToString()))
                    {
                        Lst_SelectedGroupNoticeTo.Items.Add(new ListViewItem(new string[] { dr2["USER_GROUP_ID"].ToString(), dr2["USER_GROUP_NAME"].ToString() }));
                        // Stops at the first match, so duplicate rows in groupList add the group
                        // only once.
                        break;
                    }
                }
            }

            //配信先（ユーザー）
            DataTable userSelectD = req.DeserializeObject<DataTable>(REQ_PARAMS.UserSelectList.ToString());
            // Users are matched in the same way against userList, so unknown ids are dropped.
            foreach (DataRow dr in userSelectD.Rows)
            {
                foreach (DataRow dr2 in userList.Rows)
                {
                    if (dr["USER_ID"].ToString().Equals(dr2["USER_ID"].ToString()))
                    {
                        Lst_SelectedUserNoticeTo.Items.Add(new ListViewItem(new string[] { dr2["USER_ID"].ToString(), dr2["USER_NAME"].ToString() }));
                        break;
                    }
                }
            }

            // プッシュ通知を行うかどうか
            if ("1".Equals(req.ResJson[REQ_PARAMS.PushNoticeOffFlg.ToString()].ToString()))
            {
                // A PushNoticeOffFlg of "1" checks the box, and any other value leaves it
                // unchecked; setResistParameter writes it back the same way.
                Chk_NoticeOff.Checked = true;
            }
            else
            {
                Chk_NoticeOff.Checked = false;
            }
        }

        /// <summary>
        /// 入力項目の使用可否を設定する
        /// </summary>
        /// <param name="selectData">NEW:新規　EDIT:編集　COPY:複製</param>
        /// <param name="isEditable">入力可否</param>
        private void setControl(string selectData, bool isEditable = true)
        {
            // Everything is enabled first, then only the direct children of Pnl_Display are
            // switched, except labels and the picker row. Pnl_Regist is one of those children, so
            // Regist, Delete and Cancel follow isEditable as well.
            SetEnabled(true, false);
            foreach (Control control in Pnl_Display.Controls)
            {
                if (!(control is DmsLabel) && control.Name != "Pnl_PushNotice")
                {
                    control.Enabled = isEditable;
                }
            }
            // Set directly even though its parent panel already follows isEditable.
            Lst_ZokuseiKomoku.Enabled = isEditable;

            // 削除ボタンは編集時のみ使用可能
            Btn_Delete.Enabled = "EDIT".Equals(selectData);
            // 複製作成ボタンは新規以外で使用可能
            Btn_CreateCopy.Enabled = !"NEW".Equals(selectData);

            // A copy of someone else's setting keeps Edit disabled for non-admins, matching the
            // rule in loadInitData.
            if ("COPY".Equals(selectData))
            {
                // 作図担当者とログインユーザが異なる場合
                if (!UserInfo.GetInstance().AdminFlg && !UserInfo.GetInstance().UserId.Equals(ownerUserId))
                {
                    Btn_Edit.Enabled = false;
                }
            }

            // 削除ボタン制御
            checkUsingDeleteBtn();
        }

        /// <summary>
        /// 件名一覧の初期化
        /// </summary>
        private void initSubject()
        {
            // Resets the sheet to the unbound, empty, three-column layout from listConfAry.
            FarPoint.Win.Spread.SheetView sheet = Spr_Subject.ActiveSheet;
            sheet.DataSource = null;
            // Cell contents are cleared before the rows are removed, so no old text remains once
            // the sheet is unbound.
            sheet.ClearRange(0, 0, sheet.Rows.Count, sheet.Columns.Count, false);
            sheet.AutoGenerateColumns = false;
            // RemoveRows is skipped when the sheet has no rows.
            if (sheet.Rows.Count > 0)
                sheet.RemoveRows(0, sheet.Rows.Count);

            // The column count equals the number of rows in listConfAry, currently 3.
            int columnCount = listConfAry.GetLength(0);
            sheet.ColumnCount = columnCount;
            for (int col = 0; col < columnCount; col++)
            {
                // Binds each column by field name, so subjectList must contain these three
                // columns.
                sheet.BindDataColumn(col, listConfAry[col, 0]);
                // A flag of "1" sets the width; any other value hides the column.
                if (listConfAry[col, 2].Equals("1"))
                {
                    sheet.SetColumnWidth(col, int.Parse(listConfAry[col, 1]));
                    // 項目名は編集不可
                    if (COLUMNS.KOMOKU_NAME.ToString().Equals(listConfAry[col, 0].ToString()))
                    {
                        // Only the item-name column is locked, so only the subject column can be
                        // edited.
                        sheet.Columns[col].Locked = true;
                    }
                }
                else
                {
                    // The hidden kubun column still holds data, and setResistParameter reads it.
                    sheet.Columns[col].Visible = false;
                }
            }
            // Headers are hidden; the locked item-name column is the only caption for each row.
            sheet.ColumnHeaderVisible = false;
            sheet.RowHeaderVisible = false;
        }

        /// <summary>
        /// 件名一覧にデータを設定する
        /// </summary>
        private void setSubjectData()
        {
            FarPoint.Win.Spread.SheetView sheet = Spr_Subject.ActiveSheet;
            // A null or empty table leaves the sheet unchanged.
            if (subjectList != null && subjectList.Rows.Count > 0)
            {
                sheet.DataSource = subjectList;
                // Column 1 fits its content and column 2 takes the rest of the control's width
                // less 5. With a width of 636 and a preferred width of 120, column 2 becomes 511.
                sheet.Columns[1].Width = sheet.Columns[1].GetPreferredWidth();
                sheet.Columns[2].Width = Spr_Subject.Width - sheet.Columns[1].Width - 5f;
            }
        }

        /// <summary>
        /// パラメータを設定する
        /// </summary>
        /// <param name="req">接続メソッド</param>
        private void setResistParameter(DmsWebRequest req)
        {
            //　プッシュ通知ID
            req.SetParams(REQ_PARAMS.PushNoticeId.ToString(), pushNoticeId ?? string.Empty);

            //　プッシュ通知名
            req.SetParams(REQ_PARAMS.PushNoticeName.ToString(), Txt_PushNoticeName.Text);

            //　フォルダID
            req.SetParams(REQ_PARAMS.FolderId.ToString(), folderId ?? string.Empty);

            //　通知契機
            req.SetParams(REQ_PARAMS.TriggerKbn.ToString(), Cmb_NoticeTrigger.SelectedValue);

            //　配信先（グループ）
            List<string> groupIdList = Lst_SelectedGroupNoticeTo.Items.Cast<ListViewItem>().Select(e => e.SubItems[0].Text).ToList();
            // Ids are sent in the order shown in the selected list.
            req.SetParams("GroupIdList", groupIdList);

            //　配信先（ユーザー）
            List<string> userIdList = Lst_SelectedUserNoticeTo.Items.Cast<ListViewItem>().Select(e => e.SubItems[0].Text).ToList();
            // Only ids, taken from the hidden column, are sent.
            req.SetParams("UserIdList", userIdList);


            //　件名
            List<string> subjectLangList = new List<string>();
            // This local list is not the subjectList field; it holds only subject strings for the
            // request.
            List<string> subjectList = new List<string>();
            // Reads the cells as text, not from the bound table.
            FarPoint.Win.Spread.SheetView sheet = Spr_Subject.ActiveSheet;
            // Each row pairs a language kind with a subject.
            for (int row = 0; row < sheet.RowCount; row++)
            {
                // Column 0 is the hidden kubun value and column 2 the subject text, following the
                // order in listConfAry.
                string subjectKbn = sheet.Cells[row, 0].Text;
                string subject = sheet.Cells[row, 2].Text;
                // Blank subjects are skipped together with their language, so the two lists stay
                // parallel. inputCheck rejects blank subjects before this runs.
                if (!string.IsNullOrWhiteSpace(subject))
                {
                    subjectLangList.Add(subjectKbn);
                    subjectList.Add(subject);
                }
            }
            // The language list and subject list are sent as two separate parameters whose
            // positions match.
            req.SetParams("SubjectLang", subjectLangList);
            req.SetParams("Subject", subjectList);

            //　プッシュ通知を行うかどうか
            req.SetParams(REQ_PARAMS.PushNoticeOffFlg.ToString(), Chk_NoticeOff.Checked ? "1" : "0");

            //　属性項目(カンマ区切)
            string zokuseiGroupIdList = string.Empty;
            // The ids are built as comma-joined strings rather than lists.
            string zokuseiKomokuIdList = string.Empty;
            // Each item adds its group id and item id together, so both strings have the same
            // number of entries.
            foreach (ListViewItem item in Lst_ZokuseiKomoku.Items)
            {
                // Each id gets a trailing comma, which is cut off below. Items G1/K1 and G2/K2
                // give "G1,G2" and "K1,K2".
                zokuseiGroupIdList += item.SubItems[0].Text + ",";
                zokuseiKomokuIdList += item.SubItems[1].Text + ",";
            }
            // An empty list sends an empty string, since there is no comma to remove.
            if (!string.IsNullOrWhiteSpace(zokuseiGroupIdList))
            {
                // The key string is sent exactly as written here.
                req.SetParams("ZokuseiGroiupId", zokuseiGroupIdList.Substring(0, zokuseiGroupIdList.Length - 1));
            }
            else
            {
                // An empty attribute list still sends the key, with an empty value.
                req.SetParams("ZokuseiGroiupId", zokuseiGroupIdList);
            }
            // Item ids are trimmed the same way as the group ids.
            if (!string.IsNullOrWhiteSpace(zokuseiKomokuIdList))
            {
                req.SetParams("ZokuseiKomokuId", zokuseiKomokuIdList.Substring(0, zokuseiKomokuIdList.Length - 1));
            }
            else
            {
                req.SetParams("ZokuseiKomokuId", zokuseiKomokuIdList);
            }
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>true:正常　false:エラー</returns>
        private bool inputCheck()
        {
            // 状態表示クリア
            resetStatusTxt();
            // エラー項目のBackColorを初期化
            resetErrorColor();

            // 基本情報設定

            //プッシュ通知名
            Validator.ValidateRequired(DmsLanguage.GetText(LabelId.PUSH_NOTICE_NAME), Txt_PushNoticeName);
            // The Validator calls run in order, and the recipient check below is reached only
            // after they return.
            Validator.ValidateLength(DmsLanguage.GetText(LabelId.PUSH_NOTICE_NAME), Txt_PushNoticeName, 256);

            // 通知契機
            Validator.ValidateRequiredSelected(DmsLanguage.GetText(LabelId.NOTICE_TRIGGER), Cmb_NoticeTrigger);

            // 配信先（グループ）、（ユーザ）
            if (Lst_SelectedGroupNoticeTo.Items.Count == 0 &&
                Lst_SelectedUserNoticeTo.Items.Count == 0)
            {
                // Either list alone is enough, so both are marked when both are empty.
                Lst_SelectedGroupNoticeTo.BackColor = DmsConstColor.ERROR_BACK_COLOR;
                Lst_SelectedUserNoticeTo.BackColor = DmsConstColor.ERROR_BACK_COLOR;
                // The exception carries the message id to the caller's catch.
                throw new LogicException(MessegeId.E0072.ToString());
            }

            //　件名
            bool isExist = false;
            // Checks every subject row and stops at the first failure.
            for (int row = 0; row < Spr_Subject.ActiveSheet.RowCount; row++)
            {
                FarPoint.Win.Spread.Cell cell = Spr_Subject.ActiveSheet.Cells[row, 2];
                // Each row is reset to the normal color before it is checked, so an earlier error
                // mark does not remain.
                cell.BackColor = DmsConstColor.SPREAD_NOT_INPUT_BACK_COLOR;

                // An empty or whitespace subject marks the cell and throws.
                if (string.IsNullOrWhiteSpace(cell.Text))
                {
                    cell.BackColor = DmsConstColor.ERROR_BACK_COLOR;
                    throw new LogicException(MessegeId.E0001.ToString(), DmsLanguage.GetText(LabelId.SUBJECT));
                }
                // The limit applies to the value from StringUtility.GetByteCount, not the
                // character count; the message includes the limit and the actual count.
                if (StringUtility.GetByteCount(cell.Text) > 256)
                {
                    cell.BackColor = DmsConstColor.ERROR_BACK_COLOR;
                    throw new LogicException(MessegeId.E0004.ToString(), DmsLanguage.GetText(LabelId.SUBJECT), "256", StringUtility.GetByteCount(cell.Text).ToString());
                }
                // Reached only when the row passes both checks.
                isExist = true;
            }

            // True when at least one subject row exists; zero rows return false without any
            // message.
            return isExist;
        }

        /// <summary>
        /// 「選択されたプッシュ通知サーバ」と「属性項目」以外クリア
        /// </summary>
        private void clearSelectData()
        {
            // Resets the inputs to a blank setting. The attribute list is cleared as well, and
            // callers refill it afterwards; the combo and the subject sheet are left alone.
            Txt_PushNoticeName.Text = DmsLanguage.GetText(LabelId.PUSH_NOTICE_DEFAULT_NAME);
            // -1 clears the trigger so it must be chosen again.
            Cmb_NoticeTrigger.SelectedIndex = -1;
            // Filter texts are cleared so that the next refresh shows every source row.
            Txt_Group.Clear();
            Txt_User.Clear();
            // Emptying the selected lists also empties the NOT IN part of the next filter.
            Lst_SelectedGroupNoticeTo.Items.Clear();
            Lst_SelectedUserNoticeTo.Items.Clear();
            // Callers add the attribute rows again after this clear.
            Lst_ZokuseiKomoku.Items.Clear();
            // A new or reloaded setting starts with notification on.
            Chk_NoticeOff.Checked = false;
        }

        /// <summary>
        /// 削除ボタンのアクセス制御値によって押せるかどうか判定
        /// </summary>
        private void checkUsingDeleteBtn()
        {
            // Only ever disables Delete, for users who may write but not delete; it never enables
            // it.
            if (isAccessWritable() && !isAccessDeletable())
            {
                Btn_Delete.Enabled = false;
            }
        }

        /// <summary>
        /// エラー項目のBackColor初期化
        /// </summary>
        private void resetErrorColor()
        {
            // Every control that inputCheck or the filters can mark is restored.
            Txt_PushNoticeName.ResetErrorColor();
            Cmb_NoticeTrigger.ResetErrorColor();
            Txt_Group.ResetErrorColor();
            // List views have no ResetErrorColor, so their background is set back to the window
            // color.
            Lst_SelectedGroupNoticeTo.BackColor = System.Drawing.SystemColors.Window;
            Txt_User.ResetErrorColor();
            Lst_SelectedUserNoticeTo.BackColor = System.Drawing.SystemColors.Window;
            // Every subject cell's background is reset, undoing the error and not-input colors
            // that inputCheck set.
            for (int i = 0; i < Spr_Subject.ActiveSheet.RowCount; i++)
            {

                // Column 2 is the only column that inputCheck colors.
                Spr_Subject.ActiveSheet.Cells[i, 2].ResetBackColor();
            }
        }

        /// <summary>
        /// 「状態表示」エリアを初期化する
        /// </summary>
        private void resetStatusTxt()
        {
            // An empty string clears the status area before a new action.
            StatusMessage = "";
        }

        /// <summary>
        /// 配信先（グループ）、（ユーザ）の一覧を抽出する。
        /// </summary>
        private void setDispList(LIST_TYPE type)
        {
            // Selects the controls, source table and column names for the requested type.
            ListView dispList = type == LIST_TYPE.USER ? Lst_ListUserNoticeTo : Lst_ListGroupNoticeTo;
            DataTable typeData = type == LIST_TYPE.USER ? userList : groupList;
            // The filter text is taken from the text box that matches the type.
            string typeTxt = type == LIST_TYPE.USER ? Txt_User.Text ?? string.Empty : Txt_Group.Text ?? string.Empty;
            string typeIdKey = type == LIST_TYPE.USER ? TBM_USER.USER_ID.ToString() : TBM_USER_GROUP.USER_GROUP_ID.ToString();
            string typeNameKey = type == LIST_TYPE.USER ? TBM_USER.USER_NAME.ToString() : TBM_USER_GROUP.USER_GROUP_NAME.ToString();
            ListView selectedDispList = type == LIST_TYPE.USER ? Lst_SelectedUserNoticeTo : Lst_SelectedGroupNoticeTo;
            // リストをクリアする
            dispList.Items.Clear();

            // 選択済みの一覧と比較して、選択が被っていた場合は表示しないようにする。
            List<string> selectedUserIdList = selectedDispList.Items.Cast<ListViewItem>().Select(e => e.SubItems[0].Text.Replace("'", "''")).ToList();
            // With selected ids U1 and U2 and text "sa", the filter becomes "USER_ID NOT IN
            // ('U1','U2') and USER_NAME LIKE '%sa%'"; with neither, it stays empty.
            string filterCondition = "";
            // NOT IN keeps recipients who are already selected out of the available list.
            if (selectedUserIdList.Count > 0)
                filterCondition = filterCondition + typeIdKey + " NOT IN ('" + string.Join("','", selectedUserIdList) + "')";

            // " and " is added only when both parts are present.
            if (selectedUserIdList.Count > 0 && !string.IsNullOrWhiteSpace(typeTxt))
                filterCondition += " and ";

            // The name match is a contains match on the trimmed text.
            if (!string.IsNullOrWhiteSpace(typeTxt))
                filterCondition += typeNameKey + " LIKE '%" + escapeLikeValue(typeTxt.Trim()) + "%'";

            // Works on a copy with a sort column, so the filtering never changes the cached
            // source.
            typeData = getDataTableWithSortKey(typeData);

            // An empty filter selects every row, ordered by the sort key, which is the server's
            // order.
            var queryResult = typeData.Select(filterCondition, COL_SORT_KEY);

            // The list was cleared above, so it shows only these rows.
            foreach (DataRow dataRow in queryResult)
            {
                ListViewItem item = new ListViewItem(
                    new string[] {
                            dataRow[ typeIdKey ].ToString(),
                            dataRow[ typeNameKey ].ToString()
                        }
                );
                dispList.Items.Add(item);
            }
        }

        /// <summary>
        /// LIKE条件に使用する文字列をエスケープする
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string escapeLikeValue(string value)
        {
            // Makes user text literal inside a DataColumn LIKE pattern: "*", "%", "[" and "]" are
            // each wrapped in brackets, and "'" is doubled. "50%" becomes "50[%]", and "O'Neil"
            // becomes "O''Neil".
            StringBuilder sb = new StringBuilder();
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// DataTableにソートキーを追加する
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        private DataTable getDataTableWithSortKey(DataTable source)
        {
            // A null source gives null, which the Select call in setDispList cannot handle.
            if (source == null)
                return null;

            // Copies both structure and rows, so the cached table never gets the extra column.
            DataTable table = source.Copy();
            // Numbers start at 1 and follow the row order in which the server sent them.
            int index = 1;
            // A table that already has the column keeps its existing numbers.
            if (!table.Columns.Contains(COL_SORT_KEY))
            {
                // ソート用の列がなければ追加して、ソートキーを設定する
                table.Columns.Add(COL_SORT_KEY, typeof(int));
                // Rows are numbered in their current order.
                foreach (DataRow row in table.Rows)
                {
                    row[COL_SORT_KEY] = index++;
                }
            }

            // Returns the copy with the sort column; the source table is not changed.
            return table;
        }

        /// <summary>
        /// 「キャンセル」押下時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            // 自画面を閉じる
            Close();
        }

        /// <summary>
        /// Runs after Load. A failed first load leaves isShow false, so the form closes as soon as
        /// it appears.
        /// </summary>
        private void G0015_MailSetting_Shown(object sender, EventArgs e)
        {
            // A successful load keeps the form open.
            if(!isShow)
                Close();
        }
    }
}
