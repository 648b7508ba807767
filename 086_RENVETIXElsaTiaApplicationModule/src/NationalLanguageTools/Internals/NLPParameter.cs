/*
 * Gathers the text that an analysis run works on, either for a whole source or for one quotation
 * inside it, and records the range that text covers. Each constructor calls its matching GetText
 * overload first, and computes ContainerRange only when that text is non-empty. For a source, the
 * document kind picks the path: memos and text documents use text enumeration, PDFs are loaded and
 * their pages joined, and survey documents produce a survey analysis text that SurveyText keeps.
 * For a quotation, only the text within its location is read. IsValid tells callers whether any
 * text came out.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using System.Linq;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.Internals
{
    public class NLPParameter
    {
        public Source Source { get; private set; }
        public Quotation Quotation { get; private set; }

        /// <summary>
        /// Assigned only when Content is non-empty; otherwise it is never set.
        /// </summary>
        public RENVETIX.ElsaTia.Common.Range ContainerRange { get; private set; }
        public string Content { get; private set; }

        /// <summary>
        /// Set only through the source constructor, and only for survey documents.
        /// </summary>
        public RENVETIX.ElsaTia.BusinessFramework.Text.Surveys.SurveyAnalysisText SurveyText { get; private set; }

        public NLPParameter(Source source, ProjectUiSession session)
        {
            Source = source;
            Quotation = null;
            Content = GetText(source, session);

            if (!string.IsNullOrEmpty(Content))
            {
                var textContainer = new RENVETIX.ElsaTia.Common.TextAnalysis.TextContainer(Source.Id, Content);

                // For a whole source, the range is the absolute range of a text container built
                // over the full content under the source id.
                ContainerRange = textContainer.AbsoluteRange;
            }
        }

        public NLPParameter(Quotation quotation, ProjectUiSession session)
        {
            Quotation = quotation;
            // The quotation's own source becomes Source, so a quotation without one gives an
            // invalid parameter.
            Source = quotation.Source;
            Content = GetText(quotation, session);

            if (!string.IsNullOrEmpty(Content))
            {
                var textContainer = new RENVETIX.ElsaTia.Common.TextAnalysis.TextContainer(Quotation.Id, Content);
                // The range is taken from the quotation's location, so it places the quoted text
                // within its document.
                ContainerRange = GetContainerRange(session);
            }
        }

        /// <summary>
        /// A source type that none of the GetText branches handles yields empty text and therefore
        /// an invalid parameter.
        /// </summary>
        public bool IsValid { get { return Source != null && !string.IsNullOrEmpty(Content); } }

        private string GetText(Source source, ProjectUiSession session)
        {
            string text = string.Empty;
            // Memos and text documents are tested first, so a document flagged as text never
            // reaches the PDF or survey branches.
            if (source is Memo || (source is Document document && document.IsTextDocument))
            {
                text = GetTextFromMedium(source.Medium, session);
            }
            else if (source is Document pdfDocument && pdfDocument.IsPDFDocument)
            {
                var action =
                    new RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF.LoadPDFDocumentModelAction
                        (
                            new RENVETIX.ElsaTia.Model.MediaModel.MediaAccessor(session, source.Medium),
                            session
                        );

                var result = action.Execute(RENVETIX.ElsaTia.Model.Core.WorkUnit.FromAmbientTransaction());

                System.IO.StringWriter writer = new System.IO.StringWriter();
                foreach (var page in result.Pages)
                {
                    // Page texts are written one after another with no separator between them.
                    writer.Write(page.GetText(true));
                }
                text = writer.ToString();
            }
            else if (source is Document surveyDocument && surveyDocument.IsSurveyDocument)
            {
                SurveyText = RENVETIX.ElsaTia.Model.BusinessModel.Surveys.SurveyAnalysisTextProvider.ForMedium(session, surveyDocument.Medium, BusinessFramework.Text.Surveys.SurveyAnalysisTextOptions.ForAnalysis);
                // A null survey text becomes an empty string, which makes IsValid false.
                text = SurveyText?.Text ?? "";

            }
            return text;
        }

        private string GetTextFromMedium(Medium medium, ProjectUiSession session)
        {
            string text = string.Empty;
            var textEnumParameters = new RENVETIX.ElsaTia.Model.Services.Text.TextEnumerationService.Parameters
            {
                Medium = medium,
                EnumerationType = RENVETIX.ElsaTia.Model.Services.Text.TextEnumerationType.EnumerateAllSegments
            };

            var service = RENVETIX.ElsaTia.Model.Services.Text.TextEnumerationService.Execute(session, textEnumParameters);
            // Only the first enumerated segment is used; if the service returns none, the text
            // stays empty.
            var contentSegment = service.Result.FirstOrDefault();
            if (contentSegment != null)
            {
                text = contentSegment.Text;
            }
            return text;
        }


        private string GetText(Quotation quotation, ProjectUiSession session)
        {
            // Without a source there is no medium to read, so the result is empty text.
            if (quotation.Source == null)
            {
                return string.Empty;
            }

            // Setting the limiting location to the quotation's location restricts the iterator to
            // the quoted span of the medium.
            var parameters =
                new RENVETIX.ElsaTia.Model.Services.Documents.TextualContentIteratorService.Parameters
                {
                    LimitingLocation = quotation.Location,
                    Medium = quotation.Source.Medium
                };

            var serviceResult = RENVETIX.ElsaTia.Model.Services.Documents.TextualContentIteratorService.Execute(session, parameters);

            var iterator = serviceResult.Result;
            
            if (iterator == null)
            {
                return string.Empty;
            }

            return iterator.UpToEnd();
        }

        /// <summary>
        /// Returns the natural range start for text locations and the absolute start cast to int
        /// for PDF locations. Any other location type gives -1.
        /// </summary>
        public int GetStart(Quotation quotation)
        {
            var location = quotation.Location;
            if(location is RENVETIX.ElsaTia.Model.QuotationLocation.ITextLocation textLocation)
            {
                return textLocation.NaturalRange.Start;
            }
            else if (location is RENVETIX.ElsaTia.Model.QuotationLocation.IPDFTextLocation pdfLocation)
            {
                return (int)pdfLocation.AbsoluteStart;
            }
            return -1;
        }

        private RENVETIX.ElsaTia.Common.Range GetContainerRange(ProjectUiSession session)
        {
            var location = this.Quotation.Location;
            if (location is RENVETIX.ElsaTia.Model.QuotationLocation.ITextLocation textLocation)
            {
                // Example: a text quotation whose natural range starts at 120, with 35 characters
                // of content, gives a range that starts at 120 and spans 35.
                return RENVETIX.ElsaTia.Common.Range.StartLength(textLocation.NaturalRange.Start, this.Content.Length);
            }
            else if (location is RENVETIX.ElsaTia.Model.QuotationLocation.IPDFTextLocation pdfLocation)
            {
                // The PDF model is loaded here to map the page-based PDF location to an absolute
                // offset.
                var result = CreatePDFModel(Source as Document, session);
                // Only the location-aware model type can make this conversion; if the load returns
                // null or another model type, the range is empty.
                if(result == null || result is not RENVETIX.ElsaTia.Model.PDF.CompactPdfDocumentWithLocations pdfDocumentWithLocations)
                {
                    return RENVETIX.ElsaTia.Common.Range.Empty;
                }
                return pdfDocumentWithLocations.ToAbsoluteRange(pdfLocation);
            }
            // Location types other than text and PDF get an empty range.
            return RENVETIX.ElsaTia.Common.Range.Empty;
        }

        /// <summary>
        /// Loads the compact PDF model for the document's medium in the work unit of the ambient
        /// transaction.
        /// </summary>
        protected RENVETIX.ElsaTia.Common.Pdf.Model.CompactPdfDocument CreatePDFModel(RENVETIX.ElsaTia.Model.CoreModel.Document document, ProjectUiSession session)
        {
            var action =
                new RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF.LoadPDFDocumentModelAction
                    (
                        new RENVETIX.ElsaTia.Model.MediaModel.MediaAccessor(session, document.Medium),
                        session
                    );

            var result = action.Execute(RENVETIX.ElsaTia.Model.Core.WorkUnit.FromAmbientTransaction());
            return result;
        }

    }
}
