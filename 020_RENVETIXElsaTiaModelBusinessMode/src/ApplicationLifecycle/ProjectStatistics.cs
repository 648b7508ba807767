/*
 * Sends telemetry about a project library: load timings for each object cache, and counts of the
 * project's contents when it is opened or closed. ReportProjectStatistics walks the library's
 * diagnostic caches on a thread-pool task and tags each metric with a process-wide counter value,
 * so the metrics from one call can be grouped. ReportProjectOpened sets the library's
 * SendTelemetryOnClose flag, and ReportProjectClosed reports only when that flag is set. Both go
 * through GetReportProjectInformationsAction, which takes a snapshot of the counts and returns a
 * closure; ReportProjectInformation later sends those counts as separate metrics and as one event.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Telemetry;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle;

public static class ProjectStatistics
{
    /// <summary>
    /// Counter shared by all calls. Interlocked.Increment gives each call its own value, even when
    /// calls run at the same time; the first call gets 1.
    /// </summary>
    private static int Cookie;

    /// <summary>
    /// Returns at once. The cache walk and every metric are sent from a thread-pool task that
    /// nobody awaits, so exceptions inside it never reach the caller.
    /// </summary>
    public static void ReportProjectStatistics(ProjectLibrary library)
    {
        _ = Task.Run(() =>
        {
            // Converted with the invariant culture, so the Cookie property reads the same on every
            // locale, e.g. "1", then "2" on the next call.
            var cookieString = Interlocked.Increment(ref Cookie).ToString(CultureInfo.InvariantCulture);
            // The library is assigned to the diagnostic interface to reach its ObjectRepository
            // and load-time members.
            IDbLibraryDiagnostic diagnostics = library;
            foreach (var objectDiagnostics in diagnostics.ObjectRepository.ObjectCaches)
            {
                var type = objectDiagnostics.ObjectType.Name;
                // Each cache sends five metrics, each named with its type as a suffix: a type
                // named Foo gives "ObjectCount.Foo", "ObjectLoadTime.Foo" and so on. Each carries
                // Type and Cookie properties.
                ITelemetry.TrackMetric($"ObjectCount.{type}", objectDiagnostics.ObjectCount, ("Type", type), ("Cookie", cookieString));
                ITelemetry.TrackMetric($"ObjectLoadTime.{type}", objectDiagnostics.LoadTimeMilliseconds, ("Type", type), ("Cookie", cookieString));
                ITelemetry.TrackMetric($"CollectionLoadTime.{type}", objectDiagnostics.LoadCollectionsMilliseconds, ("Type", type), ("Cookie", cookieString));
                ITelemetry.TrackMetric($"JunctionLoadTime.{type}", objectDiagnostics.LoadJunctionsMilliseconds, ("Type", type), ("Cookie", cookieString));
                ITelemetry.TrackMetric($"CachedCollectionLoadTime.{type}", objectDiagnostics.LoadCachedCollectionsMilliseconds, ("Type", type), ("Cookie", cookieString));
            }

            // The total load time is sent after the loop and carries only the Cookie property.
            ITelemetry.TrackMetric("ObjectLoadTime", diagnostics.LoadTimeMilliseconds, ("Cookie", cookieString));
        });
    }

    public static void ReportProjectOpened(ProjectLibrary library)
    {
        // The flag is set on the caller's thread before the task starts, so a close that follows
        // still reports even if the opening task has not run yet.
        library.SendTelemetryOnClose = true;
        _ = Task.Run(() =>
        {
            // Both the counting and the session lookup run on the thread-pool task, so
            // ApplicationSession.Current is read when the task runs, not when this method is
            // called.
            var reportProjectInformations = GetReportProjectInformationsAction(library, "Project-Opened", ApplicationSession.Current);
            reportProjectInformations?.Invoke();
        });
    }

    public static void ReportProjectClosed(ProjectLibrary library, ApplicationSession session)
    {
        // A library never passed to ReportProjectOpened sends no close report.
        if (!library.SendTelemetryOnClose)
        {
            return;
        }

        // On close, the counts are gathered on the caller's thread while the project is still
        // readable; only the sending moves to the thread pool.
        var reportProjectInformations = GetReportProjectInformationsAction(library, "Project-Closed", session);
        if (reportProjectInformations != null)
        {
            _ = Task.Run(reportProjectInformations);
        }
    }

    /// <summary>
    /// Returns null when the library has no project. Otherwise every count is read now and only
    /// captured by the returned closure, so later changes to the project do not alter the report.
    /// </summary>
    private static Action GetReportProjectInformationsAction(ProjectLibrary library, string eventKey, ApplicationSession session)
    {
        var project = library.Project;
        if (project is null)
        {
            return null;
        }

        // The hash code is written as eight uppercase hex digits, e.g. 255 becomes "000000FF".
        // When the hash of a library object stays stable, its opened and closed events share the
        // same GroupId.
        var groupId = library.GetHashCode().ToString("X8".NlsNeutral(), CultureInfo.InvariantCulture);
        var projectLibraryIdHash = ProjectTelemetryId.Compute(library.Uuid);
        var numberOfCodes = project.Tags.Count;
        var numberOfDocuments = project.Documents.Count;
        var numberOfMemos = project.Memos.Count;
        var numberOfNetworkViews = project.NetworkViews.Count;
        // Documents whose Medium is null match none of these media filters. The per-media counts
        // can therefore add up to less than numberOfDocuments.
        var numberOfGraphicDocuments = project.Documents.Where(document => document.Medium?.MediaType == MediaContentType.Image).Count();
        var numberOfGeoDocuments = project.Documents.Where(document => document.Medium?.MediaType == MediaContentType.GeoDocument).Count();
        var numberOfAudioDocuments = project.Documents.Where(document => document.Medium?.MediaType == MediaContentType.Audio).Count();
        var numberOfVideoDocuments = project.Documents.Where(document => document.Medium?.MediaType == MediaContentType.Video).Count();
        var numberOfTextDocuments = project.Documents.Where(document => document.Medium?.MediaType == MediaContentType.Text).Count();
        var numberOfPdfDocuments = project.Documents.Where(document => document.Medium?.MediaType == MediaContentType.Pdf).Count();
        var numberOfSurveyDocuments = project.Documents.Where(document => document.Medium?.MediaType == MediaContentType.Survey).Count();
        var numberOfCodeGroups = project.TagGroups.Count;
        var numberOfNetworkViewGroups = project.NetworkViewGroups.Count;
        var numberOfMemoGroups = project.MemoGroups.Count;
        var numberOfDocumentGroups = project.DocumentGroups.Count;

        // Holds one entry for each document with at least one quotation in its active layer.
        // Documents with no active layer count as 0 and are left out, so documents with 0, 3 and 5
        // quotations give [3, 5].
        var numberOfQuotationsInDocs = new List<int>();
        foreach (var dg in library.Project.Documents)
        {
            var numberOfQuotations = dg.ActiveLayer()?.Quotations.Count ?? 0;
            if (numberOfQuotations > 0)
            {
                numberOfQuotationsInDocs.Add(numberOfQuotations);
            }
        }

        // The list is captured by reference and is sorted in place later by
        // ReportProjectInformation.
        return () => ReportProjectInformation(eventKey, groupId, numberOfCodes, numberOfDocuments, numberOfMemos, numberOfNetworkViews, numberOfGraphicDocuments, numberOfGeoDocuments, numberOfAudioDocuments, numberOfVideoDocuments, numberOfTextDocuments, numberOfPdfDocuments, numberOfSurveyDocuments, numberOfCodeGroups, numberOfNetworkViewGroups, numberOfMemoGroups, numberOfDocumentGroups, numberOfQuotationsInDocs, session, projectLibraryIdHash);
    }

    private static void ReportProjectInformation(string eventKey, string groupId, int numberOfCodes, int numberOfDocuments, int numberOfMemos, int numberOfNetworkViews, int numberOfGraphicDocuments, int numberOfGeoDocuments, int numberOfAudioDocuments, int numberOfVideoDocuments, int numberOfTextDocuments, int numberOfPdfDocuments, int numberOfSurveyDocuments, int numberOfCodeGroups, int numberOfNetworkViewGroups, int numberOfMemoGroups, int numberOfDocumentGroups, List<int> numberOfQuotationsInDocs, ApplicationSession session, string projectLibraryIdHash)
    {
        // The total is taken over the unsorted list, e.g. [3, 5] gives 8; documents without
        // quotations add nothing.
        var numberOfQuotations = numberOfQuotationsInDocs.Sum();

        var props = new Dictionary<string, string> { ["GroupId"] = groupId };
        // ProjectInstance is added only when the computed id is non-empty, so GroupId is the only
        // property that is always present.
        if (!string.IsNullOrEmpty(projectLibraryIdHash) && !props.ContainsKey("ProjectInstance".NlsNeutral()))
        {
            props["ProjectInstance".NlsNeutral()] = projectLibraryIdHash;
        }

        // Every count is sent as its own metric with the same properties, so it can be queried
        // apart from the event below.
        ITelemetry.TrackMetric("Project.NumberOfAudioDocuments", numberOfAudioDocuments, props);
        ITelemetry.TrackMetric("Project.NumberOfCodes", numberOfCodes, props);
        ITelemetry.TrackMetric("Project.NumberOfDocumentGroups", numberOfDocumentGroups, props);
        ITelemetry.TrackMetric("Project.NumberOfDocuments", numberOfDocuments, props);
        ITelemetry.TrackMetric("Project.NumberOfGeoDocuments", numberOfGeoDocuments, props);
        ITelemetry.TrackMetric("Project.NumberOfGraphicDocuments", numberOfGraphicDocuments, props);
        ITelemetry.TrackMetric("Project.NumberOfMemoGroups", numberOfMemoGroups, props);
        ITelemetry.TrackMetric("Project.NumberOfMemos", numberOfMemos, props);
        ITelemetry.TrackMetric("Project.NumberOfNetworkViewGroups", numberOfNetworkViewGroups, props);
        ITelemetry.TrackMetric("Project.NumberOfNetworkViews", numberOfNetworkViews, props);
        ITelemetry.TrackMetric("Project.NumberOfPdfDocuments", numberOfPdfDocuments, props);
        ITelemetry.TrackMetric("Project.NumberOfQuotations", numberOfQuotations, props);
        ITelemetry.TrackMetric("Project.NumberOfCodeGroups", numberOfCodeGroups, props);
        ITelemetry.TrackMetric("Project.NumberOfVideoDocuments", numberOfVideoDocuments, props);
        ITelemetry.TrackMetric("Project.NumberOfTextDocuments", numberOfTextDocuments, props);
        ITelemetry.TrackMetric("Project.NumberOfSurveyDocuments", numberOfSurveyDocuments, props);

        // The same counts go into one event as measurements, keyed without the "Project." prefix.
        var measurements = new Dictionary<string, double>
        {
            ["NumberOfAudioDocuments"] = numberOfAudioDocuments,
            ["NumberOfCodes"] = numberOfCodes,
            ["NumberOfDocumentGroups"] = numberOfDocumentGroups,
            ["NumberOfDocuments"] = numberOfDocuments,
            ["NumberOfGeoDocuments"] = numberOfGeoDocuments,
            ["NumberOfGraphicDocuments"] = numberOfGraphicDocuments,
            ["NumberOfMemoGroups"] = numberOfMemoGroups,
            ["NumberOfMemos"] = numberOfMemos,
            ["NumberOfNetworkViewGroups"] = numberOfNetworkViewGroups,
            ["NumberOfNetworkViews"] = numberOfNetworkViews,
            ["NumberOfPdfDocuments"] = numberOfPdfDocuments,
            ["NumberOfQuotations"] = numberOfQuotations,
            ["NumberOfCodeGroups"] = numberOfCodeGroups,
            ["NumberOfVideoDocuments"] = numberOfVideoDocuments,
            ["NumberOfTextDocuments"] = numberOfTextDocuments,
            ["NumberOfSurveyDocuments"] = numberOfSurveyDocuments
        };

        // Skipped when no document has quotations. Average throws on an empty sequence, and the
        // median index would be out of range.
        if (numberOfQuotationsInDocs.Count > 0)
        {
            numberOfQuotationsInDocs.Sort();
            var averageQuotations = numberOfQuotationsInDocs.Average();
            // The median is the element at Count/2 after sorting, which is the upper middle for
            // even counts: [3, 5] gives 5 (average 4), and [2, 4, 9] gives 4.
            double medianQuotations = numberOfQuotationsInDocs[numberOfQuotationsInDocs.Count / 2];
            var maxQuotations = numberOfQuotationsInDocs.Max();
            ITelemetry.TrackMetric("Project.AverageQuotationsPerDoc", averageQuotations, props);
            ITelemetry.TrackMetric("Project.MedianQuotationsPerDoc", medianQuotations, props);
            ITelemetry.TrackMetric("Project.MaxNumberOfQuotationsInDocs", maxQuotations, props);

            measurements["AverageQuotationsPerDoc"] = averageQuotations;
            measurements["MedianQuotationsPerDoc"] = medianQuotations;
            measurements["MaxNumberOfQuotationsInDocs"] = maxQuotations;
        }

        // The event name is "Project-Opened" or "Project-Closed", depending on which method built
        // the closure.
        ITelemetry.TrackEvent(eventKey, props, measurements);
    }
}
