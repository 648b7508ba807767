/*
 * Pipeline step that files each Evernote document into document groups named after its tags. Items
 * that are not Evernote work items, or that have no document yet, are skipped. For each tag, a
 * group with that name is looked up in the project, and a normal group is created when none
 * exists. When the match is a smart group, a new normal group with a unique name is created
 * instead, so the document is added to a normal group for every tag.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding
{
    public class CreateDocumentGroupsStep : PipelineProcessStep<AddDocumentsParameters, SingleDocumentWorkItem>
    {
        protected override void Execute(PipelineInstance<AddDocumentsParameters> pipelineInstance, SingleDocumentWorkItem item)
        {
            EvernoteDocumentWorkItem evernoteworkItem = item as EvernoteDocumentWorkItem;
            if (evernoteworkItem == null)
            {
                return;
            }
            var document = item.Document;
            if (document == null)
            {
                return;
            }

            var documents = new List<Document>();
            documents.Add(document);

            var session = pipelineInstance.Parameters.Session;
            foreach (var tag in evernoteworkItem.EvernoteTags)
            {
                // The lambda reads the project's current groups, so a group created for an earlier
                // tag is visible to a later tag with the same name.
                var groupNamingRule = new UniqueNamingRule(() => session.Project.DocumentGroups);
                groupNamingRule.Name = tag.Name;
                DocumentGroup documentGroup = groupNamingRule.FirstExistingEntityIfAny() as DocumentGroup;
                if (documentGroup == null)
                {
                    documentGroup = new CreateNormalDocumentGroupAction(session) { Name = tag.Name }.Execute(pipelineInstance.Parameters.WorkUnit);
                }
                if (documentGroup.IsSmart)
                {
                    var name = groupNamingRule.EnsureNameToBeUnique(true, null);
                    documentGroup = new CreateNormalDocumentGroupAction(session) { Name = name }.Execute(pipelineInstance.Parameters.WorkUnit);
                   
                }
                new AddDocumentsToDocumentGroupAction(session, documentGroup) { Items = documents }.Execute(pipelineInstance.Parameters.WorkUnit);

            }
        }
    }
}
