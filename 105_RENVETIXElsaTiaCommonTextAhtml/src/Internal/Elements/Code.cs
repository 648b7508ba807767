namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements
{
    /// <summary>
    /// Represents the HTML CODE element.
    /// </summary>
    internal sealed class Code : NormalInlineElement
    {
    }
}
