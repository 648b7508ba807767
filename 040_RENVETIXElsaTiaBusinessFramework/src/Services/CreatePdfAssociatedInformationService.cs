/*
 * Service that builds the PDF document model for a medium. Its merit check accepts only a present
 * medium with content and PDF type. It also declines a medium that already has the PDF attachment,
 * unless overwrite is forced. Execution hands the medium, session and overwrite flag to
 * CreatePDFDocumentModelAction and runs it in the caller's work unit.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Pdf;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.BusinessFramework.PDF.Services
{
    public class CreatePdfAssociatedInformationService : CreateAssociatedInformationService
    {
        public CreatePdfAssociatedInformationService( ProjectSession session ) : base( session ) { }

        protected override ServiceMerit InternalQueryMerit(CreateAssociatedInformationService.Parameters parameters )
        {
            // The checks run in a null-safe order: medium present, then content present, then PDF
            // type. The first failure makes the service Uncapable.
            if ( parameters.Medium == null )
                return ServiceMerit.Uncapable;

            if ( parameters.Medium.HasContent == false )
                return ServiceMerit.Uncapable;

            if ( parameters.Medium.MediaType != MediaContentType.PDF )
                return ServiceMerit.Uncapable;

            // A medium that already carries the PDF document attachment is declined unless
            // overwrite is forced, so the model is only built once otherwise.
            if ( parameters.AlwaysOverwriteExisting == false && parameters.Medium.ExistsAttachment( PDFDocumentRule.AttachmentDescriptor ) )
               return ServiceMerit.Uncapable;

            return ServiceMerit.Normal;
        }

        protected override object InternalExecute( CreateAssociatedInformationService.Parameters parameters )
        {
            // The overwrite flag is passed on as well, so the action gets the same choice the
            // merit check used.
            var action = new CreatePDFDocumentModelAction( parameters.Medium, Session, parameters.AlwaysOverwriteExisting );
            // The action's result is returned unchanged as the service result.
            return action.Execute( parameters.WorkUnit );
        }
    }
}
