/*
 * Reads the document file at a path into an AttributedString. A RichTextDocumentSource parses the
 * file stream and emits into a DocumentBuilder. The DocumentBuilder writes through an
 * AttributedStringDestination into a shared AttributedStringBuilder, which yields the final string
 * once emission ends.
 */
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Destinations;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Destinations.Internal;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model;
using RENVETIX.ElsaTia.BusinessFramework.Text.RichText;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Shared;
using System;
using System.IO;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Internal
{
  public static class WordConverterExtensions
  {
    /// <summary>
    /// File.OpenRead throws if the path cannot be opened. The stream is disposed right after Emit,
    /// so all parsing has to finish inside Emit, before FinalAttributedString runs.
    /// progressCallback is passed straight to the source, and the document is named "Untitled".
    /// </summary>
    public static AttributedString LoadWordFile(
        this string documentPath, 
        IAssetProvider assetProvider, 
        Func<float, string, Task>? progressCallback = null)
    {
        var builder = new AttributedStringBuilder();
        using (var docStream = File.OpenRead(documentPath))
        {
            ISource source = new RichTextDocumentSource(docStream, null, progressCallback);
            var documentBuilder = new DocumentBuilder(new AttributedStringDestination(builder, assetProvider, null), "Untitled");

            source.Emit(documentBuilder);
        }

        return builder.FinalAttributedString();
    }
  }
}
