using RENVETIX.ElsaTia.Common;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline
{
    /// <summary>
    /// A step that can processes a group of of <typeparamref name="TInput"/> objects producing a list of <typeparamref name="TOutput"/> objects. Each input object may
    /// alter the <typeparamref name="TOutput"/> work list that is processed in the next steps of the pipeline.
    /// </summary>
    /// <typeparam name="TParameters"></typeparam>
    /// <typeparam name="TInput"></typeparam>
    /// <typeparam name="TOutput"></typeparam>
    public class CompositePipelineTransformStep<TParameters, TInput, TOutput> : PipelineTransformStep<TParameters, TInput, TOutput> 
    {
        /// <summary>
        /// Define a composite step that apply multiple steps on sequence. If one of the given steps is <c>null</c>
        /// that step is removed from the final step sequence.
        /// </summary>
        /// <param name="subSteps"></param>
        public CompositePipelineTransformStep(params PipelineTransformStep<TParameters, TInput, TOutput>[] subSteps)
            : this((IEnumerable<PipelineTransformStep<TParameters, TInput, TOutput>>) subSteps)
        {
        }


        /// <see cref="CompositePipelineTransformStep{TParameters,TInput,TOutput}.CompositePipelineTransformStep(PipelineTransformStep{TParameters,TInput,TOutput}[])"/>
        public CompositePipelineTransformStep(IEnumerable<PipelineTransformStep<TParameters, TInput, TOutput>> subSteps)
        {
            // With null sub-steps, SubSteps stays null and both Execute overloads do nothing,
            // leaving outputItems untouched.
            if (subSteps == null)
            {
                return;
            }

            SubSteps = subSteps.Where(step => step != null).ToArray();
        }


        protected override void Execute(
            PipelineInstance<TParameters> pipelineInstance, 
            IReadOnlyList<TInput> items, 
            List<TOutput> outputItems)
        {
            Contract.RequiresNotNull(pipelineInstance, nameof(pipelineInstance));
            Contract.RequiresNotNull(items, nameof(items));
            Contract.RequiresNotNull(outputItems, nameof(outputItems));

            if (SubSteps == null)
            {
                return;
            }

            // Each sub-step runs over all items before the next sub-step starts, not all sub-steps
            // per item. Cancellation is checked before every item, and a cancel leaves outputItems
            // partly filled.
            foreach (var subStep in SubSteps)
            {
                for (var i = 0; i < items.Count; i++)
                {
                    if (pipelineInstance.CheckForCancelAndAbort())
                    {
                        return;
                    }

                    subStep.InternalExecute(pipelineInstance, items[i], outputItems);
                }
            }
        }


        /// <summary>
        /// The single-item form runs all sub-steps on one item in order and checks for cancellation
        /// before each.
        /// </summary>
        protected override void Execute(
            PipelineInstance<TParameters> pipelineInstance, 
            TInput item, 
            List<TOutput> outputItems)
        {
            Contract.RequiresNotNull(pipelineInstance, nameof(pipelineInstance));

            if (SubSteps == null)
            {
                return;
            }

            foreach (var subStep in SubSteps)
            {
                if (pipelineInstance.CheckForCancelAndAbort())
                {
                    return;
                }

                subStep.InternalExecute(pipelineInstance, item, outputItems);
            }
        }


        public IEnumerable<PipelineTransformStep<TParameters, TInput, TOutput>> SubSteps { get; }
    }
}
