/*
 * Shared base for steps that put items into groups that already exist. The iteration count is the
 * number of groups, GetExecuteData returns one enumerator over the same groups, and each
 * ExecuteIteration advances it by one and lets the subclass fill that group. GetItems picks the
 * items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Groups
{
    abstract class AddItemsToGroupsStep<TGroup> : PipelineStep<IEnumerator<TGroup>>
    {
        protected abstract IEnumerable<TGroup> GetGroups(Result result);

        protected abstract void AddItemsToGroup(PipelineInstance<PipelineParameters> pipelineInstance, Result result, TGroup group);

        protected override int GetIterationCount(PipelineInstance<PipelineParameters> pipelineInstance, Result result)
        {
            return GetGroups(result).Count();
        }

        protected override IEnumerator<TGroup> GetExecuteData(PipelineInstance<PipelineParameters> pipelineInstance, Result result, int iterationCount)
        {
            return GetGroups(result).GetEnumerator();
        }

        protected override void ExecuteIteration(PipelineInstance<PipelineParameters> pipelineInstance, Result result, IEnumerator<TGroup> executeData, int iteration)
        {
            // If the enumerator runs out before the iteration count does, the extra iterations do
            // nothing instead of failing.
            if(!executeData.MoveNext())
                return;

            var group = executeData.Current;
            AddItemsToGroup(pipelineInstance, result, group);
        }

        protected static IEnumerable<TItem> GetItems<TItem>(IEnumerable<TItem> allItems, IEnumerable<TItem> newItems, DataParameters.GroupParameters parameters)
        {
            var items  = parameters.OnlyCreatedEntities ? newItems : allItems;
            var mean = parameters.NumberOfItems;

            // A null source or a mean of zero or less gives an empty array, so no random draw is
            // made.
            if (items == null || mean <= 0)
                return new TItem[0];

            // The count is an exponential draw with the configured mean, rounded and cast to int.
            // With mean 4, a draw of 2.6 gives 3 items, so group sizes vary widely.
            var number = (int) MathExtensions.Round(SimpleRNG.GetExponential(mean));
            return items.UniformSampleRespectSize(number);
        }
    }
}
