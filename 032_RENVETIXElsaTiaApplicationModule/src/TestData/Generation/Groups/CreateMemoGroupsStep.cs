/*
 * Creates the configured number of normal memo groups, one per iteration, each with a generated
 * unique name, and collects them in the result.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Memos;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Groups;

internal class CreateMemoGroupsStep : CreateGroupsStep
{
    public override UiString ProgressStatusText => "Creating Memo Groups".NlsNeutral().UiString();
    protected override int GetIterationCount(PipelineInstance<PipelineParameters> pipelineInstance, Result result) => pipelineInstance.Parameters.DataParameters.MemoGroups.NumberOfGroups;

    protected override void ExecuteIteration(PipelineInstance<PipelineParameters> pipelineInstance, Result result, object executeData, int iteration)
    {
        CreateNormalMemoGroupAction action = new (pipelineInstance.Parameters.Session);
        // The callback writes into the same action that SetName validates, so the name is set and
        // checked before Execute runs; an unresolvable error throws here.
        SetName(pipelineInstance, iteration, action, name => action.Name = name);
        MemoGroup memoGroup = action.Execute(pipelineInstance.Parameters.WorkUnit);
        result.MemoGroups.Add(memoGroup);
    }
}
