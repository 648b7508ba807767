/*
 * For every item in a group that has not failed and was not accepted, adds a not-supported error
 * and resets the item's content type to Unknown.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.MediaModel;


namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps
{
    public class RejectUnrecognizedFilesSteps : PipelineProcessStep<AddDocumentsParameters, IdentifierGroupWorkItem>
    {

        protected override void Execute(PipelineInstance<AddDocumentsParameters> pipelineInstance, IdentifierGroupWorkItem groupItem)
        {
            foreach (SingleDocumentWorkItem item in groupItem.AllContainedSingleItems())
            {
                RejectUnrecognizedFiles(item);
            }
        }

        private void RejectUnrecognizedFiles(SingleDocumentWorkItem item)
        {
            if (item.Status == Status.Failed)
                return;

            // Status is left as it is here, so only the error and the Unknown type mark the
            // rejected item.
            if (!item.IsAccepted)
            {
                item.AddError(UiStrings.RejectUnrecognizedFilesSteps__Document_is_not_supported〳Period〵.UiString());
                item.MediaContentType = MediaContentType.Unknown;
            }
        }
        
        public override UiString ProgressStatusText
        {
            get { return UiStrings.RejectUnrecognizedFilesSteps__Validating_Documents.UiString(); }
        }
    }
}
