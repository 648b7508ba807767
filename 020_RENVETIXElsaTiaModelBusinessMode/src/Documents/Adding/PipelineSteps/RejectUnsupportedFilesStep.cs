/*
 * Gives each item that has not failed its proposed content types. These come from its known
 * medium, or otherwise from the SupportedFileTypes map looked up by the lower-cased extension. If
 * none of them is usable, the item fails with Reason and its type is set to Unknown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.MediaModel;


namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps
{
    public class RejectUnsupportedFilesStep : PipelineProcessStep<AddDocumentsParameters, SingleDocumentWorkItem>
    {

        protected override void Execute(PipelineInstance<AddDocumentsParameters> pipelineInstance, SingleDocumentWorkItem item)
        {
            if (item.Status == Status.Failed)
                return;

            var knownMedium = item.KnownMedium;
            if (knownMedium != null)
            {
                // A known medium dictates exactly its own type, whatever the extension.
                item.ProposedMediaContentTypes = new List<MediaContentType> { knownMedium.MediaType };
            }
            else
            {
                List<MediaContentType> list;
                // An extension that is not in the map leaves the list null, for example ".xyz".
                pipelineInstance.Parameters.SupportedFileTypes.TryGetValue(item.Extension.ToLower(), out list);
                item.ProposedMediaContentTypes = list;
            }

            // The item fails on a null list or on a list with only Unknown entries.
            if (item.ProposedMediaContentTypes == null || !item.ProposedMediaContentTypes.Any(mct => mct != MediaContentType.Unknown))
            {
                item.Status = Status.Failed;
                item.AddError(this.Reason);
                item.MediaContentType = MediaContentType.Unknown;
            }
        }

        /// <summary>
        /// This is virtual so a subclass can give a different rejection message.
        /// </summary>
        protected virtual UiString Reason
        {
            get
            {
                return UiStrings.RejectUnsupportedFilesStep__Document_type_is_not_supported〳Period〵〳Newline〵You_may_convert_the_document.UiString();
            }
        }
    }
}
