/*
 * Keeps the current user's ID, ticket and date in ticket.dat. It writes them as three lines and
 * deletes the file on request. The folder is the private data folder, or a DrawingManagement
 * folder under local application data.
 */
using System;
using System.IO;

namespace DrawingManagementCommon.Data
{
    /// <summary>
    /// ログインチケット (自動ログイン用) のファイル
    /// </summary>
    public class DmsLoginTicket
    {
        private static string ticketPath()
        {
            // The fallback applies only when PrivateDataFileFolder is null; an empty string is
            // used as it is.
            string folder = SystemVariable.PrivateDataFileFolder
                ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DrawingManagement");
            return Path.Combine(folder, "ticket.dat");
        }

        /// <summary>
        /// ログインユーザー・チケット・日付を書き込む
        /// </summary>
        public void writeTicketInfo()
        {
            UserInfo user = UserInfo.GetInstance();
            string path = ticketPath();
            // CreateDirectory does nothing if the folder already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // Overwrites any earlier file. The third line holds today's date as eight digits,
            // yyyyMMdd.
            File.WriteAllLines(path, new[] { user.UserId, user.Ticket, DateTime.Now.ToString("yyyyMMdd") });
        }

        /// <summary>
        /// チケットを削除する
        /// </summary>
        public void DeleteTicket()
        {
            string path = ticketPath();
            // Deleting is skipped when no ticket exists, so calling this twice is harmless.
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }
    }
}
