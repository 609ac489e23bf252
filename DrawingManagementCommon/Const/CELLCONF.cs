namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Column positions inside G0004_Property.listConfAry
    /// ({ label id, column name, width, list id, column type, button text id }).
    /// </summary>
    public enum CELLCONF
    {
        BTN_TEXT_ID = 5,
        COLUMN_NAME = 1,
        COLUMN_TYPE = 4,
        COLUMN_WIDTH = 2,
        KOUMOKU_NAME = 0,
        LIST_ID = 3
    }
}
