namespace RENVETIX.ElsaTia.Common.Text.Analytics
{
    /// <summary>
    /// An image in a paragraph; it takes up code units of the text but carries no text of its own.
    /// </summary>
    public interface IImage : IParagraphContent
    {
    }
}
