/*
 * Paragraph extended with its ListItem and a text run for the item's text.
 */
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Generation
{
    public interface IListParagraph : IParagraph
    {
        ListItem ListItem { get; }
        ITextRun ListItemText { get; }
    }
}
