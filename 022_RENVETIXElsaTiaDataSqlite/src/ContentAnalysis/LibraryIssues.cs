namespace RENVETIX.ElsaTia.Data.Sqlite.ContentAnalysis
{
    /// <summary>
    /// Base of every issue that the analysis of the local library and the project libraries
    /// reports.
    /// </summary>
    public abstract class LibraryIssue
    {
    }

    /// <summary>
    /// Issue found in one project library.
    /// </summary>
    public abstract class ProjectLibraryIssue : LibraryIssue
    {
        /// <summary>
        /// The project library in which the issue was found.
        /// </summary>
        public ProjectLibraryInfo ProjectLibraryInfo { get; }

        protected ProjectLibraryIssue(ProjectLibraryInfo projectLibraryInfo)
        {
            ProjectLibraryInfo = projectLibraryInfo;
        }
    }

    /// <summary>
    /// Issue raised when a handle of the local library refers to a file that is missing or whose
    /// size or hash differs.
    /// </summary>
    public class LocalContentAvailabilityIssue : LibraryIssue
    {
        /// <summary>
        /// The unavailable handle of the local library.
        /// </summary>
        public LocalLibraryHandleEntry LocalLibraryHandleEntry { get; }

        /// <summary>
        /// The availability found for the handle.
        /// </summary>
        public HandleContentAvailability Availability => LocalLibraryHandleEntry.Availability;

        public LocalContentAvailabilityIssue(LocalLibraryHandleEntry localLibraryHandleEntry)
        {
            LocalLibraryHandleEntry = localLibraryHandleEntry;
        }
    }

    /// <summary>
    /// Issue raised when content that memos or comments use, and that therefore belongs to the
    /// project alone, is stored in the local library.
    /// </summary>
    public class PrivateContentStoredInLocalLibrary : ProjectLibraryIssue
    {
        /// <summary>
        /// The handle of the project that points into the local library.
        /// </summary>
        public MediaHandleEntry HandleEntry { get; }

        public PrivateContentStoredInLocalLibrary(ProjectLibraryInfo projectLibraryInfo, MediaHandleEntry handleEntry) : base(projectLibraryInfo)
        {
            HandleEntry = handleEntry;
        }
    }

    /// <summary>
    /// Issue raised when the content of a handle of the project cannot be found where the handle
    /// says it is stored.
    /// </summary>
    public class ProjectContentUnavailableIssue : ProjectLibraryIssue
    {
        /// <summary>
        /// The unavailable handle of the project.
        /// </summary>
        public MediaHandleEntry HandleEntry { get; }

        /// <summary>
        /// The availability found for the handle.
        /// </summary>
        public HandleContentAvailability Availability => HandleEntry.Availability;

        public ProjectContentUnavailableIssue(ProjectLibraryInfo projectLibraryInfo, MediaHandleEntry handleEntry) : base(projectLibraryInfo)
        {
            HandleEntry = handleEntry;
        }
    }

    /// <summary>
    /// Checks that compare the contents of the local library and the project libraries.
    /// </summary>
    public static class LibrariesContentsAnalyser
    {
        /// <summary>
        /// A handle belongs to the same provider as another when both are stored the same way
        /// (inside the database, in the project's Contents folder, in the local library, linked
        /// or shared). False when either handle is missing.
        /// </summary>
        public static bool HandleBelongsToSameProvider(MediaHandleEntry handleEntry, MediaHandleEntry otherHandleEntry)
        {
            if (handleEntry?.DatabaseHandle == null || otherHandleEntry?.DatabaseHandle == null)
                return false;

            return handleEntry.LocationType == otherHandleEntry.LocationType;
        }
    }
}
