/*
 * Acts as part of the main window form. Before property windows are opened, it removes record IDs
 * that an open property child window already shows and brings those windows to the front. When the
 * user closes the window, it asks for confirmation if other forms are open, closes them, then
 * calls Main_FormClosingAsync and awaits CloseExcelForCheckout. It saves window geometry and
 * splitter positions to user settings at the end of a resize, starts the common-folder save-as,
 * and builds the common-folder tree on first use. It also sets a taskbar overlay icon through the
 * shell's ITaskbarList3 COM interface, moving the work to the UI thread and waiting briefly for a
 * window handle.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections.Generic;
using FarPoint.Win.Spread;
using Stec.Common.Log;
using DrawingManagementCommon;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.FormControl;
using DrawingManagement.Form;
using DrawingManagement.Common;
using DrawingManagement.Popup;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Node;


namespace DrawingManagement.Window
{
    public partial class G0002_Main : DmsBaseForm
    {
        /// <summary>
        /// プロパティの重複チェック処理
        /// </summary>
        /// <param name="_recordIdList"></param>
        /// <returns></returns>
        public virtual string[] CheckPropertiesDuplications(string[] _recordIdList)
        {
            // The result starts as a copy of the input, so when no duplicates are found the caller
            // gets the same IDs in a new array.
            string[] result = _recordIdList.Clone() as string[];
            List<string> dupRecords = new List<string>();
            var dupForms = new List<DmsBaseForm>();
            // The property windows are only searched when at least one record ID was passed in.
            if (!(_recordIdList == null || _recordIdList.Length == 0))
            {
                var dupRecordsSet = new HashSet<string>();
                // getProperties walks the whole child-window tree, so property windows opened from
                // other child windows are found too.
                var properties = getProperties(this);
                if (properties.Count > 0)
                {
                    foreach (G0004_Property prop in properties)
                    {
                        // This is the overlap between one property window's IDs and the requested
                        // IDs; e.g. requesting {A,B,C} while a window shows {B,D} gives [B], and
                        // that window is marked for activation.
                        var findPropRecordIds = prop.RecordIds.Where(s => _recordIdList.Contains(s)).ToList();
                        if (findPropRecordIds.Count > 0)
                        {
                            // A set is used so that an ID shown in several property windows is
                            // removed only once and counted once.
                            dupRecordsSet.UnionWith(findPropRecordIds);
                            dupForms.Add(prop);
                        }
                    }
                }
                dupRecords = dupRecordsSet.ToList();
            }

            if (dupRecords.Count > 0)
            {
                // Input order is kept and only the duplicated IDs are dropped; continuing the
                // example, {A,B,C} becomes {A,C}.
                result = _recordIdList.Where(s => !dupRecords.Contains( s ) ).ToArray();

                foreach (G0004_Property frm in dupForms)
                {
                    // A minimized window is restored first, so that activating it actually makes
                    // it visible to the user.
                    if (frm.WindowState == FormWindowState.Minimized)
                        frm.WindowState = FormWindowState.Normal;
                    DmsCommand.ActivateForm(frm);

                }
            }
            
            return result;
        }

        /// <summary>
        /// プロパティ子画面取得
        /// </summary>
        /// <returns></returns>
        private List<DmsBaseForm> getProperties(DmsBaseForm frm)
        {
            List<DmsBaseForm> properties = new List<DmsBaseForm>();
            // Recursion descends into every child except property windows, whose own children are
            // not searched.
            foreach (DmsBaseForm child in frm.ChildWindows)
            {
                if (child is G0004_Property)
                {
                    properties.Add(child);
                }
                else
                {
                    properties.AddRange(getProperties(child));
                }
            }
            return properties;
        }

        /// <summary>
        /// Because the handler is async void, WinForms reads e.Cancel when the handler first
        /// yields, so the cancel decision must be made before the await.
        /// </summary>
        private async void G0002_Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes for other reasons, such as Windows shutdown or Application.Exit, skip the
            // confirmation and the cleanup below.
            if ( e.CloseReason == CloseReason.UserClosing )
            {
                if ( IsApplicationExitCancel() )
                {
                    e.Cancel = true;
                    return;
                }

                // 設定保存と終了時のクリア要求
                Main_FormClosingAsync(sender, e);

                // 開いているエクセルを閉じる処理.
                await CloseExcelForCheckout();
            }
        }

        /// <summary>
        /// アプリケーションの終了をキャンセル
        /// </summary>
        /// <returns></returns>
        protected virtual bool IsApplicationExitCancel()
        {
            bool cancelled = false;

            // メイン以外に画面が開いていたら終了確認
            if ( Application.OpenForms.Count > 1 )
            {
                // Any answer other than Yes cancels the exit and leaves every form open.
                if ( DialogResult.Yes != DMSMessageBox.ShowMessage("Q0016", LabelId.LabelId600) )
                {
                    cancelled = true;
                }
                else
                {
                    // The forms are copied to a list first, because closing a form removes it from
                    // Application.OpenForms during the loop.
                    foreach ( System.Windows.Forms.Form frm in Application.OpenForms.Cast<System.Windows.Forms.Form>().ToList() )
                    {
                        // Forms are matched by Name, so any form whose Name equals the main form's
                        // is left open.
                        if ( !frm.Name.Equals(this.Name) )
                        {
                            try
                            {
                                frm.Close();
                            }
                            catch ( Exception )
                            {
                                continue; // 画面終了ができないときは無視、次の画面を閉じるに進む
                            }
                        }
                    }
                }
            }

            return cancelled;
        }

        /// <summary>
        /// 新URLの取得
        /// </summary>
        /// <returns></returns>
        private string getNewFileInformation(string recordID, bool recordIDflg)
        {
            string newURL = string.Empty;

            // The using block disposes the request even when the call or the deserialization
            // throws.
            using (DmsWebRequest request = new DmsWebRequest(this))
            {
                request.WebAPI = WebAPIDefine.TbwRecord_GET;
                request.SetParams(TBW_RECORD.RECORD_ID.ToString(), recordID);

                var task = request.DoPostAsync();

                // Reading Result blocks the calling thread until the POST finishes; on failure, or
                // when the message ID does not allow continuing, an empty string is returned.
                if (task.Result)
                {
                    //メッセージ処理
                    if (DmsMessage.IsCanContinu(request.ResMessageId))
                    {
                        // The flag chooses which URL field of the response is read: the record ID
                        // URL when true, the document number URL when false.
                        if (recordIDflg)//管理番号
                        {
                            newURL = request.DeserializeObject<string>(TBW_FILE.RECORD_ID_URL.ToString());
                        }
                        else //文書番号
                        {
                            newURL = request.DeserializeObject<string>(TBW_FILE.DOCUMENT_NO_URL.ToString());
                        }
                    }
                }
            }
            return newURL;
        }

        /// <summary>
        /// サイズ情報格納
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void G0002_Main_ResizeEnd(object sender, EventArgs e)
        {
            try
            {
                // The window state is stored on every resize end, even when the window is
                // minimized or maximized.
                Properties.Settings.Default.LastWindowState = WindowState.ToString();

                //最小化/最大化 以外の場合、現在ウィンドウ情報を保存
                if (!(WindowState == FormWindowState.Minimized || WindowState == FormWindowState.Maximized))
                {
                    // Bounds and splitter distances are stored only in the normal state, so a
                    // later restore does not reuse maximized or minimized geometry.
                    Properties.Settings.Default.LastLocation = this.Location;
                    Properties.Settings.Default.LastSize = this.Size;
                    // ツリーと一覧の横幅
                    Properties.Settings.Default.LastSizeSpcMain = spcMain.SplitterDistance;
                    Properties.Settings.Default.LastSizeSplitContainer2 = dmsSplitContainer2.SplitterDistance;
                    // Todo欄
                    Properties.Settings.Default.LastSizeTodo = cnt_Todo.SplitterDistance;
                }

                StecLogger.Info($"user.config LastWindowState={Properties.Settings.Default.LastWindowState}");
                StecLogger.Info($"user.config LastLocation={Properties.Settings.Default.LastLocation}");
                StecLogger.Info($"user.config LastSize={Properties.Settings.Default.LastSize}");
                StecLogger.Info($"user.config LastSizeSpcMain={Properties.Settings.Default.LastSizeSpcMain}");
                StecLogger.Info($"user.config LastSizeSplitContainer2={Properties.Settings.Default.LastSizeSplitContainer2}");
                StecLogger.Info($"user.config LastSizeTodo={Properties.Settings.Default.LastSizeTodo}");

                // Save writes user.config; any exception here is swallowed so that a failed save
                // never disturbs resizing.
                Properties.Settings.Default.Save();
                StecLogger.Info("user.config 保存が完了しました。");
            }
            catch
            {
                //異常になっても無視し以降の処理を実行する
            }
        }

        private void Tree_Common_SaveAs(object sender, EventArgs e)
        {
            try
            {
                // A new save-as is refused while any P0005_Indicator child still reports that it
                // is busy.
                if (isBusyCommonFolderSaveAs())
                {
                    DMSMessageBox.ShowMessage("E0141", new string[] { DmsLanguage.GetText(LabelId.LabelId532) });
                    return;
                }
                // The selected node is cast directly, so the common tree must hold DmsNodeItem
                // nodes; an empty selection simply returns.
                DmsNodeItem node = (DmsNodeItem)Tree_Common.SelectedNode;

                if (node == null)
                {
                    return;
                }

                //選択したものがフォルダ
                if (node.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.FTF_GN_SERIAL)
                {
                    //フォルダ選択ダイアログを表示する
                    using (OpenFileDialog dialog = new OpenFileDialog())
                    {
                        // The file dialog is used as a folder picker: a placeholder file name,
                        // with name validation and the file-exists check turned off, lets the user
                        // accept a folder without choosing a real file.
                        dialog.FileName = DmsLanguage.GetText(LabelId.LabelId115) + DmsLanguage.GetText(LabelId.LabelId230) + ".";
                        dialog.Filter = DmsLanguage.GetText(LabelId.LabelId115) + "|.";
                        dialog.ValidateNames = false;
                        dialog.CheckFileExists = false;
                        dialog.CheckPathExists = true;

                        // Only the directory part of the returned file name is used as the
                        // destination passed to the indicator.
                        DialogResult result = dialog.ShowDialog(this);

                        //「保存」ボタンを押したとき
                        if (result == DialogResult.OK)
                        {
                            //フォルダを取得する
                            string dstPath = Path.GetDirectoryName(dialog.FileName);
                            P0005_Indicator indicator = new P0005_Indicator(node, dstPath);
                            indicator.ShowForm(this);
                        }
                    }   // 後始末を担保する
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        private bool isBusyCommonFolderSaveAs()
        {
            bool isBusy = false;

            // Only direct child windows are checked, and the loop returns true at the first busy
            // indicator.
            foreach (var dmsForm in this.ChildWindows)
            {
                if (dmsForm is P0005_Indicator)
                {
                    isBusy = ((P0005_Indicator)dmsForm).IsBusy();
                    if (isBusy)
                    {
                        return isBusy;
                    }
                }
            }

            return isBusy;
        }

        /// <summary>
        /// Todo欄/共通フォルダ欄切替
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabs2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                //共通フォルダ欄タブを押したとき
                if (tabs2.SelectedTab == tabCommon)
                {
                    //未初期化の場合初期化を行う
                    if (Tree_Common.TreeNode.Count == 0)
                    {
                        // The wait cursor is shown only while the tree is built, and the tree is
                        // built only when it has no nodes yet, so later tab switches reuse it.
                        Cursor.Current = Cursors.WaitCursor;
                        Application.UseWaitCursor = true;
                        // 共通フォルダツリー情報をリロードする
                        Tree_Common.setCommonFolderTree(commonFileTreeList, false);
                        Cursor.Current = Cursors.Default;
                        Application.UseWaitCursor = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged rather than shown, so a failed load leaves the tab empty, and
                // it is retried on the next selection because the node count stays zero.
                StecLogger.Fatal("G0002_Main.tabs2_SelectedIndexChanged", ex);
            }
        }

        /// <summary>
        /// 引数で渡された HWND に対してタスクバーオーバーレイアイコンを設定する。
        /// アイコンが null の場合はオーバーレイを解除する。
        /// </summary>
        /// <param name="hwnd">対象ウィンドウのハンドル（IntPtr）</param>
        /// <param name="icon">設定したいアイコン</param>
        /// <param name="desc">アイコンの説明（短く多言語OK）</param>
        private void SetOverlayDirect(IntPtr hwnd, Icon icon, string desc)
        {
            // Without a window handle there is nothing to attach the overlay to, so the call does
            // nothing.
            if (hwnd == IntPtr.Zero)
            {
                Debug.WriteLine("SetOverlayDirect: hwnd == 0");
                return;
            }

            ITaskbarList3 taskbar = null;
            try
            {
                // The shell taskbar COM object is created and cast to ITaskbarList3; HrInit must
                // be called before its other methods are used.
                taskbar = (ITaskbarList3)(object)new CTaskbarList();
                taskbar.HrInit();

                // 空アイコンなら IntPtr.Zero を渡して解除、それ以外は icon.Handle を渡す
                var hIcon = icon != null ? icon.Handle : IntPtr.Zero;
                // Passing IntPtr.Zero removes any overlay currently on the taskbar button.
                taskbar.SetOverlayIcon(hwnd, hIcon, desc);

                Debug.WriteLine($"SetOverlayDirect: hwnd={hwnd}, icon={hIcon}, desc={desc}");
            }
            catch (Exception ex)
            {
                Debug.WriteLine("SetOverlayDirect exception: " + ex);
            }
            finally
            {
                // The COM reference is released whether or not setting the overlay succeeded.
                if (taskbar != null) Marshal.ReleaseComObject(taskbar);
            }
        }

        /// <summary>
        /// UIスレッドに安全に委譲してオーバーレイを反映する。
        /// 呼び出し元はバックグラウンドスレッドでもOK。
        /// </summary>
        public void SetOverlaySafe(System.Drawing.Icon icon, string desc)
        {
            // When called off the UI thread, the method re-posts itself with BeginInvoke and
            // returns at once, so background callers never wait for the UI.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<System.Drawing.Icon, string>(this.SetOverlaySafe), icon, desc);
                return;
            }

            // async版を Task として受け取りつつ、呼び出し側は await しない
            var t = SetOverlaySafeAsync(icon, desc);
        }

        /// <summary>
        /// Handle 初期化 → リトライ → SetOverlayDirect を実行する非同期メソッド。
        /// </summary>
        /// <param name="icon">設定/解除するアイコン
        /// </param>
        /// <param name="desc"></param>
        private async System.Threading.Tasks.Task SetOverlaySafeAsync(System.Drawing.Icon icon, string desc)
        {
            try
            {
                // Handle が無ければ生成。UIスレッド以外から触れると例外になるため、
                // BeginInvoke/Invoke でGUIスレッドに脱出するのが重要です。
                if (this.InvokeRequired)
                {
                    // Reading Handle forces the window handle to be created on the UI thread.
                    this.BeginInvoke(new Action(() =>
                    {
                        var _ = this.Handle;
                    }));
                }
                else
                {
                    var _ = this.Handle;
                }

                // まだハンドル無効ならリトライ（少し待って再トライ）
                IntPtr hWnd = this.Handle;

                // The retry loop polls up to 50 times, 10 ms apart, so the wait for a handle is
                // about half a second at most.
                if (hWnd == IntPtr.Zero)
                {
                    for (int i = 0; i < 50; i++)
                    {
                        await System.Threading.Tasks.Task.Delay(10);

                        // 念のためもう一度 InvokeRequired をケア
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new Action(() => { var _ = this.Handle; }));
                        }
                        else
                        {
                            var _ = this.Handle;
                        }

                        hWnd = this.Handle;
                        if (hWnd != IntPtr.Zero) break;
                    }
                }

                // If the handle never appears, the method gives up silently and no overlay is set.
                if (hWnd == IntPtr.Zero)
                {
                    return;
                }

                // （ここまで来たら）オーバーレイ設定は UI スレッドで実行
                if (this.InvokeRequired)
                {
                    // Invoke waits until SetOverlayDirect has run on the UI thread before the
                    // async method finishes.
                    this.Invoke(new Action(() => SetOverlayDirect(hWnd, icon, desc)));
                }
                else
                {
                    SetOverlayDirect(hWnd, icon, desc);
                }
            }
            catch
            {
                // 例外は無視する
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed only on explicit disposal, not when called
            // from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
