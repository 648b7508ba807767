/*
 * Base for steps that map inputs to outputs of another type. The per-item Execute adds any number
 * of results, including none, to one shared list, so one input may produce several outputs.
 */
using RENVETIX.ElsaTia.Common;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline
{
	public abstract class PipelineTransformStep<TParameters, TInput, TOutput> : PipelineStep<TParameters, TInput, TOutput>
	{
		protected abstract void Execute(PipelineInstance<TParameters> pipelineInstance, TInput item, List<TOutput> outputItems);

		internal override IReadOnlyList<TOutput> InternalExecute(PipelineInstance<TParameters> pipelineInstance, IReadOnlyList<TInput> items)
		{
			var outputs = new List<TOutput>();
			Execute(pipelineInstance, items, outputs);
			return outputs;
		}

		protected virtual void Execute(PipelineInstance<TParameters> pipelineInstance, IReadOnlyList<TInput> items, List<TOutput> outputItems)
		{
			Contract.RequiresNotNull(pipelineInstance, "pipelineInstance");
			Contract.RequiresNotNull(items, "items");

			for (int i = 0; i < items.Count; i++)
			{
				if (pipelineInstance.CheckForCancelAndAbort())
					return;

				// Every item writes into the same outputItems list, so outputs keep input order. A
				// cancel leaves whatever was added before it.
				Execute(pipelineInstance, items[i], outputItems);
			}
		}

		/// <summary>
		/// These overloads let internal callers run the protected Execute methods directly with
		/// their own output list.
		/// </summary>
		internal void InternalExecute(PipelineInstance<TParameters> pipelineInstance, IReadOnlyList<TInput> items, List<TOutput> outputItems)
		{
			Execute(pipelineInstance, items, outputItems);
		}

		internal void InternalExecute(PipelineInstance<TParameters> pipelineInstance, TInput item, List<TOutput> outputItems)
		{
			Execute(pipelineInstance, item, outputItems);
		}
	}
}
