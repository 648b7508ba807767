/*
 * Creates a quotation on the item's document for each survey link, mapping the link's text range
 * to a location in the document's text model. Quotations go onto the document's active layer, or
 * onto a new layer when there is none. Each quotation is registered on the work item under its
 * text range, which is how LinkCodesAndQuotationsStep finds it later. Its plain text is set from
 * the link's quoted content after ConformName is applied.
 */
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Text;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text.Ahtml.Generation;
using Quotation = RENVETIX.ElsaTia.Model.CoreModel.Quotation;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.SurveyImport;

public class CreateQuotationStep : PipelineProcessStep<AddDocumentsParameters, SurveyImportWorkItem>
{
    protected override void Execute(PipelineInstance<AddDocumentsParameters> pipelineInstance, SurveyImportWorkItem item)
    {
        if (item.Processed)
        {
            return;
        }

        Document document = item.Document;
        if (document == null)
        {
            return;
        }

        ProjectSession session = pipelineInstance.Parameters.Session;
        // CreateQuotationAction needs a layer, so a document without an active layer gets one
        // attached here first.
        Layer layer = document.ActiveLayer();
        if (layer == null)
        {
            // create a new layer
            layer = this.CreateDocumentLayer(session, document);
        }

        RENVETIX.ElsaTia.Common.Text.Analytics.Document textDocument = session.GetTextDocument(document);
        var helper = new SurveyImportHelper();
        SurveyCase surveyCase = item.Case;

        User author = item.Author;
        var links = surveyCase.Links;
        foreach (var link in links)
        {
            RENVETIX.ElsaTia.Common.Text.TextRange textRange  = link.Quotation.TextRange;
            string quotationContent = link.Quotation.TextContent;
            TextLocation location = textDocument.TextLocationForTextRange(textRange);

            var quotationAction =
                new CreateQuotationAction(session, layer, location);

            // Links whose location the action rejects produce no quotation and are never
            // registered, so the linking step finds nothing for their range.
            if (quotationAction.IsValid())
            {
                Quotation quotation = quotationAction.Execute(pipelineInstance.Parameters.WorkUnit);
                item.AddQuotation(textRange, quotation);
                
                // we need to use ConformName to see if it was shortened
                if (!string.IsNullOrEmpty(quotationContent))
                {
                    var truncated = EntityNameFormatter.ConformName(quotationContent, QuotationPlaintextRule.DefaultMaxLength);
                    // ConformName may return a shorter string. For example, 120 characters
                    // conformed to 80 sets the flag, while an equal length leaves IsAbbreviated as
                    // it was.
                    if (quotationContent.Length > truncated.Length)
                    {
                        quotation.IsAbbreviated = true;
                    }
                    quotation.PlainText = truncated;
                }
            }
        }
    }

    public override UiString ProgressStatusText => UiStrings.CreateQuotationStep__Creating_Quotations〳Ellipsis〵.UiString();
    
    private Layer CreateDocumentLayer(ProjectSession session, Document document)
    {
        // The session's current user is passed for both user arguments of the new layer.
        var layer = new Layer(null, session.CurrentUser, session.CurrentUser);
        document.AddLayer(layer);
        return layer;
    }
}
