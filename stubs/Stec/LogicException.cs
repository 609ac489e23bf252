// Stand-in for the vendor framework exception Stec.Common.Exception.LogicException: a business
// rule error carrying a message id and its arguments. The common library turns MessageId/Args
// into the text shown to the user; Message is the id itself.
// Velmeren.Common.Exception.LogicException derives from this class (one implementation).
namespace Stec.Common.Exception
{
    public class LogicException : System.Exception
    {
        private readonly string messageId;
        private readonly string[] args;

        public LogicException(string messageId, params string[] args)
            : base(messageId)
        {
            this.messageId = messageId;
            this.args = args ?? new string[0];
        }

        /// <summary>The message id, e.g. "E0001".</summary>
        public string MessageId
        {
            get { return messageId; }
        }

        /// <summary>The message arguments (never null).</summary>
        public string[] Args
        {
            get { return args; }
        }

        public override string Message
        {
            get { return messageId ?? string.Empty; }
        }
    }
}
