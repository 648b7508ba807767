/*
 * Configures a generic link-creation step to make explicitly categorised links between codes
 * (tags). Sources and targets come from all project tags or from the codes created earlier in the
 * run, with settings from the code-code link parameters. Any links produced are appended to the
 * result's code-code link list.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.CoreModel;

using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Links;

internal class CreateCodeCodeLinksStep : CreateLinksStep<Tag, Tag>
{
    public override UiString ProgressStatusText => "Creating Code-Code Links".NlsNeutral().UiString();

    protected override DataParameters.LinkParameters GetLinkParameters(
        PipelineInstance<PipelineParameters> pipelineInstance)
    {
        return pipelineInstance.Parameters.DataParameters.Links.CodeCode;
    }

    protected override IEnumerable<Tag> GetAllSources(Result result)
    {
        return result.Project.Tags;
    }

    protected override IEnumerable<Tag> GetAllTargets(Result result)
    {
        return result.Project.Tags;
    }

    /// <summary>
    /// Both the new sources and the new targets are the codes created earlier in this run, so the
    /// same collection serves as both ends.
    /// </summary>
    protected override IEnumerable<Tag> GetNewSources(Result result)
    {
        return result.Codes;
    }

    protected override IEnumerable<Tag> GetNewTargets(Result result)
    {
        return result.Codes;
    }

    protected override RelationCategory RelationCategory => RelationCategory.Explicit;

    /// <summary>
    /// Appends rather than replaces, so links recorded earlier for this result are kept.
    /// </summary>
    protected override void SetNewLinks(Result result, IEnumerable<Link> links)
    {
        result.CodeCodeLinks.AddRange(links);
    }
}
