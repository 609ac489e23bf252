namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Controller kinds of the attribute master, compared with an attribute's INPUT_TYPE as
    /// ((int)X).ToString(): KAISO_GROUP (hierarchy group) gets code 19, a code of this library
    /// that no other input type uses (see DmsZokuseiType).
    /// </summary>
    public enum CONTROLLER_METHOD
    {
        KAISO_GROUP = 19
    }
}
