/*
 * A source that returns content which emits into a builder step by step through EmitNext, rather
 * than all at once.
 */
#pragma warning disable 1591
using RENVETIX.ElsaTia.Common.Text.Generation;
namespace RENVETIX.ElsaTia.Common.Text
{
    public interface IPushSource : ISource
    {
        ISourceContent GetContent(DocumentBuilder builder);
    }
}
