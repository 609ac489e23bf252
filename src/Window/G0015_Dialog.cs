/*
 * Shows an attribute-item picker and copies the items the picker holds into zokuseiKomokuList
 * whenever the form closes. On load it posts a read-only request for the attribute-item tree, then
 * fills ucKomokuSelect with that tree and with the caller's dispColumnList. A failed request, or a
 * reply carrying a message ID, closes the form instead. Because the list is built on every close,
 * callers check DialogResult before using it.
 */
using DrawingManagement.Form;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Node;
using DrawingManagementCommon.Trans;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DrawingManagement.Window
{
    public partial class G0015_Dialog : DmsBaseForm
    {
        #region プロパティ
        protected UcKomokuSelect ucKomokuSelect;
        protected TableLayoutPanel Pnl_Komoku;
        protected FlowLayoutPanel Pnl_Regist;
        protected DmsButton Btn_OK;
        protected DmsButton Btn_Cancel;

        /// <summary>
        /// Input that must be set before the form loads, because the load handler passes it to
        /// ucKomokuSelect.
        /// </summary>
        public DataTable dispColumnList { get; set; }

        /// <summary>
        /// Output that is replaced with a fresh table on each close, with columns for group ID,
        /// item ID and a combined "group.item" name.
        /// </summary>
        public DataTable zokuseiKomokuList { get; set; } 
        #endregion

        #region コンストラクタ
        public G0015_Dialog()
        {
            InitializeComponent();
        }
        #endregion

        #region イベント
        /// <summary>
        /// フォームロード
        /// </summary>
        private void G0015_Dialog_Load(object sender, EventArgs e)
        {
            try
            {
                using (DmsWebRequest wreq = new DmsWebRequest(this))
                {
                    wreq.ProcId = ProcDefine.MODE_READONLY;
                    wreq.WebAPI = WebAPIDefine.getZokuseiKomokuTree;
                    // .Result blocks the load handler until the post finishes; false means the
                    // request itself failed, and the form closes.
                    bool ret = wreq.DoPostAsync(true, "").Result;
                    if (ret)
                    {
                        // A blank message ID counts as success; any other ID closes the form
                        // without filling the picker.
                        if (string.IsNullOrWhiteSpace(wreq.ResMessageId)) 
                        {
                            List<DmsNode> zokuseiKomokuTree =
                                wreq.DeserializeObject<List<DmsNode>>("ZokuseiGroupList");
                            //ｺﾝﾎﾟｰﾈﾝﾄにデータを設定
                            ucKomokuSelect.setZokuseiKomokuTree(zokuseiKomokuTree);
                            ucKomokuSelect.setDispColumnList(dispColumnList);
                        }else
                        {
                            Close();
                        }
                    }
                    else
                    {
                        Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// フォームクローズイベント
       /// </summary>
        private async void G0015_Dialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                //選択された属性項目一覧を作成
                DataTable allRows = ucKomokuSelect.AllRows;
                zokuseiKomokuList = new DataTable();
                zokuseiKomokuList.Columns.Add("ZOKUSEI_GROUP_ID");
                zokuseiKomokuList.Columns.Add("ZOKUSEI_KOMOKU_ID");
                zokuseiKomokuList.Columns.Add("ZOKUSEI_KOMOKU_NAME");
                foreach(DataRow row in allRows.Rows)
                {
                    // The third column joins the group and item names with a dot, so group "A" and
                    // item "B" give "A.B".
                    zokuseiKomokuList.Rows.Add(row["ZOKUSEI_GROUP_ID"], row["ZOKUSEI_KOMOKU_ID"], row["ZOKUSEI_GROUP_NAME"] + "." + row["ZOKUSEI_KOMOKU_NAME"]);
                }
            }
            catch (Exception ex)
            {
                // Errors while building the list are sent through DmsSendException rather than
                // shown, and the form still closes.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        

        #region ファンクションボタン
        /// <summary>
        /// 【OK】ボタン
        /// </summary>
        private void Btn_OK_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult before Close lets the caller see OK; the FormClosing
                // handler then builds zokuseiKomokuList.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 【キャンセル】ボタン
        /// </summary>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                //フォームを閉じる
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        } 
        #endregion
        #endregion
    }
}
