/*
 * Holds the target description for a coding action: either a layer with location and text-iterator
 * promises, which sets CodesLocation, or a list of quotations. The constructors taking a concrete
 * location or iterator wrap it in a promise and pass it on. A null iterator promise is replaced
 * with TextIteratorPromise.NullIterator, so IteratorPromise is never null. ForQuotation builds
 * quotation parameters with an iterator limited to the quotation's location when a session and
 * document are available.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Properties;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Services.Documents;
using static RENVETIX.ElsaTia.Common.StringExtensions;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
    public class CreateCodingParameters
    {
        public Layer                Layer             { get; }
        public ILocationPromise     LocationPromise   { get; }
        public ITextIteratorPromise IteratorPromise   { get; }
        public List<Quotation>      Quotations        { get; }
        public bool                 CodesLocation     { get; }

        public CreateCodingParameters(Layer layer, Location location, ITextualContentIterator iterator) : this(layer,
            new LocationPromise(location),
            new TextIteratorPromise(iterator)
        )
        {
        }

        public CreateCodingParameters(Layer layer, ILocation location, ITextualContentIterator iterator) : this(layer,
            new LocationPromise(location),
            new TextIteratorPromise(iterator)
        )
        {
        }

        public CreateCodingParameters(Quotation quotation, ITextualContentIterator iterator) : this(quotation,
            new TextIteratorPromise(iterator))
        {
        }

        public CreateCodingParameters(List<Quotation> quotations, ITextualContentIterator iterator) : this(quotations,
            new TextIteratorPromise(iterator))
        {
        }

        /// <summary>
        /// Only the location promise is required. Quotations is set to an empty list so it is never
        /// null in location mode.
        /// </summary>
        public CreateCodingParameters(Layer              layer,
                                      ILocationPromise   locationPromise,
                                      ITextIteratorPromise textIteratorPromise)
        {
            Contract.RequiresNotNull(locationPromise, nameof(locationPromise));
            Layer        = layer;
            LocationPromise = locationPromise;
            IteratorPromise = textIteratorPromise ?? TextIteratorPromise.NullIterator;
            Quotations = new List<Quotation>();
            CodesLocation = true;
        }

        /// <summary>
        /// Wraps the single quotation in a new one-element list.
        /// </summary>
        public CreateCodingParameters(Quotation   quotation,
                                      ITextIteratorPromise textIteratorPromise)
        {
            IteratorPromise = textIteratorPromise ?? TextIteratorPromise.NullIterator;
            Quotations = new List<Quotation>();
            Quotations.Add(quotation);
            CodesLocation = false;
        }

        public CreateCodingParameters(List<Quotation>              quotations,
                                      ITextIteratorPromise textIteratorPromise)
        {
            IteratorPromise = textIteratorPromise ?? TextIteratorPromise.NullIterator;
            // The caller's list is stored as given, not copied, so later changes to it are seen
            // here.
            Quotations = quotations;
            CodesLocation = false;
        }

        /// <summary>
        /// Read from the application settings on every access, not captured at construction.
        /// </summary>
        public int InVivoCodeNameLength => Properties.Settings.Default.InVivoCodeNameLength;

        public static CreateCodingParameters ForQuotation(Quotation quotation, ProjectSession session)
        {
            // Null in, null out. No parameters are built without a quotation.
            if (quotation == null)
            {
               return null;
            }

            ITextualContentIterator iterator = null;

            var document = quotation.Document;
            // Without a session or document the iterator stays null, and the constructor
            // substitutes NullIterator.
            if (session != null && document != null)
            {
                // The iteration covers the document's medium but is limited to the quotation's own
                // location.
                var parameters = new TextualContentIteratorService.Parameters
                {
                    Medium          = document.Medium,
                    LimitingLocation = quotation.Location
                };
                iterator = TextualContentIteratorService.Execute(session, parameters).Result;
            }

            return new CreateCodingParameters(quotation, iterator);
        }
    }
}
