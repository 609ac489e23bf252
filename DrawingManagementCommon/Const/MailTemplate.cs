namespace DrawingManagementCommon.Data
{
    /// <summary>
    /// Mail template, passed by value to MailDao.SendMail(MailTemplate, MailTemplate)
    /// (other members may be added in another partial file).
    /// </summary>
    public partial class MailTemplate
    {
        public MailTemplate(string name)
        {
            Name = name;
        }

        /// <summary>Template id (登録, 申請, 承認, 差戻, 取消).</summary>
        public string Name { get; }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Mail template ids.
        /// </summary>
        public static class ID
        {
            public static readonly MailTemplate 取消 = new MailTemplate("取消");
            public static readonly MailTemplate 差戻 = new MailTemplate("差戻");
            public static readonly MailTemplate 承認 = new MailTemplate("承認");
            public static readonly MailTemplate 申請 = new MailTemplate("申請");
            public static readonly MailTemplate 登録 = new MailTemplate("登録");
        }
    }
}
