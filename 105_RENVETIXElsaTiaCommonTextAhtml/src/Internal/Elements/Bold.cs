namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements
{
    /// <summary>
    /// Represents the HTML B element.
    /// </summary>
    internal sealed class Bold : NormalInlineElement
    {
    }
}
