/*
 * A settings dialog for a numbering setup: initial value, maximum, digit count, increment,
 * suppress character and cycle flag. The caller sets the string properties before showing the
 * form, the Load handler copies them into the controls, and OK copies the control values back and
 * sets okFlg to "1" before closing. Cancel, or closing any other way, leaves okFlg at "0", so the
 * caller should read the properties only when okFlg is "1". Whether the fields can be edited
 * depends on noEditFlg first and then on startStopId.
 */
using System;
using System.Data;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Const;

namespace DrawingManagement.Window
{
    public partial class M0006_SaibanValue : DrawingManagementCommon.FormControl.DmsBaseForm
	{
		#region enum
		/// <summary>
		/// Names the display column of the table built for Cmb_Keta.
		/// </summary>
		private enum COLUMNS
		{
			KOMOKU_NAME,
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// When true, the form is read-only whatever startStopId holds.
		/// </summary>
		public bool noEditFlg { get; set; }
		#endregion

		#region プロパティ
		/// <summary>
		/// 起動時IDプロパティ
		/// </summary>
		public LabelId startStopId { get; set; }

		/// <summary>
		/// Ok設定フラグプロパティ
		/// </summary>
		public string okFlg { get; set; }

		/// <summary>
		/// 桁数プロパティ
		/// </summary>
		public string keta { get; set; }

		/// <summary>
		/// 初期値プロパティ
		/// </summary>
		public string initVal { get; set; }

		/// <summary>
		/// 最大値プロパティ
		/// </summary>
		public string maxVal { get; set; }

		/// <summary>
		/// 加算値プロパティ
		/// </summary>
		public string addVal { get; set; }

		/// <summary>
		/// サイクルプロパティ
		/// </summary>
		public string cycleFlg { get; set; }

		/// <summary>
		/// 抑止文字プロパティ
		/// </summary>
		public string suppressChar { get; set; }
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public M0006_SaibanValue()
        {
            InitializeComponent();
        }
		#endregion

		#region メソッド
		#region フォームロード
		private async void M0006_SaibanValue_Load(object sender, EventArgs e)
		{
			try
			{
				// Resetting okFlg here means a form closed without pressing OK reports "0", even
				// if the caller set it earlier.
				this.okFlg = "0";//デフォルト値も設定しておく
				// 入力桁数作成
				this.makeKetaNum();

				// 情報引き継ぎ
				this.Txt_InitValue.Text = initVal;
				this.Txt_MaxValue.Text = maxVal;
				// This works only after makeKetaNum has filled the combo; keta must be one of "1"
				// to "9" to select an item.
				this.Cmb_Keta.SelectedValue = keta;
				this.Txt_AddValue.Text = addVal;
				this.Txt_SuppressChar.Text = suppressChar;
				// Only the exact value "1" checks the box; null, empty or any other text leaves it
				// unchecked.
				if (!string.IsNullOrWhiteSpace(cycleFlg) && cycleFlg.Equals("1"))
				{
					this.Chk_IsCycle.Checked = true;
				}
				else
				{
					this.Chk_IsCycle.Checked = false;
				}

				//コントローラの使用可不可を設定する。
				setEnabledControl();

			}
			catch (Exception ex)
			{
				// Exceptions in these async void handlers are reported here instead of escaping to
				// the message loop.
				await DrawingManagementCommon.Error.DmsSendException.doAsync(ex, DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, this.Name);
			}
		}
		#endregion

		#region 最大値欄リーブ
		/// <summary>
		/// 最大値欄リーブ処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private async void Txt_MaxValue_Leave(object sender, EventArgs e)
		{
			try
			{
				// 入力桁数自動選択
				int maxLength = ((DrawingManagementCommon.FormControl.DmsTextBox)sender).Text.Length;
				// An empty field leaves the current selection as it is. Since MaxLength is 9, a
				// length such as 4 (for "9999") always falls within the items 1 to 9.
				if (maxLength > 0)
				{
					this.Cmb_Keta.SelectedValue = maxLength;
				}
			}
			catch (Exception ex)
			{
				await DrawingManagementCommon.Error.DmsSendException.doAsync(ex, DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, this.Name);
			}
		}
		#endregion

		#region OKボタンクリック
		/// <summary>
		/// OKボタンクリック処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private async void Btn_Ok_Click(object sender, EventArgs e)
		{
			try
			{
				//入力した値をプロパティにセットする。
				this.initVal = this.Txt_InitValue.Text;
				this.maxVal = this.Txt_MaxValue.Text;
				// If nothing is selected, ToString throws. initVal and maxVal are already
				// overwritten by then, but okFlg stays "0" and the form stays open.
				this.keta = this.Cmb_Keta.SelectedValue.ToString();
				this.addVal = this.Txt_AddValue.Text;
                this.suppressChar = this.Txt_SuppressChar.Text;

                // Writes the same "1"/"0" convention that Load reads.
                this.cycleFlg = this.Chk_IsCycle.Checked ? "1" : "0";

				// Set only after every value is copied, so "1" means the properties are complete.
				this.okFlg = "1";

				this.Close();
			}
			catch (Exception ex)
			{
				await DrawingManagementCommon.Error.DmsSendException.doAsync(ex, DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, this.Name);
			}
		}
		#endregion

		#region キャンセルボタンクリック
		/// <summary>
		/// キャンセルボタンクリック処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private async void Btn_Cancel_Click(object sender, EventArgs e)
		{
			try
			{
				this.okFlg = "0";
				this.Close();
			}
			catch (Exception ex)
			{
				await DrawingManagementCommon.Error.DmsSendException.doAsync(ex, DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, this.Name);
			}
		}
		#endregion

		#region 入力桁数作成
		/// <summary>
		/// comboBoxに入力桁数を作成する。
		/// </summary>
		private void makeKetaNum()
		{
			//データテーブルを作成する
			var mainTable = new DataTable();
			// Both columns hold the same number i, so each item's value and its display text are
			// both 1 to 9.
			mainTable.Columns.Add(TBM_KUBUN.SUB_CODE.ToString(), typeof(string));
			mainTable.Columns.Add(COLUMNS.KOMOKU_NAME.ToString(), typeof(string));
			
			// 入力桁数コンボの作成
			for (int i = 1; i < 10; i++)
			{
				// データ行作成
				DataRow row = mainTable.NewRow();
				row[TBM_KUBUN.SUB_CODE.ToString()] = i;
				row[COLUMNS.KOMOKU_NAME.ToString()] = i;
				mainTable.Rows.Add(row);
			}

			//先頭に空白を追加する。(追加しない設定）
			this.Cmb_Keta.FirstBlank = false;//空白は追加しない。

			//入力桁数に値を登録する
			this.Cmb_Keta.setDataTable(mainTable, COLUMNS.KOMOKU_NAME.ToString(), TBM_KUBUN.SUB_CODE.ToString());

		}
		#endregion
		
		#region コントロール使用可不可設定
		/// <summary>
		/// コントロールの使用可不可を設定します
		/// </summary>
		private void setEnabledControl()
		{
			//全てのコントロールの使用可不可を設定する。
			SetEnabled(true, false);

			// Read-only mode uses ReadOnly on the text boxes but disables the combo, the check box
			// and OK. Cancel stays enabled so the dialog can still be closed.
			if (noEditFlg)
			{
				//全てのコントロールを入力不可にする
				Txt_InitValue.ReadOnly = true;
				Txt_MaxValue.ReadOnly = true;
				Cmb_Keta.Enabled = false;
				Txt_AddValue.ReadOnly = true;
				Txt_SuppressChar.ReadOnly = true;
				Chk_IsCycle.Enabled = false;
				Btn_Ok.Enabled = false;
				Btn_Cancel.Enabled = true;
			}
			else if (startStopId == LabelId.Lbl7936)
			{
				//全てのコントロールを入力可にする
				Txt_InitValue.Enabled = true;
				Txt_MaxValue.Enabled = true;
				Cmb_Keta.Enabled = true;
				Txt_AddValue.Enabled = true;
				Txt_SuppressChar.Enabled = true;
				Chk_IsCycle.Enabled = true;
				Btn_Ok.Enabled = true;
				Btn_Cancel.Enabled = true;
			}
			else
			{
				//全てのコントロールを入力不可にする
				Txt_InitValue.ReadOnly = true;
				Txt_MaxValue.ReadOnly = true;
				Cmb_Keta.Enabled = false;
				Txt_AddValue.ReadOnly = true;
				Txt_SuppressChar.ReadOnly = true;
				Chk_IsCycle.Enabled = false;
				Btn_Ok.Enabled = false;
				Btn_Cancel.Enabled = true;
			}
		}
		#endregion
		#endregion


	}
}
