/*
 * Keeps a bounded history of per-work-unit statistics and reports each run to telemetry.
 * RegisterWorkUnitStatistics copies the work unit into a WorkUnitStatistics value and appends it
 * to a concurrent queue that is trimmed to the newest 100 entries. It then raises a Reset
 * notification and sends the title, outcome, grouped sanity-check failures, timings and object
 * counts through ITelemetry. Readers can enumerate or copy the queue while other threads keep
 * registering.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.Model.IntegrityCheck;

namespace RENVETIX.ElsaTia.Model.Core;

public class ExecutionStatistics : IEnumerable<ExecutionStatistics.WorkUnitStatistics>, INotifyCollectionChanged
{
    private readonly ConcurrentQueue<WorkUnitStatistics> Queue = new();

    /// <summary>
    /// Incremented atomically, so ids are unique and increasing across threads, starting at 1.
    /// </summary>
    private int LastId;
    private const int MaxItems = 100;

    internal void RegisterWorkUnitStatistics(WorkUnit workUnit, string telemetryKey, IntegrityCheckResult[] integrityCheckResult)
    {
        // A null work unit is ignored: nothing is queued, notified or reported.
        if (workUnit == null)
            return;

        telemetryKey ??= "Unknown";

        var id = Interlocked.Increment(ref LastId);

        var statistics = new WorkUnitStatistics(id, workUnit, telemetryKey, integrityCheckResult);

        Queue.Enqueue(statistics);

        // A loop is used because concurrent callers may enqueue between checks. The count can
        // briefly exceed 100 before it is trimmed, oldest entries first.
        while (Queue.Count > MaxItems)
            Queue.TryDequeue(out statistics);

        // The handler is copied to a local so that one removed on another thread between the check
        // and the call cannot cause a null invocation.
        var collectionChanged = Volatile.Read(ref CollectionChanged);

        // Reset is raised rather than Add because the oldest entry may also have been dropped.
        collectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));

        // Raw sum of the two timings; unlike WorkUnitStatistics.TotalMilliseconds, it gives no
        // special meaning to -1.
        var totalMilliseconds = workUnit.ExecuteMilliseconds + workUnit.CompleteMilliseconds;

        var properties = new Dictionary<string, string>
        {
            {"Title", telemetryKey},
            {"Outcome", GetDescription(workUnit.Outcome)},
            {"WorkId", workUnit.DiagnosticId.ToString()}
        };

        ReportSanityCheckFailedObjects(workUnit, properties);

        ITelemetry.TrackEvent(telemetryKey, properties, new Dictionary<string, double>
        {
            { "ExecuteMilliseconds", workUnit.ExecuteMilliseconds },
            { "CompleteMilliseconds", workUnit.CompleteMilliseconds },
            { "PreparedMilliseconds", workUnit.PreparedMilliseconds },
            { "SaveChangesMilliseconds", workUnit.SaveChangesMilliseconds },
            { "SanityCheckMilliseconds", workUnit.SanityCheckMilliseconds },
            { "TotalMilliseconds", totalMilliseconds },

            { "AddedObjects", workUnit.AddedObjects },
            { "ModifiedObjects", workUnit.ModifiedObjects },
        });
    }

    /// <summary>
    /// Groups failure messages by object type name in ordinal sets, so identical text appears once.
    /// It then writes at most 15 types, in dictionary enumeration order, each under
    /// "SanityCheckFailed-" plus the type name, with up to 20 messages joined by CRLF. Without
    /// sanity results, properties is left unchanged.
    /// </summary>
    internal void ReportSanityCheckFailedObjects(WorkUnit workUnit, Dictionary<string, string> properties)
    {
        if (workUnit.SanityCheckResults != null)
        {
            var allFailures = new Dictionary<string, HashSet<string>>();

            foreach (var sanityResult in workUnit.SanityCheckResults)
                if (sanityResult.IntegrityCheckResults != null)
                    foreach (var icr in sanityResult.IntegrityCheckResults)
                    foreach (var icor in icr.FailedObjects)
                    foreach (var failure in icor.Failures)
                    {
                        var format = $"{failure.Failure} - {failure.AdditionalInformation}";
                        allFailures.GetOrAddValue(icr.ObjectType.Name, _ => new HashSet<string>(StringComparer.Ordinal)).Add(format);
                    }

            foreach (var failure in allFailures.Take(15))
            {
                var joined = string.Join("\r\n", failure.Value.Take(20));

                properties.Add("SanityCheckFailed-" + failure.Key, joined);
            }
        }
    }

    /// <summary>
    /// Uses the member's DescriptionAttribute text if it has one. A value that names no single
    /// member, such as combined flags, falls back to ToString.
    /// </summary>
    private string GetDescription(Enum value)
    {
        var type = value.GetType();
        var name = Enum.GetName(type, value);

        if (name != null)
        {
            FieldInfo? field = type.GetField(name);

            if (field != null)
            {
                if (Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) is DescriptionAttribute attr)
                    return attr.Description;
            }
        }
        return value.ToString();
    }

    public event NotifyCollectionChangedEventHandler? CollectionChanged;

    /// <summary>
    /// ConcurrentQueue enumerates a snapshot, so concurrent registrations neither affect the loop
    /// nor throw.
    /// </summary>
    public IEnumerator<WorkUnitStatistics> GetEnumerator()
    {
        return Queue.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }

    public WorkUnitStatistics[] ToArray()
    {
        return Queue.ToArray();
    }

    public struct WorkUnitStatistics
    {
        public int Id { get; }

        public string Title { get; }

        public WorkUnit.WorkOutcome Outcome { get; }

        public long ExecuteMilliseconds { get; }
        public long CompleteMilliseconds { get; }

        public long PreparedMilliseconds { get; }
        public long SaveChangesMilliseconds { get; }

        public long SanityCheckMilliseconds { get; }

        public long TotalMilliseconds
        {
            get
            {
                // If both timings are -1 the result is -1; otherwise each part is floored at 0 by
                // AtLeast, so Execute -1 and Complete 250 give 250.
                if(ExecuteMilliseconds == -1 && CompleteMilliseconds == -1)
                    return -1;

                return MathExtensions.AtLeast(ExecuteMilliseconds, 0L) + MathExtensions.AtLeast(CompleteMilliseconds, 0L);
            }
        }

        public int AddedObjects { get; }
        public int ModifiedObjects { get; }

        public int SanityCheckFailedObjects { get; }

        public int AffectedLibraries { get; }

        internal WorkUnitStatistics(int id, WorkUnit workUnit, string title, IntegrityCheckResult[] integrityCheckResult)
        {
            Id = id;

            AddedObjects = workUnit.AddedObjects;
            AffectedLibraries = workUnit.AffectedLibraries == null ? 0 : workUnit.AffectedLibraries.Length;
            ExecuteMilliseconds = workUnit.ExecuteMilliseconds;
            ModifiedObjects = workUnit.ModifiedObjects;
            Outcome = workUnit.Outcome;
            PreparedMilliseconds = workUnit.PreparedMilliseconds;
            SaveChangesMilliseconds = workUnit.SaveChangesMilliseconds;
            SanityCheckMilliseconds = workUnit.SanityCheckMilliseconds;
            CompleteMilliseconds = workUnit.CompleteMilliseconds;

            Title = title;

            // Sums failed objects over all results, counting a null FailedObjects as zero; a null
            // array leaves the count at 0.
            if(integrityCheckResult != null)
                SanityCheckFailedObjects = integrityCheckResult.Aggregate(0, (sum, icr) => sum + (icr.FailedObjects?.Length ?? 0));
        }
    }
}
