/*
 * Creates NumberOfMemos memos in the project, one per pipeline iteration, and collects them in
 * result.Memos. Each memo gets a random memo type, a generated name and generated paragraph text.
 * The create action is validated against the pipeline's work unit first. Name clashes are resolved
 * by drawing new names, and any other validation failure aborts the step with an exception.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Memos
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Common;
    using CoreFramework.WorkflowPipeline;
    using Model.BusinessModel;
    using Model.BusinessModel.Memos;
    using Model.CoreModel;
    using Model.Text;

    internal class CreateMemosStep : PipelineStep<object>
    {
        #region Overrides of Step

        public override UiString ProgressStatusText =>
            "Creating Memos".NlsNeutral().UiString();

        #endregion

        #region Overrides of PipelineStep<object>

        protected override int GetIterationCount(PipelineInstance<PipelineParameters> pipelineInstance, Result result)
        {
            return pipelineInstance.Parameters.DataParameters.Memos.NumberOfMemos;
        }

        protected override void ExecuteIteration(PipelineInstance<PipelineParameters> pipelineInstance, Result result, object executeData, int iteration)
        {
            // Picks the memo type uniformly from those already defined in the project.
            var memoType = SimpleRNG.UniformPick(result.Project.MemoTypes.ToArray());

            var memoName = Helpers.GenerateName();

            // Draws the paragraph count from an exponential distribution around
            // MeanParagraphCount, truncates it, and raises 0 to 1 so every memo has some text.
            int paragraphCount = ((int)SimpleRNG.GetExponential(pipelineInstance.Parameters.DataParameters.Memos.MeanParagraphCount)).AtLeast(1);

            ITextContents memoParagraphs = pipelineInstance.Parameters.GetTextGenerator(paragraphCount).GenerateText(false);

            CreateMemoAction action = new CreateMemoAction(memoName, pipelineInstance.Parameters.Session, memoType, memoParagraphs);

            // Repeats validation until it passes. The loop has no attempt limit and only exits by
            // succeeding or throwing.
            while (true)
            {
                IEnumerable<ValidationError> validationErrors = action.GetValidationErrors(pipelineInstance.Parameters.WorkUnit);

                if (!validationErrors.Any())
                {
                    break;
                }

                // Only when every error is a name clash does the loop retry, with a new name on
                // the same action. If one clash is mixed with any other error, the exception below
                // is thrown instead.
                if (validationErrors.All(err => err is NameNotUniqueError))
                {
                    memoName = Helpers.GenerateName();

                    action.Name = memoName;
                    continue;
                }

                throw new BusinessActionValidationException(action);
            }
                       

            // Executed only after validation returned no errors.
            Memo memo = action.Execute(pipelineInstance.Parameters.WorkUnit);

            result.Memos.Add(memo);
        }

        #endregion
    }
}
