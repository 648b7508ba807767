namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// Coordinate system of a point or rectangle (mshtml.idl COORD_SYSTEM).
    /// </summary>
    public enum _COORD_SYSTEM
    {
        COORD_SYSTEM_GLOBAL = 0,
        COORD_SYSTEM_PARENT = 1,
        COORD_SYSTEM_CONTAINER = 2,
        COORD_SYSTEM_CONTENT = 3,
        COORD_SYSTEM_FRAME = 4,
        COORD_SYSTEM_CLIENT = 5,
        COORD_SYSTEM_Max = 2147483647,
    }
}
