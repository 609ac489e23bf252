namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Container of the lock table column names (Constants.TBM_HAITA).
    /// </summary>
    public static partial class Constants
    {
        /// <summary>
        /// Column names of TBM_HAITA; the member name is the column name (.ToString()).
        /// </summary>
        public enum TBM_HAITA
        {
            HAITA_ID,
            LAST_UPDATE_DATETIME
        }
    }
}
