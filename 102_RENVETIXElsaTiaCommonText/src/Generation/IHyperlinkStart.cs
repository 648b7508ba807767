/*
 * Opening of a hyperlink: its target Href and the run id where it starts.
 */
namespace RENVETIX.ElsaTia.Common.Text.Generation
{
    public interface IHyperlinkStart
    {
        string Href { get; }
        int StartRunId { get; }
    }
}
