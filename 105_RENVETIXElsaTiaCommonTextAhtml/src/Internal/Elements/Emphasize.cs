namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements
{
    /// <summary>
    /// Represents the HTML EM element.
    /// </summary>
    internal sealed class Emphasize : NormalInlineElement
    {
    }
}
