/*
 * Adds the document created for a work item to each document group named in its survey case that
 * can be resolved. A group is resolved by reusing an existing group with that name or creating one
 * with the case's group comment. Each group gets its own add action, run on the shared work unit.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.SurveyImport;

public class CreateGroupsStep : PipelineProcessStep<AddDocumentsParameters, SurveyImportWorkItem>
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

        // The add action takes a list, so the single document is wrapped once and the same list is
        // reused for every group.
        var documents = new List<Document>() {document};
        ProjectSession session = pipelineInstance.Parameters.Session;
        SurveyCase surveyCase = item.Case;
        IEnumerable<RENVETIX.ElsaTia.BusinessFramework.Text.Interchange.DocumentGroup>? groups = surveyCase.DocumentGroups;
        foreach (var documentGroup in groups)
        {
            DocumentGroup localGroup = CreateNormalDocumentGroupAction.GetNewOrExistingUniqueDocumentGroup(documentGroup.Name,
                pipelineInstance.Parameters.WorkUnit, session, documentGroup.Comment);
            if (localGroup == null)
            {
                // A group that could not be found or created is skipped, and the loop goes on to
                // the next one.
                continue;
            }

            // Membership is recorded under the item's author, not the session's current user.
            var groupAction = new AddDocumentsToDocumentGroupAction(session, localGroup)
            {
                Author = item.Author, Items = documents

            };
            groupAction.Execute(pipelineInstance.Parameters.WorkUnit);
        }
    }

    public override UiString ProgressStatusText => UiStrings.CreateGroupsStep__Creating_Document_Groups〳Ellipsis〵.UiString();
}
