/*
 * Holds the server's option table as a name-to-flag map, and the static accessors each look up one
 * option name in that map. outSettings must run after SystemTables.Options is loaded; until then,
 * and whenever that table is null, every switch reads false.
 */
using System.Collections.Generic;
using System.Data;
using DrawingManagementCommon.Data;

namespace DrawingManagementCommon.Option
{
    /// <summary>
    /// サーバーのオプション制御テーブル (OPTION_NAME, OPTION_VALUE) から読んだ機能スイッチ
    /// </summary>
    public static class OptionSettings
    {
        private static readonly Dictionary<string, bool> settings = new Dictionary<string, bool>();

        /// <summary>
        /// オプション制御テーブルの内容を領域に保持する
        /// </summary>
        public static void outSettings()
        {
            // Clearing first means a reload drops options that are no longer in the table.
            settings.Clear();
            DataTable options = SystemTables.Options;
            if (options == null)
            {
                return;
            }
            foreach (DataRow row in options.Rows)
            {
                // Only a value whose text is exactly "1" turns an option on, so "true", " 1" or a
                // DBNull value (text "") are off. A duplicated OPTION_NAME takes the value of its
                // last row.
                settings[row["OPTION_NAME"].ToString()] = "1".Equals(row["OPTION_VALUE"]?.ToString());
            }
        }

        /// <summary>
        /// A name with no row is off. Lookups are case-sensitive because the dictionary uses the
        /// default string comparer.
        /// </summary>
        private static bool isOn(string name)
        {
            bool value;
            return settings.TryGetValue(name, out value) && value;
        }

        /// <summary>
        /// Every accessor below is read live, so its result changes after the next outSettings
        /// call.
        /// </summary>
        public static bool IsAttributeEditableMode { get { return isOn("AttributeEditableMode"); } }
        public static bool IsAudRank { get { return isOn("AudRank"); } }
        public static bool IsCheckHalfSizeStrict() { return isOn("CheckHalfSizeStrict"); }
        public static bool IsCheckoutPropertyOpen() { return isOn("CheckoutPropertyOpen"); }
        public static bool IsCommonFolderTree() { return isOn("CommonFolderTree"); }
        public static bool IsDisableGroupConfig() { return isOn("DisableGroupConfig"); }
        public static bool IsKeiyakusyoKanri() { return isOn("KeiyakusyoKanri"); }
        public static bool IsLicenseManagement() { return isOn("LicenseManagement"); }
        public static bool IsLinkBlukApproval() { return isOn("LinkBlukApproval"); }
        public static bool IsRecordNameEditable() { return isOn("RecordNameEditable"); }
        public static bool IsSaiban() { return isOn("Saiban"); }
        public static bool IsSelfApproval() { return isOn("SelfApproval"); }
        public static bool IsShoninMasterCommonUse() { return isOn("ShoninMasterCommonUse"); }
        public static bool IsTodoDisplayFileUnregisted() { return isOn("TodoDisplayFileUnregisted"); }
        public static bool IsTodoDisplayCheckout() { return isOn("TodoDisplayCheckout"); }
        public static bool IsTodoDisplayUnapplied() { return isOn("TodoDisplayUnapplied"); }
        public static bool IsTodoDisplayMeApploval() { return isOn("TodoDisplayMeApploval"); }
        public static bool IsTodoDisplayApploved() { return isOn("TodoDisplayApploved"); }
        public static bool IsUseMailNotice() { return isOn("UseMailNotice"); }
        public static bool IsUserAdobeControl() { return isOn("UserAdobeControl"); }
        public static bool IsWorkflow() { return isOn("Workflow"); }
    }
}
