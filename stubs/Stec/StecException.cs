// Stand-in for the vendor web framework exceptions Stec.Web.Json.StecException and
// StecDatabaseException (an error reported by the Web API; the database variant carries the
// error code and the 1-based row the server failed on). The client only catches and reads them.
namespace Stec.Web.Json
{
    public class StecException : System.Exception
    {
        public StecException(string message)
            : base(message)
        {
        }

        public StecException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>Details of a database error reported by the server.</summary>
    public class StecDatabaseError
    {
        public int ERROR_CODE { get; set; }

        /// <summary>1-based number of the row the server failed on.</summary>
        public int TARGET_ROW_NO { get; set; }
    }

    public class StecDatabaseException : StecException
    {
        public StecDatabaseException(string message, StecDatabaseError error)
            : base(message)
        {
            this.error = error ?? new StecDatabaseError();
        }

        /// <summary>The error details (lower-case name as the callers read it).</summary>
        public StecDatabaseError error { get; }
    }
}
