/*
 * Drives the saiban rule screen. On load it posts an INIT request to BATCH0006 and fills the rule
 * combo, the used zokusei group combo, the nine per-block kind combos and the block-number combo
 * (1 to 9) from the JSON reply, then displays the data. The zokusei group handlers post INIT again
 * and write the reply into DataTables held in fields; _setZokuseiSelectList is repeatedly pointed
 * at the same table as _setZokuseiKomokuList. The block-number handler saves and reloads per-block
 * values without a request. The start/stop button either confirms and stops, or starts, first
 * confirming against a CHECK reply when the screen differs from stored values. _noEventFlg is
 * raised around programmatic combo changes so that the handlers ignore the events those changes
 * cause.
 */
using DrawingManagementCommon;
using DrawingManagementCommon.Comm;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 採番ルール選択画面
    /// </summary>
    /// 
    public partial class M0006_Saiban : DmsBaseForm
    {
        /// <summary>
        /// Name prefixes of the per-block controls. Each is passed with a block number string to
        /// getControl to find that block's control, as the handlers do to reach the selected
        /// block's kind combo.
        /// </summary>
        private const string CTL_CMB_KIND_NAME = "Cmb_Kind";
        private const string CTL_BTN_BLOCK_NAME = "Btn_Block";
        private const string CTL_LBL_SET_VAL_NAME = "Lbl_SetValue";
        private const string CTL_CHL_KEY_SET_NAME = "Chk_KeySet";
        private const string CTL_BTN_LEFT_NAME = "Btn_OrderLeft";
        private const string CTL_BTN_RIGHT_NAME = "Btn_OrderRight";
        //採番テーブルの値区分
        private const string VALUE_KBN_CONST = "0";
        private const string VALUE_KBN_FORMAT = "1";
        private const string VALUE_KBN_ZOKUSEI = "2";
        private const string VALUE_KBN_SAIBAN = "3";

        /// <summary>
        /// Each combo handler and the start/stop click return at once while this is true. Code
        /// raises it before filling or selecting combos and clears it afterwards, so every early
        /// return has to clear it too, or the screen stops reacting.
        /// </summary>
        private bool _noEventFlg = false;               // プログラム起因によるイベント発生防止用フラグ
        /// <summary>
        /// Held true while the start/stop handler shows a modal message, and cleared when the
        /// message returns.
        /// </summary>
        private bool _noChildEditFlg = false;           // 子画面起動中の画面操作防止フラグ
        private String _bfSaibanRuleId;  // 変更前採番ID
        private String _bfHaitaRuleId;
        /// <summary>
        /// Group whose values were on screen when the block was last switched. It is handed to
        /// saveCtlData so the outgoing block is stored under that group, and is then replaced by
        /// the current group text.
        /// </summary>
        private String _bfUseZokuseiGroup; // 変更前使用属性グループ

        DataTable _dateFormatList = null;       //日付書式データ
        DataTable _zokuseiGroupList = null;     //属性グループデータ
        DataTable _outZokuseiKomokuList = null; //出力属性項目データ
        DataTable _setZokuseiKomokuList = null; //設定属性項目データ
        /// <summary>
        /// Assigned the same table instance as _setZokuseiKomokuList in several handlers, so row
        /// edits made through either field are seen through both.
        /// </summary>
        DataTable _setZokuseiSelectList = null; //属性値選択データ
        DataTable _saibanList = null;           //採番テーブルデータ
        DataTable _saibanRuleList = null;       //採番ルールテーブルデータ
        DataTable _saibanChangeList = null;     //採番変更履歴テーブルデータ
        DataTable _ruleList = null;             //選択した採番ルールテーブルデータ
        DataTable _changeList = null;           //選択した採番ルール変更履歴テーブルデータ

        protected TableLayoutPanel Lay_Main;
        protected TableLayoutPanel Lay_Header;
        protected DmsComboBox Cmb_SaibanRule;
        protected DmsLabel Lbl_SaibanRule;
        protected DmsLabel Lbl_SaibanRuleName;
        protected DmsTextBox Txt_SaibanRuleName;
        protected FlowLayoutPanel Lay_Setumei;
        protected DmsLabel Lbl_setumei;
        protected DmsTextBox Txt_Setumei;
        protected FlowLayoutPanel Lay_Footer;
        protected DmsButton Btn_Delete;
        protected DmsButton Btn_Insert;
        protected DmsButton Btn_StartStop;
        protected DmsLabel Lbl_StartStop;
        protected DmsButton Btn_Cancel;
        protected DmsButton Btn_Update;
        protected TableLayoutPanel Lay_SaibanBlock;
        /// <summary>
        /// Each of the nine blocks has a Cmb_Kind, Btn_Block, Chk_KeySet and Lbl_SetValue numbered
        /// 1 to 9. Btn_OrderRight exists for blocks 1 to 8 and Btn_OrderLeft for blocks 2 to 9, so
        /// block 1 has no left button and block 9 no right one.
        /// </summary>
        protected DmsButton Btn_OrderRight1;
        protected DmsLabel Lbl_UseBlockNum;
        protected DmsButton Btn_SaibanEx;
        protected DmsLabel Lbl_Kind;
        protected DmsComboBox Cmb_Kind1;
        protected DmsLabel Lbl_Naiyo;
        protected DmsButton Btn_Block1;
        protected DmsLabel Lbl_SetValue;
        protected DmsLabel Lbl_KeySet;
        protected DmsLabel Lbl_Order;
        protected DmsCheckbox Chk_KeySet1;
        protected DmsButton Btn_OrderLeft2;
        protected DmsButton Btn_OrderLeft3;
        protected DmsButton Btn_OrderRight3;
        protected DmsButton Btn_OrderLeft4;
        protected DmsButton Btn_OrderRight4;
        protected DmsButton Btn_OrderLeft5;
        protected DmsButton Btn_OrderRight5;
        protected DmsButton Btn_OrderLeft6;
        protected DmsButton Btn_OrderLeft7;
        protected DmsButton Btn_OrderRight6;
        protected DmsButton Btn_OrderRight7;
        protected DmsButton Btn_OrderLeft8;
        protected DmsButton Btn_OrderRight8;
        protected DmsComboBox Cmb_Kind9;
        protected DmsButton Btn_Block9;
        protected DmsCheckbox Chk_KeySet9;
        protected DmsComboBox Cmb_Kind8;
        protected DmsButton Btn_Block8;
        protected DmsCheckbox Chk_KeySet8;
        protected DmsComboBox Cmb_Kind7;
        protected DmsButton Btn_Block7;
        protected DmsCheckbox Chk_KeySet7;
        protected DmsComboBox Cmb_Kind6;
        protected DmsButton Btn_Block6;
        protected DmsCheckbox Chk_KeySet6;
        protected DmsComboBox Cmb_Kind5;
        protected DmsButton Btn_Block5;
        protected DmsCheckbox Chk_KeySet5;
        protected DmsComboBox Cmb_Kind4;
        protected DmsButton Btn_Block4;
        protected DmsCheckbox Chk_KeySet4;
        protected DmsComboBox Cmb_Kind3;
        protected DmsButton Btn_Block3;
        protected DmsCheckbox Chk_KeySet3;
        protected DmsComboBox Cmb_Kind2;
        protected DmsButton Btn_Block2;
        protected DmsCheckbox Chk_KeySet2;
        protected DmsButton Btn_OrderRight2;
        protected DmsButton Btn_OrderLeft9;
        protected DmsLabel Lbl_FirstNo;
        protected DmsTextBox Txt_FirstNo;
        protected DmsLabel Lbl_SecondNo;
        protected DmsTextBox Txt_SecondNo;
        protected DmsComboBox Cmb_UseBlockNum;
        protected DmsLabel Lbl_SetValue1;
        protected DmsLabel Lbl_SetValue2;
        protected DmsLabel Lbl_SetValue3;
        protected DmsLabel Lbl_SetValue4;
        protected DmsLabel Lbl_SetValue5;
        protected DmsLabel Lbl_SetValue6;
        protected DmsLabel Lbl_SetValue7;
        protected DmsLabel Lbl_SetValue8;
        protected DmsLabel Lbl_SetValue9;
        protected GroupBox Grp_Block;
        protected DmsLabel Lbl_UseZokuseiGroup;
        protected GroupBox Grp_Output;
        protected FlowLayoutPanel Lay_Output;
        protected DmsLabel Lbl_ZokuseiGroup;
        protected DmsComboBox Cmb_ZokuseiGroup;
        protected DmsLabel Lbl_ZokuseiKomoku;
        protected DmsComboBox Cmb_ZokuseiKomoku;
        protected DmsComboBox Cmb_UseZokuseiGroup;
        protected DmsTextBox Txt_ThirdNo;
        protected DmsLabel Lbl_ThirdNo;

        /// <summary>
        /// Server date text, read from the INIT reply and overwritten with DATE_UPDATE when a CHECK
        /// reply is taken in the start path.
        /// </summary>
        private string _sysdate = "";
        private IContainer components = null;

        public M0006_Saiban()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 画面初期化処理
        /// </summary>
        private async void M0006_Saiban_Load(object sender, EventArgs e)
        {
            // Raised before any combo is filled so the SelectedIndexChanged handlers do not fire
            // during setup; both exits below clear it again.
            _noEventFlg = true;

            //コンボボックスの設定値設定
            if (!getInitData())
            {
                _noEventFlg = false;
                return;
            }

            //データの取得＆ラベルの値に設定
            await dispAllData();
            _noEventFlg = false;
        }

        /// <summary>
        /// 採番ルール選択コンボボックス変更
        /// </summary>
        private async void Cmb_SaibanRule_SelectedIndexChanged(object sender, EventArgs e)
        {
            // HasChanged filters out reselections that leave the value as it was, and the flag
            // stops re-entry while the reload below runs.
            if (_noEventFlg || !Cmb_SaibanRule.HasChanged())
            {
                return;
            }
            _noEventFlg = true;

            //保持していた値をセットする
            Cmb_SaibanRule.setOldDataIndex();

            // DBからデータを取り込む（名称は初期化）
            await dispAllData(false);

            _noEventFlg = false;
        }

        /// <summary>
        /// 開始／終止変更
        /// </summary>
        private async void Btn_StartStop_Click(object sender, EventArgs e)
        {
            if (_noEventFlg)
            {
                return;
            }
            // Nothing happens when the rule combo holds no data rows, since there is no rule to
            // start or stop.
            if (Cmb_SaibanRule.getDataCount(true) == 0)
            {
                return;
            }

            _noEventFlg = true;

            //処理選択
            if(Btn_StartStop.Text == Btn_StartStop.getText("Lbl220"))
            {
                //差異なければそのまま開始
                if (!chkChangeVal())
                {
                    bool ret = await startSaiban();
                    _noEventFlg = false;

                    if (ret)
                        dispAllData();
                    else
                        return;
                }
                else
                {   //差異ある場合はDB値。サーバー日付保持
                    // When the screen differs, a CHECK post fetches the rule table and request
                    // parameters so the user can confirm before the start goes ahead.
                    using (DmsWebRequest req = new DmsWebRequest(this))
                    {
                        req.WebAPI = WebAPIDefine.BATCH0006;
                        req.ProcId = ProcDefine.CHECK;

                        Boolean success = await req.DoPostAsync(true);
                        // Cleared right after the post, so every path out of this block, including
                        // a failed post, a message that cannot continue or a declined
                        // confirmation, leaves the flag down.
                        _noEventFlg = false;
                        if (success)
                        {
                            if (DmsMessage.IsCanContinu(req.ResMessageId))
                            {
                                DataTable baseRuleData = req.DeserializeObject<DataTable>(TBM_SAIBAN_RULE.TableName);
                                DataTable req_Params = req.DeserializeObject<DataTable>(M0006_Saiban.REQ_PARAMS.RequestData.ToString());

                                //保持していた値と名称をセットする
                                req_Params.Rows[0][TBM_SAIBAN_RULE.RULE_NAME] = Cmb_SaibanRule.getText_New();
                                req_Params.Rows[0][TBM_SAIBAN_RULE.REMARK_SETUMEI] = Cmb_SaibanRule.getText_Old();

                                DataRow[] rowList = baseRuleData.Select($"{TBM_SAIBAN_RULE.SAIBAN_RULE_ID}='" + Cmb_SaibanRule.Text + "'");
                                if (rowList.Count() > 0)
                                    req_Params.Rows[0][TBM_SAIBAN_RULE.DEL_FLG] = rowList[0][TBM_SAIBAN_RULE.DEL_FLG];

                                // _ruleList and _sysdate now hold the patched row and its
                                // DATE_UPDATE. ShowMessage is given this table, and its return
                                // value picks the next step.
                                _ruleList = req_Params;
                                _sysdate = req_Params.Rows[0][TBM_SAIBAN_RULE.DATE_UPDATE].ToString();

                                //メッセージ出力して
                                _noChildEditFlg = true;
                                int ret = DmsMessage.ShowMessage(_ruleList, this);
                                _noChildEditFlg = false;

                                //継続ならば開始処理
                                if (ret == (int)MessageId.ID.I0003)
                                {
                                    _noEventFlg = false;
                                    dispData(false);
                                    bool rett = await startSaiban();
                                    _noEventFlg = false;

                                    if (rett)
                                        dispAllData();
                                    else
                                        return;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                //確認メッセージ表示
                _noChildEditFlg = true;
                DialogResult dresult = DMSMessageBox.ShowMessage("QC0003", this);         //(終止を確認する)
                _noChildEditFlg = false;

                if (dresult == DialogResult.No)
                {
                    _noEventFlg = false;
                    return;
                }
                _noEventFlg = false;
                bool ret = await stopSaiban();

                if (ret)
                    dispAllData();
                else
                    return;
            }
        }

        /// <summary>
        /// 閉じるボタン押下
        /// </summary>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// 使用属性グループ変更
        /// </summary>
        private async void Cmb_UseZokuseiGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_noEventFlg)
            {
                return;
            }

            //ブロック別属性フラグ取得
            bool bZokuseiList = false;
            DataTable newDt = null;
            if(_zokuseiGroupList != null && _zokuseiGroupList.Rows.Count > 0)
            {
                DataRow[] resultRow = _zokuseiGroupList.Select(TBM_ZOKUSEI_GROUP.BLOCK_ZOKUSEI_FLG + "='1'");

                if(resultRow.Count() > 0)
                {
                    newDt = resultRow.CopyToDataTable();

                    //ブロック別属性がブロック別を含む場合
                    string blockFlg = newDt.Select(TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID + "='" + Cmb_UseZokuseiGroup.SelectedValue.ToString() + "'").Count() > 0 ? "1" : "0";

                    if(blockFlg == "1")
                    {
                        // If the block combo still has FirstBlank set, it is turned off and the
                        // index reassigned to raise the block handler. The flag check after that
                        // leaves this handler if the flag is still raised at that point.
                        if (Cmb_UseBlockNum.FirstBlank)
                        {
                            //再度、イベントを発生させる
                            Cmb_UseBlockNum.FirstBlank = false;
                            Cmb_UseBlockNum.SelectedIndex = Cmb_UseBlockNum.SelectedIndex;

                            if (_noEventFlg)
                            {
                                return;
                            }
                        }

                        // Block-specific rows are narrowed to the number shown in Cmb_UseBlockNum.
                        // BLOCK_NUM is compared unquoted here, so text 3 gives the filter
                        // BLOCK_NUM=3.
                        _setZokuseiKomokuList = newDt.Select(TBM_ZOKUSEI_GROUP.BLOCK_NUM + "=" + Cmb_UseBlockNum.Text).CopyToDataTable();
                        bZokuseiList = true;
                    }
                }
            }
            string zokuseiGroupId = "";
            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                req.WebAPI = WebAPIDefine.BATCH0006;
                req.ProcId = ProcDefine.INIT;
                req.addPostData(TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID, Cmb_UseZokuseiGroup.SelectedValue.ToString());
                req.addPostData("getDataListOnly", false);
                req.addPostData("isBlockZokuseiList", bZokuseiList);

                //Json送る直前にperfOp（性能計測）終了
                Comm_PerfLogging.end();
                Boolean success = await req.DoPostAsync(false);
                if (success)
                {
                    if (DmsMessage.IsCanContinu(req.ResMessageId))
                    {
                        // The whole reply is read as a DataSet so the group, output item and
                        // setubi item tables can each be taken by table name.
                        DataSet resDataSet = JsonConvert.DeserializeObject<DataSet>(req.ResJson);
                        DataTable tble = resDataSet.Tables[TBM_ZOKUSEI_GROUP.TableName];
                        if (tble != null && tble.Rows.Count > 0)
                        {
                            zokuseiGroupId = tble.Rows[0][TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID].ToString();

                            // The group combo is refilled only when the reply's first group id
                            // differs from its text. The flag is raised first, so
                            // Cmb_ZokuseiGroup_SelectedIndexChanged ignores the refill.
                            if (zokuseiGroupId != Cmb_ZokuseiGroup.Text)
                            {
                                _noEventFlg = true;
                                Cmb_ZokuseiGroup.setDataTable(tble, "ZOKUSEI_GROUP_NAME", TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID);
                            }
                        }
                        else
                        {
                            // An empty group table turns the block-specific path off, so the
                            // non-block branch below runs instead.
                            bZokuseiList = false;
                        }

                        tble = resDataSet.Tables[DM_OUT_ZOKUSEI_KOMOKU.TableName];
                        if(tble!=null && tble.Rows.Count > 0)
                        {
                            _outZokuseiKomokuList = tble;
                            setZokuseiKomokuCombo(bZokuseiList);
                        }
                        else
                        {
                            // Without output items the handler shows E0008 and stops before any
                            // per-block table is touched.
                            DMSMessageBox.ShowMessage(MessageId.ID.E0008);
                            _noEventFlg = false;
                            return;
                        }

                        if (!bZokuseiList)  //ブロック毎属性以外は前回選択した属性項目を選択する
                        {
                            _noEventFlg = true;
                            //採番ルール採番区分、採番データタイプ、採番固定値を取得
                            tble = resDataSet.Tables[DM_SETUBI_ZOKUSEI_KOMOKU.TableName];

                            if(tble!=null && tble.Rows.Count > 0)
                            {
                                DataRow[] childRules = _setZokuseiKomokuList.Select(TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID + "='" + Cmb_UseZokuseiGroup.Text + "'");
                                // A group with no saved rows gets one row per reply row, numbered
                                // by position: reply row 0 becomes BLOCK_NUM '1', row 1 becomes
                                // '2', and so on.
                                if (childRules.Count() == 0) //初めて属性グループを選択した場合
                                {
                                    //前回・今回使用属性項目設定値設定
                                    for (int i = 0; i < tble.Rows.Count; i++)
                                    {
                                        DataRow nwrow = _setZokuseiKomokuList.NewRow();

                                        nwrow[TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID] = Cmb_UseZokuseiGroup.Text;
                                        nwrow[TBM_ZOKUSEI_GROUP.BLOCK_NUM] = (i + 1).ToString();
                                        nwrow[TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_NAME] = tble.Rows[i][TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_NAME];
                                        nwrow["ZOKUSEI_NAME"] = tble.Rows[i]["ZOKUSEI_NAME"];
                                        nwrow["KBN_SETUBI"] = tble.Rows[i]["KBN_SETUBI"];
                                        nwrow["SYMBOL"] = tble.Rows[i]["SYMBOL"];
                                        nwrow["OUT_ZOKUSEI_NUM"] = tble.Rows[i]["OUT_ZOKUSEI_NUM"];
                                        nwrow["ZOKUSEI_NUM"] = tble.Rows[i]["ZOKUSEI_NUM"];

                                        _setZokuseiKomokuList.Rows.Add(nwrow);
                                    }
                                }
                                else
                                {
                                    // For a group that already has rows, only KBN_SETUBI is
                                    // refreshed. Reply row i is matched to the saved rows with
                                    // BLOCK_NUM i+1, and their other saved values are kept.
                                    for (int i = 0; i < tble.Rows.Count; i++)
                                    {
                                        DataRow[] result = _setZokuseiKomokuList.Select(TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID + "='" + Cmb_UseZokuseiGroup.Text + "'" + " and " + "BLOCK_NUM" + "='" + (i + 1).ToString() + "'");
                                        if (result.Count() > 0)
                                        {
                                            foreach (DataRow row in result)
                                            {
                                                //採番ルール採番区分
                                                row["KBN_SETUBI"] = tble.Rows[i]["KBN_SETUBI"];
                                            }
                                        }
                                    }
                                }

                                // Both fields now refer to the same table, so later writes through
                                // _setZokuseiSelectList also edit _setZokuseiKomokuList.
                                _setZokuseiSelectList = _setZokuseiKomokuList;
                                _bfUseZokuseiGroup = Cmb_UseZokuseiGroup.Text;
                            }
                        }
                        else
                        {
                            _noEventFlg = true;
                            //前回のブロック属性を適用しない。
                            _setZokuseiKomokuList = newDt.Select(TBM_ZOKUSEI_GROUP.BLOCK_NUM + "=" + Cmb_UseBlockNum.Text).CopyToDataTable();
                            _setZokuseiSelectList = _setZokuseiKomokuList;
                            _bfUseZokuseiGroup = Cmb_UseZokuseiGroup.Text;

                            changeZokuzeiData(resDataSet, TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID);
                        }

                        // The selected block's kind combo is set to KBN_SETUBI from the row for
                        // this group and block. If no row matches, or getControl returns null, the
                        // combo is left unchanged.
                        DataRow[] setRow = _setZokuseiSelectList.Select(TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID + "='" + Cmb_UseZokuseiGroup.SelectedValue.ToString() + "'" + " and " + "BLOCK_NUM" + "='" + Cmb_UseBlockNum.SelectedValue.ToString() + "'");
                        if (setRow.Count() > 0)
                        {
                            Control kbnCtl;
                            kbnCtl = getControl(Cmb_UseBlockNum.SelectedValue.ToString(), CTL_CMB_KIND_NAME);
                            if (kbnCtl != null)
                                ((DmsComboBox)kbnCtl).SelectedValue = setRow[0]["KBN_SETUBI"].ToString();
                        }

                        // Items are cleared before setDataTable rebinds the item combo to the
                        // output item list stored above.
                        Cmb_ZokuseiKomoku.Items.Clear();
                        Cmb_ZokuseiKomoku.setDataTable(_outZokuseiKomokuList, TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_NAME, TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID);

                        dispKind();

                        _noEventFlg = false;
                    }
                }
            }
        }

        /// <summary>
        /// 属性グループ変更
        /// </summary>
        private async void Cmb_ZokuseiGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_noEventFlg)
            {
                return;
            }

                // zokuseiGroupId is not reassigned in this handler, so the DataView filter below
                // compares against its initial value while sorting the groups by id for the used
                // group combo.
                string zokuseiGroupId = "";
            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                req.WebAPI = WebAPIDefine.BATCH0006;
                req.ProcId = ProcDefine.INIT;
                req.addPostData(TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID, Cmb_ZokuseiGroup.SelectedValue.ToString());
                req.addPostData("getDataListOnly", false);
                req.addPostData("isBlockZokuseiList", false);

                Boolean success = await req.DoPostAsync(true);
                if (success)
                {
                    if (DmsMessage.IsCanContinu(req.ResMessageId))
                    {
                        DataSet resDataSet = JsonConvert.DeserializeObject<DataSet>(req.ResJson);
                        DataTable tble = resDataSet.Tables[TBM_ZOKUSEI_GROUP.TableName];
                        if (tble != null && tble.Rows.Count > 0)
                        {
                            tble = new DataView(tble, "ZOKUSEI_GROUP_ID <> '" + zokuseiGroupId + "'", "ZOKUSEI_GROUP_ID", DataViewRowState.CurrentRows).ToTable();
                            Cmb_UseZokuseiGroup.setDataTable(tble, "ZOKUSEI_GROUP_NAME", TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID);
                        }

                        tble = resDataSet.Tables[DM_OUT_ZOKUSEI_KOMOKU.TableName];
                        if (tble != null && tble.Rows.Count > 0)
                        {
                            // The flag is raised before setRow so that combo changes setRow makes
                            // are ignored. The lookup uses the stored _outZokuseiKomokuList, not
                            // the output item table in this reply.
                            _noEventFlg = true;
                            //定数、データタイプ、採番固定値を取得
                            if (_outZokuseiKomokuList != null)
                            {
                                DataRow[] result = _outZokuseiKomokuList.Select(TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID + "='" + Cmb_ZokuseiGroup.SelectedValue.ToString() + "'");
                                if (result.Count() > 0)
                                {
                                    setRow(result[0]);
                                }
                            }
                        }
                        else
                        {
                            DMSMessageBox.ShowMessage(MessageId.ID.E0008);
                            _noEventFlg = false;
                            return;
                        }

                        _noEventFlg = true;

                        //属性グループIDを書き戻す
                        DataRow[] targetRows = _setZokuseiSelectList.Select(TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID + "='" + Cmb_UseZokuseiGroup.SelectedValue.ToString() + "'" + " and " + "BLOCK_NUM" + "='" + Cmb_UseBlockNum.SelectedValue.ToString() + "'");
                        // Only the first row matching the used group and selected block receives
                        // the chosen group id.
                        if (targetRows.Count() > 0)
                        {
                            targetRows[0][TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID] = Cmb_ZokuseiGroup.SelectedValue.ToString();
                        }

                        //出力属性項目を再設定する
                        setZokuseiKomokuCombo();

                        // The flag is cleared before dispKind here, so control events raised while
                        // dispKind runs are not suppressed by _noEventFlg.
                        _noEventFlg = false;
                        dispKind();

                        _noEventFlg = false;
                    }
                }
            }
        }

        /// <summary>
        /// 属性使用ブロック番号変更
        /// </summary>
        private void Cmb_UseBlockNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A FirstBlank combo has no block chosen yet, so there is nothing to save or load.
            if (_noEventFlg || Cmb_UseBlockNum.FirstBlank)
            {
                return;
            }

            // A missing or column-less select list falls back to the komoku table itself and
            // shares its instance from then on.
            if (_setZokuseiSelectList == null || _setZokuseiSelectList.Columns.Count == 0)
            {
                _setZokuseiSelectList = _setZokuseiKomokuList;
            }

            _noEventFlg = true;
            //前ブロックを画面表示値を格納する
            saveCtlData(_bfUseZokuseiGroup);
            _bfUseZokuseiGroup = Cmb_UseZokuseiGroup.Text;

            //属性選択コンボボックスの値を設定する
            DataRow[] setRow = _setZokuseiSelectList == null || !hasBlockKey(_setZokuseiSelectList) ? new DataRow[0] : _setZokuseiSelectList.Select(TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID + "='" + Cmb_UseZokuseiGroup.SelectedValue.ToString() + "'" + " and " + "BLOCK_NUM" + "='" + Cmb_UseBlockNum.SelectedValue.ToString() + "'");
            if (setRow.Count() > 0)
            {
                Control kbnCtl;
                kbnCtl = getControl(Cmb_UseBlockNum.SelectedValue.ToString(), CTL_CMB_KIND_NAME);
                if (kbnCtl != null)
                    ((DmsComboBox)kbnCtl).SelectedValue = setRow[0]["KBN_SETUBI"].ToString();
            }

            //項目操作処理
            beforeCtlSet();
            dispKind();

            _noEventFlg = false;
        }

        /// <summary>
        /// 初期データ取得
        /// </summary>
        private bool getInitData()
        {
            // The post is waited on synchronously through Result, because the Load handler calls
            // this method without await.
            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                req.WebAPI = WebAPIDefine.BATCH0006;
                req.ProcId = ProcDefine.INIT;

                Task<bool> postTask = req.DoPostAsync(true, "");
                if (postTask.Result)
                {
                    // A reply that cannot continue closes the form, and the false return makes
                    // Load skip the data display.
                    if (!DmsMessage.IsCanContinu(req.ResMessageId))
                    {
                        base.Close();
                        return false;
                    }
                    _noEventFlg = true;

                    //採番ルールコンボボックス設定
                    Cmb_SaibanRule.setJsonDataList(REQ_PARAMS.SaibanIdList.ToString(), req.ResJson, TBM_SAIBAN.SAIBAN_NAME.ToString(), TBM_SAIBAN.SAIBAN_ID.ToString());
                    _zokuseiGroupList = req.DeserializeObject<DataTable>(REQ_PARAMS.ZokuseiGroupList.ToString());

                    //ブロック別以外の属性グループを使用属性グループに設定
                    bool hasGroup = false;
                    // Only groups with BLOCK_ZOKUSEI_FLG '0' go into the used group combo;
                    // block-specific groups stay in _zokuseiGroupList for the used group handler.
                    // If no such group exists, E0008 is shown and the form closes.
                    if (_zokuseiGroupList != null && _zokuseiGroupList.Rows.Count > 0)
                    {
                        DataRow[] groupRows = _zokuseiGroupList.Select(TBM_ZOKUSEI_GROUP.BLOCK_ZOKUSEI_FLG.ToString() + "='0'");
                        if (groupRows.Length != 0)
                        {
                            Cmb_UseZokuseiGroup.setDataTable(groupRows.CopyToDataTable(), COLUMNS.ZOKUSEI_GROUP_NAME.ToString(), TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID.ToString());
                            hasGroup = true;
                        }
                    }
                    if (!hasGroup)
                    {
                        DMSMessageBox.ShowMessage("E0008");
                        base.Close();
                        return false;
                    }

                    // The kind combos, date formats, block-number combo and server date are all
                    // set while the flag is still raised.
                    initComboBox(req);
                    _dateFormatList = req.DeserializeObject<DataTable>(REQ_PARAMS.DateFormatList.ToString());
                    makeUserBlockNum();
                    _sysdate = req.DeserializeObject<string>(REQ_PARAMS.Sysdate.ToString());
                    _noEventFlg = false;
                }
            }
            return true;
        }

        /// <summary>
        /// 区分コンボボックス設定
        /// </summary>
        private void initComboBox(DmsWebRequest req)
        {
            // All nine kind combos are bound to the same ValueKbnList in the reply, so every block
            // offers the same choices.
            Cmb_Kind1.setJsonDataList(REQ_PARAMS.ValueKbnList.ToString(), req.ResJson, COLUMNS.KOMOKU_NAME.ToString(), TBM_KUBUN.KOMOKU_VALUE.ToString());
            Cmb_Kind2.setJsonDataList(REQ_PARAMS.ValueKbnList.ToString(), req.ResJson, COLUMNS.KOMOKU_NAME.ToString(), TBM_KUBUN.KOMOKU_VALUE.ToString());
            Cmb_Kind3.setJsonDataList(REQ_PARAMS.ValueKbnList.ToString(), req.ResJson, COLUMNS.KOMOKU_NAME.ToString(), TBM_KUBUN.KOMOKU_VALUE.ToString());
            Cmb_Kind4.setJsonDataList(REQ_PARAMS.ValueKbnList.ToString(), req.ResJson, COLUMNS.KOMOKU_NAME.ToString(), TBM_KUBUN.KOMOKU_VALUE.ToString());
            Cmb_Kind5.setJsonDataList(REQ_PARAMS.ValueKbnList.ToString(), req.ResJson, COLUMNS.KOMOKU_NAME.ToString(), TBM_KUBUN.KOMOKU_VALUE.ToString());
            Cmb_Kind6.setJsonDataList(REQ_PARAMS.ValueKbnList.ToString(), req.ResJson, COLUMNS.KOMOKU_NAME.ToString(), TBM_KUBUN.KOMOKU_VALUE.ToString());
            Cmb_Kind7.setJsonDataList(REQ_PARAMS.ValueKbnList.ToString(), req.ResJson, COLUMNS.KOMOKU_NAME.ToString(), TBM_KUBUN.KOMOKU_VALUE.ToString());
            Cmb_Kind8.setJsonDataList(REQ_PARAMS.ValueKbnList.ToString(), req.ResJson, COLUMNS.KOMOKU_NAME.ToString(), TBM_KUBUN.KOMOKU_VALUE.ToString());
            Cmb_Kind9.setJsonDataList(REQ_PARAMS.ValueKbnList.ToString(), req.ResJson, COLUMNS.KOMOKU_NAME.ToString(), TBM_KUBUN.KOMOKU_VALUE.ToString());
        }

        /// <summary>
        /// 属性使用ブロック番号コンボボックス作成（1～9）
        /// </summary>
        private void makeUserBlockNum()
        {
            // The value column and the display column both hold the block number, so row 3 stores
            // 3 in each; the loop bound of 10 yields rows 1 through 9.
            DataTable blockTable = new DataTable();
            blockTable.Columns.Add(TBM_KUBUN.KOMOKU_VALUE.ToString(), typeof(string));
            blockTable.Columns.Add(COLUMNS.KOMOKU_NAME.ToString(), typeof(string));

            for (int blockNo = 1; blockNo < 10; blockNo++)
            {
                DataRow row = blockTable.NewRow();
                row[TBM_KUBUN.KOMOKU_VALUE.ToString()] = blockNo;
                row[COLUMNS.KOMOKU_NAME.ToString()] = blockNo;
                blockTable.Rows.Add(row);
            }

            // FirstBlank is set false before binding. Both the block-number handler and the used
            // group handler check this flag to decide whether a block has been chosen.
            Cmb_UseBlockNum.FirstBlank = false;
            Cmb_UseBlockNum.setDataTable(blockTable, COLUMNS.KOMOKU_NAME.ToString(), TBM_KUBUN.KOMOKU_VALUE.ToString());
        }
    }
}
