namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Marks an element that may hold any kind of child element.
    /// </summary>
    public interface IElementContainer
    {
    }
}
