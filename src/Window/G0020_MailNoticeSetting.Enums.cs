using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
#region インポート
using DrawingManagementCommon;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Error;
using FarPoint.Win.Spread;
#endregion

namespace DrawingManagement.Window
{
    public partial class G0020_MailNoticeSetting : DmsBaseForm
    {
        #region ■定数(enum)■

        /// <summary>
        /// 一覧定義 - リストタイプ
        /// </summary>
        private enum LIST_TYPE
        {
            /// <summary>
            /// グループ一覧
            /// </summary>
            GROUP,

            /// <summary>
            /// ユーザー一覧
            /// </summary>
            USER,

            /// <summary>
            /// 属性項目一覧
            /// </summary>
            ZOKUSEI
        }

        /// <summary>
        /// 引数の引き継ぎモード
        /// </summary>
        private enum PARAM_HAITA_MODE
        {
            /// <summary>
            /// 引き継ぎ解除
            /// </summary>
            RELEASE,
            NONE = RELEASE,

            /// <summary>
            /// 初期表示の場合
            /// </summary>
            INIT,

            /// <summary>
            /// 新規作成の場合
            /// </summary>
            NEW,

            /// <summary>
            /// 通知設定ID指定の場合
            /// </summary>
            NOTICEID
        }

        /// <summary>
        /// TBW_MAIL_NOTICE_ZOKUSEI(前が番号付き大文字)
        /// </summary>
        private enum DATA_MAILNOTICE
        {
            /// <summary>
            /// 通知設定ID
            /// </summary>
            MAIL_NOTICE_ID,

            /// <summary>
            /// 通知名
            /// </summary>
            MAIL_NOTICE_NAME,

            /// <summary>
            /// 担当者ID
            /// </summary>
            OWNER_USER_ID
        }

        /// <summary>
        /// 件名行カラム
        /// </summary>
        private enum COLUMNS_SUBJECT
        {
            SUBJECT = 0
        }

        /// <summary>
        /// 文章行カラム
        /// </summary>
        private enum COLUMNS_SENTENCE
        {
            SENTENCE = 0
        }

        /// <summary>
        /// CC宛先一覧-スプレッドカラム
        /// </summary>
        private enum COLUMNS_CCADDRESS
        {
            ADDRESS,
        }

        /// <summary>
        /// ユーザー選択一覧-スプレッドカラム
        /// </summary>
        private enum COLUMNS_SENDTOLIST
        {
            /// <summary>
            /// ユーザーID
            /// </summary>
            USER_ID,

            /// <summary>
            /// ユーザ名カナ
            /// </summary>
            USER_NAME_KANA,

            /// <summary>
            /// ユーザ名
            /// </summary>
            USER_NAME,

            /// <summary>
            /// メールアドレス
            /// </summary>
            EMAIL,
        }

        /// <summary>
        /// リストコンフィグ値インデックス
        /// </summary>
        private enum listConfIdx
        {
            /// <summary>
            /// リスト定義ID
            /// </summary>
            LIST_KOMOKU_ID,

            /// <summary>
            /// リスト幅
            /// </summary>
            LIST_WIDTH,

            /// <summary>
            /// リスト表示有無
            /// </summary>
            LIST_VISIBLE
        }

        /// <summary>
        /// 画面初期パラメータ
        /// </summary>
        private enum REQ_PARAMS_LODAD1
        {
            /// <summary>
            /// 画面ID
            /// </summary>
            MessegeId,

            /// <summary>
            /// 画面ID引数
            /// </summary>
            MessegeArgs,

            /// <summary>
            /// フォルダパス
            /// </summary>
            FolderPath,

            /// <summary>
            /// ロックフラグ
            /// </summary>
            LockedFlg,

            /// <summary>
            /// ユーザーグループ一覧取得クエリ
            /// </summary>
            UserGroupList,

            /// <summary>
            /// ユーザー一覧取得クエリ
            /// </summary>
            UserList,

            /// <summary>
            /// メール宛先項目一覧取得クエリ
            /// </summary>
            MailToKomokuList,

            /// <summary>
            /// 通知設定一覧取得クエリ
            /// </summary>
            MailNoticeList,

            /// <summary>
            /// フォルダID
            /// </summary>
            FolderId,

            /// <summary>
            /// デフォルト表示カラム
            /// </summary>
            DefaultDispColumn
        }

        /// <summary>
        /// 画面初期パラメータ
        /// </summary>
        private enum REQ_PARAMS_LODAD2
        {
            /// <summary>
            /// 画面ID
            /// </summary>
            MessegeId,

            /// <summary>
            /// 画面ID引数
            /// </summary>
            MessegeArgs,

            /// <summary>
            /// 管理権限
            /// </summary>
            AdminFlg,

            /// <summary>
            /// 登録者ID
            /// </summary>
            FolderID,

            /// <summary>
            /// フォルダパス
            /// </summary>
            FolderPath,

            /// <summary>
            /// ロックフラグ
            /// </summary>
            LockedFlg,

            /// <summary>
            /// ユーザーグループ一覧取得クエリ
            /// </summary>
            UserGroupList,

            /// <summary>
            /// ユーザー一覧取得クエリ
            /// </summary>
            UserList,

            /// <summary>
            /// メール宛先項目一覧取得クエリ
            /// </summary>
            MailToKomokuList,

            /// <summary>
            /// 通知名
            /// </summary>
            MailNoticeName,

            /// <summary>
            /// 担当者ID
            /// </summary>
            OwnerUserId,

            /// <summary>
            /// 通知停止フラグ
            /// </summary>
            NoticeOffFlg,

            /// <summary>
            /// 未送信メール一括送信フラグ
            /// </summary>
            CollectUnsendFlg,

            /// <summary>
            /// 件名
            /// </summary>
            Subject,

            /// <summary>
            /// 文章
            /// </summary>
            Sentence,

            /// <summary>
            /// 通知ユーザーグループ一覧
            /// </summary>
            NoticeUserGroupList,

            /// <summary>
            /// 通知ユーザー一覧
            /// </summary>
            NoticeUserList,

            /// <summary>
            /// メール宛先項目一覧
            /// </summary>
            NoticeMailToKomokuList,

            /// <summary>
            /// CC宛先一覧
            /// </summary>
            NoticeCCAddressList,

            /// <summary>
            /// 表示項目一覧
            /// </summary>
            NoticeDispKomokuList,

            /// <summary>
            /// 通知設定ID
            /// </summary>
            MailNoticeID,
        }

        /// <summary>
        /// 通知名選択パラメータ
        /// </summary>
        private enum REQ_PARAMS_SELECT1
        {
            /// <summary>
            /// 画面ID
            /// </summary>
            MessegeId,

            /// <summary>
            /// 画面ID引数
            /// </summary>
            MessegeArgs,

            /// <summary>
            /// 通知名
            /// </summary>
            MailNoticeName,

            /// <summary>
            /// ユーザーグループ一覧取得クエリ
            /// </summary>
            UserGroupList,

            /// <summary>
            /// ユーザー一覧取得クエリ
            /// </summary>
            UserList,

            /// <summary>
            /// メール宛先項目一覧取得クエリ
            /// </summary>
            MailToKomokuList,

            /// <summary>
            /// 登録者ID
            /// </summary>
            FolderID,

            /// <summary>
            /// 画面利用ユーザーID
            /// </summary>
            OwnerUserId,

            /// <summary>
            /// 通知停止フラグ
            /// </summary>
            NoticeOffFlg,

            /// <summary>
            /// 件名
            /// </summary>
            Subject,

            /// <summary>
            /// 文章
            /// </summary>
            Sentence,

            /// <summary>
            /// 通知ユーザーグループ一覧
            /// </summary>
            NoticeUserGroupList,

            /// <summary>
            /// 通知ユーザー一覧
            /// </summary>
            NoticeUserList,

            /// <summary>
            /// 通知メール宛先項目一覧
            /// </summary>
            NoticeMailToKomokuList,

            /// <summary>
            /// CC宛先一覧
            /// </summary>
            NoticeCCAddressList,

            /// <summary>
            /// 通知表示項目一覧
            /// </summary>
            NoticeDispKomokuList,

            /// <summary>
            /// 通知設定ID
            /// </summary>
            MailNoticeID,

            /// <summary>
            /// 登録元
            /// </summary>
            SettingSource,
        }

        /// <summary>
        /// 宛先別ユーザー一覧選択パラメータ
        /// </summary>
        private enum REQ_PARAMS_SELECT2
        {
            /// <summary>
            /// 画面ID
            /// </summary>
            MessegeId,

            /// <summary>
            /// 画面ID引数
            /// </summary>
            MessegeArgs,

            /// <summary>
            /// メールアドレス
            /// </summary>
            MailAddressList,

            /// <summary>
            /// 通知設定ID
            /// </summary>
            MailNoticeID,

            /// <summary>
            /// 通知ユーザーグループ一覧
            /// </summary>
            NoticeUserGroupList,

            /// <summary>
            /// 通知ユーザー一覧
            /// </summary>
            NoticeUserList,
        }

        /// <summary>
        /// 通知登録パラメータ
        /// </summary>
        private enum REQ_PARAMS_INSETR
        {
            /// <summary>
            /// 画面ID
            /// </summary>
            MessegeId,

            /// <summary>
            /// 画面ID引数
            /// </summary>
            MessegeArgs,

            /// <summary>
            /// 通知名
            /// </summary>
            MailNoticeName,

            /// <summary>
            /// フォルダID
            /// </summary>
            FolderID,

            /// <summary>
            /// 担当者ユーザーID
            /// </summary>
            OwnerUserId,

            /// <summary>
            /// 通知停止フラグ
            /// </summary>
            NoticeOffFlg,

            /// <summary>
            /// 未送信メール一括送信フラグ
            /// </summary>
            CollectUnsendFlg,

            /// <summary>
            /// 件名
            /// </summary>
            Subject,

            /// <summary>
            /// 文章
            /// </summary>
            Sentence,

            /// <summary>
            /// 通知ユーザーグループ一覧
            /// </summary>
            NoticeUserGroupList,

            /// <summary>
            /// 通知ユーザー一覧
            /// </summary>
            NoticeUserList,

            /// <summary>
            /// メール送信先項目一覧
            /// </summary>
            NoticeMailToKomokuList,

            /// <summary>
            /// CC宛先指定一覧
            /// </summary>
            NoticeCCAddressList,

            /// <summary>
            /// 表示項目一覧
            /// </summary>
            NoticeDispKomokuList,

            /// <summary>
            /// 登録元
            /// </summary>
            SettingSource
        }

        /// <summary>
        /// 通知更新パラメータ
        /// </summary>
        private enum REQ_PARAMS_CAHNGE
        {
            /// <summary>
            /// 画面ID
            /// </summary>
            MessegeId,

            /// <summary>
            /// 画面ID引数
            /// </summary>
            MessegeArgs,

            /// <summary>
            /// 通知設定ID
            /// </summary>
            MailNoticeID,

            /// <summary>
            /// 通知名
            /// </summary>
            MailNoticeName,

            /// <summary>
            /// フォルダID
            /// </summary>
            FolderID,

            /// <summary>
            /// 担当者ユーザーID
            /// </summary>
            OwnerUserId,

            /// <summary>
            /// 通知停止フラグ
            /// </summary>
            NoticeOffFlg,

            /// <summary>
            /// 未送信メール一括送信フラグ
            /// </summary>
            CollectUnsendFlg,

            /// <summary>
            /// 件名
            /// </summary>
            Subject,

            /// <summary>
            /// 文章
            /// </summary>
            Sentence,

            /// <summary>
            /// 通知ユーザーグループ一覧
            /// </summary>
            NoticeUserGroupList,

            /// <summary>
            /// 通知ユーザー一覧
            /// </summary>
            NoticeUserList,

            /// <summary>
            /// メール送信先項目一覧
            /// </summary>
            NoticeMailToKomokuList,

            /// <summary>
            /// CC宛先指定一覧
            /// </summary>
            NoticeCCAddressList,

            /// <summary>
            /// 表示項目一覧
            /// </summary>
            NoticeDispKomokuList
        }

        /// <summary>
        /// 通知削除パラメータ
        /// </summary>
        private enum REQ_PARAMS_DELETE
        {
            /// <summary>
            /// 画面ID
            /// </summary>
            MessegeId,

            /// <summary>
            /// 画面ID引数
            /// </summary>
            MessegeArgs,

            /// <summary>
            /// 通知設定ID
            /// </summary>
            MailNoticeID
        }

        /// <summary>
        /// 通知先フィルタパラメータ
        /// </summary>
        private enum REQ_PARAMS
        {
            /// <summary>
            /// 前方一致の検索文字
            /// </summary>
            PREFIX_WORD
        }

        /// <summary>
        /// グループ一覧-リストカラム
        /// </summary>
        private enum COLUMNS_GROUP
        {
            /// <summary>
            /// ユーザーグループID
            /// </summary>
            USER_GROUP_ID
        }

        /// <summary>
        /// ユーザー一覧-リストカラム
        /// </summary>
        private enum COLUMNS_USER
        {
            /// <summary>
            /// ユーザーID
            /// </summary>
            USER_ID
        }

        /// <summary>
        /// 属性項目一覧-リストカラム
        /// </summary>
        private enum COLUMNS_ZOKUSEIKOMOKU
        {
            /// <summary>
            /// 属性グループID
            /// </summary>
            ZOKUSEI_ID,

            /// <summary>
            /// 属性項目ID
            /// </summary>
            ZOKUSEID_ITEM
        }
        #endregion

        #region ■処理■

        /// <summary>
        /// 表示項目選択ダイアログを表示し、選択結果を表示項目一覧に反映する
        /// </summary>
        private async void showDispKomokuDialog()
        {
            try
            {
                DataTable dispColumnList = new DataTable();
                dispColumnList.Columns.Add("ZOKUSEI_GROUP_ID");
                dispColumnList.Columns.Add("ZOKUSEI_KOMOKU_ID");
                dispColumnList.Columns.Add("ZOKUSEI_GROUP_NAME");
                dispColumnList.Columns.Add("ZOKUSEI_KOMOKU_NAME");
                dispColumnList.Columns.Add("WIDTH");

                foreach (ListViewItem item in Lst_ZokuseiKomoku.Items)
                {
                    dispColumnList.Rows.Add(new object[]
                    {
                        item.SubItems[0].Text,
                        item.SubItems[1].Text,
                        item.SubItems[2].Text.Split('.')[0],
                        item.SubItems[2].Text.Split('.')[1],
                        string.Empty
                    });
                }

                G0015_Dialog dialog = new G0015_Dialog();
                dialog.dispColumnList = dispColumnList;
                dialog.GamenId = DmsCommonConstValue.FormId.G0020;
                dialog.ShowDialog(this);

                if (dialog.DialogResult == DialogResult.OK)
                {
                    noticeDispKomokuList = dialog.zokuseiKomokuList;
                    Lst_ZokuseiKomoku.Items.Clear();
                    foreach (DataRow row in noticeDispKomokuList.Rows)
                    {
                        Lst_ZokuseiKomoku.Items.Add(new ListViewItem(new string[]
                        {
                            row[TBW_MAIL_NOTICE_ZOKUSEI.ZOKUSEI_GROUP_ID.ToString()].ToString(),
                            row[TBW_MAIL_NOTICE_ZOKUSEI.ZOKUSEI_KOMOKU_ID.ToString()].ToString(),
                            row[TBW_MAIL_NOTICE_ZOKUSEI.ZOKUSEI_NAME.ToString()].ToString()
                        }));
                    }
                }

                dialog.Dispose();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 登録ボタン押下
        /// </summary>
        private async void Btn_Regist_Click(object sender, EventArgs e)
        {
            try
            {
                inputCheck();

                using (DmsWebRequest request = new DmsWebRequest(this))
                {
                    request.WebAPI = WebAPIDefine.MailNoticeSetting;
                    request.Language = SystemVariable.ApplicationLanguage;

                    if (string.IsNullOrWhiteSpace(mailNoticeId))
                    {
                        // 新規登録
                        request.ProcId = ProcDefine.Insert;
                        request.ProcName = DmsLanguage.GetText(LabelId.MailNoticeRegist);
                        setResistParameter(request, false);
                    }
                    else
                    {
                        // 更新
                        request.ProcId = ProcDefine.Update;
                        request.ProcName = DmsLanguage.GetText(LabelId.MailNoticeUpdate);
                        setResistParameter(request, true);
                    }

                    Task<bool> result = request.DoPostAsync(true, "");
                    if (await result)
                    {
                        if (string.IsNullOrWhiteSpace(request.ResMessageId) || request.ResMessageId == "I0001")
                        {
                            this.Close();
                        }
                        else
                        {
                            string message = DmsMessage.GetMessageWithId(request.ResMessageId, request.ResMessageArgs);
                            StatusMessage = message;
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
        /// 削除ボタン押下
        /// </summary>
        private async void Btn_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                using (DmsWebRequest request = new DmsWebRequest(this))
                {
                    request.WebAPI = WebAPIDefine.MailNoticeSetting;
                    request.ProcId = ProcDefine.Delete;
                    request.Language = SystemVariable.ApplicationLanguage;
                    request.ProcName = DmsLanguage.GetText(LabelId.MailNoticeDelete);
                    request.SetParams(REQ_PARAMS_DELETE.MailNoticeID.ToString(), mailNoticeId ?? string.Empty);

                    if (DMSMessageBox.ShowMessage("Q0002", new string[] { Txt_MailNoticeName.Text, DmsLanguage.GetText(LabelId.Delete) }) == DialogResult.Yes)
                    {
                        Task<bool> result = request.DoPostAsync(true, "");
                        if (await result)
                        {
                            if (string.IsNullOrWhiteSpace(request.ResMessageId) || request.ResMessageId == "I0001")
                            {
                                this.Close();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        #endregion
    }
}
