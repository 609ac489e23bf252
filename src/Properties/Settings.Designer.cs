namespace DrawingManagement.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::System.String AppLanguage
        {
            get { return ((global::System.String)(this["AppLanguage"])); }
            set { this["AppLanguage"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::System.String LastUserId
        {
            get { return ((global::System.String)(this["LastUserId"])); }
            set { this["LastUserId"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public global::System.Boolean IsUpgrade
        {
            get { return ((global::System.Boolean)(this["IsUpgrade"])); }
            set { this["IsUpgrade"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1:5180")]
        public global::System.String WebAPI_Server
        {
            get { return ((global::System.String)(this["WebAPI_Server"])); }
            set { this["WebAPI_Server"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public global::System.Boolean WebAPI_SecureFlg
        {
            get { return ((global::System.Boolean)(this["WebAPI_SecureFlg"])); }
            set { this["WebAPI_SecureFlg"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point LastLocation
        {
            get { return ((global::System.Drawing.Point)(this["LastLocation"])); }
            set { this["LastLocation"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Size LastSize
        {
            get { return ((global::System.Drawing.Size)(this["LastSize"])); }
            set { this["LastSize"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::System.String LastWindowState
        {
            get { return ((global::System.String)(this["LastWindowState"])); }
            set { this["LastWindowState"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public global::System.Int32 LastSizeSpcMain
        {
            get { return ((global::System.Int32)(this["LastSizeSpcMain"])); }
            set { this["LastSizeSpcMain"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public global::System.Int32 LastSizeSplitContainer2
        {
            get { return ((global::System.Int32)(this["LastSizeSplitContainer2"])); }
            set { this["LastSizeSplitContainer2"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public global::System.Int32 LastSizeTodo
        {
            get { return ((global::System.Int32)(this["LastSizeTodo"])); }
            set { this["LastSizeTodo"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::System.String LastSelectedTree
        {
            get { return ((global::System.String)(this["LastSelectedTree"])); }
            set { this["LastSelectedTree"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::System.String LastTreePathSearch
        {
            get { return ((global::System.String)(this["LastTreePathSearch"])); }
            set { this["LastTreePathSearch"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::System.String LastTreePathSystem
        {
            get { return ((global::System.String)(this["LastTreePathSystem"])); }
            set { this["LastTreePathSystem"] = value; }
        }
    }
}
