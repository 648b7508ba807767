/*
 * Fills a project with generated test data by running a fixed, ordered pipeline of steps: media,
 * documents, quotations, memos, codes, groups, links, codings and networks, with comment steps
 * placed between them. GenerateTestData creates one Result for the session's project, builds the
 * pipeline together with its step count, and runs it on the work unit's async client, which shows
 * progress. Each step's progress value is its position in the step array. The shared Result is
 * handed to the pipeline as its input, and afterwards its ExecutionStatistics go back to the
 * caller through the out parameter.
 */
using RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Links;
using RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Media;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.Core;
using static RENVETIX.ElsaTia.Model.Core.WorkUnit;
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation
{
    internal class DataGenerator
    {
        /// <summary>
        /// Runs once, before any member of this class is first used, so every generation run takes
        /// its random values from a time-based seed.
        /// </summary>
        static DataGenerator()
        {
            SimpleRNG.SetSeedFromSystemTime();
        }

        /// <summary>
        /// Public entry for callers that need only the definition; the step count is thrown away
        /// here.
        /// </summary>
        public static PipelineDefinition<PipelineParameters, Result ,Result> GetPipelineDefinition()
        {
            return GetPipelineDefinition(out _);
        }

        private static PipelineDefinition<PipelineParameters, Result, Result> GetPipelineDefinition(out int stepsCount)
        {
            // Order matters here: each CommentEntitiesStep sits directly after the steps that
            // create the entities it selects from the result. It takes a progress label, a
            // selector for that Result collection, and a selector for the matching commented
            // percentage in the data parameters. The media cleanup step runs only after all six
            // document steps.
            var steps = new PipelineStep[]
            {
                #region Media

                new Media.CreateTextMediaStep(),
                new Media.CreatePdfMediaStep(),
                new Media.CreateGraphicMediaStep(),
                new Media.CreateAudioMediaStep(),
                new Media.CreateVideoMediaStep(),
                new Media.CreateGeoMediaStep(),
                new Media.ShuffleMediaStep(),

                #endregion

                #region Documents

                new Documents.CreateTextDocumentsStep(),
                new Documents.CreatePdfDocumentsStep(),
                new Documents.CreateGraphicDocumentsStep(),
                new Documents.CreateAudioDocumentsStep(),
                new Documents.CreateVideoDocumentsStep(),
                new Documents.CreateGeoDocumentsStep(),
                new Media.CleanupMediaStep(),

                new CommentEntitiesStep("Commenting Documents",
                    res => res.Documents, 
                    pp => pp.Parameters.DataParameters.Documents.PercentCommented),

                #endregion

                #region Quotations

                new Quotations.DistributeQuotationsStep(),
                new Quotations.CreateTextQuotationsStep(),
                new Quotations.CreatePdfQuotationsStep(),
                new Quotations.CreateGraphicQuotationsStep(),
                new Quotations.CreateAudioQuotationsStep(),
                new Quotations.CreateVideoQuotationsStep(),
                new Quotations.CreateGeoQuotationsStep(),
                
                new CommentEntitiesStep("Commenting Quotations",
                    res => res.Quotations,
                    pp => pp.Parameters.DataParameters.Quotations.PercentCommented),

                #endregion

                #region Memos

                new Memos.CreateMemosStep(),

                new CommentEntitiesStep("Commenting Memos",
                    res => res.Memos, 
                    pp => pp.Parameters.DataParameters.Memos.PercentCommented),

                #endregion

                #region Codes

                new Codes.CreateCodesStep(),

                new CommentEntitiesStep("Commenting Codes",
                    res => res.Codes,
                    pp => pp.Parameters.DataParameters.Codes.PercentCommented),

                #endregion

                #region Groups

                new Groups.CreateDocumentGroupsStep(),

                new CommentEntitiesStep("Commenting Document Groups",
                    res => res.DocumentGroups,
                    pp => pp.Parameters.DataParameters.DocumentGroups.PercentCommented),

                new Groups.AddDocumentsToDocumentGroupsStep(),
                new Groups.CreateCodeGroupsStep(),

                new CommentEntitiesStep("Commenting Code Groups",
                    res => res.CodeGroups,
                    pp => pp.Parameters.DataParameters.CodeGroups.PercentCommented),

                new Groups.AddCodesToCodeGroupsStep(),
                new Groups.CreateMemoGroupsStep(),

                new CommentEntitiesStep("Commenting Memo Groups",
                    res => res.MemoGroups,
                    pp => pp.Parameters.DataParameters.MemoGroups.PercentCommented),

                new Groups.AddMemosToMemoGroupsStep(),

                #endregion

                #region Links

                new Links.CreateCodeCodeLinksStep(),

                new CommentEntitiesStep("Commenting Code-Code Links",
                    res => res.CodeCodeLinks,
                    pp => pp.Parameters.DataParameters.Links.CodeCode.PercentCommented),

                new Links.CreateMemoCodeLinksStep(),

                new CommentEntitiesStep("Commenting Memo-Code Links",
                    res => res.MemoCodeLinks,
                    pp => pp.Parameters.DataParameters.Links.MemoCode.PercentCommented),

                new Links.CreateMemoMemoLinksStep(),

                new CommentEntitiesStep("Commenting Memo-Memo Links",
                    res => res.MemoMemoLinks,
                    pp => pp.Parameters.DataParameters.Links.MemoMemo.PercentCommented),

                new Links.CreateMemoQuotationsLinksStep(),

                new CommentEntitiesStep("Commenting Memo-Quotation Links",
                    res => res.MemoQuotationLinks,
                    pp => pp.Parameters.DataParameters.Links.MemoQuotation.PercentCommented),

                new Links.CreateQuotationsQuotationsLinksStep(),

                new CommentEntitiesStep("Commenting Quotation-Quotation Links",
                    res => res.QuotationQuotationLinks,
                    pp => pp.Parameters.DataParameters.Links.QuotationQuotation.PercentCommented),

                new Links.CreateCodingsStep(),

                new CommentEntitiesStep("Commenting Codings",
                    res => res.CodeQuotationLinks,
                    pp => pp.Parameters.DataParameters.Codings.PercentCommented),

                #endregion

                #region Networks

                new Networks.CreateNetworksStep()

                #endregion
            };

            // The count is read from the array, so adding or removing a step needs no other change
            // here or in GenerateTestData.
            stepsCount = steps.Length;

            // Numbers steps from 1 to the count, so the last step reports full progress. With the
            // 49 steps listed above, the first media step gets 1 and the network step gets 49.
            for (var i = 0; i < stepsCount; i++)
            {
                steps[i].ProgessValue = i + 1;
            }

            var allStepsChain = steps;

            return PipelineDefinition<PipelineParameters, Result, Result>.CreateDefinition(allStepsChain);
        }
        
        public static WorkOutcome GenerateTestData(
            ProjectSession session,
            WorkUnit workUnit,
            DataParameters parameters,
            out List<Result.StepResult> executionStatistics)
        {
            // The work unit must be an AsyncWorkUnit that has a client. Otherwise client is null,
            // and the null-forgiving access on the next line throws instead of skipping progress
            // reporting.
            var client = (workUnit as AsyncWorkUnit)?.AsyncClient;

            client!.IsCancelEnabled = true;
            client.IsProgressVisible = true;

            // One Result for the whole run; every step adds to it, and later steps read the
            // collections that earlier ones filled.
            var result = new Result(session.Project);
            
            // Builds a fresh step array on each call, so step instances and their progress values
            // are not shared between runs.
            var pipelineDefinition = GetPipelineDefinition(out var stepsCount);

            // Progress starts at zero against the same step count used to number the steps.
            client.SetProgress(0, stepsCount, 0);

            var pipelineParameters = new PipelineParameters(session, workUnit, parameters);

            // The single Result is passed as a one-element array, and the pipeline writes its
            // output into that same object.
            var pipelineInstance = pipelineDefinition.Execute(pipelineParameters, client, new[] {result});


            // Statistics are read from the Result whether or not the run was aborted, so an
            // aborted run still returns what its steps recorded.
            executionStatistics = result.ExecutionStatistics;

            // Progress is hidden again before the outcome is returned. Cancel stays enabled.
            client.IsProgressVisible = false;

            // Abort is read from the finished pipeline instance rather than from the client. A run
            // that was not aborted counts as finished.
            return pipelineInstance.IsAborted ? WorkOutcome.Aborted : WorkOutcome.Fin;
        }
    }
}
