namespace RENVETIX.ElsaTia.Model.CoreModel
{
    /// <summary>
    /// Line style of a relation type.
    /// </summary>
    public enum RelationTypeDashStyle
    {
        Solid = 0,
        Dash
    }
}
