/*
 * Previews a record's drawing file in a popup. The constructor downloads the file through
 * DmsRecordFile for the given record ID and revision number, builds its full path and marks it as
 * PDF or not by its extension. The Load handler then shows a PDF in the Acrobat control, shows any
 * other file in the PictureBox, or closes the form when nothing was downloaded. Callers read
 * IsPreviewFile, IsPdfFile, IsFatalError and errorRecord after construction.
 */
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using Stec.Common.Log;
using System;
using System.IO;
using DrawingManagementCommon;
using DrawingManagementCommon.Files;

namespace DrawingManagement.Popup
{
    public partial class P0001_PdfPreview : DmsBaseForm
    {
        private string _recordId;
        private int _kaiteiNo;
        private string _pdfpath;
        private bool _isshow;
        private bool _isShowMessage;
        private bool _isCheckSecurity;
        /// <summary>
        /// Set only when DownloadPdf reports failure, so it stays null after a successful download
        /// or a blank record ID.
        /// </summary>
        public DmsRecordFile errorRecord;
        private bool _isPdf;
        private bool _isFatalError;
        /// <summary>
        /// The download runs inside the constructor, so any failure is known before the form is
        /// shown. A COMException shows message E0108, and any other exception is reported through
        /// ShowException; both set IsFatalError.
        /// </summary>
        public P0001_PdfPreview(string recordId, int kaiteiNo, bool isShowMessage = true, bool isCheckSecurity = false)
        {
            try
            {
                //初期処理
                InitializeComponent();
                _recordId = recordId;
                _kaiteiNo = kaiteiNo;
                _isshow = false;
                Pic_Tiff.Visible = false;
                _isShowMessage = isShowMessage;
                _isCheckSecurity = isCheckSecurity;
                _isFatalError = false;
                // Defaults to true and changes only when a non-blank path with another extension
                // is found.
                _isPdf = true;
                //PDFのロード
                loadPdf();
            }
            catch (System.Runtime.InteropServices.COMException com)
            {
                //COMエラー
                DMSMessageBox.ShowMessage("E0108");
                _isshow = false;
                _isFatalError = true;
                StecLogger.Fatal(com.Message);
            } 
            catch (Exception ex)
            {
                //その他
                this.ShowException(ex);
                _isFatalError = true;
            }
        }
        public bool IsPreviewFile
        {
            get
            {
                return _isshow;
            }
        }

        public bool IsPdfFile
        {
            get
            {
                return _isPdf;
            }
        }

        /// <summary>
        /// Null when no file was downloaded.
        /// </summary>
        public string getDownloadPath
        {
            get
            {
                return _pdfpath;
            }
        }
        public bool IsFatalError
        {
            get
            {
                return _isFatalError;
            }
        }
        private void P0001_PdfPreview_Load(object sender, EventArgs e)
        {
            try
            {
                if (_isshow)
                {
                    if (!string.IsNullOrWhiteSpace(_pdfpath))
                    {
                        if (_isPdf)
                        {
                            //axAcroPDF
                            axAcroPDF.setShowToolbar(true);
                            //ページ表示
                            axAcroPDF.setLayoutMode("onecolumn");
                            //ファイルのロード
                            axAcroPDF.LoadFile(_pdfpath);
                        }
                        else
                        {
                            // Both controls fill the panel, and Pic_Tiff stays hidden until a
                            // non-PDF file is shown. LoadAsync keeps the image load from blocking
                            // the Load handler.
                            this.Pic_Tiff.LoadAsync(_pdfpath);
                            this.Pic_Tiff.Visible = true;
                        }
                    }

                }
                else
                {
                    //処理は継続されるくるがロードした時にフォームは閉じるので
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                //その他
                this.ShowException(ex);
            }
        }
        private void loadPdf()
        {
            //情報情報を取得する
            if (!string.IsNullOrWhiteSpace(_recordId))
            {
                DmsRecordFile recordInfo = new DmsRecordFile();
                recordInfo.RECORD_ID = _recordId;
                recordInfo.KAITEI_NO = _kaiteiNo;
                //PDFのPathを取得する
                if (recordInfo.DownloadPdf(this, _isShowMessage, _isCheckSecurity, false))
                {
                    // For example, a folder "C:\work" and a file name "A1.PDF" give
                    // "C:\work\A1.PDF" on Windows.
                    _pdfpath = recordInfo.Hidden_PdfPath + Path.DirectorySeparatorChar + recordInfo.Hidden_PdfFileName;
                    _isshow = true;
                    if (!string.IsNullOrWhiteSpace(_pdfpath))
                    {
                        string extension = Path.GetExtension(_pdfpath);
                        // The extension is lower-cased, so ".PDF" counts as PDF. A file with no
                        // extension yields "" and is treated as an image.
                        if (".pdf".Equals(extension.ToLower()))
                        {
                            _isPdf = true;
                        }
                        else
                        {
                            _isPdf = false;
                        }
                    }
                }
                else
                {
                    errorRecord=recordInfo;
                }
            }
        }
    }
}
