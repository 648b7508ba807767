using System.IO;
using System.Runtime.CompilerServices;
using System.Xml;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Surveys;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.MediaModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Surveys;

/// <summary>
/// Which of a table's columns is its Name question, cached per survey medium.
/// </summary>
public static class SurveyNameColumnIndexCache
{
    /// <summary>What a source without a Name question answers with.</summary>
    private const int NoNameColumn = -1;

    /// <summary>
    /// How long a source whose questions could not be read keeps answer -1 before they are
    /// read again.
    /// </summary>
    private const long RetryFailedReadAfterMilliseconds = 5000L;

    private static readonly Logger Log = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// Entries do not keep a medium alive; each entry goes away when its medium is collected.
    /// </summary>
    private static readonly ConditionalWeakTable<Medium, Entry> EntryByMedium = new();

    /// <summary>
    /// Which of the columns is the Name question, or -1 for a source that is not a survey, for
    /// one without a Name question, or for one whose questions could not be read right now.
    /// </summary>
    /// <remarks>
    /// The answer is kept per medium and reused while the medium's content handle stays the same.
    /// </remarks>
    public static int ForSource(Source source)
    {
        // Only read and closed-project errors are turned into -1; any other exception reaches the
        // caller.
        try
        {
            return Lookup(source);
        }
        catch (Exception exception) when (exception is InvalidDataException or XmlException or IOException
            or UnauthorizedAccessException or ObjectDisposedException)
        {
            // The table may be locked or changing, or its project may have been closed; the
            // references then fall back to their positional labels.
            Log.Info(exception, "Survey reference: the questions of '{0}' could not be read; its references will not skip a Name question.", NameOf(source));

            // Nothing is cached on this path, so the next call reads the questions again at once.
            return NoNameColumn;
        }
    }

    /// <summary>
    /// Whether a cached entry has to be read again: only a failed read, and only once it is
    /// old enough.
    /// </summary>
    internal static bool ShouldReadAgain(bool isResolved, long ageMilliseconds) =>
        !isResolved && ageMilliseconds >= RetryFailedReadAfterMilliseconds;

    private static int Lookup(Source source)
    {
        Medium? medium = source?.Medium;

        if (medium == null || medium.MediaType != MediaContentType.TableContent)
        {
            return NoNameColumn;
        }

        // A different content handle makes the cached entry stale whatever its age.
        MediaContentHandle handle = medium.CurrentContentHandle;
        // TickCount64 is monotonic and not affected by changes to the wall clock.
        long now = Environment.TickCount64;

        if (EntryByMedium.TryGetValue(medium, out Entry? entry) && entry.Handle == handle
            && !ShouldReadAgain(entry.IsResolved, now - entry.RecordedAtMilliseconds))
        {
            return entry.NameColumnIndex ?? NoNameColumn;
        }

        int? index = Resolve(source!, medium);
        // Taken after the read, so the retry wait counts from when the read finished.
        long recordedAt = Environment.TickCount64;

        EntryByMedium.AddOrUpdate(medium, new Entry(handle, index, recordedAt));

        return index ?? NoNameColumn;
    }

    private static string? NameOf(Source source)
    {
        try
        {
            return source?.Name;
        }
        catch (ObjectDisposedException)
        {
            return "(a closed project)".NlsNeutral();
        }
    }

    /// <summary>
    /// A null result means the questions could not be read, and only that case is retried. -1 means
    /// they were read and there is no Name question.
    /// </summary>
    private static int? Resolve(Source source, Medium medium)
    {
        ProjectSession? session = SessionOf(source);

        if (session is null)
        {
            return null;
        }

        IReadOnlyList<BusinessFramework.Text.Surveys.SurveyColumnType>? columnTypes =
            SurveyTableProvider.ColumnTypesForMedium(session, medium);

        if (columnTypes is null)
        {
            return null;
        }

        for (int i = 0; i < columnTypes.Count; i++)
        {
            if (columnTypes[i] == BusinessFramework.Text.Surveys.SurveyColumnType.Name)
            {
                return i;
            }
        }

        return NoNameColumn;
    }

    private static ProjectSession? SessionOf(Source source)
    {
        IProjectLibraryRelatedObject related = source;
        // LastLibrary covers a source that is no longer linked to a library.
        ProjectLibrary? library = related.Library ?? related.LastLibrary;

        return library is null ? null : ApplicationSession.Current?.GetProjectSession(library);
    }

    private sealed class Entry
    {
        internal Entry(MediaContentHandle handle, int? nameColumnIndex, long recordedAtMilliseconds)
        {
            Handle = handle;
            NameColumnIndex = nameColumnIndex;
            RecordedAtMilliseconds = recordedAtMilliseconds;
        }

        internal MediaContentHandle Handle { get; }

        /// <summary>null when the source's questions could not be read.</summary>
        internal int? NameColumnIndex { get; }

        internal bool IsResolved => NameColumnIndex.HasValue;

        internal long RecordedAtMilliseconds { get; }
    }
}
