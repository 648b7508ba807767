namespace RENVETIX.ElsaTia.Common.Text.Analytics
{
    /// <summary>
    /// The break that ends one paragraph and starts the next. A leading separator in a paragraph's
    /// content is treated as belonging to the previous paragraph.
    /// </summary>
    public interface IParagraphSeparator : IParagraphContent
    {
    }
}
