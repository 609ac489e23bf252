namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Kind-group types, only passed on (CommonUtil.GetKenseinKakuninGroupInfo(…, ShumokuGroupType.X)).
    /// Named values that fit a parameter typed ShumokuGroupType as well as one typed string
    /// (implicit conversion to the value, which is the member's own name).
    /// </summary>
    public sealed class ShumokuGroupType
    {
        public static readonly ShumokuGroupType SHUMOKU_GROUP_TYPE_ATTR = new ShumokuGroupType("SHUMOKU_GROUP_TYPE_ATTR");

        private ShumokuGroupType(string value)
        {
            Value = value;
        }

        /// <summary>The value (the member's own name).</summary>
        public string Value { get; }

        public static implicit operator string(ShumokuGroupType value)
        {
            return value == null ? null : value.Value;
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
