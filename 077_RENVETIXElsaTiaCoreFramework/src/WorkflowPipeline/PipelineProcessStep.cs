/*
 * Base for pipeline steps that act on each work item for side effects and pass the same list on
 * unchanged. Cancellation is checked before every item.
 */
using RENVETIX.ElsaTia.Common;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline
{
	public abstract class PipelineProcessStep<TParameters, TWorkItem> : PipelineStep<TParameters, TWorkItem, TWorkItem>
	{
		protected abstract void Execute(PipelineInstance<TParameters> pipelineInstance, TWorkItem item);

		internal override IReadOnlyList<TWorkItem> InternalExecute(PipelineInstance<TParameters> pipelineInstance, IReadOnlyList<TWorkItem> items)
		{
			Execute(pipelineInstance, items);
			return items;
		}

		protected virtual void Execute(PipelineInstance<TParameters> pipelineInstance, IReadOnlyList<TWorkItem> items)
		{
			Contract.RequiresNotNull(pipelineInstance, "pipelineInstance");
			Contract.RequiresNotNull(items, "items");

			for (int i = 0; i < items.Count; i++)
			{
				// On cancel the loop stops and later items stay unprocessed, yet InternalExecute
				// still returns the whole input list.
				if (pipelineInstance.CheckForCancelAndAbort())
					return;

				Execute(pipelineInstance, items[i]);
			}
		}
	}
}
