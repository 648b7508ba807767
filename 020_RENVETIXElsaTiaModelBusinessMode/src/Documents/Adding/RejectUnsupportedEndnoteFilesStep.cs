/*
 * Decides for each work item whether it goes on through the EndNote pipeline, and fills in the
 * media content types it may be imported as. Items with a known medium take that medium's type
 * directly. Others are matched by their lowercased file extension against the pipeline's
 * SupportedFileTypes table, and an unmatched extension marks the item failed with an error.
 */
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.MediaModel;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding
{
    public class RejectUnsupportedEndnoteFilesStep : PipelineSelectStep<AddDocumentsParameters, SingleDocumentWorkItem>
    {

        protected override bool Execute(PipelineInstance<AddDocumentsParameters> pipelineInstance, SingleDocumentWorkItem item)
        {
            // Items already failed return true without being examined again.
            if (item.Status == Status.Failed)
                return true;
            // The cast assumes every item in this pipeline is an EndnoteDocumentWorkItem,
            // otherwise endnoteItem is null here.
            var endnoteItem = item as EndnoteDocumentWorkItem;
            var medium = endnoteItem.KnownMedium;
            if (medium != null)
            {
                // we know the media type already--no need to go hunting for it
                endnoteItem.ProposedMediaContentTypes = new System.Collections.Generic.List<MediaContentType>
                {
                    medium.MediaType
                };
                return true;
            }

            // An empty path returns false without setting a failure status or adding an error,
            // unlike an unknown extension below.
            if (string.IsNullOrEmpty(item.RequestedFilePath))
                return false;

            System.Collections.Generic.List<MediaContentType> proposedMediaContentTypes;
            // The extension is lowercased before the lookup, e.g. PDF is looked up as pdf.
            pipelineInstance.Parameters.SupportedFileTypes.TryGetValue(endnoteItem.Extension.ToLower(), out proposedMediaContentTypes);

            if (proposedMediaContentTypes == null)
            {
                endnoteItem.Status = Status.Failed;
                endnoteItem.MediaContentType = MediaContentType.Unknown;
                endnoteItem.AddError(string.Format(UiStrings.Global__The_file_〳0〵_is_not_supported_by_ATLASti〳Period〵, endnoteItem.RequestedFile).UiString());
                return false;
            }
                
            endnoteItem.ProposedMediaContentTypes = proposedMediaContentTypes;
            // A matched list that is empty, or that holds only Unknown, returns false without
            // marking the item failed.
            return item.ProposedMediaContentTypes != null && item.ProposedMediaContentTypes.Any(mct => mct != MediaContentType.Unknown);
        }
    }
}
