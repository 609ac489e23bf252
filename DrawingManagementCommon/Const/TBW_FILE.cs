/*
 * Column-name constants for the TBW_FILE table, read as text through ToString(). A member's
 * spelling is the column it reads, so renaming a member changes the column.
 */
namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Column names of TBW_FILE; the member name is the column name (.ToString()).
    /// </summary>
    public enum TBW_FILE
    {
        CONTROL_SOUSA_PICKED,
        CREATED_AT,
        DOCUMENT_NO_URL,
        DOCUMENT_URL,
        DOC_KIND_KBN,
        DRAFT_KBN,
        DRAFT_KBN_MAIN,
        /// <summary>
        /// ToString() gives the text EXTENSTION exactly as it is spelled here.
        /// </summary>
        EXTENSTION,
        FILE_ID,
        /// <summary>
        /// The file dates and times are held as separate DATE and TIME columns.
        /// </summary>
        FILE_MAKE_DATE,
        FILE_MAKE_TIME,
        FILE_NAME,
        FILE_PATH,
        FILE_PFILE_ID,
        FILE_SHORTNAME,
        FILE_SIZE,
        FILE_TYPE,
        FILE_UPD_DATE,
        FILE_UPD_TIME,
        FOLDER_ID,
        IMAGE_YOKO_POSITION,
        KAITEI_NO,
        KAITEI_RIYU,
        KAKUSAKI_KBN,
        KANRI_NO,
        KUBUN_KOMOKU_ID,
        LOCAL_PATH,
        MAIN_FILE_FLG,
        OI_NO,
        PDF_CHANGE_KBN,
        RECORD_ID,
        RECORD_ID_URL,
        RECORD_NO,
        REVISE_CAUSE,
        RID_CNT,
        SO_MO_MINPO_KBN,
        UPDATED_AT,
        VALUE_KBN,
        VOID_FLG,
        ZUMEN_NAME
    }
}
