/*
 * Renders PDF pages to GDI+ images and counts their pages by calling the native PDFium library
 * through P/Invoke. Most native functions are declared twice, once for the 64-bit DLL and once for
 * the 32-bit DLL. The public wrappers pick between them by testing IntPtr.Size on every call.
 * GetPDFPageImage runs the whole sequence: it initializes the library, loads the document and
 * page, and measures the page in points. It then converts the size to 300-dpi pixels, sizes a
 * white bitmap by the zoom factor, renders into that bitmap's locked memory, and releases page,
 * document and library in reverse order. GetMaxPage opens a document only long enough to read its
 * page count, and both methods release handles through ClosePage and CloseFile, which ignore zero
 * handles and clear the caller's variable.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;


namespace DrawingManagement.Common
{
    /// <summary>
    /// Google PDFiumライブラリを使って、PDFを描画する
    /// </summary>
    public class PDFiumApi
    {
        #region - Const and Structs -

        /// <summary>
        /// [FPDFライブラリー初期化設定]構造体
        /// </summary>
        public struct FPDF_LIBRARY_CONFIG
        {
            public int version; // Set to 2.
            public IntPtr m_pUserFontPaths; // Array of paths to font directories where the library can find system fonts from. Array must be nullptr-terminated. File names in this directory must be UTF-8 encoded. This parameter may be nullptr.
            public IntPtr m_pIsolate; // User-supplied V8 isolate pointer to initialize the script plugin with before calling FPDF_InitLibrary. NULL means the library will create a new one. This field will be ignored on platforms that don't use V8.
            public uint m_v8EmbedderSlot; // Index of the array of user data in user-supplied isolate. This field will be ignored on platforms that don't use V8.
        };

        #endregion

        #region - Functions -
        // For 64bit DLL
        // Initialize and Destroy
        [DllImport("velmeren_pdfium64.dll", EntryPoint = "FPDF_InitLibrary", CallingConvention = CallingConvention.Cdecl)]
        private static extern void FPDF_InitLibrary64();
        [DllImport("velmeren_pdfium64.dll", EntryPoint = "FPDF_DestroyLibrary", CallingConvention = CallingConvention.Cdecl)]
        private static extern void FPDF_DestroyLibrary64();
        // Document
        [DllImport("velmeren_pdfium64.dll", EntryPoint = "FPDF_LoadDocument", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Ansi)]
        private static extern IntPtr FPDF_LoadDocument64(string file_path, string password);
        [DllImport("velmeren_pdfium64.dll", EntryPoint = "FPDF_CloseDocument", CallingConvention = CallingConvention.Cdecl)]
        private static extern void FPDF_CloseDocument64(IntPtr document);
        [DllImport("velmeren_pdfium64.dll", EntryPoint = "FPDF_GetPageCount", CallingConvention = CallingConvention.Cdecl)]
        private static extern int FPDF_GetPageCount64(IntPtr document);
        // Page
        [DllImport("velmeren_pdfium64.dll", EntryPoint = "FPDF_LoadPage", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr FPDF_LoadPage64(IntPtr document, int page_index);
        [DllImport("velmeren_pdfium64.dll", EntryPoint = "FPDF_ClosePage", CallingConvention = CallingConvention.Cdecl)]
        private static extern void FPDF_ClosePage64(IntPtr page);
        // View
        [DllImport("velmeren_pdfium64.dll", EntryPoint = "FPDF_GetPageWidth", CallingConvention = CallingConvention.Cdecl)]
        private static extern double FPDF_GetPageWidth64(IntPtr page);
        [DllImport("velmeren_pdfium64.dll", EntryPoint = "FPDF_GetPageHeight", CallingConvention = CallingConvention.Cdecl)]
        private static extern double FPDF_GetPageHeight64(IntPtr page);
        [DllImport("velmeren_pdfium64.dll", EntryPoint = "FPDF_RenderPage", CallingConvention = CallingConvention.Cdecl)]
        private static extern void FPDF_RenderPage64(IntPtr hDC, IntPtr page, int start_x, int start_y, int size_x, int size_y, int rotate, int flags);
        // ビットマップへの描画 (FPDF_RenderPage の無い Linux 版でも使える)
        [DllImport("velmeren_pdfium64.dll", EntryPoint = "FPDFBitmap_CreateEx", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr FPDFBitmap_CreateEx64(int width, int height, int format, IntPtr first_scan, int stride);
        [DllImport("velmeren_pdfium64.dll", EntryPoint = "FPDF_RenderPageBitmap", CallingConvention = CallingConvention.Cdecl)]
        private static extern void FPDF_RenderPageBitmap64(IntPtr bitmap, IntPtr page, int start_x, int start_y, int size_x, int size_y, int rotate, int flags);
        [DllImport("velmeren_pdfium64.dll", EntryPoint = "FPDFBitmap_Destroy", CallingConvention = CallingConvention.Cdecl)]
        private static extern void FPDFBitmap_Destroy64(IntPtr bitmap);

        // For 32bit DLL
        // Initialize and Destroy
        [DllImport("velmeren_pdfium32.dll", EntryPoint = "FPDF_InitLibrary", CallingConvention = CallingConvention.Cdecl)]
        private static extern void FPDF_InitLibrary86();
        [DllImport("velmeren_pdfium32.dll", EntryPoint = "FPDF_DestroyLibrary", CallingConvention = CallingConvention.Cdecl)]
        private static extern void FPDF_DestroyLibrary86();
        // Document
        [DllImport("velmeren_pdfium32.dll", EntryPoint = "FPDF_LoadDocument", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern IntPtr FPDF_LoadDocument86(string file_path, string password);
        [DllImport("velmeren_pdfium32.dll", EntryPoint = "FPDF_CloseDocument", CallingConvention = CallingConvention.Cdecl)]
        private static extern void FPDF_CloseDocument86(IntPtr document);
        [DllImport("velmeren_pdfium32.dll", EntryPoint = "FPDF_GetPageCount", CallingConvention = CallingConvention.Cdecl)]
        private static extern int FPDF_GetPageCount86(IntPtr document);
        // Page
        [DllImport("velmeren_pdfium32.dll", EntryPoint = "FPDF_LoadPage", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr FPDF_LoadPage86(IntPtr document, int page_index);
        [DllImport("velmeren_pdfium32.dll", EntryPoint = "FPDF_ClosePage", CallingConvention = CallingConvention.Cdecl)]
        private static extern void FPDF_ClosePage86(IntPtr page);
        // View
        [DllImport("velmeren_pdfium32.dll", EntryPoint = "FPDF_GetPageWidth", CallingConvention = CallingConvention.Cdecl)]
        private static extern double FPDF_GetPageWidth86(IntPtr page);
        [DllImport("velmeren_pdfium32.dll", EntryPoint = "FPDF_GetPageHeight", CallingConvention = CallingConvention.Cdecl)]
        private static extern double FPDF_GetPageHeight86(IntPtr page);
        [DllImport("velmeren_pdfium32.dll", EntryPoint = "FPDF_RenderPage", CallingConvention = CallingConvention.Cdecl)]
        private static extern void FPDF_RenderPage86(IntPtr hDC, IntPtr page, int start_x, int start_y, int size_x, int size_y, int rotate, int flags);

        //Wrapper
        public static void FPDF_InitLibrary(){
            // IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one, so this test picks the
            // DLL whose bitness matches the running process, since a native DLL of the other
            // bitness cannot be loaded into it. Each wrapper below repeats the same test per call.
            if(IntPtr.Size == 8) {
                FPDF_InitLibrary64();
            }else{
                FPDF_InitLibrary86();
            }
        }

        /// <summary>
        /// Counterpart of FPDF_InitLibrary; GetPDFPageImage calls it last, after its page and
        /// document handles have been closed.
        /// </summary>
        public static void FPDF_DestroyLibrary()
        {
            if (IntPtr.Size == 8)
            {
                FPDF_DestroyLibrary64();
            }
            else {
                FPDF_DestroyLibrary86();
            }
        }

        /// <summary>
        /// Returns the native document handle, or IntPtr.Zero when the file cannot be opened; the
        /// path is marshalled as an ANSI string per the CharSet on the imports, and the callers
        /// here pass a null password.
        /// </summary>
        public static IntPtr FPDF_LoadDocument(string file_path, string password)
        {
            if (IntPtr.Size == 8)
            {
               return FPDF_LoadDocument64(file_path,password);
            }else{
               return FPDF_LoadDocument86(file_path,password);
            }
        }

        /// <summary>
        /// Releases a handle obtained from FPDF_LoadDocument; GetPDFPageImage closes its page
        /// before calling this.
        /// </summary>
        public static void FPDF_CloseDocument(IntPtr document)
        {
            if (IntPtr.Size == 8)
            {
                FPDF_CloseDocument64(document);
            }
            else
            {
                FPDF_CloseDocument86(document);
            }
        }

        /// <summary>
        /// Valid indexes for FPDF_LoadPage run from 0 to this count minus 1.
        /// </summary>
        public static int FPDF_GetPageCount(IntPtr document)
        {
            if (IntPtr.Size == 8)
            {
                return FPDF_GetPageCount64(document);
            }else{
                return FPDF_GetPageCount86(document);
            }
        }

        /// <summary>
        /// page_index is zero-based, so the first page is 0; the returned handle is released with
        /// FPDF_ClosePage before its document is closed.
        /// </summary>
        public static IntPtr FPDF_LoadPage(IntPtr document, int page_index)
        {
            if (IntPtr.Size == 8) {
                return FPDF_LoadPage64(document, page_index);
            }else{
                return FPDF_LoadPage86(document, page_index);
            }
        }

        public static void FPDF_ClosePage(IntPtr page)
        {
            if (IntPtr.Size == 8) {
                FPDF_ClosePage64(page);
            }else{
                FPDF_ClosePage86(page);
            }
        }

        /// <summary>
        /// Width and height come back in PDF points of 1/72 inch, not pixels; GetPDFPageImage
        /// converts them with PointToPixel.
        /// </summary>
        public static double FPDF_GetPageWidth(IntPtr page)
        {
            if(IntPtr.Size== 8)
            {
                return FPDF_GetPageWidth64(page);
            }else{
                return FPDF_GetPageWidth86(page);
            }
        }

        public static double FPDF_GetPageHeight(IntPtr page)
        {
            if(IntPtr.Size == 8)
            {
                return FPDF_GetPageHeight64(page);
            }else{
                return FPDF_GetPageHeight86(page);
            }
        }

        /// <summary>
        /// Draws onto a Windows device context given as hDC; GetPDFPageImage does not take this
        /// path and renders into a bitmap buffer instead.
        /// </summary>
        public static void FPDF_RenderPage(IntPtr hDC, IntPtr page, int start_x, int start_y, int size_x, int size_y, int rotate, int flags)
        {
            if (IntPtr.Size == 8)
            {
                FPDF_RenderPage64(hDC, page, start_x, start_y, size_x, size_y, rotate, flags);
            }else{
                FPDF_RenderPage86(hDC, page, start_x, start_y, size_x, size_y, rotate, flags);
            }
        }

        /// <summary>
        /// Returns one page rendered at 300 dpi and scaled by zoomLevel, or null when the document
        /// cannot be loaded; page is the zero-based index and the caller owns the returned Image.
        /// </summary>
        public static Image GetPDFPageImage(string pdfPath, int page, double zoomLevel = 1)
        {
            IntPtr pdfDoc = IntPtr.Zero;
            IntPtr pdfPage = IntPtr.Zero;
            double Width = 0;
            double Height = 0;
            // The library is initialized for this call alone and torn down at its end, so no
            // native state is kept between calls.
            FPDF_InitLibrary();

            pdfDoc = FPDF_LoadDocument(pdfPath, null);
            if (pdfDoc == IntPtr.Zero){
                return null;
            }

            pdfPage = FPDF_LoadPage(pdfDoc, page);
            //pageサイズPointを取得
            Width = FPDF_GetPageWidth(pdfPage);
            Height = FPDF_GetPageHeight(pdfPage);

            // Resolution is fixed at 300 dpi; for a 612 x 792 point page, PointToPixel gives
            // 612*300/72 = 2550 by 792*300/72 = 3300 pixels, which become the starting rectangle.
            int dpi = 300;
            //PointをPixelに変換する
            double pdfOrg_W = PointToPixel(dpi, Width); 
            double pdfOrg_H = PointToPixel(dpi, Height);

            //指定レベルで大きくした際のpixelを取得          

            Rectangle rec = new Rectangle(0, 0, Marume(pdfOrg_W), Marume(pdfOrg_H));

            double scale = zoomLevel;

            // With zoomLevel 2 and that 2550 x 3300 page, the scaled size is 5100 x 6600, so the
            // margins computed below are 1275 and 1650.
            double pdfMaxW = pdfOrg_W * scale;
            double pdfMaxH = pdfOrg_H * scale;

            //Zoomした際の差分取得
            double pdfMarginW = (pdfMaxW - pdfOrg_W) / 2;
            // Inflate grows the rectangle by the margin on each side: Inflate(1275, 1650) turns
            // (0, 0, 2550, 3300) into Left -1275, Top -1650, Width 5100, Height 6600. A zoomLevel
            // below 1 gives negative margins that shrink it instead, and zoomLevel 1 leaves it
            // unchanged.
            double pdfMarginH = (pdfMaxH - pdfOrg_H) / 2;

            //その差分を元に足りない部分を確保する
            rec.Inflate(Marume(pdfMarginW), Marume(pdfMarginH));
            //呼び出したサイズ分の空間を確保
            Bitmap img = new Bitmap(rec.Width, rec.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            // A new 32bpp ARGB bitmap starts fully transparent and PDFium draws over whatever the
            // buffer already holds, so white is painted first to give the page an opaque paper
            // background.
            Graphics g = Graphics.FromImage(img);
            g.FillRectangle(Brushes.White, rec);
            g.Dispose();

            // The bitmap is rec.Width by rec.Height and rec.Left/Top are negative after Inflate,
            // so the page drawn at (Left,Top) with that size is shifted up and left by half the
            // enlargement.
            // 画像のメモリ (BGRA) に直接描画する
            var bits = img.LockBits(new Rectangle(0, 0, img.Width, img.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, img.PixelFormat);
            // Format 4 is PDFium's BGRA layout, which matches how Format32bppArgb stores its bytes
            // in memory; passing Scan0 and the GDI+ stride makes PDFium write straight into the
            // locked pixels, so the bits stay locked until rendering is finished.
            IntPtr pdfBitmap = FPDFBitmap_CreateEx64(img.Width, img.Height, 4, bits.Scan0, bits.Stride);
            // Rotation 0 and flags 0 render the page upright with default rendering options.
            FPDF_RenderPageBitmap64(pdfBitmap, pdfPage, rec.Left, rec.Top, rec.Width, rec.Height, 0, 0);
            // The PDFium bitmap only wraps the GDI+ buffer, so it is destroyed before UnlockBits
            // gives that memory back; UnlockBits then commits the rendered pixels to img.
            FPDFBitmap_Destroy64(pdfBitmap);
            img.UnlockBits(bits);
            // Release runs page, then document, then library, the reverse of the order in which
            // they were acquired.
            ClosePage(ref pdfPage);
            CloseFile(ref pdfDoc);
            FPDF_DestroyLibrary();
            return img;
        }

        /// <summary>
        /// ページ数取得
        /// </summary>
        /// <param name="pdfPath">対象ファイのフルパス</param>
        /// <returns>ページ数</returns>
        public static int GetMaxPage(string pdfPath)
        {
            IntPtr pdfDoc = IntPtr.Zero;
            FPDF_InitLibrary();
          
            // No password is passed; a file that fails to load leaves pdfDoc as IntPtr.Zero, and
            // CloseFile below skips a zero handle.
            pdfDoc = FPDF_LoadDocument(pdfPath, null);

            int iTotalPages = 0;

            //ページ取得
            iTotalPages = FPDF_GetPageCount(pdfDoc);

            // The count is read before the document is closed, because the handle is no longer
            // valid afterwards.
            CloseFile(ref pdfDoc);

            return iTotalPages;
        }
        #region -- utility --

        /// <summary>
        /// 丸め処理
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        private static int Marume(double d)
        {
            // Convert.ToInt32 rounds to the nearest integer and sends ties to the even one, so 2.5
            // becomes 2 and 3.5 becomes 4; values outside the int range throw OverflowException.
            return Convert.ToInt32(d);
        }

        /// <summary>
        /// PointをPixelに変換する
        /// </summary>
        /// <param name="Dpi"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private static int PointToPixel(int Dpi, double value)
        {
            // One point is 1/72 inch, so pixels = points * dpi / 72, and the cast truncates: an A4
            // width of 595.28 points at 300 dpi gives 2480.33 and then 2480.
            return (int)((value * Dpi) / 72);
        }
        /// <summary>
        /// ページを解放
        /// </summary>
        /// <param name="pdfPage"></param>
        private static void ClosePage(ref IntPtr pdfPage)
        {
            // The zero check plus the reset through ref make a repeated call on the same variable
            // do nothing instead of closing the page twice.
            if (pdfPage != IntPtr.Zero)
            {
                FPDF_ClosePage(pdfPage);
                pdfPage = IntPtr.Zero;
            }
        }

        /// <summary>
        /// PDFを解放
        /// </summary>
        /// <param name="pdfDoc"></param>
        private static void CloseFile(ref IntPtr pdfDoc)
        {
            // Same guard as ClosePage, so a zero or already closed document handle is skipped.
            if (pdfDoc != IntPtr.Zero)
            {
                FPDF_CloseDocument(pdfDoc);
                pdfDoc = IntPtr.Zero;
            }
        }
        #endregion

        #endregion
    }
}
