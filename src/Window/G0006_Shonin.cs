/*
 * Runs the approval-status search dialog: at load it queries the server with the default
 * conditions, keeps the returned column definitions and rows, and shows them in the result grid.
 * The search button and the CSV menu entry both run checkInput, then setSearchParameters, which
 * turns the radio buttons, status check boxes, request id and date ranges into request parameters.
 * shoninStatusColumns is set only by the load request, and setSpread uses it to rebuild the grid
 * after every search. Right-clicking a data row shows a context menu whose entries depend on the
 * user's access rights. isOpen and isRefresh carry state from the load and the child dialogs to
 * the Shown and FormClosed handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.Common;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Validation;
using Stec.Common.Exception;
using Stec.Common.Log;
using Stec.Common.Utility;
using static DrawingManagementCommon.Const.DmsCommonConstValue;

namespace DrawingManagement.Window
{
  /// <summary>
  ///承認ダイアログ
  /// </summary>
  public partial class G0006_Shonin : DmsBaseForm
  {
    /// <summary>
    /// Built again by initContextMenu each time initSpread runs; the grid's right-click handler
    /// shows it.
    /// </summary>
    private ContextMenuStrip context;

    /// <summary>
    /// 承認状況リスト
    /// </summary>
    protected DataTable shoninStatusList;

    /// <summary>
    /// 依頼申請メニュー
    /// </summary>
    private ToolStripItem shinseiMenuItem;

    /// <summary>
    /// 進捗メニュー
    /// </summary>
    private ToolStripItem indicatorMenuItem;

    /// <summary>
    /// CSV出力メニュー
    /// </summary>
    private ToolStripItem csvOutputMenuItem;

    /// <summary>
    /// 一覧サービス項目リスト
    /// </summary>
    private List<DrawingManagementCommon.Zokusei.ZokuseiKomoku> shoninStatusColumns;

    /// <summary>
    /// リクエストデータ
    /// </summary>
    private enum REQ_PARAMS
    {
      /// <summary>
      /// The member names, through ToString(), are the keys used to read values out of the server
      /// response.
      /// </summary>
      MessegeId,
      MessegeArgs,
      ShoninStatusList,
      ColumnsInfoList,
    }

    /// <summary>
    /// 承認状況
    /// </summary>
    private class Status
    {
      /// <summary>
      /// 承認中
      /// </summary>
      public const string IN_APPROVAL = "1";

      /// <summary>
      /// 承認済
      /// </summary>
      public const string APPROVED = "2";

      /// <summary>
      /// 差戻し
      /// </summary>
      public const string REMANDED = "3";
    }

    /// <summary>
    /// 申請画面再表示有無
    /// </summary>
    protected bool isRefresh = false;

    /// <summary>
    /// 画面表示可否
    /// </summary>
    private bool isOpen = false;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public G0006_Shonin()
    {
      // Only builds the controls; every server call waits for the Load event.
      InitializeComponent();
    }

    // Prcess Start ---------------------------------------------------------------

    /*
     * 承認画面ロードイベント
     */
    private async void G0006_Shonin_Load(object sender, System.EventArgs e)
    {
      // Any exception here leaves isOpen false, so the Shown handler closes the form.
      try
      {
        // 初期処理
        initControl();
      }
      catch (Exception ex)
      {
        // 全ての例外ログ出力
        await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
      }
    }

    /// <summary>
    /// 画面初期化
    /// </summary>
    private void initControl()
    {
      // The grid, labels and default conditions must be set before setSearchParameters reads the
      // controls. At this point the request id and date boxes are still empty, so only the user
      // flag and status list are sent.
      using (var req = new DmsWebRequest(this))
      {
        // 一覧初期化
        initSpread();
        // ラベル初期化
        initLabels();
        // フォーム初期化
        setControlStatus();

        // Same API as the search button, but with the Load process id.
        req.WebAPI = WebAPIDefine.GetShoninStatusList;
        req.ProcId = ProcDefine.Load;
        req.Language = SystemVariable.ApplicationLanguage;
        // 検索パラメータセット
        setSearchParameters(req);
        // リクエスト送信
        var result = req.DoPostAsync();
        // Blocks until the response arrives, so the grid is filled before Load returns.
        result.Wait();

        if (result.Result)
        {
          // An empty response message id is the only case that sets isOpen. Any other message id,
          // or a failed post, leaves the form to be closed on Shown.
          if (string.IsNullOrWhiteSpace(req.ResMessageId))
          {
            // 正常終了の場合
            isOpen = true;
            // リクエストデータ(サービス項目リスト)から取得する
            shoninStatusColumns = req
                              .DeserializeObject<List<DrawingManagementCommon.Zokusei.ZokuseiKomoku>>(REQ_PARAMS.ColumnsInfoList.ToString());
            // Kept in the field because loadShinseiGamen later maps the selected grid row back to
            // this table by index.
            shoninStatusList = req.DeserializeObject<DataTable>(REQ_PARAMS.ShoninStatusList.ToString());
            // 一覧セット
            setSpread(shoninStatusList);
          }
        }
      }
    }

    /*
     * 一覧初期化
     */
    private void initSpread()
    {
      // Fpspreadの初期化
      FarPoint.Win.Spread.SheetView sheet = Spr_Result.ActiveSheet;
      // Clears any cells from an earlier load before the columns are rebuilt.
      sheet.ClearRange(0, 0, sheet.Rows.Count, sheet.Columns.Count, false);       // Sheet初期化
      sheet.RowHeader.Visible = false;                                            // 行ヘッダ非表示
      // Row mode makes a click select the whole row, which loadShinseiGamen relies on when it
      // reads the first selection's row.
      sheet.OperationMode = FarPoint.Win.Spread.OperationMode.RowMode;            // 1クリックで行を選択できるようになる

      // コンテキストメニューの初期化
      initContextMenu();

      // Both header settings give the column header plain system colours with visual styles off.
      Spr_Result.PaintSelectionHeader = false;
      // ヘッダーの色を任意で変更する
      FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer headerRenderer = new FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer(System.Drawing.SystemColors.Control, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.Control, false);
      headerRenderer.VisualStyles = FarPoint.Win.VisualStyles.Off;
      // The renderer goes on the header default style, so setSpread's per-column header cells
      // inherit it.
      sheet.ColumnHeader.DefaultStyle.Renderer = headerRenderer;
    }

    /*
     * ラベル初期化
     */
    private void initLabels()
    {
      // These captions replace the fixed texts set in the designer with text in the application
      // language.
      Rad_RequestUserMe.Text = DmsLanguage.GetText(LabelId.Label_650);
      Rad_ShoninUserMe.Text = DmsLanguage.GetText(LabelId.Label_651);
      // The trailing colon puts the label next to the name boxes that follow in the same flow
      // panel.
      Rad_Etc.Text = DmsLanguage.GetText(LabelId.Label_410) + " : ";

      // 承認状況
      Chk_Approved.Text = DmsLanguage.GetText(LabelId.Label_576);
      Chk_Approving.Text = DmsLanguage.GetText(LabelId.Label_575);
      Chk_Remanded.Text = DmsLanguage.GetText(LabelId.Label_221);
    }

    /*
     * 画面制御
     */
    private void setControlStatus()
    {
      // 基底クラスの状態設定
      // 「起動時にすべてのコンポーネントを切替えない」、「parentGamenなし」、「コンポーネント更新不可」
      SetEnabled(true, false);

      // 依頼検索条件の初期状態
      Rad_RequestUserMe.Checked = true;
      // These defaults mean the first load searches for the user's own requests that are still in
      // approval.
      Rad_ShoninUserMe.Checked = false;
      Rad_Etc.Checked = false;

      // 申請者、承認者テキストの状態変更
      Txt_ShoninIraiName.Enabled = false;
      // The name boxes start disabled because only the third radio button enables them.
      Txt_ShoninTantoName.Enabled = false;

      // 承認状況の初期状態
      Chk_Approving.Checked = true;
      // The default state passes checkInput, because one status box is checked.
      Chk_Approved.Checked = false;
      Chk_Remanded.Checked = false;

    }

    /*
     * コンテキストメニュー初期化
     */
    private void initContextMenu()
    {
      // コンテキストメニューの初期化
      context = new ContextMenuStrip();

      // 申請承認状況権限があるかチェック
      if (UserInfo.GetInstance().checkAccessLevelOver(FormId.SHINSEISYONIN_FORM, SECURITY.GENERAL))
      {
        // The request-screen entry is added only when the user passes the access check for that
        // form; otherwise the field stays null.
        shinseiMenuItem = context.Items.Add(DmsLanguage.GetText(LabelId.Label_709), null, loadShinseiGamen);
      }
      // 進捗確認権限があるかチェック
      if (UserInfo.GetInstance().checkAccessLevelOver(FormId.SHINCHOKU_FORM, SECURITY.GENERAL))
      {
        indicatorMenuItem = context.Items.Add(DmsLanguage.GetText(LabelId.Label_340), null, loadIndicatorGamen);
      }

      // CVS出力メニュー
      if (this.isAvailable())
      {
        // The CSV entry depends on the base form's isAvailable result instead of a per-form access
        // check.
        csvOutputMenuItem = context.Items.Add(DmsLanguage.GetText(LabelId.Label_51), null, printOutputCSV);
      }
    }

    /*
     * 承認画面クローズ処理
     */
    private async void G0006_Shonin_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
    {
      // isRefresh is set only by loadShinseiGamen. The owner must be a G0002_Main, or the cast
      // throws and the exception is reported.
      try
      {
        // 親画面のリフレッシュフラグがONの場合
        if (isRefresh)
        {
          // 申請状況一覧を再検索
          ((G0002_Main)(object)(Owner ?? OwnerForm)).Refresh(FOLDER_TYPE.ShoninStatusList);
        }
      }
      catch (Exception ex)
      {
        // 全ての例外ログ出力
        await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
      }
    }

    /// <summary>
    /// 【イベント】検索ボタンを押下したとき
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected virtual async void searchShoninStatusList(object sender, EventArgs e)
    {
      // A LogicException from checkInput skips the request entirely and ends up in the catch
      // below.
      try
      {
        // 入力チェック
        checkInput();

        using (var req = new DmsWebRequest(this))
        {
          // 承認一覧検索
          req.WebAPI = WebAPIDefine.GetShoninStatusList;
          // The process id tells the server this is a user search rather than the initial load.
          req.ProcId = ProcDefine.SearchShoninStatus;
          req.Language = SystemVariable.ApplicationLanguage;
          // 検索パラメータセット
          setSearchParameters(req);

          // リクエスト送信
          var result = req.DoPostAsync();
          // The grid is updated inside this handler, only after the response has been read.
          result.Wait();

          if (result.Result)
          {
            // メッセージID取得
            string messageId = req.ResMessageId;

            // A status-class message id, or any id other than Q0001, just reloads the grid from
            // the response.
            if (DmsMessage.IsStatusMessage(messageId))
            {
              shoninStatusList = req.DeserializeObject<DataTable>(REQ_PARAMS.ShoninStatusList.ToString());
              setSpread(shoninStatusList);
            }
            //先方確認依頼中の場合は、確認メッセージを表示
            else if (messageId == "Q0001")
            {
              // If the user answers anything but Yes, the grid keeps its previous rows.
              if (DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs) == DialogResult.Yes)
              {
                // The second post reuses the same request object, so all search parameters are
                // resent with this one extra flag.
                req.SetParams("IS_OK", "true");

                // リクエスト送信
                var result2 = req.DoPostAsync(false);
                // The false argument is passed to DoPostAsync on the second post only; what it
                // controls is defined in DmsWebRequest.
                result2.Wait();

                if (result2.Result)
                {
                  shoninStatusList = req.DeserializeObject<DataTable>(REQ_PARAMS.ShoninStatusList.ToString());
                  setSpread(shoninStatusList);
                }
              }
            }
            else
            {
              // Unlike the load path, a non-empty message id still refreshes the grid here.
              shoninStatusList = req.DeserializeObject<DataTable>(REQ_PARAMS.ShoninStatusList.ToString());
              setSpread(shoninStatusList);
            }
          }
        }
      }
      catch (Exception ex)
      {
        // 全ての例外ログ出力
        await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
      }
    }

    private void Rad_Etc_CheckedChanged(object sender, EventArgs e)
    {
      // Both name boxes follow the third radio button, so they are editable only while it is
      // selected.
      Txt_ShoninIraiName.Enabled = Txt_ShoninTantoName.Enabled = Rad_Etc.Checked;
      // Nullをセットすると文法で警告になるため、初期化に変更
      if (!Rad_Etc.Checked)
      {
        // Clearing the boxes when the option is turned off stops old names from showing again when
        // it is turned back on.
        Txt_ShoninIraiName.ResetText();
        Txt_ShoninTantoName.ResetText();
        Txt_ShoninIraiName.Refresh();
        Txt_ShoninTantoName.Refresh();
      }
    }

    /// <summary>
    /// Both TextChanged handlers only write the new text to the log.
    /// </summary>
    private void Txt_ShoninIraiName_TextChanged(object sender, EventArgs e)
    {
      StecLogger.Info(string.Format("TextChanged 承認依頼者={0}", Txt_ShoninIraiName.Text));
    }

    private void Txt_ShoninTantoName_TextChanged(object sender, EventArgs e)
    {
      StecLogger.Info(string.Format("TextChanged 承認者={0}", Txt_ShoninTantoName.Text));
    }

    /// <summary>
    /// 依頼申請メニューイベント
    /// </summary>
    /// 申請画面を開く
    protected virtual async void loadShinseiGamen(object sender, EventArgs e)
    {
      try
      {
        FarPoint.Win.Spread.SheetView sheet = Spr_Result.ActiveSheet;
        // The grid row index is used directly as the index into shoninStatusList. This holds
        // because the sheet is bound to that table and sorting is turned off in the designer.
        int actRow = sheet.GetSelections()[0].Row;
        DataRow selRow = shoninStatusList.Rows[actRow];

        // 選択した依頼番号
        string requestId = selRow["REQUEST_ID"].ToString();

        // The request dialog is created here but only shown if a temporary main form's openG0007
        // accepts it.
        G0007_Shinsei shinsei = new G0007_Shinsei(requestId);
        using (var main = new G0002_Main())
        {
          // 申請画面起動
          if (main.openG0007(shinsei))
          {
            // This call is modal, so isRefresh is read only after the user closes the request
            // dialog.
            shinsei.ShowDialog(this);
          }
        }

        // 結果を親画面に反映するため
        isRefresh = shinsei.isRefresh;

        // The flag is overwritten with the latest dialog's value. The re-search uses the current
        // conditions, and FormClosed later uses the same flag to refresh the owner.
        if (isRefresh)
        {
          // 承認状況検索
          searchShoninStatusList(Btn_Search, new System.EventArgs());
        }
        // The dialog is disposed here, after its isRefresh has been copied.
        shinsei.Dispose();
      }
      catch (Exception ex)
      {
        // 全ての例外ログ出力
        await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
      }
    }

    /// <summary>
    /// 進捗メニューイベント
    /// </summary>
    /// 進捗確認画面を開く
    private async void loadIndicatorGamen(object sender, System.EventArgs e)
    {
      try
      {
        // The progress dialog gets a fixed batch program, a fixed status string and an empty
        // input-date range, so it always opens with the same filter.
        G0008_Indicater indicater = new G0008_Indicater();
        indicater.prmProgram = EnumUtility.GetDescription(BATCH_ID.SYS_001);
        indicater.prmStatus = "0,1,9";
        indicater.prmTonyuDtFrom = "";
        indicater.prmTonyuDtTo = "";
        indicater.ShowDialog(this);
        indicater.Dispose();
      }
      catch (Exception ex)
      {
        // 全ての例外ログ出力
        await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
      }
    }

    /// <summary>
    /// CSV出力メニューイベント
    /// </summary>
    /// CSVファイルをオープンさせる
    private void printOutputCSV(object sender, EventArgs e)
    {
      // Errors here are shown to the user with ShowException instead of being sent to the server
      // like the other handlers.
      try
      {
        // 入力チェック
        checkInput();
        // SaveFileDialogクラスのインスタンスを作成
        SaveFileDialog sfd = new SaveFileDialog();
        // The dialog is shown only after checkInput passes, so invalid conditions never reach the
        // download.
        sfd.FileName = "";
        sfd.AddExtension = true;
        sfd.Filter = "csv file (*.csv)|*.csv";
        // If the user cancels, nothing is sent.
        if (sfd.ShowDialog() == DialogResult.OK)
        {
          // サーバへ送信検索（ボタンクリック）
          using (var req = new DmsWebRequest(this))
          {
            // CSV出力
            req.WebAPI = CustomWebAPI.CsvOutput;
            req.ProcId = ProcDefine.CSV;
            req.Language = SystemVariable.ApplicationLanguage;
            // 検索パラメータセット
            setSearchParameters(req);
            // The export sends the same parameters as the search, plus this screen type.
            req.SetParams("GamenType", "Shonin");

            // The chosen path is split into a folder and a file name for DoDownload. For example,
            // C:\out\list.csv gives C:\out and list.csv.
            var result = req.DoDownload(Path.GetDirectoryName(sfd.FileName), Path.GetFileName(sfd.FileName));
            result.Wait();

            // The file is opened only when the download reports success.
            if (result.Result)
            {
              // 保存したdownloadファイルを開く
              DrawingManagementCommon.Files.DmsRecordFile.OpenPath(sfd.FileName);
            }
          }
        }
      }
      catch (Exception ex)
      {
        ShowException(ex);
      }
    }

    /// <summary>
    /// リクエストに検索条件をセットする
    /// </summary>
    /// <param name="req"></param>
    private void setSearchParameters(DmsWebRequest req)
    {
      // Every condition is logged before anything is added to the request.
      StecLogger.Debug(string.Format("setSearchParameters 申請者が自分={0}", Rad_RequestUserMe.Checked.ToString()));
      StecLogger.Debug(string.Format("setSearchParameters 承認者が自分={0}", Rad_ShoninUserMe.Checked.ToString()));
      StecLogger.Debug(string.Format("setSearchParameters その他={0}", Rad_Etc.Checked.ToString()));
      StecLogger.Debug(string.Format("setSearchParameters 申請者={0}", Txt_ShoninIraiName.Text));
      StecLogger.Debug(string.Format("setSearchParameters 承認者={0}", Txt_ShoninTantoName.Text));
      StecLogger.Debug(string.Format("setSearchParameters 承認状況 承認中={0}", Chk_Approving.Checked.ToString()));
      StecLogger.Debug(string.Format("setSearchParameters 承認状況 承認済={0}", Chk_Approved.Checked.ToString()));
      StecLogger.Debug(string.Format("setSearchParameters 承認状況 差戻し={0}", Chk_Remanded.Checked.ToString()));
      // 申請者が自分の場合
      if (Rad_RequestUserMe.Checked)
      {
        // Radio buttons in one panel are exclusive, so at most one of the three branches adds
        // parameters.
        req.SetParams("REQUEST_USER_FLG", "1");
      }

      // 承認者が自分の場合
      if (Rad_ShoninUserMe.Checked)
      {
        req.SetParams("SHONIN_USER_FLG", "1");
      }

      // その他の場合
      if (Rad_Etc.Checked)
      {
        // Blank or whitespace-only names are left out rather than sent empty.
        if (!string.IsNullOrWhiteSpace(Txt_ShoninIraiName.Text))
        {
          req.SetParams("SHONIN_IRAI_NAME", Txt_ShoninIraiName.Text);
        }


        if (!string.IsNullOrWhiteSpace(Txt_ShoninTantoName.Text))
        {
          req.SetParams("SHONIN_TANTO_NAME", Txt_ShoninTantoName.Text);
        }
      }


      // 承認状況
      List<string> status = new List<string>();
      // Status codes are added in a fixed order. For example, if "in approval" and "remanded" are
      // checked, the list is ["1", "3"].
      if (Chk_Approving.Checked)
      {
        status.Add(Status.IN_APPROVAL);
      }

      if (Chk_Approved.Checked)
      {
        status.Add(Status.APPROVED);
      }

      if (Chk_Remanded.Checked)
      {
        status.Add(Status.REMANDED);
      }
      // The list is sent even when it is empty. checkInput allows an empty list only when a
      // request id is entered.
      req.SetParams("STATUS_LV_LIST", status);

      // 依頼ID
      if (!string.IsNullOrWhiteSpace(Txt_RequestId.Text))
      {
        // 依頼ID 10桁 画面テキストに反映
        Txt_RequestId.Text = string.Format("{0:D10}", long.Parse(Txt_RequestId.Text));

        // Before this, the id is zero-padded to ten digits and written back to the box: "123"
        // becomes "0000000123". long.Parse relies on checkInput having already accepted the text
        // as a number.
        req.SetParams("REQUEST_ID", Txt_RequestId.Text);
      }

      // 承認依頼日（自）
      if (!string.IsNullOrWhiteSpace(Date_ShoninIraiDtFrom.Text))
      {
        // Dates are sent as the controls' text, which the designer formats as yyyy/MM/dd.
        req.SetParams("SHONIN_IRAI_DT_FROM", Date_ShoninIraiDtFrom.Text);
      }

      // 承認依頼日（至）
      if (!string.IsNullOrWhiteSpace(Date_ShoninIraiDtTo.Text))
      {
        req.SetParams("SHONIN_IRAI_DT_TO", Date_ShoninIraiDtTo.Text);
      }

      // 承認日（自）
      if (!string.IsNullOrWhiteSpace(Date_ShoninDtFrom.Text))
      {
        req.SetParams("SHONIN_DT_FROM", Date_ShoninDtFrom.Text);
      }

      // 承認日（至）
      if (!string.IsNullOrWhiteSpace(Date_ShoninDtTo.Text))
      {
        req.SetParams("SHONIN_DT_TO", Date_ShoninDtTo.Text);
      }
    }

    /// <summary>
    /// 検索前入力チェック
    /// </summary>
    private void checkInput()
    {
      // Clearing every highlight first means only the fields that fail this run are shown in the
      // error colour.
      Txt_ShoninIraiName.ResetErrorColor();
      Txt_ShoninTantoName.ResetErrorColor();
      Txt_RequestId.ResetErrorColor();
      Date_ShoninIraiDtFrom.ResetErrorColor();
      Date_ShoninIraiDtTo.ResetErrorColor();
      Date_ShoninDtFrom.ResetErrorColor();
      Date_ShoninDtTo.ResetErrorColor();
      Chk_Approving.ResetErrorColor();
      Chk_Approved.ResetErrorColor();
      Chk_Remanded.ResetErrorColor();

      // 申請者
      if (!string.IsNullOrWhiteSpace(Txt_ShoninIraiName.Text))
      {
        // Both name lengths are checked against 256, the same value as the text boxes' MaxLength.
        Validator.ValidateLength(Lbl_ShoninIraiName.Text, Txt_ShoninIraiName, 256);
      }

      // 承認者
      if (!string.IsNullOrWhiteSpace(Txt_ShoninTantoName.Text))
      {
        Validator.ValidateLength(Lbl_ShoninTantoName.Text, Txt_ShoninTantoName, 256);
      }

      // 依頼ID
      if (string.IsNullOrWhiteSpace(Txt_RequestId.Text))
      {
        // 承認状態のいずれかのチェックがはずれている場合はエラー
        if (!Chk_Approving.Checked && !Chk_Approved.Checked && !Chk_Remanded.Checked)
        {
          // All three boxes are highlighted because none of them alone is at fault.
          Chk_Approving.SetErrorColor();
          Chk_Approved.SetErrorColor();
          Chk_Remanded.SetErrorColor();
          throw new LogicException("E0002", Lbl_ShoninStatus.Text);
        }
      }

      // 依頼ID
      if (!string.IsNullOrWhiteSpace(Txt_RequestId.Text))
      {
        // 半角数値チェック
        if (!NumberUtility.IsLongParse(Txt_RequestId.Text))
        {
          // The numeric check comes before the range check, so long.Parse below cannot fail.
          Txt_RequestId.SetErrorColor();
          throw new LogicException("E0006", Lbl_RequestId.Text, Txt_RequestId.Text);
        }
        // 依頼IDが0以下の場合はエラー
        if (!(long.Parse(Txt_RequestId.Text) > 0))
        {
          // Zero and negative ids are rejected. "0" fails here, and "1" is passed as the message
          // argument.
          Txt_RequestId.SetErrorColor();
          throw new LogicException("E0053", Lbl_RequestId.Text, "1");
        }
      }

      // 承認依頼日（自）
      if (!string.IsNullOrWhiteSpace(Date_ShoninIraiDtFrom.Text))
      {
        // The label text plus a _From or _To suffix tells the user which end of the range is
        // wrong.
        Validator.ValidateDateFormat(Lbl_ShoninIraiDate.Text + "_From", Date_ShoninIraiDtFrom, "yyyy/MM/dd");
      }

      // 承認依頼日（至）
      if (!string.IsNullOrWhiteSpace(Date_ShoninIraiDtTo.Text))
      {
        Validator.ValidateDateFormat(Lbl_ShoninIraiDate.Text + "_To", Date_ShoninIraiDtTo, "yyyy/MM/dd");
      }

      // 承認日（自）
      if (!string.IsNullOrWhiteSpace(Date_ShoninDtFrom.Text))
      {
        Validator.ValidateDateFormat(Lbl_ShoninDate.Text + "_From", Date_ShoninDtFrom, "yyyy/MM/dd");
      }

      // 承認日（至）
      if (!string.IsNullOrWhiteSpace(Date_ShoninDtTo.Text))
      {
        Validator.ValidateDateFormat(Lbl_ShoninDate.Text + "_To", Date_ShoninDtTo, "yyyy/MM/dd");
      }
    }

    /// <summary>
    /// 一覧にデータをセットする
    /// </summary>
    /// <param name="recordList"></param>
    private void setSpread(DataTable recordList)
    {
      // shoninStatusColumns must already be set by a successful load; each call rebuilds every
      // column from it.
      FarPoint.Win.Spread.SheetView sheet = Spr_Result.ActiveSheet;
      sheet.AutoGenerateColumns = false;      // 列自動生成しない

      // データが2件以上あるときエラーがでるのでnullをセットしてから再度クリアしておく
      sheet.DataSource = null;
      // The data source is cleared before the cells, and the row count is then reset to zero, so a
      // table from an earlier search is fully removed.
      sheet.ClearRange(0, 0, sheet.Rows.Count, sheet.Columns.Count, false);       // Sheet初期化
      // columnとrow数をかい(init 一度やっておく)
      sheet.RowCount = 0;

      // Grid column i is bound to the field named by the i-th column definition, and gets its
      // header text and width from that definition.
      sheet.ColumnCount = shoninStatusColumns.Count;
      for (int i = 0; i < sheet.ColumnCount; i++)
      {
        var column = shoninStatusColumns[i];

        // データ列に列番号,サービス項目コードをバインド
        sheet.BindDataColumn(i, column.ZOKUSEI_KOMOKU_ID);
        // ヘッダーの設定
        sheet.ColumnHeader.Cells[0, i].Text = column.ZOKUSEI_KOMOKU_NAME;
        sheet.ColumnHeader.Cells[0, i].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;

        int columnWidth = column.WIDTH;

        sheet.SetColumnWidth(i, columnWidth);

        // A width of zero or less marks a hidden column; the data is still bound.
        if (columnWidth <= 0)
        {
          // 隠し項目はセルの幅を0に
          sheet.Columns[i].Visible = false;
        }

        // Each definition creates its own cell type. Only text cells get the fixed 1024-character,
        // multi-line settings below.
        var cellType = column.createZokuseiCellType();

        // TextCellTypeの場合のデフォルト設定
        // ※　ドメインにMAX文字数、改行可否の情報を持たない為
        //    コードで直接セットしています。
        if (cellType is FarPoint.Win.Spread.CellType.TextCellType textCellType)
        {
          // This limit and the multi-line flag are set here in code.
          textCellType.MaxLength = 1024;
          textCellType.Multiline = true;
          cellType = textCellType;
        }

        sheet.Columns[i].CellType = cellType;
      }

      // データのセット
      if (recordList != null && recordList.Rows.Count > 0)
      {
        // An empty or null table leaves the sheet at zero rows, without a data source.
        sheet.DataSource = recordList;
      }

      // 行の高さを自動調整
      for (int i = 0; i < sheet.RowCount; i++)
      {
        // Each row is given its preferred height, so multi-line text cells show in full.
        sheet.SetRowHeight(i, (int)sheet.GetPreferredRowHeight(i));
      }

    }

    /// <summary>
    /// 一覧クリック
    /// </summary>
    private async void Spr_Result_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
    {

      // Only a right click outside the column header opens the menu. With row mode on, that click
      // also selects the row the menu entries act on.
      try
      {
        FarPoint.Win.Spread.SheetView sheet = Spr_Result.ActiveSheet;

        // 右クリックの場合はコンテキストメニューを表示
        if (e.Button == MouseButtons.Right && !e.ColumnHeader)
        {
          // The menu opens at the click position within the grid.
          context.Show(Spr_Result, e.X, e.Y);
        }
      }
      catch (Exception ex)
      {
        // 全ての例外ログ出力
        await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
      }

    }

    /// <summary>
    /// 画面表示後
    /// 権限が無い場合は終了する
    /// </summary>
    private void G0006_Shonin_Shown(object sender, EventArgs e)
    {
      // Close is skipped in the designer, where Load never ran and isOpen would always be false.
      if (DesignMode) return;
      // Closing here, after the form is shown, ends the dialog when the load request failed,
      // returned a message, or threw.
      if (!isOpen) Close();
    }
  }
}
