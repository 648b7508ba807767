/*
 * Base for filtering pipeline steps. Each item for which the per-item Execute returns true is
 * added, in input order, to a new list that becomes the step's output.
 */
using RENVETIX.ElsaTia.Common;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline
{
	public abstract class PipelineSelectStep<TParameters, TWorkItem> : PipelineStep<TParameters, TWorkItem, TWorkItem>
	{
		protected abstract bool Execute(PipelineInstance<TParameters> pipelineInstance, TWorkItem item);

		internal override IReadOnlyList<TWorkItem> InternalExecute(PipelineInstance<TParameters> pipelineInstance, IReadOnlyList<TWorkItem> items)
		{
			var outputs = new List<TWorkItem>();
			Execute(pipelineInstance, outputs, items);
			return outputs;
		}

		protected virtual void Execute(PipelineInstance<TParameters> pipelineInstance, List<TWorkItem> outputItems, IReadOnlyList<TWorkItem> items)
		{
			Contract.RequiresNotNull(pipelineInstance, "pipelineInstance");
			Contract.RequiresNotNull(items, "items");
			Contract.RequiresNotNull(outputItems, "outputItems");

			for (int i = 0; i < items.Count; i++)
			{
				// A cancel returns early, so the output holds only the items accepted so far. For
				// example, with five items and a cancel before the third, at most two come out.
				if (pipelineInstance.CheckForCancelAndAbort())
					return;

				var item = items[i];

				if (Execute(pipelineInstance, item))
					outputItems.Add(item);
			}
		}
	}
}
