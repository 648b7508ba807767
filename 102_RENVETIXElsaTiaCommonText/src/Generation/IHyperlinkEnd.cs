/*
 * Finished hyperlink: adds EndRunId to the inherited Href and StartRunId.
 */
namespace RENVETIX.ElsaTia.Common.Text.Generation
{
    public interface IHyperlinkEnd : IHyperlinkStart
    {
        int EndRunId { get; }
    }
}
