/*
 * Links codes to quotations for each survey link. The code is resolved by name, and the quotation
 * by the text range under which CreateQuotationStep registered it. Each pair found gets a
 * code–quotation link of the project's relation type, authored by the item's author. The code then
 * records the coding change.
 */
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.SurveyImport;

public class LinkCodesAndQuotationsStep : PipelineProcessStep<AddDocumentsParameters, SurveyImportWorkItem>
{
    protected override void Execute(PipelineInstance<AddDocumentsParameters> pipelineInstance, SurveyImportWorkItem item)
    {
        if (item.Processed)
        {
            return;
        }

        RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline.PipelineInstance<AddDocumentsParameters> instance = pipelineInstance;
        SurveyCase surveyCase = item.Case;
        Project project= instance.Parameters.Session.Project;

        var links = surveyCase.Links;
        foreach (var link in links)
        {
            Tag? code = item.GetTag(link.Code.Name);
            Quotation? quotation = item.GetQuotation(link.Quotation.TextRange);
            // If either lookup fails, that link is skipped without error and no link is created
            // for it.
            if (code != null && quotation != null)
            {
                Link.CreateCodeQuotationLink(project, code, quotation, project.CodeQuotationRelationType, item.Author, item.Author);
                code.RecordCodingModification();
            }
        }
    }

    public override UiString ProgressStatusText => UiStrings.LinkCodesAndQuotationsStep__Linking_Codes_to_Quotations〳Ellipsis〵.UiString();
}
