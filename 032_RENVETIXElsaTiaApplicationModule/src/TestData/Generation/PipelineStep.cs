/*
 * Base classes for test data pipeline steps. Execute reports the step's progress value, then times
 * ExecuteWorker and records its duration and returned count in Result.ExecutionStatistics. The
 * generic subclass implements the worker as a loop: it gets an iteration count, prepares shared
 * data once, runs each iteration while updating the status text, then releases the data.
 */
using System.Diagnostics;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation;

internal abstract class PipelineStep : PipelineProcessStep<PipelineParameters, Result>
{
    /// <summary>
    /// Sent to the async client when the step starts; this class only reads it, so it must be set
    /// before the step runs.
    /// </summary>
    internal int ProgessValue;

    protected sealed override void Execute(PipelineInstance<PipelineParameters> pipelineInstance, Result result)
    {
        pipelineInstance.AsyncClient.SetProgress(ProgessValue);
        StartExecute(pipelineInstance, result);
        var sw = new Stopwatch();
        sw.Start();
        var count = ExecuteWorker(pipelineInstance, result);
        sw.Stop();
        // Only ExecuteWorker is timed, so StartExecute and EndExecute are excluded. If the worker
        // throws, no entry is recorded and EndExecute does not run.
        result.ExecutionStatistics.Add(new Result.StepResult(ProgressStatusText, sw.Elapsed, count));
        EndExecute(pipelineInstance, result);
    }

    protected virtual void StartExecute(PipelineInstance<PipelineParameters> pipelineInstance, Result result)
    {
    }

    protected abstract int ExecuteWorker(PipelineInstance<PipelineParameters> pipelineInstance, Result result);

    protected virtual void EndExecute(PipelineInstance<PipelineParameters> pipelineInstance, Result result)
    {
    }
}

/// <summary>
/// The step is iterating over a list of items that need to be processed
/// </summary>
internal abstract class PipelineStep<TExecuteData> : PipelineStep
{
    protected override int ExecuteWorker(PipelineInstance<PipelineParameters> pipelineInstance, Result result)
    {
        var iterationCount = GetIterationCount(pipelineInstance, result);
        var executeData = GetExecuteData(pipelineInstance, result, iterationCount);
        for (var i = 0; i < iterationCount; i++)
        {
            // The displayed index is one-based, so iteration 0 shows as "1 / n"; N0 adds the
            // culture's group separators to large counts.
            var text = $"{ProgressStatusText} - {i + 1:N0} / {iterationCount:N0}";
            pipelineInstance.AsyncClient.StatusText = text.UiString();
            ExecuteIteration(pipelineInstance, result, executeData, i);
        }

        // Runs after the loop. With a count of zero, GetExecuteData and this call still run, and
        // the step reports zero.
        DisposeExecuteData(pipelineInstance, result, iterationCount, executeData);
        return iterationCount;
    }

    protected abstract int GetIterationCount(PipelineInstance<PipelineParameters> pipelineInstance, Result result);

    protected virtual TExecuteData GetExecuteData(PipelineInstance<PipelineParameters> pipelineInstance, Result result, int iterationCount)
    {
        return default;
    }

    protected abstract void ExecuteIteration(PipelineInstance<PipelineParameters> pipelineInstance, Result result, TExecuteData executeData, int iteration);

    protected virtual void DisposeExecuteData(PipelineInstance<PipelineParameters> pipelineInstance, Result result, int iterationCount, TExecuteData executeData)
    {
    }
}
