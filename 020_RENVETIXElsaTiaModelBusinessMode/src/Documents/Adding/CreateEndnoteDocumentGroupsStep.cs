using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;

using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding
{
	/// <summary>
	/// Adds a document to document groups based on the endnote group information.
	/// </summary>
	public class CreateEndnoteDocumentGroupsStep : PipelineProcessStep<AddDocumentsParameters, SingleDocumentWorkItem>
	{
		/// <summary>
		/// Executes the step for the given work item.
		/// </summary>
		/// <remarks>
		/// This method is called repeatedly for the items returned by the <see cref="GetWorkItems"/>
		/// method.
		/// </remarks>
		/// <param name="pipelineInstance">The instance the step is being executed for.</param>
		/// <param name="item">The item to process.</param>
		protected override void Execute(PipelineInstance<AddDocumentsParameters> pipelineInstance, SingleDocumentWorkItem item)
		{
			EndnoteDocumentWorkItem endNoteWorkItem = item as EndnoteDocumentWorkItem;
			if (endNoteWorkItem == null)
			{
				return;
			}

			Document document = item.Document;
			if (document == null)
			{
				return;
			}

			// The single-item list is reused for every group this document is added to.
			var documents = new List<Document>();
			documents.Add(document);

			foreach (var groupDef in endNoteWorkItem.GetDocumentGroupNames())
			{
				var session = pipelineInstance.Parameters.Session;
				// Groups are looked up or created by name, so a name shared by several records
				// puts all those documents into one group.
				var group = CreateNormalDocumentGroupAction.GetNewOrExistingUniqueDocumentGroup(groupDef.GroupName, pipelineInstance.Parameters.WorkUnit, session);
				if (group != null)
				{
					var action = new AddDocumentsToDocumentGroupAction(session, group);
					action.Items = documents;
					action.Execute(pipelineInstance.Parameters.WorkUnit);
				}
			}
		}
	}
}
