/*
 * Declares per-document registration of a navigation callback taking two locations and a play
 * callback taking one, plus calls that propagate a location or start playing from a source
 * document.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.UI.Documents.Association
{
    public interface ITranscriptNavigation
    {
        void RegisterNavigationCallback(Document document, System.Action<Location, Location> action);
        void UnregisterNavigationCallback(Document document);
        void RegisterPlayCallback(Document document, System.Action<Location> action);
        void UnregisterPlayCallback(Document document);

        void PropagateLocation(Document sourceDocument, Location location);
        void Play(Document sourceDocument, Location location);
    }
}
