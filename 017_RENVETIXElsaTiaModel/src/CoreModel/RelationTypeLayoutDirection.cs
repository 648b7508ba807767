namespace RENVETIX.ElsaTia.Model.CoreModel
{
    /// <summary>
    /// Default is an alias of LeftRight, so both have the value 0.
    /// </summary>
    public enum RelationTypeLayoutDirection
    {
        LeftRight = 0,
        RightLeft,
        UpDown,
        DownUp,
        Default = LeftRight,

        /// <summary>
        /// Names the relation type manager's converters give the four directions.
        /// </summary>
        Horizontal = LeftRight, HorizontalRightLeft = RightLeft, Vertical = UpDown, VerticalBottomTop = DownUp,
    }
}
