/*
 * Loads and edits the mail notice settings for one folder, in a form opened either with a folder
 * id or with an existing notice id. On Load, loadInitData copies the caller's properties into
 * fields, runs fromWhere, then takes one of two routes. Both routes post to the same MJ0040 web
 * API and fill the DataTable fields and list views from the JSON reply. The menu route may also
 * request an exclusive lock keyed by folder id plus a mode string. haitaMode remembers which key
 * was taken, so HaitaRelese, called on FormClosing, can release that same key. Inputs and action
 * buttons are enabled or disabled from the lock state and the user's write and delete rights.
 */
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Lock;
using DrawingManagementCommon.Trans;
using FarPoint.Win;
using FarPoint.Win.Spread;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DrawingManagement.Window
{
    /// <summary>
    /// G0020:メールお知らせ設定画面
    /// メールお知らせ設定画面クラス。
    /// </summary>
    /// <remarks>
    /// メールお知らせ設定画面クラス。
    /// </remarks>
    public partial class G0020_MailNoticeSetting : DmsBaseForm
    {
        /// <summary>
        /// 排他モード文字
        /// </summary>
        private const string Haita_INIT = "INIT";

        /// <summary>
        /// 排他モード文字
        /// </summary>
        private const string Haita_NEW = "NEW";

        /// <summary>
        /// プロパティ部分
        /// </summary>
        /// <remarks>
        /// プロパティ部分
        /// プロパティ
        /// </remarks>
        public string? prmFolderId { get; set; }

        /// <summary>
        /// Notice id set by the caller before the form is shown; loadInitData copies it into
        /// mailNoticeId, and a message is shown when both this and prmFolderId are blank.
        /// </summary>
        public string? prmMailNoticeId { get; set; }

        /// <summary>
        /// 検索用フォルダID保持
        /// </summary>
        private string? folderId;

        /// <summary>
        /// 検索用通知ID保持
        /// </summary>
        private string? mailNoticeId;

        /// <summary>
        /// 検索用所有者ユーザID保持
        /// </summary>
        private string? ownerUserId;

        /// <summary>
        /// GroupTabリスト保持
        /// </summary>
        DataTable? groupList;

        /// <summary>
        /// UserTab向けリスト保持
        /// </summary>
        DataTable? userList;

        /// <summary>
        /// 通知対象選択リスト保持
        /// </summary>
        DataTable? mailNoticeList;

        /// <summary>
        /// 属性項目リスト保持
        /// </summary>
        DataTable? zokuseiKomokuList;

        /// <summary>
        ///　件名リスト保持
        /// </summary>
        DataTable? subjectList;

        /// <summary>
        /// 本文リスト保持
        /// </summary>
        DataTable? sentenceList;

        /// <summary>
        /// CC宛先リスト保持
        /// </summary>
        DataTable? noticeCCAddressList;

        /// <summary>
        /// 通知時表示項目保持
        /// </summary>
        DataTable? noticeDispKomokuList;

        /// <summary>
        /// CC宛先リスト分類初期値
        /// </summary>
        DataTable? sendToList;

        /// <summary>
        /// Group選択済みリスト保持
        /// </summary>
        DataTable? groupSelectedList;

        /// <summary>
        /// User選択済みリスト保持
        /// </summary>
        DataTable? userSelectedList;

        /// <summary>
        /// Zokusei選択済みリスト保持
        /// </summary>
        DataTable? zokuseiKomokuSelectedList;

        /// <summary>
        /// 属性項目初期値
        /// </summary>
        DataTable? defaultZokuseiList;

        /// <summary>
        /// 件名設計初期値保持
        /// </summary>
        DataTable? defaultSubjectList;

        /// <summary>
        /// 本文設計初期値保持
        /// </summary>
        DataTable? defaultSentenceList;

        /// <summary>
        /// CC宛先リスト初期値
        /// </summary>
        DataTable? defaultCCAddressList;

        /// <summary>
        /// 選択中の通知ID保持
        /// </summary>
        private string? selectedMailNoticeId;

        /// <summary>
        /// 選択中のユーザID保持
        /// </summary>
        private string? selectedUserId;

        /// <summary>
        /// メニューからの起動フラグ
        /// </summary>
        private bool isFromMenu;

        /// <summary>
        /// リクエストレスポンス結果
        /// </summary>
        private bool isShow;

        /// <summary>
        /// ソートキー
        /// </summary>
        private const string COL_SORT_KEY = "SORT_KEY";

        /// <summary>
        /// 先行排他モード保持
        /// </summary>
        private PARAM_HAITA_MODE haitaMode;

        /// <summary>
        /// フォルダが排他されているか
        /// </summary>
        private bool lockedFlg;

        /// <summary>
        /// CCAddressのデフォルト幅
        /// </summary>
        string[,] ccAddressListConfAry = new string[1, 3] { { COLUMNS_CCADDRESS.ADDRESS.ToString(), "600", "1" } };

        /// <summary>
        /// Sendtolistのデフォルト幅
        /// </summary>
        string[,] sendToListConfAry = new string[4, 3] { { COLUMNS_SENDTOLIST.USER_ID.ToString(), "0", "0" },
            { COLUMNS_SENDTOLIST.USER_NAME_KANA.ToString(),"0","0" }, { COLUMNS_SENDTOLIST.USER_NAME.ToString(),"200","1" }, {COLUMNS_SENDTOLIST.EMAIL.ToString(),"400","1" }};

        /// <summary>
        /// 件名のデフォルト幅
        /// </summary>
        string[,] subjectListConfAry = new string[1, 3] { { COLUMNS_SUBJECT.SUBJECT.ToString(), "615", "1" } };

        /// <summary>
        /// 本文のデフォルト幅
        /// </summary>
        string[,] sentenceListConfAry = new string[1, 3] { { COLUMNS_SENTENCE.SENTENCE.ToString(), "615", "1" } };

        /// <summary>
        /// Starts with no lock held (haitaMode RELEASE), so a form closed before any lock request
        /// makes HaitaRelese do nothing.
        /// </summary>
        public G0020_MailNoticeSetting()
        {
            // The selection fields start as the literal text "NULL", not a null reference, so code
            // comparing them must expect that string.
            selectedMailNoticeId = "NULL";
            selectedUserId = "NULL";
            isShow = true;
            haitaMode = PARAM_HAITA_MODE.RELEASE;
            lockedFlg = false;

            InitializeComponent();
        }

        /// <summary>
        /// 初期データロード
        /// </summary>
        /// <remarks>
        /// 初期データロード
        /// 初期データロード
        /// </remarks>
        private void loadInitData(bool isReload = false)
        {
            // The properties are copied on every call, reloads included; the notice-list route
            // later overwrites folderId with the folder id returned by the server.
            folderId = prmFolderId;
            mailNoticeId = prmMailNoticeId;

            // On a reload the form is not cleared and fromWhere is not rerun, so isFromMenu keeps
            // the route chosen on the first load.
            if (!isReload)
            {
                //クリア
                initForm();
                // Only a message is shown here; loading still continues, and the request then
                // sends an empty string as the id.
                if (string.IsNullOrWhiteSpace(folderId) && string.IsNullOrWhiteSpace(mailNoticeId))
                {
                    DMSMessageBox.ShowMessage("E0098");
                }
                
                //起動元からのメール通知設定か判定
                fromWhere();
            }
            
            // Either route returns false when the post fails or the server answers with a message
            // id, and the form is then closed.
            if (isFromMenu)
            {
                //WebApi呼び出し //フォルダ情報初期取得
                if (!reqWebAPIFromMenu())
                    Close();
            }
            else
            {
                // メール通知一覧からの起動
                if (!reqWebAPIFromMailNoticeList())
                    Close();
            }
            

        }
        /// <summary>
        /// WebAPI呼び出し（第一項）
        /// </summary>
        /// <remarks>
        /// WebAPI呼び出し
        /// </remarks>
        private bool reqWebAPIFromMenu()
        {
            // The using block disposes the request object once the reply has been read into the
            // form's fields and controls.
            using (DmsWebRequest client = new DmsWebRequest(this))
            {
                client.ProcId = ProcDefine.PROC_ID_VIEW_MJ0040;
                client.WebAPI = WebAPIDefine.WA_API_MJ0040_GET_FIRST;
                client.ProcName = DmsLanguage.GetText(LabelId.LBL_MAIL_NOTICE_SETTING);
                // A null folderId is sent as an empty string, never as a missing parameter.
                client.SetParams(REQ_PARAMS_LODAD1.FolderId.ToString(), folderId ?? string.Empty);
                // Reading task.Result blocks the UI thread until the post completes; true means
                // the call itself succeeded.
                var task = client.DoPostAsync(true, "");
                if (task.Result)
                {
                    // A non-empty ResMessageId means the server returned a message instead of
                    // data, for example when no existing record is found; returning false makes
                    // loadInitData close the form.
                    if (string.IsNullOrWhiteSpace(client.ResMessageId))
                    {
                        //初期表示
                        isShow = true;

                        //通知対象選択
                        mailNoticeList = client.DeserializeObject<DataTable>(REQ_PARAMS_LODAD1.MailNoticeList.ToString());

                        //ロック状態
                        var lockFlg = client.ResJson[REQ_PARAMS_LODAD1.LockedFlg.ToString()].ToString();
                        // Only the exact text "1" counts as locked; "0", an empty string or any
                        // other value leaves lockedFlg false.
                        lockedFlg = lockFlg.Equals("1");

                        //データ参照権限があるかつ排他されていない場合
                        if ((isAccessWritable() || isAccessDeletable()) && !lockedFlg)
                        {
                            //排他要求
                            var check = setHaita(PARAM_HAITA_MODE.INIT);
                        }

                        //Webapiから紐づくデータ設定
                        setInitBaseDataFromMenu(client);

                        //画面初期化
                        setInitControlFromMain();
                        // When isHaitaEditable reports false, the form becomes view only. The
                        // inputs, register, delete, edit and copy buttons and the notice combo are
                        // disabled, the same set SetHaitaResultEnable disables.
                        if (!isHaitaEditable())
                        {
                            SetEnableInputControl(false);
                            Btn_Regist.Enabled = false;
                            Btn_Delete.Enabled = false;
                            Cmb_MailNotice.Enabled = false;
                            Btn_Edit.Enabled = false;
                            Btn_CreateCopy.Enabled = false;
                        }
                    }
                    else
                    {
                        //既存データが見つからない場合
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            // Reached only after the reply was parsed without a message id.
            return true;
        }

        /// <summary>
        /// WebAPI呼び出し（第二項）
        /// </summary>
        /// <remarks>
        /// WebAPI呼び出し（第二項）
        /// </remarks>
        private bool reqWebAPIFromMailNoticeList()
        {
            // Uses the same proc id and API as the menu route; only the parameter (the notice id)
            // and the label used as ProcName differ.
            using (DmsWebRequest client = new DmsWebRequest(this))
            {
                client.ProcId = ProcDefine.PROC_ID_VIEW_MJ0040;
                client.WebAPI = WebAPIDefine.WA_API_MJ0040_GET_FIRST;
                client.ProcName = DmsLanguage.GetText(LabelId.LBL_MAIL_NOTICE_LIST);
                client.SetParams(REQ_PARAMS_LODAD2.MailNoticeID.ToString(), mailNoticeId ?? string.Empty);
                var task = client.DoPostAsync(true, "");
                if (task.Result)
                {
                    if (string.IsNullOrWhiteSpace(client.ResMessageId))
                    {
                        //初期表示
                        isShow = true;

                        //フォルダID
                        folderId = client.ResJson[REQ_PARAMS_LODAD2.FolderID.ToString()].ToString();

                        //ロック状態
                        var lockFlg = client.ResJson[REQ_PARAMS_LODAD2.LockedFlg.ToString()].ToString();
                        // Same "1" rule as the menu route. This route requests no lock, so
                        // haitaMode stays as it was, RELEASE on a first load.
                        lockedFlg = lockFlg.Equals("1");            

                        //Webapiから紐づくデータ設定
                        setInitControlFromMailNotice();
                        // The controls are set up by setInitControlFromMailNotice before this call
                        // fills them, so this order must stay.
                        setInitBaseDataMailNoticeList(client);
                    }
                    else
                        //既存データが見つからない場合
                        return false;
                    
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Webapiから紐づくデータ設定
        /// </summary>
        /// <remarks>
        /// Webapiから紐づくデータ設定
        /// </remarks>
        /// <param name="req"></param>
        private void setInitBaseDataFromMenu(DmsWebRequest req)
        {

            //選択データクリア
            clearSelectData();

            //フォルダ
            Lbl_FolderInput.Text = req.ResJson[REQ_PARAMS_LODAD1.FolderPath.ToString()].ToString();

            //UserGrouplist
            groupList = req.DeserializeObject<DataTable>(REQ_PARAMS_LODAD1.UserGroupList.ToString());

            //Userlist
            userList = req.DeserializeObject<DataTable>(REQ_PARAMS_LODAD1.UserList.ToString());

            //ModekomokuList
            zokuseiKomokuList = req.DeserializeObject<DataTable>(REQ_PARAMS_LODAD1.MailToKomokuList.ToString());

            //通知対象選択
            mailNoticeList = req.DeserializeObject<DataTable>(REQ_PARAMS_LODAD1.MailNoticeList.ToString());

            //通知対象の有無判定
            if (req.DeserializeObject<DataTable>(REQ_PARAMS_LODAD1.MailNoticeList.ToString()).Rows.Count != 0)
            {
                //データがあるばあい
                //通知対象
                Cmb_MailNotice.setJsonDataList(REQ_PARAMS_LODAD1.MailNoticeList.ToString(),
                    req.ResJson,
                    DATA_MAILNOTICE.MAIL_NOTICE_NAME.ToString(),
                    DATA_MAILNOTICE.MAIL_NOTICE_ID.ToString());

                // Value=nullになっているデータを挿入
                ((DataTable?)Cmb_MailNotice.DataSource).Rows[0][(DATA_MAILNOTICE.MAIL_NOTICE_NAME.ToString())] = DmsLanguage.GetText(LabelId.NEW_MAIL_NOTICE);
                ((DataTable?)Cmb_MailNotice.DataSource).Rows[0][(DATA_MAILNOTICE.MAIL_NOTICE_ID.ToString())] = null;
                ((DataTable?)Cmb_MailNotice.DataSource).Rows[0][(DATA_MAILNOTICE.OWNER_USER_ID.ToString())] = null;

                //通知時表示項目初期値設定
                defaultZokuseiList = req.DeserializeObject<DataTable>(REQ_PARAMS_LODAD1.DefaultDispColumn.ToString());

            }
            else
            {
                //データがないばあい
                //通知対象
                DataTable dataSource = new DataTable();
                // With no existing notices, a table is built by hand with the three columns the
                // combo binds to. Its only row is the new-notice entry, with a null id and owner.
                // In the other branch, row 0 of the server list is overwritten into that same
                // entry.
                dataSource.Columns.Add(DATA_MAILNOTICE.MAIL_NOTICE_NAME.ToString());
                dataSource.Columns.Add(DATA_MAILNOTICE.MAIL_NOTICE_ID.ToString());
                dataSource.Columns.Add(DATA_MAILNOTICE.OWNER_USER_ID.ToString());
                DataRow newRow = dataSource.NewRow();
                newRow[DATA_MAILNOTICE.MAIL_NOTICE_NAME.ToString()] = DmsLanguage.GetText(LabelId.NEW_MAIL_NOTICE);
                newRow[DATA_MAILNOTICE.MAIL_NOTICE_ID.ToString()] = null;
                newRow[DATA_MAILNOTICE.OWNER_USER_ID.ToString()] = null;
                // Inserting at index 0 keeps the new-notice entry first, which the later
                // SelectedIndex = 0 relies on.
                dataSource.Rows.InsertAt(newRow, 0);
                // DisplayMember and ValueMember are set before DataSource so the binding uses
                // these columns from the start.
                Cmb_MailNotice.DisplayMember = DATA_MAILNOTICE.MAIL_NOTICE_NAME.ToString();
                Cmb_MailNotice.ValueMember = DATA_MAILNOTICE.MAIL_NOTICE_ID.ToString();

                Cmb_MailNotice.DataSource = dataSource;

                // コンボボックスの幅を表示文字列にあわせて変更する
                System.Drawing.Graphics g = Cmb_MailNotice.CreateGraphics();
                // The drop-down is widened to the widest measured display text plus 25 pixels. For
                // example, a widest text of 180.6 pixels gives Math.Max a float result, the cast
                // truncates it to 180, and DropDownWidth becomes 205.
                int max = 0;
                foreach (DataRowView item in Cmb_MailNotice.Items)
                {
                    max = (int)Math.Max(max, g.MeasureString(item[Cmb_MailNotice.DisplayMember].ToString(), Cmb_MailNotice.Font).Width);
                }

                int buffer = 25;// 横にスクロールバーが表示されるためマージンを加える
                Cmb_MailNotice.DropDownWidth = max + buffer;
                g = null;

                // 表示項目属性項目
                noticeDispKomokuList = req.DeserializeObject<DataTable>(REQ_PARAMS_LODAD1.DefaultDispColumn.ToString());
                // Each default display-column row becomes a list item with subitems in the order
                // name, id, type; the selected attribute list uses the same order.
                foreach (DataRow? dr in noticeDispKomokuList.Rows)
                {
                    Lst_ZokuseiKomoku.Items.Add(new ListViewItem(new string[] {
                        dr![DrawingManagementCommon.Const.TBW_MAIL_NOTICE_ZOKUSEI.ITEM_NAME.ToString()].ToString()
                        ,dr![DrawingManagementCommon.Const.TBW_MAIL_NOTICE_ZOKUSEI.ITEM_ID.ToString()].ToString()
                        ,dr![DrawingManagementCommon.Const.TBW_MAIL_NOTICE_ZOKUSEI.ITEM_TYPE.ToString()].ToString()
                        }));
                }
                
                //通知時表示項目初期値設定
                defaultZokuseiList = noticeDispKomokuList.Copy();

                //データ書き込み権限、データ削除権限があり、かつ排他されておらず、Haita状態なし
                if ((isAccessWritable() || isAccessDeletable()) && !lockedFlg && isHaitaEditable())
                {
                    // CC宛先初期値設定
                    noticeCCAddressList = defaultCCAddressList.Copy();

                    // CC宛先入力欄データ設定
                    setCCAddressData();
                }

            }
            // Index 0 is the new-notice entry in both branches, so the form opens on "new" rather
            // than on an existing notice.
            Cmb_MailNotice.SelectedIndex = 0;
            // Switching to DropDownList after binding stops the user typing free text into the
            // combo.
            Cmb_MailNotice.DropDownStyle = ComboBoxStyle.DropDownList;

            //操作可能なTab設定
            setDispList(LIST_TYPE.USER);
            // The user, group and attribute lists are refreshed after their source tables were
            // replaced above.
            setDispList(LIST_TYPE.GROUP);
            setDispList(LIST_TYPE.ZOKUSEI);

        }

        /// <summary>
        /// Webapiから紐づくデータ設定
        /// </summary>
        /// <remarks>
        /// Webapiから紐づくデータ設定
        /// </remarks>
        /// <param name="req"></param>
        private void setInitBaseDataMailNoticeList(DmsWebRequest req)
        {

            //選択データクリア
            clearSelectData();

            //フォルダ
            Lbl_FolderInput.Text = req.ResJson[REQ_PARAMS_LODAD2.FolderPath.ToString()].ToString();

            //UserGrouplist
            var groupData = req.DeserializeObject<DataTable>(REQ_PARAMS_LODAD2.UserGroupList.ToString());
            // A server table replaces the field only when it exists and has at least one column;
            // otherwise the field keeps its earlier value, which is null on a first load. The user
            // and attribute lists follow the same rule.
            if (groupData != null && groupData.Columns.Count >= 1)
                groupList = groupData;

            //Userlist
            var userData = req.DeserializeObject<DataTable>(REQ_PARAMS_LODAD2.UserList.ToString());
            if (userData != null && userData.Columns.Count >= 1)
                userList = userData;

            //ModekomokuList
            var zokuseiData = req.DeserializeObject<DataTable>(REQ_PARAMS_LODAD2.MailToKomokuList.ToString());
            if (zokuseiData != null && zokuseiData.Columns.Count >= 1)
                zokuseiKomokuList = zokuseiData;

            //通知対象名
            Txt_MailNoticeName.Text = req.ResJson[REQ_PARAMS_LODAD2.MailNoticeName.ToString()].ToString();

            //通知を希望しない
            var noticeOffFlg = req.ResJson[REQ_PARAMS_LODAD2.NoticeOffFlg.ToString()].ToString();
            // Checked only when the server sends exactly "1"; the collect-unsent flag below
            // follows the same rule.
            Chk_NoticeOff.Checked = noticeOffFlg.Equals("1");

            //所有者のユーザID
            ownerUserId = req.ResJson[REQ_PARAMS_LODAD2.OwnerUserId.ToString()].ToString();

            //未送信分を回収する
            var collectUnsednFlg = req.ResJson[REQ_PARAMS_LODAD2.CollectUnsendFlg.ToString()].ToString();
            Chk_CollectUnsend.Checked = collectUnsednFlg.Equals("1");

            //メール件名
            subjectList = new DataTable();
            // The single subject string is wrapped in a one-row, one-column table so the grid
            // routines can show it; initSubject must run before setSubjectData.
            subjectList.Columns.Add(REQ_PARAMS_LODAD2.Subject.ToString());
            DataRow subjectRow = subjectList.NewRow();
            subjectRow[REQ_PARAMS_LODAD2.Subject.ToString()] = req.ResJson[REQ_PARAMS_LODAD2.Subject.ToString()].ToString();
            subjectList.Rows.Add(subjectRow);
            initSubject();
            setSubjectData();

            //メール本文
            sentenceList = new DataTable();
            // The body text is wrapped the same way as the subject, and its grid is likewise set
            // up before it is filled.
            sentenceList.Columns.Add(REQ_PARAMS_LODAD2.Sentence.ToString());
            DataRow sentenceRow = sentenceList.NewRow();
            sentenceRow[REQ_PARAMS_LODAD2.Sentence.ToString()] = req.ResJson[REQ_PARAMS_LODAD2.Sentence.ToString()].ToString();
            sentenceList.Rows.Add(sentenceRow);
            initSentence();
            setSentenceData();

            //通知対象グループ取得
            string dataIdGroup = TBM_USER_GROUP.USER_GROUP_ID.ToString();
            string showDataIdGroup = TBM_USER_GROUP.USER_GROUP_NAME.ToString();
            var groupJson = req.DeserializeObject<DataTable>(REQ_PARAMS_LODAD2.NoticeUserGroupList.ToString());
            if (groupJson != null && groupJson.Columns.Count >= 1)
                groupSelectedList = groupJson;

            // Each selected group is looked up by USER_GROUP_ID in groupList, and only the first
            // match adds an (id, name) item. Ids missing from groupList are skipped, for example
            // selected {G1, G9} against a list {G1, G2} shows only G1.
            foreach (DataRow dr in groupSelectedList.Rows)
            {
                foreach (DataRow da in groupList.Rows)
                {
                    if (dr[dataIdGroup].ToString().Equals(da[dataIdGroup].ToString()))
                    {
                        Lst_SelectedGroupNoticeTo.Items.Add(new ListViewItem(new string[] { da[dataIdGroup].ToString(), da[showDataIdGroup].ToString() }));
                        break;
                    }
                }
            }

            //送信対象ユーザー取得
            dataIdGroup = TBM_USER.USER_ID.ToString();
            // The same two variables are reused for the user columns: the match uses USER_ID and
            // the display uses USER_NAME.
            showDataIdGroup = TBM_USER.USER_NAME.ToString();
            var userJson = req.DeserializeObject<DataTable>(REQ_PARAMS_LODAD2.NoticeUserList.ToString());
            if (userJson != null && userJson.Columns.Count >= 1)
                userSelectedList = userJson;

            // Users are matched the same way as groups, so a selected user absent from userList is
            // not shown.
            foreach (DataRow dr in userSelectedList.Rows)
            {
                foreach (DataRow da in userList.Rows)
                {
                    if (dr[dataIdGroup].ToString().Equals(da[dataIdGroup].ToString()))
                    {
                        Lst_SelectedUserNoticeTo.Items.Add(new ListViewItem(new string[] { da[dataIdGroup].ToString(), da[showDataIdGroup].ToString() }));
                        break;
                    }
                }
            }

            //送信対象属性取得
            dataIdGroup = TBW_MAIL_NOTICE_ZOKUSEI.ITEM_NAME.ToString();
            // Here dataIdGroup holds ITEM_NAME and showDataIdGroup holds ITEM_ID. Matching below
            // compares ITEM_ID, and items are added as name, id, type to match Lst_ZokuseiKomoku's
            // layout.
            showDataIdGroup = TBW_MAIL_NOTICE_ZOKUSEI.ITEM_ID.ToString();
            string type = TBW_MAIL_NOTICE_ZOKUSEI.ITEM_TYPE.ToString();
            var zokuseiJson = req.DeserializeObject<DataTable>(REQ_PARAMS_LODAD2.NoticeMailToKomokuList.ToString());
            if (zokuseiJson != null && zokuseiJson.Columns.Count >= 1)
                zokuseiKomokuSelectedList = zokuseiJson;

            foreach (DataRow dr in zokuseiKomokuSelectedList.Rows)
            {

                foreach (DataRow da in zokuseiKomokuList.Rows)
                {
                    if (dr[showDataIdGroup].ToString().Equals(da[showDataIdGroup].ToString()))
                    {
                        Lst_SelectedZokuseiKomokuTo.Items.Add(new ListViewItem(new string[] { da[dataIdGroup].ToString(), da[showDataIdGroup].ToString(), da[type].ToString() }));
                        break;
                    }
                }
            }
            //データ設定後リスト更新
            setDispList(LIST_TYPE.GROUP);
            setDispList(LIST_TYPE.USER);
            setDispList(LIST_TYPE.ZOKUSEI);

            //CC宛先リスト
            var ccAddressData = req.DeserializeObject<DataTable>(REQ_PARAMS_LODAD2.NoticeCCAddressList.ToString());
            // Same rule as the other tables: the CC list replaces the field only when it has at
            // least one column.
            if (ccAddressData != null && ccAddressData.Columns.Count >= 1)
            {
                noticeCCAddressList = ccAddressData;
            }
                

            //データ書き込み権限、データ削除権限があり、かつ排他されておらず、Haita状態なし
            if ((isAccessWritable() || isAccessDeletable()) && !lockedFlg && isHaitaEditable())
            {
                //CC宛先入力欄 空行挿入
                DataRow ccRow = noticeCCAddressList.NewRow();
                // When the form is editable (write or delete right, not locked, isHaitaEditable),
                // a blank ADDRESS row is appended as the entry line for a new CC address. A
                // view-only form gets no such row.
                ccRow[COLUMNS_CCADDRESS.ADDRESS.ToString()] = string.Empty;

                noticeCCAddressList.Rows.Add(ccRow);
            }

            // The CC grid is set up before its data is filled, the same order used for the subject
            // and body.
            initCCAddress();
            setCCAddressData();

            //表示項目属性項目一覧
            var noticeZokuseiData = req.DeserializeObject<DataTable>(REQ_PARAMS_LODAD2.NoticeDispKomokuList.ToString());
            if (noticeZokuseiData != null && noticeZokuseiData != null && noticeZokuseiData.Columns.Count >= 1)
                noticeDispKomokuList = noticeZokuseiData;

            // These rows become display-item entries in name, id, type order. The table is then
            // copied into defaultZokuseiList, so later edits to the list leave that copy
            // unchanged.
            foreach (DataRow dr in noticeDispKomokuList.Rows)
            {
                Lst_ZokuseiKomoku.Items.Add(new ListViewItem(new string[] {
                        dr[DrawingManagementCommon.Const.TBW_MAIL_NOTICE_ZOKUSEI.ITEM_NAME.ToString()].ToString()
                        ,dr[DrawingManagementCommon.Const.TBW_MAIL_NOTICE_ZOKUSEI.ITEM_ID.ToString()].ToString()
                        ,dr[DrawingManagementCommon.Const.TBW_MAIL_NOTICE_ZOKUSEI.ITEM_TYPE.ToString()].ToString()
                        }));
            }

            //通知時表示項目初期値設定
            defaultZokuseiList = noticeDispKomokuList.Copy();

        }

        /// <summary>
        /// 排他ロック要求
        /// </summary>
        /// <remarks>
        /// 排他ロック要求
        /// </remarks>
        /// <param name="mode">排他モード</param>
        /// <returns>常にtrue</returns>
        private bool setHaita(PARAM_HAITA_MODE mode)
        {
            // Starts as an empty key; a mode not listed below, such as RELEASE, passes an empty
            // key array to HaitaLock.
            string[] keyArray = new string[0];
            switch (mode)
            {
                case PARAM_HAITA_MODE.INIT:
                    // The key pairs the folder with a fixed mode string for INIT and NEW, but with
                    // the real notice id for NOTICEID, so locks on notices are per notice.
                    keyArray = new string[] { folderId, Haita_INIT };
                    break;
                case PARAM_HAITA_MODE.NEW:
                    keyArray = new string[] { folderId, Haita_NEW };
                    break;
                case PARAM_HAITA_MODE.NOTICEID:
                    keyArray = new string[] { folderId, mailNoticeId };
                    break;
            }

            // The lock is requested from the base form under the screen's own lock category.
            HaitaLock(HAITA.G0020_MAILNOTICESETTING, keyArray, false);

            //先行モード登録
            haitaMode = mode;
            // haitaMode is set once HaitaLock returns, and this method returns true in every case.
            return true;
        }

        /// <summary>
        /// 排他解除
        /// </summary>
        /// <remarks>
        /// 排他解除
        /// </remarks>
        private void HaitaRelese()
        {
            // After a release haitaMode becomes RELEASE, so repeated calls do nothing.
            if (haitaMode != PARAM_HAITA_MODE.RELEASE)
            {
                // The release key is rebuilt from haitaMode using the current folderId and
                // mailNoticeId. It matches the lock only while those fields hold the values used
                // in setHaita.
                string mailNoticeIdParam = string.Empty;
                switch (haitaMode)
                {
                    case PARAM_HAITA_MODE.INIT:
                        mailNoticeIdParam = Haita_INIT;
                        break;
                    case PARAM_HAITA_MODE.NEW:
                        mailNoticeIdParam = Haita_NEW;
                        break;
                    case PARAM_HAITA_MODE.NOTICEID:
                        mailNoticeIdParam = mailNoticeId;
                        break;
                }
                // Calls the base form's overload of the same name with the lock category and the
                // two-part key.
                HaitaRelese(HAITA.G0020_MAILNOTICESETTING, new string[] { folderId, mailNoticeIdParam }, true);
                haitaMode = PARAM_HAITA_MODE.RELEASE;
            }
        }

        /// <summary>
        /// 排他結果取得
        /// </summary>
        /// <remarks>
        /// 排他結果取得
        /// </remarks>
        private void SetHaitaResultEnable()
        {
            // In the editable case, inputs and register are enabled, while delete follows
            // isAccessDeletable alone. Otherwise the same controls as in the menu route are
            // disabled.
            if (isHaitaEditable())
            {
                //排他結果OK
                SetEnableInputControl(true);
                Btn_Regist.Enabled = true;
                Btn_Delete.Enabled = isAccessDeletable();
            }
            else
            {
                SetEnableInputControl(false);
                Btn_Regist.Enabled = false;
                Btn_Delete.Enabled = false;
                Cmb_MailNotice.Enabled = false;
                Btn_Edit.Enabled = false;
                Btn_CreateCopy.Enabled = false;
            }
        }

        /// <summary>
        /// Any exception from the whole load chain, web calls included, is caught here and passed
        /// to ShowException.
        /// </summary>
        private void G0020_MailNoticeSetting_Load(object sender, EventArgs e)
        {
            try
            {
                loadInitData();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Closes the form when isShow is false; both request routes set it to true after a
        /// successful reply.
        /// </summary>
        private void G0020_MailNoticeSetting_Shown(object sender, EventArgs e)
        {
            try
            {
                if (!isShow)
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }

        }

        /// <summary>
        /// Runs for every close, including the Close calls made after a failed load, so a lock
        /// taken during load is released.
        /// </summary>
        private void G0020_MailNoticeSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 画面を閉じる前に排他解除を行う
            HaitaRelese();
        }
    }
}
