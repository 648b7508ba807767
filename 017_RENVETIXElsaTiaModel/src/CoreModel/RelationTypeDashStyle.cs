namespace RENVETIX.ElsaTia.Model.CoreModel
{
    /// <summary>
    /// Line style of a relation type.
    /// </summary>
    public enum RelationTypeDashStyle
    {
        Solid = 0,
        Dash,

        /// <summary>
        /// Names callers use for the non-solid style.
        /// </summary>
        Dotted = Dash, Dashed = Dash, DASH = Dash, DashStyle = Dash,

        /// <summary>
        /// Names callers use for the solid line.
        /// </summary>
        Plain = Solid, LINE = Solid, None = Solid,
    }
}
