/*
 * Base for the steps that add media of one content type to the generated test data.
 * GetIterationCount gives this type its proportional share of the requested documents.
 * GetExecuteData splits those iterations into newly generated media and reuses of media already in
 * the project library. ExecuteIteration then appends one provider per iteration to the list that
 * the subclass names: a generated one, an existing library medium, or a repeat of one generated
 * earlier. Subclasses supply the type weight, the reuse percentage, the content type, the target
 * list and the generator.
 */
using RENVETIX.ElsaTia.Common.Text;
using System;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Media
{
    using System.Collections.Generic;
    using System.Linq;
    using System.IO;

    using Common;
    using CoreFramework.WorkflowPipeline;
    using Model.CoreModel;
    using Model.MediaModel;
    using static DataParameters;

    internal abstract class CreateMediaStep : PipelineStep<CreateMediaStep.MediaInfo>
    {
        #region Overrides of PipelineStep<MediaInfo>

        /// <summary>
        /// Returns 0 when no documents are requested, when all six type weights sum to zero or
        /// below, or when this type's weight is zero or below.
        /// </summary>
        protected override int GetIterationCount(PipelineInstance<PipelineParameters> pipelineInstance, Result result)
        {
            DocumentParameters parameters = pipelineInstance.Parameters.DataParameters.Documents;

            if (parameters.NumberOfDocuments <= 0)
            {
                return 0;
            }

            // The sum covers all six content types, including Geo, so each media step's share is
            // measured against the same total.
            var totalProbability = parameters.TypeDistributionText + parameters.TypeDistributionPDF + parameters.TypeDistributionGraphic + parameters.TypeDistributionAudio + parameters.TypeDistributionVideo + parameters.TypeDistributionGeo;

            if (totalProbability <= 0)
            {
                return 0;
            }

            var typeDistribution = this.GetTypeDistribution(parameters);

            if (typeDistribution <= 0)
            {
                return 0;
            }

            // Integer division truncates, and any positive weight still gets at least one medium.
            // With 100 documents and weights 50/20/10/10/10/0, the graphic step gets 100*10/100 =
            // 10. With 3 documents, the same weight gives 0, raised to 1. So the per-type counts
            // can add up to more than NumberOfDocuments.
            return (parameters.NumberOfDocuments*typeDistribution/totalProbability).AtLeast(1);
        }

        /// <summary>
        /// Computes the split once, before the iterations run. With 10 iterations and 30 percent
        /// reuse, ExistingCount is 3 and NewCount is 7.
        /// </summary>
        protected override MediaInfo GetExecuteData(PipelineInstance<PipelineParameters> pipelineInstance, Result result, int iterationCount)
        {
            int reuseProbability = this.GetReusagePercent(pipelineInstance.Parameters.DataParameters.Documents);
            MediaInfo mediaInfo;

            mediaInfo.TotalCount = iterationCount;
            // Rounds the reuse share and clamps it to the range 0 to TotalCount. A percentage
            // below 0 or above 100 therefore cannot make NewCount negative or larger than the
            // total.
            mediaInfo.ExistingCount = (((int) ((mediaInfo.TotalCount*reuseProbability)/100.0).Round()).AtLeast(0)).AtMost(mediaInfo.TotalCount);
            mediaInfo.NewCount = mediaInfo.TotalCount - mediaInfo.ExistingCount;

            mediaInfo.TextImages = null;

            var type = this.MediaContentType;
            // Snapshots library media of the same content type for random reuse in later
            // iterations.
            mediaInfo.Media = result.Project.Library.Media.Where(meduim => meduim.MediaType == type).ToArray();

            return mediaInfo;
        }

        /// <summary>
        /// Iterations below NewCount always generate. Later iterations reuse a library medium when
        /// the snapshot has any. Otherwise they fall back to the providers already in this run's
        /// list.
        /// </summary>
        protected override void ExecuteIteration(PipelineInstance<PipelineParameters> pipelineInstance, Result result,
            MediaInfo executeData, int iteration)
        {
            List<MediumProvider> media = this.GetNewMediaCollection(result);

            if (iteration < executeData.NewCount)
            {
                MediumProvider mediumProvider = this.GenerateMedium(pipelineInstance, result, executeData, iteration);

                media.Add(mediumProvider);
            }
            else if (executeData.Media.Length != 0)
            {
                // Reuse picks uniformly, so one library medium may be wrapped several times.
                Medium existingMedium = SimpleRNG.UniformPick(executeData.Media);

                media.Add(new ExistingMediumProvider(existingMedium));
            }
            else
            {
                // With NewCount at 0 and an empty library, the first iteration must still generate
                // something; later iterations then have a provider to repeat.
                if (media.Count == 0)
                {
                    MediumProvider generatedMedium = this.GenerateMedium(pipelineInstance, result, executeData, iteration);

                    media.Add(generatedMedium);
                }
                else
                {
                    // Re-adds the same provider object, so the list can contain duplicates.
                    // CleanupMediaStep disposes each entry.
                    MediumProvider existingMedium = SimpleRNG.UniformPick(media);

                    media.Add(existingMedium);
                }
            }
        }

        #endregion

        #region Steps

        protected abstract int GetTypeDistribution(DocumentParameters documentParameters);

        protected abstract int GetReusagePercent(DocumentParameters documentParameters);

        #endregion

        #region Media Generation

        protected abstract MediaContentType MediaContentType { get; }

        protected abstract List<MediumProvider> GetNewMediaCollection(Result result);

        protected abstract MediumProvider GenerateMedium(PipelineInstance<PipelineParameters> pipelineInstance, Result result, MediaInfo executeData, int iteration);

        #endregion

        #region Nested Class: MediaInfo

        /// <summary>
        /// Per-step split computed by GetExecuteData. NewCount plus ExistingCount always equals
        /// TotalCount.
        /// </summary>
        internal struct MediaInfo
        {
            public int TotalCount;
            public int NewCount;
            public int ExistingCount;

            public Medium[] Media; // Only needed for reuse
            /// <summary>
            /// GetExecuteData sets this to null; nothing in CreateMediaStep reads it.
            /// </summary>
            public Func<Stream>[] TextImages;
        }

        #endregion
    }
}
