/*
 * Central lookup for one viewer's document. It links back to its owner, gives access to saved
 * content and, through a method call, live content. It turns DevExpress ranges, the caret and the
 * selection into RichEditTextLocation values. It also lists paragraph locations asynchronously,
 * supplies a textual content iterator for a location and expands a location by an ExpansionType.
 */
using DevExpress.XtraRichEdit.API.Native;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services;
using RENVETIX.ElsaTia.Model.Services.Text;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent
{
    internal interface IDocumentPositionTable
    {
        IDocumentPositionTableOwner Owner { get; }
        ISavedContent SavedContent { get; }
        ILiveContent GetLiveContent();

        IAssociatedDocumentNavigationTable AssociatedDocumentNavigationTable { get; }

        RichEditTextLocation GetLocation(DocumentRange documentRange);
        RichEditTextLocation GetCaret();
        RichEditTextLocation GetSelection();
        
        Task<ITextLocation[]> GetParagraphLocationsAsync();

        DocumentPositionRange GetDocumentPositionRange(DocumentRange documentRange);

        ITextualContentIterator GetTextualContentIterator(ILocation location);
        
        ILocation ExpandLocation(ILocation location, ExpansionType expansionType);
    }
}
