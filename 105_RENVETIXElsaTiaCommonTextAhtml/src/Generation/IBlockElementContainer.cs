namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Marks an element that may hold block elements (paragraphs, headings, lists, tables, divisions); the block Add* extensions require it.
    /// </summary>
    public interface IBlockElementContainer
    {
    }
}
