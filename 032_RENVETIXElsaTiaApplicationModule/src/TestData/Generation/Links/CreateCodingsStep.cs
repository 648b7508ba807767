/*
 * Links codes to quotations (codings) with randomly chosen relation types of the Code category. It
 * runs a configured number of iterations, and each one takes the next quotation from a pre-sampled
 * sequence. Each iteration tries up to ten candidate codes until a link action passes validation.
 * Links created this way are found afterwards by comparing the project's links with a snapshot
 * taken before the run, and the new ones are recorded as code-quotation links.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.CoreModel;
using LinkRules = RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules;

using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Links;

internal class CreateCodingsStep : PipelineStep<CreateCodingsStep.EntityData>
{
    public override UiString ProgressStatusText => "Coding Quotations".NlsNeutral().UiString();

    #region ExecuteWorker
    
    /// <summary>
    /// Wraps the base iteration loop so that the links it adds can be told apart from those already
    /// in the project.
    /// </summary>
    protected override int ExecuteWorker(PipelineInstance<PipelineParameters> pipelineInstance, Result result)
    {
        // A snapshot of the existing links is taken before any iteration runs; after the loop,
        // every project link absent from this set counts as new. With 5 links before and 8 after,
        // the 3 extra links are added to CodeQuotationLinks.
        var codingsSnapshot = new HashSet<Link>(result.Project.Links);

        var iterationCount = base.ExecuteWorker(pipelineInstance, result);

        result.CodeQuotationLinks.AddRange(result.Project.Links.Where(link => !codingsSnapshot.Contains(link)));

        return iterationCount;
    }

    #endregion ExecuteWorker

    #region Primitives Implementations

    protected override int GetIterationCount(PipelineInstance<PipelineParameters> pipelineInstance, Result result)
    {
        return pipelineInstance.Parameters.DataParameters.Codings.NumberOfCodings;
    }

    protected override EntityData GetExecuteData(PipelineInstance<PipelineParameters> pipelineInstance,
        Result result, int iterationCount)
    {
        var linkParameters = pipelineInstance.Parameters.DataParameters.Codings;
        var executeData = new EntityData();

        // Quotations are either only those created in this run or every quotation on every layer
        // of every project document.
        var quotations = linkParameters.OnlyCreatedQuotations
            ? result.Quotations
            : result.Project.Documents.SelectMany(doc => doc.Layers).SelectMany(layer => layer.Quotations);

        // One enumerator is shared across iterations, and each iteration advances it by one
        // quotation.
        executeData.Targets = quotations.UniformSampleRespectSize(linkParameters.NumberOfCodings).GetEnumerator();
        // Only relation types whose category is Code are candidates for the link.
        executeData.RelationTypes = result.Project.RelationTypes.Where(type => type.Category == RelationCategory.Code).ToArray();

        return executeData;
    }

    protected override void ExecuteIteration(PipelineInstance<PipelineParameters> pipelineInstance, Result result,
        EntityData executeData, int iteration)
    {
        // Once the sampled quotations run out, the remaining iterations return without creating
        // anything.
        if (!executeData.Targets.MoveNext())
        {
            return;
        }

        var target = executeData.Targets.Current;

        // Each attempt draws another code and relation type. If ten attempts all fail with
        // tolerated errors, the quotation is left uncoded.
        for (var attempt = 0; attempt < 10; attempt++)
        {
            var source = GetSource(pipelineInstance, result, executeData);
            // A null source means no code is available, so further attempts are pointless.
            if (source is null)
            {
                break;
            }

            var relationType = executeData.RelationTypes.UniformPick();
            var linkAction = new LinkAction(pipelineInstance.Parameters.Session, relationType, [source], target);
            var validationErrors = linkAction.GetValidationErrors(pipelineInstance.Parameters.WorkUnit);
            if (!validationErrors.Any())
            {
                linkAction.Execute(pipelineInstance.Parameters.WorkUnit);
                return;
            }
            // Retrying continues only when every error is a self-link error or every error is an
            // already-linked error; any other set of errors throws. This includes a set that mixes
            // the two kinds.
            if (!validationErrors.All(err => err is LinkRules.CannotLinkToItselfError))
            {
                if (!validationErrors.All(err => err is LinkRules.EntitiesAlreadyLinkedError))
                {
                    throw new BusinessActionValidationException(linkAction);
                }
                
            }
        }
    }

    /// <summary>
    /// Returns null when the code array is empty. When the array is missing or used up, it first
    /// fills it with a fresh shuffled sample, then hands out the code at CodeIndex and advances the
    /// index.
    /// </summary>
    private Tag GetSource(PipelineInstance<PipelineParameters> pipelineInstance, Result result, EntityData executeData)
    {
        // A non-null empty array means the earlier sample found no codes, so null is returned
        // without sampling again.
        if (executeData.Codes != null && executeData.Codes.Length == 0)
        {
            return null;
        }

        if (executeData.Codes == null || executeData.CodeIndex >= executeData.Codes.Length)
        {
            var codingParameters = pipelineInstance.Parameters.DataParameters.Codings;
            // The candidate pool is either the codes created in this run or all project tags,
            // sampled by NumberOfCodings and then shuffled.
            var codes = (codingParameters.OnlyCreatedCodes
                ? (IEnumerable<Tag>) result.Codes
                : result.Project.Tags).UniformSampleRespectSize(codingParameters.NumberOfCodings).ToArray();
            codes.UniformShuffle();

            executeData.Codes = codes;
            executeData.CodeIndex = 0;
        }

        if (executeData.CodeIndex < executeData.Codes.Length)
        {
            var source = executeData.Codes[executeData.CodeIndex];
            executeData.CodeIndex++;
            return source;
        }

        return null;
    }

    /// <summary>
    /// Per-run state built by GetExecuteData and passed to each iteration. The Targets enumerator
    /// is a reference, so its position is shared between copies of this struct.
    /// </summary>
    internal struct EntityData
    {
        public Tag[] Codes;
        public int CodeIndex;
        public IEnumerator<Quotation> Targets;
        public RelationType[] RelationTypes;
    }

    #endregion
}
