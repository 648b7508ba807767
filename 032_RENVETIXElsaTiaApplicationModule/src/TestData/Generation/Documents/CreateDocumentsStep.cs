/*
 * Sizes each document type's step from the shared document parameters: the requested document
 * total is split in proportion to the type shares, and subclasses name which share is theirs.
 */
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using System;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Documents;

internal abstract class CreateDocumentsStep : PipelineStep<CreateDocumentsStep.MediaInformation>
{
    /// <summary>
    /// Per-run data of a document step. The document steps keep none, so each iteration gets the
    /// default (null).
    /// </summary>
    internal class MediaInformation
    {
    }

    protected abstract int GetTypeDistribution(DataParameters.DocumentParameters documentParameters);

    protected override int GetIterationCount(PipelineInstance<PipelineParameters> pipelineInstance, Result result)
    {
        var documentParameters = pipelineInstance.Parameters.DataParameters.Documents;
        if (documentParameters.NumberOfDocuments <= 0) return 0;

        int total = documentParameters.TypeDistributionText + documentParameters.TypeDistributionPDF +
                    documentParameters.TypeDistributionGraphic + documentParameters.TypeDistributionAudio +
                    documentParameters.TypeDistributionVideo + documentParameters.TypeDistributionGeo;
        if (total <= 0) return 0;

        int distribution = this.GetTypeDistribution(documentParameters);
        if (distribution <= 0) return 0;
        // Integer division truncates, e.g. 5 documents, total share 10, audio share 1: 5*1/10 = 0,
        // raised to 1 so a type with a positive share still gets one document.
        return (documentParameters.NumberOfDocuments * distribution / total).AtLeast(1);
    }
}
