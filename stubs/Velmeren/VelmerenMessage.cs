// Stand-in for the vendor framework message box Velmeren.Common.Message.VelmerenMessage: shows the
// text (or the exception's message) in a plain MessageBox.
using System.Windows.Forms;

namespace Velmeren.Common.Message
{
    public static class VelmerenMessage
    {
        public static DialogResult ShowMessage(string message)
        {
            return MessageBox.Show(message ?? string.Empty);
        }

        public static DialogResult ShowMessage(System.Exception exception)
        {
            return MessageBox.Show(exception == null ? string.Empty : exception.Message);
        }
    }
}
