// Stand-in for the licence server client gs.licensing (LicensingManager, LicensingException,
// data.Licensee, data.FeatureInfo). There is no licence server here: every call refuses with
// LicensingException status 210003 ("licence server not available"). Nothing switches this off.
namespace gs.licensing
{
    public sealed class LicensingManager
    {
        internal const int StatusServerNotAvailable = 210003;
        internal const string MessageServerNotAvailable = "licence server not available";

        private static readonly LicensingManager instance = new LicensingManager();

        private LicensingManager()
        {
        }

        public static LicensingManager Instance
        {
            get { return instance; }
        }

        internal static LicensingException Refusal()
        {
            return new LicensingException(StatusServerNotAvailable, MessageServerNotAvailable);
        }

        /// <summary>Always throws: no licence server can be reached.</summary>
        public void Initialize(string host, int port)
        {
            throw Refusal();
        }

        /// <summary>Always throws: no licence server can be reached.</summary>
        public data.FeatureInfo[] GetFeatureInfos(string featureName)
        {
            throw Refusal();
        }

        /// <summary>Always throws: no licence server can be reached.</summary>
        public data.Licensee Login(string featureName, string version)
        {
            throw Refusal();
        }

        /// <summary>Always throws: no licence server can be reached.</summary>
        public int GetSessionInfo(int licenseeId)
        {
            throw Refusal();
        }
    }

    public class LicensingException : System.Exception
    {
        public LicensingException(int status, string message)
            : base(message)
        {
            Status = status;
        }

        /// <summary>The licence server's status code.</summary>
        public int Status { get; }
    }
}

namespace gs.licensing.data
{
    /// <summary>A granted licence session (never handed out: Login always refuses).</summary>
    public class Licensee
    {
        internal Licensee(int id)
        {
            Id = id;
        }

        public int Id { get; }

        /// <summary>Always throws: no licence server can be reached.</summary>
        public void Logout()
        {
            throw LicensingManager.Refusal();
        }
    }

    /// <summary>A feature offered by the licence server (never handed out: GetFeatureInfos always refuses).</summary>
    public class FeatureInfo
    {
        internal FeatureInfo(string featureVersion)
        {
            FeatureVersion = featureVersion;
        }

        public string FeatureVersion { get; }
    }
}
