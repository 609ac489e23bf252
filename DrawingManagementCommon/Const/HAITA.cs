using System.ComponentModel;

namespace DrawingManagementCommon.Lock
{
    /// <summary>
    /// Lock (排他) kinds passed to DmsBaseForm.HaitaLock / HaitaRelese. GetDescription() gives the
    /// lock kind written to DmsHaitaItem.HAITA_KBN; it is the member name, so GetDescription()
    /// and ToString() agree.
    /// </summary>
    public enum HAITA
    {
        [Description("D_RECORD")]
        D_RECORD,
        [Description("EDITABLE")]
        EDITABLE,
        [Description("G0020_MAILNOTICESETTING")]
        G0020_MAILNOTICESETTING,
        [Description("G0021001")]
        G0021001,
        [Description("KAKUNIN")]
        KAKUNIN,
        [Description("LOCK")]
        LOCK,
        [Description("MAIL_SETTING")]
        MAIL_SETTING,
        [Description("MODIFY")]
        MODIFY,
        [Description("MST_SAIBAN")]
        MST_SAIBAN,
        [Description("PROPERTY_EDIT")]
        PROPERTY_EDIT,
        [Description("TBM_SHONIN_ROUTE")]
        TBM_SHONIN_ROUTE,
        [Description("TBM_SHONIN_ROUTE_FLAG")]
        TBM_SHONIN_ROUTE_FLAG,
        [Description("ZOKUSEI_GRP")]
        ZOKUSEI_GRP,
        [Description("属性リスト変更")]
        属性リスト変更,
        [Description("採番ルールテーブル")]
        採番ルールテーブル
    }
}
