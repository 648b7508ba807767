/*
 * Creates a quotation at a location on a layer's source, or returns one already stored there, as a
 * transactional business action. The location and the naming text arrive as promises, so the
 * location is only resolved when InternalExecute runs against a work unit. Before searching or
 * creating, PDF and text selections are trimmed of whitespace at both ends. The lookup of a
 * quotation already at the promised location is cached in ExistingQuotation. Changing the layer or
 * the location promise drops that cache and clears validation results.
 */
using System;
using System.Linq;
using AngleSharp.Text;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Common.Pdf.Model.PageModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common.Pdf.Model;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Quotations
{
    public class CreateQuotationAction : ProjectBusinessAction<Quotation, NoExecuteParameters>
    {
        private Layer _Layer;
        /// <summary>
        /// Written only by the PDF and text trim helpers. It is true when whitespace was removed
        /// and the trimmed range is still non-empty.
        /// </summary>
        public bool IsTrimmedAtBoundaries;
        private ILocationPromise _LocationPromise;
        /// <summary>
        /// False means _ExistingQuotation has not yet been looked up for the current layer and
        /// location.
        /// </summary>
        private bool HasValidatedIfQuotationExists;
        private Quotation _ExistingQuotation;

        public Layer Layer
        {
            get => this._Layer;
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                // Compared before assigning, so setting the same layer keeps the cached lookup and
                // the validation results.
                bool isChanged = this._Layer != value;
                this._Layer = value;
                if (!isChanged)
                    return;
                this.OnLocationRelatedPropertyChanged();
            }
        }

        public ILocationPromise LocationPromise
        {
            get => this._LocationPromise;
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                else
                {
                    if (this._LocationPromise == value)
                        return;
                    // Moves the Invalidated subscription from the old promise to the new one, so
                    // only the current promise can reset the cached lookup.
                    if (this._LocationPromise != null)
                        this._LocationPromise.Invalidated -= LocationPromise_Invalidated;
                    this._LocationPromise = value;
                    if (value != null)
                        value.Invalidated += LocationPromise_Invalidated;
                    this.OnLocationRelatedPropertyChanged();
                }
            }
        }

        private void LocationPromise_Invalidated(object sender, EventArgs e) => this.OnLocationRelatedPropertyChanged();

        public ITextIteratorPromise TextIteratorPromise { get; }

        public Quotation ExistingQuotation
        {
            get
            {
                if (!HasValidatedIfQuotationExists)
                {
                    // Lazily finds the first quotation on the layer whose location the promise
                    // reports as equal. A null result is cached too, so the scan runs once per
                    // layer and location.
                    _ExistingQuotation = this.Layer.Quotations.FirstOrDefault(q => this.LocationPromise.EqualsLocation(q.Location));
                    HasValidatedIfQuotationExists = true;
                }
                return _ExistingQuotation;
            }
            set
            {
                // Setting any value, null included, counts as a finished lookup. InternalExecute
                // stores its result here, so a later rule check reports QuotationAlreadyExists.
                _ExistingQuotation = value;
                HasValidatedIfQuotationExists = true;
            }
        }

        public CreateQuotationAction(ProjectSession session, Layer layer, ILocationPromise locationPromise, ITextIteratorPromise textIteratorPromise)
          : base(session)
        {
            Contract.RequiresNotNull(layer, nameof(layer));
            Contract.RequiresNotNull(locationPromise, nameof(locationPromise));
            // The layer field is set directly, while the location promise goes through its setter
            // so that the Invalidated handler gets subscribed.
            this._Layer = layer;
            this.LocationPromise = locationPromise;
            // A missing text promise becomes the NullIterator promise, so later GetTextIterator
            // calls need no null check.
            this.TextIteratorPromise = textIteratorPromise ?? RENVETIX.ElsaTia.Model.BusinessModel.Quotations.TextIteratorPromise.NullIterator;
        }

        public CreateQuotationAction(ProjectSession session, Layer layer, Location location, RENVETIX.ElsaTia.Model.TextualContentIteration.ITextualContentIterator textIterator = null)
          : this(session, layer, new LocationPromise(location), new TextIteratorPromise(textIterator))
        {
        }

        public CreateQuotationAction(ProjectSession session, Layer layer, ILocation location, RENVETIX.ElsaTia.Model.TextualContentIteration.ITextualContentIterator textIterator = null)
          : this(session, layer, new LocationPromise(location), new TextIteratorPromise(textIterator))
        {
        }

        protected override BusinessAction.TransactionRequirementEnum TransactionRequirement => BusinessAction.TransactionRequirementEnum.Requires;

        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();
            // The empty-location check and the already-exists check are independent, so both
            // errors can be reported together.
            if (this.LocationPromise.IsEmpty)
                this.ValidationErrors.Add(new EmptyLocationValidationError());
            if (this.ExistingQuotation == null)
                return;
            this.ValidationErrors.Add(new QuotationAlreadyExistsValidationError());
        }

        protected override Quotation InternalExecute(BusinessAction<Quotation, NoExecuteParameters>.BusinessActionExecuteParameters executeParameters)
        {
            // Resolves the promise in this work unit, then trims whitespace at the ends before
            // searching.
            Location naturalRange = this.AdjustLocation(this.LocationPromise.GetLocation(executeParameters.WorkUnit));
            // A quotation already at the trimmed range is returned as it is, with no new number
            // and no renaming.
            Quotation quotationOrDefault = this.Layer.Source.FindFirstQuotationOrDefault(naturalRange);
            if (quotationOrDefault == null)
            {
                quotationOrDefault = new Quotation((string)null, this.Author, this.Owner);
                this.Layer.Source.AutoNumberQuotation(quotationOrDefault);
                quotationOrDefault.Location = naturalRange;
                quotationOrDefault.Layer = this.Layer;
                this.Layer.Source.RecordCodingModification();
                // Naming comes last, from the iterator the text promise yields for this work unit.
                // A null iterator leaves the name unset.
                SetQuotationName(quotationOrDefault, this.TextIteratorPromise.GetTextIterator(executeParameters.WorkUnit));
            }
            this.ExistingQuotation = quotationOrDefault;
            return quotationOrDefault;
        }

        private void OnLocationRelatedPropertyChanged()
        {
            // Forces the next ExistingQuotation read to search again, and drops validation results
            // computed for the old layer or location.
            this.ClearValidationResults();
            this.HasValidatedIfQuotationExists = false;
            this._ExistingQuotation = null;
        }

        public static void SetQuotationName(
          Quotation quotation,
          RENVETIX.ElsaTia.Model.TextualContentIteration.ITextualContentIterator textIterator)
        {
            if (textIterator == null)
                return;
            // The rule derives a name from the iterated text and reports whether it had to shorten
            // it; that flag is stored in IsAbbreviated.
            QuotationPlaintextRule quotationPlaintextRule = new QuotationPlaintextRule(textIterator);
            quotation.PlainText = quotationPlaintextRule.ConformingName;
            quotation.IsAbbreviated = quotationPlaintextRule.IsTruncated;
        }

        private Location AdjustLocation(Location selectedLocation)
        {
            // Each helper returns null when it cannot work, for example with no PDF model or no
            // text document, and the selection is then used unchanged.
            switch (selectedLocation)
            {
                case PDFTextLocation _:
                    return (this.AdjustPDFTextLocation(selectedLocation as PDFTextLocation) ?? selectedLocation);
                case TextLocation _:
                    return (this.AdjustATextLocation(selectedLocation as TextLocation) ?? selectedLocation);
                default:
                    return selectedLocation;
            }
        }

        private Location AdjustPDFTextLocation(PDFTextLocation selectedLocation)
        {
            if (selectedLocation == null)
                return null;
            CompactPdfDocument pdfModel = this.GetPDFModel();
            if (pdfModel == null)
                return null;
            bool wasTrimmed = false;
            PdfModelPage firstPage = pdfModel.GetPage(selectedLocation.FirstPage);
            // Indices are one-based in the location and zero-based here. For example, FirstIndex 5
            // becomes 4; if characters 4 and 5 are whitespace, the start moves to 6 and is written
            // back as 7.
            int firstIndex = selectedLocation.FirstIndex - 1;
            // With no last visible index, the limit equals the start and the forward scan does not
            // run. Otherwise the start stops at the index before the last visible one.
            int firstIndexLimit = firstPage.GetLastVisibleIndex() - 1 ?? firstIndex;
            while (firstIndex < firstIndexLimit && this.IsWhiteSpaceCharacter(firstPage, firstIndex))
            {
                wasTrimmed = true;
                ++firstIndex;
            }
            PdfModelPage lastPage = selectedLocation.LastPage == firstPage.Number ? firstPage : pdfModel.GetPage(selectedLocation.LastPage);
            int lastIndex = selectedLocation.LastIndex - 1;
            // A LastIndex of 0 gives -1, meaning the selection ends before the last page's first
            // character. The end then steps back page by page to the last visible character, never
            // going before the first page.
            while (lastIndex < 0 && lastPage.Number > firstPage.Number)
            {
                wasTrimmed = true;
                lastPage = pdfModel.GetPage(lastPage.Number - 1);
                int? lastVisibleIndex = lastPage.GetLastVisibleIndex();
                if (lastVisibleIndex.HasValue && lastVisibleIndex.Value > 0)
                    lastIndex = lastVisibleIndex.Value - 1;
            }
            // The backward scan stops at the index before the first visible one. When that index
            // is unknown, the scan does not run.
            int lastIndexLimit = lastPage.GetFirstVisibleIndex() - 1 ?? lastIndex;
            while (lastIndex > lastIndexLimit && this.IsWhiteSpaceCharacter(lastPage, lastIndex))
            {
                wasTrimmed = true;
                --lastIndex;
            }
            // Trimming only takes effect when the result is still non-empty; otherwise the
            // original selection is returned.
            this.IsTrimmedAtBoundaries = wasTrimmed && this.IsNotEmptyLocation(selectedLocation, firstIndex, lastIndex);
            return this.IsTrimmedAtBoundaries ? new PDFTextLocation(firstPage.Number, firstIndex + 1, lastPage.Number, lastIndex + 1) : selectedLocation;
        }

        private Location AdjustATextLocation(TextLocation selectedLocation)
        {
            if (selectedLocation == null)
                return null;
            Source source = this.Layer.Source;
            if (source == null)
                return null;
            RENVETIX.ElsaTia.Common.Text.Analytics.Document textDocument = this.Session.GetTextDocument(source);
            if (textDocument == null)
                return null;
            bool wasTrimmed = false;
            int start = selectedLocation.NaturalRange.Start;
            int end = selectedLocation.NaturalRange.End;
            // Start and end are inclusive natural indices. For example, range 10..15 with
            // whitespace at 10 and 15 becomes 11..14. An all-whitespace range leaves start past
            // end, and the original selection is kept.
            while (start <= end && this.IsWhiteSpaceCharacter(textDocument, start))
            {
                wasTrimmed = true;
                ++start;
            }
            while (end > start && this.IsWhiteSpaceCharacter(textDocument, end))
            {
                wasTrimmed = true;
                --end;
            }
            this.IsTrimmedAtBoundaries = wasTrimmed && end >= start;
            if (!IsTrimmedAtBoundaries)
                return selectedLocation;
            RENVETIX.ElsaTia.Common.Range naturalRange = RENVETIX.ElsaTia.Common.Range.StartEnd(start, end);
            // Builds the location for the trimmed range through the text document. The as-cast
            // yields null for a non-Location, and AdjustLocation then falls back to the selection.
            return textDocument.TextLocationForNaturalRange(naturalRange) as Location;
        }

        protected CompactPdfDocument GetPDFModel()
        {
            // Only Document sources have a medium to load a PDF model from. Other sources get null
            // and are left untrimmed.
            if (!(this.Layer.Source is RENVETIX.ElsaTia.Model.CoreModel.Document source))
                return null;
            // Loads the model anew on each call, inside the ambient transaction.
            return new LoadPDFDocumentModelAction(new MediaAccessor(this.Session, source.Medium), this.Session).Execute(WorkUnit.FromAmbientTransaction());
        }

        /// <summary>
        /// Indices outside the page count as non-whitespace, so the trim loops stop at the page
        /// bounds.
        /// </summary>
        private bool IsWhiteSpaceCharacter(PdfModelPage page, int index) => index >= 0 && index < page.CharacterInfos.Length && AngleSharp.Text.CharExtensions.IsWhiteSpaceCharacter(page.CharacterInfos[index].Character);

        /// <summary>
        /// A one-character substring that trims to empty counts as whitespace.
        /// </summary>
        private bool IsWhiteSpaceCharacter(RENVETIX.ElsaTia.Common.Text.Analytics.Document textDocument, int index) => string.IsNullOrEmpty(textDocument.SubstringForNaturalIndex(index, 1).Trim());

        private bool IsNotEmptyLocation(
          PDFTextLocation pdfTextLocation,
          int start,
          int end)
        {
            // A selection that spans pages always counts as non-empty. On a single page the
            // trimmed end must lie after the start, so a single remaining character counts as
            // empty.
            return pdfTextLocation.FirstPage != pdfTextLocation.LastPage || end > start;
        }
    }
}
