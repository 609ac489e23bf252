/*
 * Holds a string-only extension helper that never touches the file system.
 */
namespace DrawingManagementCommon.IO
{
    /// <summary>
    /// ファイル名の補助
    /// </summary>
    public static class FileUtility
    {
        /// <summary>
        /// ファイル名の拡張子を返す (先頭の "." を除き小文字。拡張子が無ければ空文字)
        /// </summary>
        /// <param name="fileName">ファイル名またはパス</param>
        public static string GetExtension(string fileName)
        {
            if (string.IsNullOrWhiteSpace(fileName))
            {
                return "";
            }
            string name = fileName.Trim();
            // Cutting at the last slash or backslash first means "a.b/file" gives empty rather
            // than "b/file", and "C:\x\Report.PDF" gives "pdf".
            int sep = name.LastIndexOfAny(new[] { '\\', '/' });
            if (sep >= 0)
            {
                name = name.Substring(sep + 1);
            }
            int dot = name.LastIndexOf('.');
            // A trailing dot ("name.") gives empty, while a leading dot (".config") counts as an
            // extension and gives "config".
            if (dot < 0 || dot == name.Length - 1)
            {
                return "";
            }
            return name.Substring(dot + 1).ToLowerInvariant();
        }
    }
}
