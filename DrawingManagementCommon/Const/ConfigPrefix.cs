namespace DrawingManagementCommon.Config
{
    /// <summary>
    /// Config key prefixes, only passed on (DmsFileLog.outErrLog(…, ConfigPrefix.DEFAULT, …)).
    /// Named values that fit a parameter typed ConfigPrefix as well as one typed string
    /// (implicit conversion to the value, which is the member's own name).
    /// </summary>
    public sealed class ConfigPrefix
    {
        public static readonly ConfigPrefix DEFAULT = new ConfigPrefix("DEFAULT");

        private ConfigPrefix(string value)
        {
            Value = value;
        }

        /// <summary>The value (the member's own name).</summary>
        public string Value { get; }

        public static implicit operator string(ConfigPrefix value)
        {
            return value == null ? null : value.Value;
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
