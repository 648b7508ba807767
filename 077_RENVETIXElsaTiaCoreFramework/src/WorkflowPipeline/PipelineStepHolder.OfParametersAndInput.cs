/*
 * Abstract step holder that adds a typed input list to a parameter-only holder; subclasses turn
 * the input items into output items.
 */
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline
{
    internal abstract class PipelineStepHolder<TParameters, TInput> : PipelineStepHolder<TParameters>
    {
        /// <summary>
        /// The caller chooses the output item type, so one step can return different item types
        /// from the same class.
        /// </summary>
        internal abstract IReadOnlyList<TOutputItem> Execute<TOutputItem>(
            PipelineInstance<TParameters> pipelineInstance,
            IReadOnlyList<TInput> items);

        internal abstract Type GetOutputType();
    }
}
