/*
 * Tracks progress as a fraction from 0 to 1 that advances by a fixed list of step sizes, and
 * reports itself to an IProgress on every step with a message carrying an ETA and the caller's
 * file and line. A sub-progress takes over the range of the parent's next step, so nested work
 * advances the same fraction and shares the same reporter and start time. The parent's own Step
 * must still be called afterwards to consume that step. Complete forces any remaining steps and
 * then runs the registered completion actions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using RENVETIX.ElsaTia.Common.Interfaces;
using NLog;

namespace RENVETIX.ElsaTia.Common;

public sealed class MultiLevelProgress : IMultiLevelProgress
{
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// Level indexes this list, so sub-progress nesting stops at index 9.
    /// </summary>
    private static readonly List<string> Identifiers =
    [
        "1️⃣",
        "2️⃣",
        "3️⃣",
        "4️⃣",
        "5️⃣",
        "6️⃣",
        "7️⃣",
        "8️⃣",
        "9️⃣",
        "🔟"
    ];

    private string _Identifier = string.Empty;

    public int Level { get; set; }

    private string Identifier
    {
        get
        {
            // The identifier is built once and cached. If Level changes after the first ToString
            // call, the cached identifier stays the same.
            if (!string.IsNullOrEmpty(_Identifier)) return _Identifier;

            StringBuilder builder = new();
            for (int i = Level; i >= 0; i--)
            {
                builder.Append(Identifiers[i]);
            }

            _Identifier = builder.ToString();
            return _Identifier;
        }
    }

    public string Message { get; set; }

    private readonly IProgress<IMultiLevelProgress> Progress;
    private readonly List<double> Steps;
    private int CurrentStep;
    public double ProgressPercentage { get; set; }

    private readonly List<Action> ExecuteOnCompletionActions = new();
    private readonly long StartedAtTicks;

    /// <summary>
    /// Extrapolates from elapsed whole milliseconds. For example, at 0.3 after 3000 ms the result
    /// is 3000 × 0.7 / 0.3 = 7000 ms remaining.
    /// </summary>
    private double EstimatedRemainingTimeInMilliseconds => ProgressPercentage is not (0 or 1) // div by 0 prevention
        ? (DateTime.Now.Ticks - StartedAtTicks) / TimeSpan.TicksPerMillisecond *
          (1 - ProgressPercentage) / ProgressPercentage
        : 0;

    private double CompletionTimeInMilliseconds => (DateTime.Now.Ticks - StartedAtTicks) /
                                                   TimeSpan.TicksPerMillisecond;

    public uint EstimatedRemainingTimeInSeconds =>
        (uint)Math.Round(EstimatedRemainingTimeInMilliseconds / 1000);

    /// <summary>
    /// Splits the extent into maxSteps equal parts. An extent of 0.5 with 5 steps gives five steps
    /// of 0.1.
    /// </summary>
    private static List<double> CalculateStepsFromRange(DoubleRange range, double maxSteps)
    {
        List<double> steps = new();
        double stepSize = range.Extent / maxSteps;
        for (int i = 0; i < maxSteps; i++)
        {
            steps.Add(stepSize);
        }

        return steps;
    }

    /// <summary>
    /// Whole range will be split into equal steps.
    /// </summary>
    public MultiLevelProgress(IProgress<IMultiLevelProgress> progress, DoubleRange range, int maxSteps)
        : this(progress, DateTime.Now.Ticks, range, maxSteps)
    {
    }

    /// <summary>
    /// Whole range will be split into equal steps.
    /// </summary>
    public MultiLevelProgress(IProgress<IMultiLevelProgress> progress, long startedAtTicks, DoubleRange range,
        int maxSteps) : this(progress, startedAtTicks, range, CalculateStepsFromRange(range, maxSteps))
    {
    }

    public MultiLevelProgress(IProgress<IMultiLevelProgress> progress, DoubleRange range, List<double> steps)
        : this(progress, DateTime.Now.Ticks, range, steps)
    {
    }

    /// <summary>
    /// Specific steps will be concatenated in order to cover a range.
    /// </summary>
    public MultiLevelProgress(IProgress<IMultiLevelProgress> progress, long startedAtTicks, DoubleRange range,
        List<double> steps)
    {
        StartedAtTicks = startedAtTicks;

        // The range is clamped into 0..1 only after the order check, and the step sum below must
        // match the clamped extent.
        if (range.End < range.Start)
        {
            throw new ArgumentException($"Range end {range.End} must be greater than range start {range.Start}");
        }

        if (range.Start < 0)
        {
            range.Start = 0;
        }

        if (range.End > 1)
        {
            range.End = 1;
        }

        if (steps.Count == 0)
        {
            throw new ArgumentException("Steps must contain at least one value");
        }

        // Zero-sized steps are allowed. Only negative steps are rejected.
        if (steps.Any(s => s < 0))
        {
            throw new ArgumentException("Steps must be greater than 0");
        }

        // The steps must add up to the range's Extent as judged by AlmostEqual, so that the last
        // step lands on range.End.
        double totalSteps = steps.Sum();
        if (!totalSteps.AlmostEqual(range.Extent))
        {
            throw new ArgumentException($"Total steps {totalSteps} must be less than or equal to range {range.Extent}");
        }

        Progress = progress;
        Steps = steps;
        // Progress starts at the range start, which is where a sub-progress begins within its
        // parent.
        ProgressPercentage = range.Start;
    }

    public void Step(string message, [System.Runtime.CompilerServices.CallerFilePath] string sourceFilePath = "",
        [System.Runtime.CompilerServices.CallerLineNumber]
        int callerLineNumber = 0)
    {
        // Calls after the last step neither change the fraction nor report.
        if (CurrentStep >= Steps.Count)
        {
            // implies 100% completion
            return;
        }

        ProgressPercentage += Steps[CurrentStep++];
        double milliseconds = EstimatedRemainingTimeInMilliseconds;
        // The final step reports the total elapsed time. Earlier steps report an ETA, or "ETA
        // unknown" when the estimate is 0.
        string time = CurrentStep == Steps.Count
            ? ("Time to complete: " + CompletionTimeInMilliseconds.ToHumanReadableTime())
            : milliseconds > 0
                ? ("ETA " + milliseconds.ToHumanReadableTime())
                : "ETA unknown";
        Message = $"{message} | {time} | {Path.GetFileName(sourceFilePath)}:{callerLineNumber}";
        if (Log.IsTraceEnabled) Log.Trace("⏳ {ProgressPercentage,3:F0} % {Message}", ProgressPercentage * 100, Message);
        // Reports this same mutable instance every time, so a consumer that keeps it sees later
        // updates.
        Progress.Report(this);
    }

    /// <summary>
    /// Uses equal weights. A count of 0 produces an empty list and therefore a null result.
    /// </summary>
    public IMultiLevelProgress CreateSubProgressWithSteps(int steps)
    {
        var values = Enumerable.Repeat(1d, steps).ToList();
        return CreateSubProgressWithValues(values);
    }

    public IMultiLevelProgress CreateSubProgressWithValues(IList<double> values)
    {
        // Empty weights give null instead of a sub-progress.
        if (values.Count == 0) return null!;

        double absoluteStepSum = values.Sum();

        // The sub-range is the parent's next unconsumed step, so at least one step must remain.
        // For example, at 0.2 with a next step of 0.4, the sub-range is 0.2..0.6, and weights [1,
        // 3] become steps of 0.1 and 0.3.
        DoubleRange subRange = new(
            ProgressPercentage,
            ProgressPercentage + Steps[CurrentStep]);

        var subSteps = values
            .Select(value => value / absoluteStepSum)
            .Select(percentage => percentage * subRange.Extent)
            .ToList();

        // Sharing the reporter and start ticks makes the sub-progress's reports and ETA refer to
        // the whole operation.
        var subProgress = new MultiLevelProgress(Progress, StartedAtTicks, subRange, subSteps)
        {
            Level = Level + 1
        };

        // The level is checked after construction, so the deepest level allowed is
        // Identifiers.Count - 1.
        if (subProgress.Level >= Identifiers.Count)
        {
            throw new InvalidOperationException(
                $"Cannot create sub progress beyond level {Identifiers.Count}, please add more identifiers.");
        }

        return subProgress;
    }

    public override string ToString()
    {
        return $"⏳{ProgressPercentage,8:P2} - {Message} [{Identifier}]";
    }

    public void AddExecuteOnCompletionAction(Action action)
    {
        ExecuteOnCompletionActions.Add(action);
    }

    public void Complete()
    {
        // Each missing step is logged as a warning and then taken, which drives the fraction to
        // the range end and reports it.
        while (CurrentStep < Steps.Count)
        {
            Log.Warn(
                "{CurrentStep}/{StepsCount} Cannot complete progress before all steps have been completed",
                CurrentStep, Steps.Count);
            Step("Completing...");
        }

        foreach (Action action in ExecuteOnCompletionActions)
        {
            action();
        }

        // Clearing the list means a second Complete call does not run the actions again.
        ExecuteOnCompletionActions.Clear();
    }
}
