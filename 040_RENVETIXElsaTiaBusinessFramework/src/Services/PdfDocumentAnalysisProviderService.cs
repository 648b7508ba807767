/*
 * Analysis service for PDF documents. The merit check accepts only requests with a document, a
 * session and a PDF medium. Execution loads the document's PDF model and wraps it in a provider.
 * The provider counts units as the summed text length of all pages and maps text locations to unit
 * ranges through the loaded model.
 */
using System.Linq;
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.PDF;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Common.Pdf.Model.PageModel;
using RENVETIX.ElsaTia.Common.Pdf.Model;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.Services;

namespace RENVETIX.ElsaTia.BusinessFramework.PDF.Services
{
    public class PdfDocumentAnalysisProviderService : DocumentAnalysisProviderService
    {
        protected override IDocumentAnalysisProvider InternalExecute(Parameters parameters)
        {
            return PdfDocumentAnalysisProvider.FromDocument(parameters.Document, parameters.Session);
        }

        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            if (parameters.Document == null || parameters.Session == null)
                return ServiceMerit.Uncapable;

            // The medium is read only after the document null check, and is then checked for null
            // itself before its type is tested.
            Medium medium = parameters.Document.Medium;
            if (medium == null || medium.MediaType != MediaContentType.PDF)
                return ServiceMerit.Uncapable;

            return ServiceMerit.Normal;
        }


        public class PdfDocumentAnalysisProvider : IDocumentAnalysisProvider
        {
            private CompactPdfDocumentWithLocations Pdf;

            public int UnitCount { get; }

            public static PdfDocumentAnalysisProvider FromDocument(Document document, ProjectSession session)
            {
                // FromDocument is public and can be called without the merit check, so it guards
                // its arguments itself.
                document.RequiresNotNull("document");
                session.RequiresNotNull("session");
                
                var loadAction = new LoadPDFDocumentModelAction( new MediaAccessor( session, document.Medium ), session );
                // The load runs in the ambient transaction's work unit. If the model is not a
                // CompactPdfDocumentWithLocations, the 'as' cast gives null, and the constructor
                // then throws on Pdf.Pages.
                var model = loadAction.Execute(WorkUnit.FromAmbientTransaction()) as CompactPdfDocumentWithLocations;
               
                return new PdfDocumentAnalysisProvider(model);    
            }

            public PdfDocumentAnalysisProvider(CompactPdfDocumentWithLocations model)
            {
                Pdf = model;
                // The count is computed once, at construction. For example, pages with text
                // lengths 100, 0 and 250 give 350 units.
                UnitCount = Pdf.Pages.Sum(p => p.TextLength);
            }

            public int GetUnitCount()
            {
                return UnitCount;
            }

            public Range? GetUnitRange(ILocation location)
            {
                // Locations that are not IPDFTextLocation, such as graphic ones, map to no units
                // and return null.
                if (location is not IPDFTextLocation textLocation)
                    return null;              

                return Pdf.GetUnitRange(textLocation);
            }
        }
    }
}
