/*
 * Pairs a page filename with an optional anchor suffix, which yields either a combined address
 * string or a file URI resolved against a base.
 */
using System;

namespace RENVETIX.ElsaTia.UI.Controls.Web.HelpViewer;

public class WebPageEntry(string filename, string anchorParameter = null)
{
    public string Filename { get; } = filename;
    public string AnchorParameter { get; } = anchorParameter;

    /// <summary>
    /// Appends the anchor as given, so it must carry its own separator; for example, "a.html" with
    /// "#x" gives "a.html#x".
    /// </summary>
    public string WebAddress => !string.IsNullOrEmpty(AnchorParameter) ? Filename + AnchorParameter : Filename;

    public Uri GetFileUri(Uri baseUri)
    {
        // Leaves out the anchor and resolves the filename relative to baseUri by standard URI
        // rules.
        return new Uri(baseUri, Filename);
    }
}
