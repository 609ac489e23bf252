// Stand-in for the vendor framework exception Velmeren.Common.Exception.LogicException: the same
// exception as Stec.Common.Exception.LogicException, from which it derives (one implementation),
// so code written for the Stec one also handles this one.
namespace Velmeren.Common.Exception
{
    public class LogicException : Stec.Common.Exception.LogicException
    {
        public LogicException(string messageId, params string[] args)
            : base(messageId, args)
        {
        }
    }
}
