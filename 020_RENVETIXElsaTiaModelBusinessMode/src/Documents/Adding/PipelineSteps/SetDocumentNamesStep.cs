/*
 * Assigns a display name to every single item in an identifier group. It takes the first usable
 * source in a fixed priority order and always ends with a non-empty name.
 */
using System;
using System.IO;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps;

public class SetDocumentNamesStep : PipelineProcessStep<AddDocumentsParameters, IdentifierGroupWorkItem>
{
    protected override void Execute (PipelineInstance<AddDocumentsParameters> pipelineInstance,
        IdentifierGroupWorkItem groupItem)
    {
        foreach (SingleDocumentWorkItem item in groupItem.AllContainedSingleItems())
            SetDocumentName(item);
    }

    #region Helpers

    void SetDocumentName (SingleDocumentWorkItem item)
    {
        try
        {
            // Priority order: preferred name, proposed name, requested file's name, contents
            // file's name, then a generated name. The preferred name only has to be non-empty,
            // while the later sources are skipped when blank or whitespace.
            if (!string.IsNullOrEmpty(item.PreferredName))
                item.DocumentName = item.PreferredName;
            else if (!string.IsNullOrWhiteSpace(item.ProposedName))
                item.DocumentName = item.ProposedName;
            else if (!string.IsNullOrWhiteSpace(item.RequestedFilePath))
                item.DocumentName = item.RequestedFile.Name; // Document names may no longer contain '\' characters
            else if (!string.IsNullOrWhiteSpace(item.ContentsFilePath))
                item.DocumentName = Path.GetFileName(item.ContentsFilePath);
            else
                item.DocumentName = item.CreateDocumentName();
        }
        catch (Exception)
        {
            // If reading any of the sources throws, the generated name is used instead.
            item.DocumentName = item.CreateDocumentName();
        }

        // Last resort for when even the generated name is empty.
        if (string.IsNullOrEmpty(item.DocumentName))
            item.DocumentName = UiStrings.Global__Unknown_Document.UiString();
    }

    #endregion
}
