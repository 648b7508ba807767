using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.I18N;


namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps
{
    /// <summary>
    /// Composite step whose substeps each turn the location kinds they recognise into single items.
    /// </summary>
    public class ResolveItemsStep : CompositePipelineTransformStep<AddDocumentsParameters, LocationWorkItem, SingleDocumentWorkItem>
    {
        /// <summary>
        /// Runs the given resolving steps one after the other (see
        /// <see cref="CompositePipelineTransformStep{TParameters, TInput, TOutput}"/>).
        /// </summary>
        public ResolveItemsStep(params ResolveItemsStepBase[] subSteps)
            : base(subSteps)
        {
        }

        public override UiString ProgressStatusText
        {
            get { return UiStrings.Global__Resolving_Documents.UiString(); }
        }
    }
}
