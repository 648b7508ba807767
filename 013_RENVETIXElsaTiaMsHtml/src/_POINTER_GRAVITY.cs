namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// Side to which a markup pointer clings when text is inserted at its position (mshtml.idl POINTER_GRAVITY).
    /// </summary>
    public enum _POINTER_GRAVITY
    {
        POINTER_GRAVITY_Left = 0,
        POINTER_GRAVITY_Right = 1,
        POINTER_GRAVITY_Max = 2147483647,
    }
}
