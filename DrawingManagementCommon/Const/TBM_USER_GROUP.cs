namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Column names of TBM_USER_GROUP; the member name is the column name (.ToString()).
    /// GROUP_CODE = 0 and GROUP_NAME = 1 are also the sub-item indexes of the two-column group
    /// lists of G0020_MailNoticeSetting (SubItems[(int)TBM_USER_GROUP.GROUP_CODE]); the other
    /// members get distinct values so that ToString() always returns the member's own name.
    /// </summary>
    public enum TBM_USER_GROUP
    {
        GROUP_CODE = 0,
        GROUP_ID = 2,
        GROUP_NAME = 1,
        PARENT_GROUP_ID = 3,
        SORT_KEY = 4,
        TREE_NO = 5,
        USER_GROUP_ID = 6,
        USER_GROUP_NAME = 7,
        WORKFLOW_ID = 8
    }
}
