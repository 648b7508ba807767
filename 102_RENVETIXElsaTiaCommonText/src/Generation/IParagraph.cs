/*
 * Paragraph as seen by a destination: its run id, its style with that style's id, its TableCell,
 * and whether it is first.
 */
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Generation
{
    public interface IParagraph
    {
        int RunId { get; }
        ParagraphStyle ParagraphStyle { get; }
        int ParagraphStyleId { get; }
        ITableCell TableCell { get; }
        bool IsFirst { get; }
    }
}
