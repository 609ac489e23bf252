/*
 * Edits attribute groups and their items on this form: it turns list view rows into DataTables,
 * posts them to the server, and fills or resets the item detail controls. The three server calls
 * (group order, group delete, item order) follow one pattern: build a parameter dictionary, set
 * the common and then the custom request parameters, wait for DoPostAsync, then let
 * checkRequestSuccess choose between a success handler and doRequestFailProc. KomokuSet fills the
 * selected and selectable item lists and sets isGroupSystemFixFlg. after_KomokuSelect then sets up
 * the detail controls from the first row of the item-type table, with isTemp deciding which
 * controls can be edited.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Trans;

namespace DrawingManagement.Window
{
		//*******************************************************************************
		//機能		：	属性設定
		//*******************************************************************************
		public partial class M0003_Zokusei : DmsBaseForm
		{
				/// <summary>
				/// グループの並び順が変更されたので更新する
				/// </summary>
				/// <param name="idxOrigin"></param>
				/// <param name="idxDestination"></param>
				/// <returns></returns>
				protected bool updateZokuseiGroup( int idxOrigin, int idxDestination )
				{
						// Stays false unless both the post and the server result check succeed;
						// every failure path goes through doRequestFailProc and returns false.
						bool ret = false;
						// パラメータ作成
						Dictionary<string, object> parameters = new Dictionary<string, object>();

						// Only the two swapped groups are sent, not the whole list.
						DataTable dtblZokuseiGroup = makeTableChangeGroupSort( idxOrigin, idxDestination );

						// 属性グループ情報
						parameters.Add( string.Format( "{0}", SAVE_REQ_PARAMS.ZokuseiGroupList ), dtblZokuseiGroup );

						// 通信クラスインスタンス生成
						using( DmsWebRequest request = new DmsWebRequest( this ) ) {
								// The same procType is used to set the parameters, to check the
								// result and to report a failure, so all three stay consistent for
								// this operation.
								string procType = PROC_TYPE_UPDATE_GROUP;

								// 接続先毎の共通パラメータセット
								setCommonWebRequestParameters( request, procType );

								// 接続先毎の固有パラメータセット
								setCustomWebRequestParameters( request, procType, null, parameters );

								// サーバ接続
								Task<bool> resultConection = request.DoPostAsync( false );

								// Reading Result blocks this thread until the post completes, so
								// the caller gets the outcome synchronously.
								if( resultConection.Result ) {
										//通信後の結果判定
										int retval;
										// On a server-side failure the retval from the check is
										// passed on; -1 in the outer else marks that the
										// connection itself failed.
										if( checkRequestSuccess( request, procType, out retval ) ) {
												ret = true;
												//通信成功後の固有処理
												doRequestCompProcUpdateZokuseiGroupSort( request );
										} else {
												// UIスレッド上で例外処理
												doRequestFailProc( request, procType, retval );
										}
								} else {
										// UIスレッド上で例外処理
										doRequestFailProc( request, procType, -1 );
								}
						}
						return ret;
				}

				/// <summary>
				/// 入替したグループの並び順テーブルを作成する
				/// </summary>
				/// <returns></returns>
				protected virtual DataTable makeTableChangeGroupSort( int idxOrigin, int idxDest )
				{
						// Same four columns as makeZokuseiGroup; only ORDER is typed int, the
						// others hold text.
						DataTable ret = new DataTable();
						ret.Columns.Add( ( TBM_ZOKUSEI_GROUP.GROUP_ID ).ToString() );
						ret.Columns.Add( ( TBM_ZOKUSEI_GROUP.COMMON_FLG ).ToString() );
						ret.Columns.Add( ( TBM_ZOKUSEI_GROUP.ORDER ).ToString(), typeof( int ) );
						ret.Columns.Add( ( TBM_ZOKUSEI_GROUP.ZOKUSEI_OPTION ).ToString() );

						// Walks the whole list but emits rows only at idxOrigin and idxDest; if
						// the two are equal a single row results, and an index outside the list
						// produces no row.
						for( int i = 0 ; i < Lst_Group.Items.Count ; i++ ) {
								// 入替したグループのみ作成
								if( ( i == idxOrigin || i == idxDest ) ) {
										DataRow dr = ret.NewRow();
										// Subitems are found by looking up the Lst_Group column
										// whose key is the enum name, so the list's columns must
										// be keyed with these names.
										dr[( TBM_ZOKUSEI_GROUP.GROUP_ID ).ToString()] = Lst_Group.Items[i].SubItems[Lst_Group.Columns[( TBM_ZOKUSEI_GROUP.GROUP_ID ).ToString()].Index].Text;
										dr[( TBM_ZOKUSEI_GROUP.COMMON_FLG ).ToString()] = Lst_Group.Items[i].SubItems[Lst_Group.Columns[( TBM_ZOKUSEI_GROUP.COMMON_FLG ).ToString()].Index].Text;
										// Each row takes the other's position, 1-based. Example:
										// idxOrigin 0 and idxDest 2 give the row at 0 ORDER 3 and
										// the row at 2 ORDER 1.
										dr[( TBM_ZOKUSEI_GROUP.ORDER ).ToString()] = ( i == idxOrigin ) ? idxDest + 1 : idxOrigin + 1;
										// Every row gets the same option value from Chk_Shonin:
										// "1" when checked, "0" otherwise.
										dr[( TBM_ZOKUSEI_GROUP.ZOKUSEI_OPTION ).ToString()] = Chk_Shonin.Checked ? "1" : "0";
										ret.Rows.Add( dr );
								} else {
										//何もしない
								}
						}
						return ret;
				}

				/// <summary>
				/// 新規登録したグループを追加する
				/// </summary>
				/// <returns></returns>
				protected virtual DataTable makeZokuseiGroup()
				{
						DataTable ret = new DataTable();
						ret.Columns.Add( ( TBM_ZOKUSEI_GROUP.GROUP_ID ).ToString() );
						ret.Columns.Add( ( TBM_ZOKUSEI_GROUP.COMMON_FLG ).ToString() );
						ret.Columns.Add( ( TBM_ZOKUSEI_GROUP.ORDER ).ToString(), typeof( int ) );
						ret.Columns.Add( ( TBM_ZOKUSEI_GROUP.ZOKUSEI_OPTION ).ToString() );

						// Builds a single row describing the group currently selected in
						// Lst_Group.
						DataRow dr = ret.NewRow();
						dr[( TBM_ZOKUSEI_GROUP.GROUP_ID ).ToString()] = getGroup_GroupId();
						dr[( TBM_ZOKUSEI_GROUP.COMMON_FLG ).ToString()] = getGroup_CommonFlg();
						// Needs at least one selected item in Lst_Group, or SelectedItems[0]
						// throws. Example: the selection at index 4 gives ORDER 5.
						dr[( TBM_ZOKUSEI_GROUP.ORDER ).ToString()] = ( Lst_Group.SelectedItems[0].Index + 1 );
						dr[( TBM_ZOKUSEI_GROUP.ZOKUSEI_OPTION ).ToString()] = Chk_Shonin.Checked ? "1" : "0";
						ret.Rows.Add( dr );

						return ret;
				}

				/// <summary>
				/// グループを削除対象とする
				/// </summary>
				/// <param name="idxDelete"></param>
				protected virtual bool deleteZokuseiGroup( int idxDelete )
				{
						bool ret = false;
						// パラメータ作成
						Dictionary<string, object> parameters = new Dictionary<string, object>();

						// Despite its name, commonFlg holds the text of the row's GROUP_ID
						// subitem, and that text is sent as GROUP_ID.
						string commonFlg = Lst_Group.Items[idxDelete].SubItems[Lst_Group.Columns[( TBM_ZOKUSEI_GROUP.GROUP_ID ).ToString()].Index].Text;
						// 属性グループ情報
						parameters.Add( string.Format( "{0}", TBM_ZOKUSEI_GROUP.GROUP_ID ), commonFlg );
						// ORDER is sent as the zero-based idxDelete itself, not the index plus one
						// used by the sort tables.
						parameters.Add( string.Format( "{0}", TBM_ZOKUSEI_GROUP.ORDER ), idxDelete );

						// 通信クラスインスタンス生成
						using( DmsWebRequest request = new DmsWebRequest( this ) ) {
								// Same request flow as updateZokuseiGroup, except that DoPostAsync
								// is passed true here.
								string procType = PROC_TYPE_DELETE_GROUP;

								// 接続先毎の共通パラメータセット
								setCommonWebRequestParameters( request, procType );

								// 接続先毎の固有パラメータセット
								setCustomWebRequestParameters( request, procType, null, parameters );

								// サーバ接続
								Task<bool> resultConection = request.DoPostAsync( true );

								if( resultConection.Result ) {
										//通信後の結果判定
										int retval;
										if( checkRequestSuccess( request, procType, out retval ) ) {
												ret = true;
												//通信成功後の固有処理
												doRequestCompProcDeleteZokuseiGroup( request );
										} else {
												// UIスレッド上で例外処理
												doRequestFailProc( request, procType, retval );
										}
								} else {
										// UIスレッド上で例外処理
										doRequestFailProc( request, procType, -1 );
								}
						}
						return ret;
				}

				protected void clearSelectZokuseiControl()
				{
						// Empties and disables the selected list, the selectable list and the move
						// buttons between them.
						Lst_Selected.Items.Clear();
						Lst_Selected.Enabled = false;

						// Called through the virtual method, so any override also applies when the
						// whole item area is cleared.
						clearZokuseiControl();

						Btn_MoveLeft.Enabled = false;
						Btn_MoveRight.Enabled = false;

						Lst_Selectable.Items.Clear();
						Lst_Selectable.Enabled = false;
				}

				protected virtual void clearZokuseiControl()
				{
						// Unchecks, empties and disables every item detail and candidate control.
						Btn_KomokuUp.Enabled = false;
						Btn_KomokuDown.Enabled = false;

						Chk_Required.Checked = false;
						Chk_Required.Enabled = false;
						Chk_NotInput.Checked = false;
						Chk_NotInput.Enabled = false;
						Txt_InitValue.Text = string.Empty;
						Txt_InitValue.Enabled = false;
						Chk_OnlySelect.Checked = false;
						Chk_OnlySelect.Enabled = false;
						Btn_KomokuChange.Enabled = false;
						Btn_KomokuCancel.Enabled = false;

						Lst_SelectValue.Items.Clear();
						Lst_SelectValue.Enabled = false;
						Btn_SelectValueUp.Enabled = false;
						Btn_SelectValueDown.Enabled = false;
						Txt_SelectValueName.Text = string.Empty;
						Txt_SelectValueName.Enabled = false;
						Btn_SelectValueNameChange.Enabled = false;
						Btn_SelectValueNameAdd.Enabled = false;
						Btn_SelectValueNameDel.Enabled = false;

						// Chk_Shonin ends enabled and unchecked, unlike the other checkboxes here,
						// which end disabled.
						Chk_Shonin.Enabled = true;
						Chk_Shonin.Checked = false;
						Chk_EditableWithoutCheckout.Enabled = false;
						Chk_EditableWithoutCheckout.Checked = false;
				}

				protected void KomokuSet( DataTable datSelectedList, DataTable datSelectableList )
				{
						Lst_Selected.Items.Clear();
						// Reset before the loop and set true if any selected row has
						// SYSTEM_FIX_FLG "1" or "2"; an empty table leaves it false.
						isGroupSystemFixFlg = false;
						foreach( DataRow dr in datSelectedList.Rows ) {
								// The order of these 18 adds fixes the subitem positions in
								// Lst_Selected, so any code that reads subitems by position
								// depends on it.
								List<string> lstField = new List<string>();
								lstField.Add( dr[( TBM_ZOKUSEI_SET.GROUP_ID ).ToString()].ToString() );
								lstField.Add( dr[( TBM_ZOKUSEI_SET.ACCESS_FLG ).ToString()].ToString() );
								lstField.Add( dr[( TBM_ZOKUSEI_SET.MUST ).ToString()].ToString() );
								lstField.Add( dr[( TBM_ZOKUSEI_SET.SELECT_ONLY ).ToString()].ToString() );
								lstField.Add( dr[( TBM_ZOKUSEI_SET.DEFAULT_VALUE ).ToString()].ToString() );
								lstField.Add( dr[( TBM_ZOKUSEI_SET.ORDER_CODE ).ToString()].ToString() );
								string systemFixFlg = dr[( TBM_ZOKUSEI_SET.SYSTEM_FIX_FLG ).ToString()].ToString();
								lstField.Add( systemFixFlg );
								lstField.Add( dr[( TBM_ZOKUSEI_SET.SAIBAN_DISP_FLAG ).ToString()].ToString() );
								lstField.Add( dr[( TBM_ZOKUSEI_KOMOKU_NAME.KEI ).ToString()].ToString() );
								lstField.Add( dr[( TBM_ZOKUSEI_KOMOKU.NAME ).ToString()].ToString() );
								lstField.Add( dr[( TBM_ZOKUSEI_SET.NG_FLAG ).ToString()].ToString() );
								lstField.Add( dr[( TBM_ZOKUSEI_KOMOKU.KUBUN_CODE ).ToString()].ToString() );
								lstField.Add( dr[( TBM_KUBUN.NAME ).ToString()].ToString() );
								lstField.Add( dr[( TBM_ZOKUSEI_KOMOKU.SAIBAN_KB ).ToString()].ToString() );
								lstField.Add( dr[( TBM_ZOKUSEI_KOMOKU.PDF_VIEW_FLG ).ToString()].ToString() );
								lstField.Add( dr[( TBM_ZOKUSEI_KOMOKU.MAX_LENGTH ).ToString()].ToString() );
								lstField.Add( dr[( TBM_ZOKUSEI_SET.SET_UPDATE_DATETIME ).ToString()].ToString() );
								lstField.Add( dr[( TBM_ZOKUSEI_SET.KOMOKU_UPDATE_DATETIME ).ToString()].ToString() );
								Lst_Selected.Items.Add( new ListViewItem( lstField.ToArray() ) );
								// Compares the text form of the flag with "1" and "2".
								if( systemFixFlg.Equals( 1.ToString() ) || systemFixFlg.Equals( 2.ToString() ) ) {
										isGroupSystemFixFlg = true;
								}
						}

						Lst_Selectable.Items.Clear();
						foreach( DataRow dr in datSelectableList.Rows ) {
								List<string> lstField = new List<string>();
								// Selectable items carry five fields: order code, KEI, use flag,
								// system-fix flag and name.
								lstField.Add( dr[( TBM_ZOKUSEI_KOMOKU.ORDER_CODE ).ToString()].ToString() );
								lstField.Add( dr[( TBM_ZOKUSEI_KOMOKU_NAME.KEI ).ToString()].ToString() );
								lstField.Add( dr[( TBM_ZOKUSEI_KOMOKU.USE_FLG ).ToString()].ToString() );
								lstField.Add( dr[( TBM_ZOKUSEI_KOMOKU.SYSTEM_FIX_FLG ).ToString()].ToString() );
								lstField.Add( dr[( TBM_ZOKUSEI_KOMOKU.NAME ).ToString()].ToString() );
								Lst_Selectable.Items.Add( new ListViewItem( lstField.ToArray() ) );
						}
				}

				protected virtual void after_KomokuSelect( DataTable datKomokuType, DataTable datKomokuSelect )
				{
						// Resets the detail controls with isTemp as both their Checked and Enabled
						// state. In edit mode every checkbox therefore starts checked until the
						// row values below overwrite it. Nothing below runs when the type table
						// has no rows.
						selectedKomoku_Initialize( isTemp );

						if( datKomokuType.Rows.Count > 0 ) {
								//必須
								if( !string.IsNullOrWhiteSpace( datKomokuType.Rows[0][( TBM_ZOKUSEI_SET.MUST ).ToString()].ToString() ) &&
									datKomokuType.Rows[0][( TBM_ZOKUSEI_SET.MUST ).ToString()].ToString().Equals( "1" ) ) {
										// Only the exact text "1" checks the box; blank or any
										// other value unchecks it.
										Chk_Required.Checked = true;
								} else {
										Chk_Required.Checked = false;
								}
								//採番表示
								if( !string.IsNullOrWhiteSpace( datKomokuType.Rows[0][( TBM_ZOKUSEI_SET.SAIBAN_DISP_FLAG ).ToString()].ToString() ) &&
									datKomokuType.Rows[0][( TBM_ZOKUSEI_SET.SAIBAN_DISP_FLAG ).ToString()].ToString().Equals( "1" ) ) {
										// Same rule as the required flag: only "1" checks the
										// number-display box.
										Chk_SaibanDisp.Checked = true;
								} else {
										Chk_SaibanDisp.Checked = false;
								}

								//日付の場合、値無しは無効。それ以外の場合、設定値にしたがう。
								if( !string.IsNullOrWhiteSpace( datKomokuType.Rows[0][( TBM_ZOKUSEI_KOMOKU.NAME ).ToString()].ToString() ) &&
									datKomokuType.Rows[0][( TBM_ZOKUSEI_KOMOKU.NAME ).ToString()].ToString().Equals( ( ( int )DmsZokuseiType.DATE ).ToString() ) ) {
										// The NAME column holds the type as its numeric text. For
										// the DATE type the not-input box is forced off and
										// disabled whatever ACCESS_FLG says.
										Chk_NotInput.Checked = false;
										Chk_NotInput.Enabled = false;
								} else if( !string.IsNullOrWhiteSpace( datKomokuType.Rows[0][( TBM_ZOKUSEI_SET.ACCESS_FLG ).ToString()].ToString() ) &&
									datKomokuType.Rows[0][( TBM_ZOKUSEI_SET.ACCESS_FLG ).ToString()].ToString().Equals( "1" ) ) {
										// Otherwise ACCESS_FLG "1" checks the not-input box; its
										// Enabled state stays as the reset left it.
										Chk_NotInput.Checked = true;
								} else {
										Chk_NotInput.Checked = false;
								}
								//初期値
								if( !string.IsNullOrWhiteSpace( datKomokuType.Rows[0][( TBM_ZOKUSEI_SET.DEFAULT_VALUE ).ToString()].ToString() ) ) {
										// Shows the default value when it is not blank, otherwise
										// an empty box.
										Txt_InitValue.Text = datKomokuType.Rows[0][( TBM_ZOKUSEI_SET.DEFAULT_VALUE ).ToString()].ToString();
								} else {
										Txt_InitValue.Text = string.Empty;
								}

								//選択型の場合は候補の活性化と選択値の設定
								if( ( DmsZokuseiType )Enum.Parse( typeof( DmsZokuseiType ), datKomokuType.Rows[0][( TBM_ZOKUSEI_KOMOKU.NAME ).ToString()].ToString() ) == DmsZokuseiType.SELECT_TABLE ) {
										// Reached when Enum.Parse of the NAME text yields
										// SELECT_TABLE. Enum.Parse accepts a member name or a
										// numeric string and throws on blank text.
										selectValue_Initialize( true );
										// The only-select flag can be edited and loaded only in
										// edit mode; otherwise it stays as the reset left it.
										if( isTemp ) {
												Chk_OnlySelect.Enabled = true;
												if( !string.IsNullOrWhiteSpace( datKomokuType.Rows[0][( TBM_ZOKUSEI_SET.SELECT_ONLY ).ToString()].ToString() ) &&
													datKomokuType.Rows[0][( TBM_ZOKUSEI_SET.SELECT_ONLY ).ToString()].ToString().Equals( "1" ) ) {
														Chk_OnlySelect.Checked = true;
												} else {
														Chk_OnlySelect.Checked = false;
												}
										}

										Lst_SelectValue.Enabled = true;
										// Candidates are refilled from datKomokuSelect, with code,
										// name and alternate as subitems; a null table leaves the
										// list empty.
										Lst_SelectValue.Items.Clear();
										if( datKomokuSelect != null ) {
												foreach( DataRow dr in datKomokuSelect.Rows ) {
														List<string> lstField = new List<string>();
														lstField.Add( dr[( TBM_ZOKUSEI_SELECT.SELECT_CODE ).ToString()].ToString() );
														lstField.Add( dr[( TBM_ZOKUSEI_SELECT.SELECT_NAME ).ToString()].ToString() );
														lstField.Add( dr[( TBM_ZOKUSEI_SELECT.ALTERNATE ).ToString()].ToString() );

														Lst_SelectValue.Items.Add( new ListViewItem( lstField.ToArray() ) );
												}
										}

										// The up, down, rename and delete buttons start disabled;
										// only adding a candidate is allowed, and only in edit
										// mode.
										Txt_SelectValueName.Text = string.Empty;
										Btn_SelectValueUp.Enabled = false;
										Btn_SelectValueDown.Enabled = false;
										Btn_SelectValueNameChange.Enabled = false;
										Btn_SelectValueNameDel.Enabled = false;
										if( isTemp ) {
												Txt_SelectValueName.Enabled = true;
												Btn_SelectValueNameAdd.Enabled = true;
										} else {
												Btn_SelectValueNameAdd.Enabled = false;
										}
								} else {
										// For non-select types the only-select box and the whole
										// candidate area are cleared and disabled.
										Chk_OnlySelect.Checked = false;
										Chk_OnlySelect.Enabled = false;
										selectValue_Initialize( false );
								}

								//採番項目は、必須解除、採番表示解除は不可
								if( ( DmsZokuseiType )Enum.Parse( typeof( DmsZokuseiType ), datKomokuType.Rows[0][( TBM_ZOKUSEI_KOMOKU.NAME ).ToString()].ToString() ) == DmsZokuseiType.SAIBAN ) {
										// The NAME text is parsed a second time. For the SAIBAN
										// type, required is forced on and both it and the
										// number-display box are locked, overriding MUST.
										Chk_Required.Checked = true;
										Chk_Required.Enabled = false;
										Chk_SaibanDisp.Enabled = false;
								}

								//編集可能の場合、移動:右 を活性とする。
								//移動:上下は位置に応じて活性とする
								if( isTemp ) {
										Btn_MoveRight.Enabled = true;
										// Needs a selected item in Lst_Selected. Example: with 3
										// items and index 2 selected, Up is enabled and Down is
										// disabled.
										Btn_KomokuUp.Enabled = ( Lst_Selected.SelectedItems[0].Index == 0 ) ? false : true;
										Btn_KomokuDown.Enabled = ( Lst_Selected.SelectedItems[0].Index == Lst_Selected.Items.Count - 1 ) ? false : true;
								}

								//項目が固定の場合は、選択された値入力不可
								string komokuActiveFlg = datKomokuType.Rows[0][( TBM_ZOKUSEI_KOMOKU.ORDER_CODE ).ToString()].ToString();
								string komokuFixActiveFlg = datKomokuType.Rows[0][( TBM_ZOKUSEI_KOMOKU.SYSTEM_FIX_FLG ).ToString()].ToString();
								// SYSTEM_FIX_FLG "1" locks every detail input, even ones enabled
								// by the steps above.
								if( komokuFixActiveFlg.Equals( "1" ) ) {
										Chk_Required.Enabled = false;
										Chk_SaibanDisp.Enabled = false;
										Chk_NotInput.Enabled = false;
										Txt_InitValue.Enabled = false;
										Chk_OnlySelect.Enabled = false;
										Btn_KomokuChange.Enabled = false;
										Btn_KomokuCancel.Enabled = false;
								}
								//システム項目・文書番号項目の場合は、項目入替・変更不可
								//編集可能を変更可能にする
								if( komokuFixActiveFlg.Equals( "1" ) || komokuFixActiveFlg.Equals( "2" ) ) {
										// Flag "1" or "2" also blocks moving the item out and
										// editing the checkout flag; other items get that checkbox
										// enabled only in edit mode.
										Btn_MoveRight.Enabled = false;
										Chk_EditableWithoutCheckout.Enabled = false;
								} else {
										if( isTemp ) {
												Chk_EditableWithoutCheckout.Enabled = true;
										}
								}
								string mustActiveFlg = datKomokuType.Rows[0][( TBM_ZOKUSEI_SET.NG_FLAG ).ToString()].ToString();
								// NG_FLAG "0" leaves the box unchecked; any other value, blank
								// included, checks it.
								Chk_EditableWithoutCheckout.Checked = ( mustActiveFlg.Equals( "0" ) ) ? false : true;
						}
				}

				protected virtual void selectedKomoku_Initialize( bool isEnabled )
				{
						// isEnabled sets both the checked and enabled state of each control.
						// Chk_EditableWithoutCheckout only has its Enabled state changed, so its
						// check is kept.
						Chk_Required.Checked = isEnabled;
						Chk_Required.Enabled = isEnabled;
						Chk_SaibanDisp.Checked = isEnabled;
						Chk_SaibanDisp.Enabled = isEnabled;
						Chk_NotInput.Checked = isEnabled;
						Chk_NotInput.Enabled = isEnabled;
						Txt_InitValue.Text = string.Empty;
						Txt_InitValue.Enabled = isEnabled;
						Chk_OnlySelect.Checked = isEnabled;
						Chk_OnlySelect.Enabled = isEnabled;
						Btn_KomokuChange.Enabled = isEnabled;
						Btn_KomokuCancel.Enabled = isEnabled;
						Chk_EditableWithoutCheckout.Enabled = isEnabled;

						// The candidate area is always cleared and disabled here;
						// after_KomokuSelect re-enables it for select-type items.
						selectValue_Initialize( false );
				}

				protected void selectValue_Initialize( bool isEnabled )
				{
						// One flag drives the candidate list, its buttons and its text box
						// together, and the list and text are always emptied.
						Lst_SelectValue.Items.Clear();
						Lst_SelectValue.Enabled = isEnabled;
						Btn_SelectValueUp.Enabled = isEnabled;
						Btn_SelectValueDown.Enabled = isEnabled;
						Txt_SelectValueName.Text = string.Empty;
						Txt_SelectValueName.Enabled = isEnabled;
						Btn_SelectValueNameChange.Enabled = isEnabled;
						Btn_SelectValueNameAdd.Enabled = isEnabled;
						Btn_SelectValueNameDel.Enabled = isEnabled;
				}

				/// <summary>
				/// 属性の並び順が変更されたので更新する
				/// </summary>
				/// <param name="idxOrigin"></param>
				/// <param name="idxDestination"></param>
				/// <returns></returns>
				protected bool updateZokuseiKomoku( int idxOrigin, int idxDestination )
				{
						// Same success and failure handling as updateZokuseiGroup, with a
						// DoPostAsync argument of false.
						bool ret = false;
						// 通信クラスインスタンス生成
						using( DmsWebRequest request = new DmsWebRequest( this ) ) {
								string procType = PROC_TYPE_UPDATE_SET_LIST;
								// パラメータ作成
								Dictionary<string, object> parameters = new Dictionary<string, object>();

								// Builds the reordered-item table from the two positions; it is
								// sent under the ZokuseiSetList key.
								DataTable dtblZokuseiSet = makeTableChangeKomokuSort( idxOrigin, idxDestination );

								// 属性グループ情報
								parameters.Add( string.Format( "{0}", SAVE_REQ_PARAMS.ZokuseiSetList ), dtblZokuseiSet );

								// 接続先毎の共通パラメータセット
								setCommonWebRequestParameters( request, procType );

								// 接続先毎の固有パラメータセット
								setCustomWebRequestParameters( request, procType, null, parameters );

								// サーバ接続
								Task<bool> resultConection = request.DoPostAsync( false );

								if( resultConection.Result ) {
										//通信後の結果判定
										int retval;
										if( checkRequestSuccess( request, procType, out retval ) ) {
												ret = true;
												//通信成功後の固有処理
												doRequestCompProcUpdateZokuseiKomokuSort( request );
										} else {
												// UIスレッド上で例外処理
												doRequestFailProc( request, procType, retval );
										}
								} else {
										// UIスレッド上で例外処理
										doRequestFailProc( request, procType, -1 );
								}
						}
						return ret;
				}

				/// <summary>
				/// 項目テーブルの作成
				/// </summary>
				/// <returns></returns>
				protected virtual DataTable createTableZokuseiKomoku()
				{
						// Returns only the column layout with no rows; callers add the rows.
						DataTable ret = new DataTable();
						ret.Columns.Add( ( TBM_ZOKUSEI_SET.GROUP_ID ).ToString() );
						ret.Columns.Add( ( TBM_ZOKUSEI_SET.KOMOKU_ID ).ToString() );
						ret.Columns.Add( ( TBM_ZOKUSEI_SET.KOMOKU_NAME ).ToString() );
						ret.Columns.Add( ( TBM_ZOKUSEI_SET.REQUIRED_FLG ).ToString() );
						ret.Columns.Add( ( TBM_ZOKUSEI_SET.INPUT_DISABLED_FLG ).ToString() );
						ret.Columns.Add( ( TBM_ZOKUSEI_SET.INIT_VALUE ).ToString() );
						// SORT_KEY is typed int so the server receives a numeric order. The
						// other columns are kept as text.
						ret.Columns.Add( ( TBM_ZOKUSEI_SET.SORT_KEY ).ToString(), typeof( int ) );
						ret.Columns.Add( ( TBM_ZOKUSEI_SET.SET_UPDATE_DATETIME ).ToString() );
						ret.Columns.Add( ( TBM_ZOKUSEI_SET.KOMOKU_UPDATE_DATETIME ).ToString() );
						// INPUT_TYPE is named from TBM_ZOKUSEI_KOMOKU, while the other columns
						// come from TBM_ZOKUSEI_SET.
						ret.Columns.Add( ( TBM_ZOKUSEI_KOMOKU.INPUT_TYPE ).ToString() );
						ret.Columns.Add( ( TBM_ZOKUSEI_SET.LIST_EDIT_TARGET_FLG ).ToString() );
						return ret;
				}
		}
}
