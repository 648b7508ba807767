/*
 * Pairs a model Document with its analytics text document and exposes the analytics one through
 * ICommonTextAdaptor, so callers get the length, substrings and ranges in natural coordinates.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using RENVETIX.ElsaTia.Model.QuotationLocation;


namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Preview {
    internal class CachedDocumentInfo
        : ICommonTextAdaptor
    {
        public readonly Document Document;
        public readonly RENVETIX.ElsaTia.Common.Text.Analytics.Document AtextDocument;


        /// <summary>
        /// Both documents must be non-null.
        /// </summary>
        public CachedDocumentInfo (Document document, RENVETIX.ElsaTia.Common.Text.Analytics.Document atextDocument) {
            Contract.RequiresNotNull (document, nameof (document));
            Contract.RequiresNotNull (atextDocument, nameof (atextDocument));
            
            Document=document;
            AtextDocument=atextDocument;
            }


        int ICommonTextAdaptor.Length
            => AtextDocument.NaturalLength;

        string ICommonTextAdaptor.GetText (Range naturalRange) 
            => AtextDocument.SubstringForNaturalRange (naturalRange);

        /// <summary>
        /// A location that is not an ITextLocation reaches NaturalRangeForTextLocation as null
        /// through the as-cast.
        /// </summary>
        Range ICommonTextAdaptor.ToRange (ILocation location) 
            => AtextDocument.NaturalRangeForTextLocation (location as ITextLocation);
        }
    }
