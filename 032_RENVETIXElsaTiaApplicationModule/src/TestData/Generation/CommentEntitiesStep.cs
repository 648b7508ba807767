/*
 * Adds generated comments to a random share of entities as one step of the test-data pipeline.
 * GetIterationCount turns a caller-supplied percentage into a number of entities. GetExecuteData
 * draws that many through SimpleRNG.UniformSampleRespectSize and opens one enumerator over the
 * sample. Each ExecuteIteration advances that enumerator and runs an AddCommentAction on the
 * current entity, taking text, session and work unit from the pipeline instance's Parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation
{
    internal class CommentEntitiesStep : PipelineStep<CommentEntitiesStep.SelectedEntitiesData>
    {
        /// <summary>
        /// Carries the sample and a single enumerator over it. The enumerator is held as an
        /// interface reference, so every copy of this struct handed to an iteration shares and
        /// advances the same cursor.
        /// </summary>
        internal struct SelectedEntitiesData
        {
            public IEnumerable<Entity> Entities;
            public IEnumerator<Entity> Enumerator;
        }

        private readonly string StatusText;
        private readonly Func<PipelineInstance<PipelineParameters>, Result, IEnumerable<Entity>> GetEntitiesFunction;
        private readonly Func<PipelineInstance<PipelineParameters>, int> GetPercentageFunction;

        public override UiString ProgressStatusText => StatusText.UiString();

        public CommentEntitiesStep(string statusText,
            Func<PipelineInstance<PipelineParameters>, Result, IEnumerable<Entity>> getEntitiesFunction,
            Func<PipelineInstance<PipelineParameters>, int> getPercentageFunction)
        {
            Contract.RequiresNotNull(getEntitiesFunction, nameof(getEntitiesFunction));
            Contract.RequiresNotNull(getPercentageFunction, nameof(getPercentageFunction));
            GetEntitiesFunction = getEntitiesFunction;
            GetPercentageFunction = getPercentageFunction;

            StatusText = statusText;
        }

        public CommentEntitiesStep(string statusText, 
            Func<Result, IEnumerable<Entity>> getEntitiesFunction,
            Func<PipelineInstance<PipelineParameters>, int> getPercentageFunction)
        {
            Contract.RequiresNotNull(getEntitiesFunction, nameof(getEntitiesFunction));
            Contract.RequiresNotNull(getPercentageFunction, nameof(getPercentageFunction));
            // Adapts the Result-only overload by ignoring the pipeline instance.
            GetEntitiesFunction = (_, res) => getEntitiesFunction(res);
            GetPercentageFunction = getPercentageFunction;

            StatusText = statusText;
        }


        protected override int GetIterationCount(PipelineInstance<PipelineParameters> pipelineInstance,
            Result result)
        {
            var percentage = GetPercentageFunction(pipelineInstance);
            if (percentage <= 0) return 0;
            var entities = GetEntitiesFunction(pipelineInstance, result);
            if (entities == null) return 0;
            // Integer arithmetic, multiplying before dividing: 250 entities at 10 percent give
            // 2500/100 = 25 iterations, while 9 entities at 10 percent give 90/100 = 0.
            return entities.Count()*percentage/100;
        }

        protected override SelectedEntitiesData GetExecuteData(PipelineInstance<PipelineParameters> pipelineInstance,
            Result result, int iterationCount)
        {
            // The source delegate is called again here, separately from the call that produced the
            // count above.
            var entities = GetEntitiesFunction(pipelineInstance, result);
            var ret = new SelectedEntitiesData()
            {
                Entities = SimpleRNG.UniformSampleRespectSize(entities, iterationCount)
            };
            ret.Enumerator = ret.Entities.GetEnumerator();
            return ret;
        }

        protected override void ExecuteIteration(PipelineInstance<PipelineParameters> pipelineInstance,
            Result result, SelectedEntitiesData executeData, int iteration)
        {
            // Once the sample is used up, any remaining iterations do nothing.
            if (!executeData.Enumerator.MoveNext()) return;
            var entity = executeData.Enumerator.Current;
            var gen = SimpleRNG.UniformInt(1, 6);
            var comment = pipelineInstance.Parameters.GetTextGenerator(gen).GenerateText(false);
            var action = new AddCommentAction(pipelineInstance.Parameters.Session, entity, comment);
            action.Execute(pipelineInstance.Parameters.WorkUnit);
        }
    }
}
