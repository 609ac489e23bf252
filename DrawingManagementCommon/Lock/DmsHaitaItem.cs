/*
 * Carries one lock as plain string properties, the shape in which DmsHaita.UnLock sends lists of
 * locks to the server.
 */
namespace DrawingManagementCommon.Lock
{
    /// <summary>
    /// 保持している排他 1 件
    /// </summary>
    public class DmsHaitaItem
    {
        /// <summary>排他の種類 (HAITA の名前、または説明)</summary>
        public string HAITA_KBN { get; set; }
        /// <summary>排他のキー</summary>
        public string KEY1 { get; set; }
        public string KEY2 { get; set; }
        public string KEY3 { get; set; }
        /// <summary>排他を取得したユーザー</summary>
        public string USER_ID { get; set; }
        public string USER_NAME { get; set; }
    }
}
