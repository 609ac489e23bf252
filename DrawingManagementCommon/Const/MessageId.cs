namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Message ids; each value is the id itself (compared with DmsWebRequest.ResMessageId,
    /// used as case labels and passed to DMSMessageBox.ShowMessage).
    /// </summary>
    public static class MessageId
    {
        public const string C0001 = "C0001";
        public const string C0019 = "C0019";
        public const string CONFIRM_DELETE = "CONFIRM_DELETE";
        public const string CONFIRM_REGIST = "CONFIRM_REGIST";
        public const string E0001 = "E0001";
        public const string E0002 = "E0002";
        public const string E0003 = "E0003";
        public const string E0007 = "E0007";
        public const string E0008 = "E0008";
        public const string E0010 = "E0010";
        public const string E0022 = "E0022";
        public const string E0024 = "E0024";
        public const string E0029 = "E0029";
        public const string E0031 = "E0031";
        public const string E0054 = "E0054";
        public const string E0086 = "E0086";
        public const string E0112 = "E0112";
        public const string I0001 = "I0001";
        public const string I010150 = "I010150";
        public const string I010161 = "I010161";
        public const string Q0002 = "Q0002";
        public const string Q0008 = "Q0008";
        public const string W010150 = "W010150";
        public const string W010256 = "W010256";

        /// <summary>
        /// Second level of message ids. A message id that converts implicitly to string
        /// (DMSMessageBox.ShowMessage(MessageId.ID.E0008)) and explicitly to int
        /// ((int)MessageId.ID.I0003, compared with the int result of DmsMessage.ShowMessage(DataTable, form));
        /// the int is the number part of the id (I0003 gives 3).
        /// </summary>
        public sealed class ID
        {
            public static readonly ID E0008 = new ID("E0008", 8);
            public static readonly ID I0003 = new ID("I0003", 3);

            private ID(string value, int number)
            {
                Value = value;
                Number = number;
            }

            /// <summary>The message id.</summary>
            public string Value { get; }

            /// <summary>The number part of the message id.</summary>
            public int Number { get; }

            public static implicit operator string(ID id)
            {
                return id == null ? null : id.Value;
            }

            public static explicit operator int(ID id)
            {
                return id.Number;
            }

            public override string ToString()
            {
                return Value;
            }
        }
    }
}
