/*
 * Base for steps that create random links of one relation category between source and target
 * entities. GetExecuteData samples the targets and collects the matching relation types. Each
 * iteration takes the next target, draws sources and tries a LinkAction until one validates.
 * Benign validation errors move on to another source, and any other error throws. ExecuteWorker
 * compares the project's links before and after the run so each subclass can record only the links
 * this step added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;

using RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Links
{
    abstract class CreateLinksStep<TSource, TTarget> : PipelineStep<CreateLinksStep<TSource, TTarget>.EntityData> where TSource : Entity where TTarget : Entity
    {
        protected abstract DataParameters.LinkParameters GetLinkParameters(PipelineInstance<PipelineParameters> pipelineInstance);
        protected abstract IEnumerable<TSource> GetNewSources(Result result);
        protected abstract IEnumerable<TSource> GetAllSources(Result result);
        protected abstract IEnumerable<TTarget> GetNewTargets(Result result);
        protected abstract IEnumerable<TTarget> GetAllTargets(Result result);
        protected abstract void SetNewLinks(Result result, IEnumerable<Link> links);

        protected abstract RelationCategory RelationCategory { get; }

        public override UiString ProgressStatusText => "Creating Links".NlsNeutral().UiString();

        protected override int ExecuteWorker(PipelineInstance<PipelineParameters> pipelineInstance, Result result)
        {
            var links       = new HashSet<Link>(result.Project.Links); // Cache existing links, because we want to know only those created by this rule
            var returnValue = base.ExecuteWorker(pipelineInstance, result);
            // The filter is lazy over Project.Links, so what SetNewLinks sees depends on when it
            // enumerates the sequence.
            SetNewLinks(result, result.Project.Links.Where(link => !links.Contains(link)));
            return returnValue;
        }

        protected override int GetIterationCount(PipelineInstance<PipelineParameters> pipelineInstance, Result result)
        {
            // NumberOfLinks is an upper bound. Iterations stop producing links once the sampled
            // targets run out or no source validates.
            return GetLinkParameters(pipelineInstance).NumberOfLinks;
        }

        protected override EntityData GetExecuteData(PipelineInstance<PipelineParameters> pipelineInstance, Result result, int iterationCount)
        {
            var parameters = GetLinkParameters(pipelineInstance);
            var data       = new EntityData();

            var targets = parameters.OnlyCreatedEntities ? GetNewTargets(result) : GetAllTargets(result);
            // The targets are sampled once per run. Each iteration consumes one of them through
            // this enumerator.
            data.Targets       = targets.UniformSampleRespectSize(parameters.NumberOfLinks).GetEnumerator();
            // Only relation types in this step's category are candidates. Each attempt below picks
            // one of them uniformly.
            data.RelationTypes = result.Project.RelationTypes.Where(type => type.Category == RelationCategory).ToArray();

            return data;
        }

        /// <summary>
        /// Carries the per-run state: sampled targets, relation types, and a source buffer with its
        /// read position.
        /// </summary>
        internal struct EntityData
        {
            public TSource[]                  Sources;
            public int                        SourceIndex;
            public IEnumerator<TTarget>       Targets;
            public RelationType[]             RelationTypes;
        }

        protected override void ExecuteIteration(PipelineInstance<PipelineParameters> pipelineInstance, Result result, EntityData executeData, int iteration)
        {
            // Once the sampled targets are used up, the remaining iterations create nothing.
            if (!executeData.Targets.MoveNext())
                return;

            var target = executeData.Targets.Current;

            // Try for up to 10 sources before giving up (but without throwing an exception)
            for (var i = 0; i < 10; i++)
            {
                var source = GetSource(pipelineInstance, result, executeData);
                if (source == null)
                    break;

                var relationType = executeData.RelationTypes.UniformPick();
                var action       = new LinkAction(pipelineInstance.Parameters.Session, relationType, new Entity[] { source }, target);
                var errors       = action.GetValidationErrors(pipelineInstance.Parameters.WorkUnit);
                if (!errors.Any())
                {
                    action.Execute(pipelineInstance.Parameters.WorkUnit);
                    break;
                }

                // A self-link, possible when sources and targets come from the same collection,
                // makes the loop try another source.
                if (errors.All(err => err is CannotLinkToItselfError))
                    continue;

                // An existing identical link likewise leads to another source instead of an error.
                if (errors.All(err => err is EntitiesAlreadyLinkedError)) continue;

                // Any other error, or a mix of both kinds (for example one self-link error and one
                // already-linked error, which neither All check accepts), aborts the step.
                throw new BusinessActionValidationException(action);
            }
        }

        private TSource GetSource(PipelineInstance<PipelineParameters> pipelineInstance, Result result, EntityData executeData)
        {
            // An empty, already-sampled source array means there are no candidates, so the caller
            // stops trying.
            if (executeData.Sources != null && executeData.Sources.Length == 0)
                return default;

            if (executeData.Sources == null || executeData.SourceIndex >= executeData.Sources.Length)
            {
                var parameters = GetLinkParameters(pipelineInstance);
                var sources    = parameters.OnlyCreatedEntities ? GetNewSources(result) : GetAllSources(result);
                // Sampling is sized by NumberOfLinks, and the shuffle randomises the order in
                // which sources are read.
                var newSources = sources.UniformSampleRespectSize(parameters.NumberOfLinks).ToArray();
                newSources.UniformShuffle();

                executeData.Sources     = newSources;
                executeData.SourceIndex = 0;
            }

            // This check handles a fresh sample that came back empty, where returning default
            // makes the retry loop break.
            if (executeData.SourceIndex < executeData.Sources.Length)
            {
                var source = executeData.Sources[executeData.SourceIndex];
                executeData.SourceIndex++;
                return source;
            }

            return default;
        }
    }
}
