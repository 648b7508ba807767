/*
 * Empties the project's RM-LastImport document group. The EndNote pipeline runs this step right
 * after model creation and before the EndNote document groups are created. It finds the group by
 * name, collects every project document that belongs to it, and removes them all through a
 * RemoveDocumentsFromDocumentGroupAction run on the pipeline's work unit.
 */
using System;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;

public class FlushLastENImportStep : PipelineProcessStep<AddDocumentsParameters, SingleDocumentWorkItem>
{
    protected override void Execute(PipelineInstance<AddDocumentsParameters> pipelineInstance, SingleDocumentWorkItem item)
    {
        // Matches on the neutral group name; if the project has no such group, the step does
        // nothing.
        var lastImported =
            pipelineInstance.Parameters.Session.Project.DocumentGroups.FirstOrDefault(dg =>
                dg.Name == "RM-LastImport".NlsNeutral());

        if (lastImported != null)
        {
            // ToArray runs the query once, so the action gets a fixed snapshot of the members
            // while they are being removed.
            var groupDocuments = pipelineInstance.Parameters.Session.Project.Documents.Where(d => d.Groups().Contains(lastImported));

            var action = new RemoveDocumentsFromDocumentGroupAction(pipelineInstance.Parameters.Session, lastImported)
            {
                Items = groupDocuments.ToArray()
            };
           
            _ = action.Items.Count == 1
                ? UiStrings.Global__Remove_Document_from_Document_Group.UiString()
                : UiStrings.Global__Remove_Documents_from_Document_Group.UiString();
            _ = action.Items.Count == 1
                ? UiStrings.Global__Removing_Document_from_Document_Group.UiString()
                : UiStrings.Global__Removing_Documents_from_Document_Group.UiString();
            _ = action.Items.Count == 1
                ? UiStrings.Global__Document_Removed_from_Document_Group.UiString()
                : UiStrings.Global__Documents_Removed_from_Document_Group.UiString();
            
            action.Execute(pipelineInstance.Parameters.WorkUnit);

        }
        
    }
}
