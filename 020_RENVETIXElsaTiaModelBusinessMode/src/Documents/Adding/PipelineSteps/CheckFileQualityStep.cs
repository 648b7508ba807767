/*
 * Abstract step over identifier groups that runs a subclass's quality check in Process only when
 * ShouldProcess allows it. The base supplies the progress text and the gate: a group must not have
 * failed and must still have an Unknown media content type.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.MediaModel;


namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps
{
    public abstract class CheckFileQualityStep : PipelineProcessStep<AddDocumentsParameters, IdentifierGroupWorkItem>
    {
        protected override void Execute(PipelineInstance<AddDocumentsParameters> pipelineInstance, IdentifierGroupWorkItem groupItem)
        {
            if (ShouldProcess(pipelineInstance, groupItem))
                this.Process(pipelineInstance, groupItem);
        }

        protected virtual bool ShouldProcess(PipelineInstance<AddDocumentsParameters> pipelineInstance, IdentifierGroupWorkItem groupItem)
        {
            if (groupItem.Status == Status.Failed)
                return false;

            // A group whose type is already decided is skipped, for example one that
            // ConvertFilesStep.Execute has stamped, so the check only sees undecided groups.
            if (groupItem.MediaContentType != MediaContentType.Unknown)
                return false;

            return true;
        }

        public override UiString ProgressStatusText
        {
            get { return UiStrings.CheckFileQualityStep__Checking_Document_Quality.UiString(); }
        }

        protected abstract void Process(PipelineInstance<AddDocumentsParameters> pipelineInstance, IdentifierGroupWorkItem groupItem);
    }
}
