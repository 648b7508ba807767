/*
 * Wraps one content handle row from a project database and collects the entries that use it. It
 * derives the handle's role from what those entries registered and resolves whether the handle's
 * content is available. Availability is computed through the owning project library and cached.
 * Content identity is decided by comparing location type, size and hash, and the same test is used
 * to find matching local library handles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Data.Sqlite.ContentAnalysis
{
    public class MediaHandleEntry
    {
        public ProjectDatabaseInfo ProjectDatabaseInfo { get; }
        public MediaContentHandle DatabaseHandle { get; }

        /// <summary>
        /// Lazily filled cache. Once computed, later changes to the local library's handle list are
        /// not seen by this entry.
        /// </summary>
        IReadOnlyCollection<LocalLibraryHandleEntry> RelatedLocalLibraryHandles;
        public LocalLibraryHandleEntry GetRelatedLocalLibraryHandle()
        {
            // Keeps every local library handle that passes RefersSameContent against this entry's
            // database handle.
            RelatedLocalLibraryHandles ??= ProjectDatabaseInfo.ProjectLibraryInfo.LocalLibraryInfo.LocalLibraryHandleEntries
                .Where(llhe => llhe.RefersSameContent(DatabaseHandle)).ToArray();
            return RelatedLocalLibraryHandles.FirstOrDefault();
        }

        public HandleContentAvailability Availability { get; private set; }

        /// <summary>
        /// With no database handle, the location type is reported as Shared and the location as an
        /// empty string.
        /// </summary>
        public MediaContentLocationType LocationType => DatabaseHandle?.LocationType ?? MediaContentLocationType.Shared;
        public string Location => DatabaseHandle?.Location ?? string.Empty;
        public bool IsLocalLibraryHandle => LocationType == MediaContentLocationType.Local;

        readonly List<HandleReferencingEntry> _References = new();
        public IReadOnlyCollection<HandleReferencingEntry> References => _References;

        /// <summary>
        /// A set, so the same role registered twice counts once.
        /// </summary>
        public HashSet<MediaHandleRole> Roles = new();
        /// <summary>
        /// No roles gives Unknown, one role gives that role, and two or more give Mixed. For
        /// example, {Main} yields Main and {Main, Attachment} yields Mixed.
        /// </summary>
        public MediaHandleRole Role => !Roles.Any() ? MediaHandleRole.Unknown : 
            Roles.Count > 1 ? MediaHandleRole.Mixed : Roles.First();

        public MediaHandleEntry(ProjectDatabaseInfo projectDatabaseInfo, MediaContentHandle databaseHandle)
        {
            ProjectDatabaseInfo = projectDatabaseInfo;
            DatabaseHandle = databaseHandle;
        }

        public void CheckAvailability()
        {
            // Runs the check only while the state is still NotYetChecked; any later call keeps the
            // first result.
            if (Availability != HandleContentAvailability.NotYetChecked)
                return;
            Availability = ProjectDatabaseInfo.ProjectLibraryInfo.GetAvailability(this);
        }

        public bool IsAvailable()
        {
            CheckAvailability();
            // Internal content counts as available through AssumingAvailable, even though no file
            // is checked for it.
            return Availability is HandleContentAvailability.Available or HandleContentAvailability.AssumingAvailable;
        }

        public void RegisterReferences(HandleReferencingEntry handleReferencingEntry)
        {
            _References.Add(handleReferencingEntry);
        }

        public bool RefersSameContent(MediaContentHandle contentHandle)
        {
            // A null handle on either side never matches.
            if (DatabaseHandle == null || contentHandle == null)
                return false;

            // Content is matched only within the same location type.
            if (contentHandle.LocationType != LocationType)
                return false;

            // Both size and hash must be equal; equal sizes with different hashes are not a match.
            return DatabaseHandle.ContentSize == contentHandle.ContentSize &&
                   DatabaseHandle.Hash.SequenceEqual(contentHandle.Hash);
        }

        internal void RegisterAsMain() => Roles.Add(MediaHandleRole.Main);
        internal void RegisterAsChild() => Roles.Add(MediaHandleRole.Child);
        internal void RegisterAsAttachment() => Roles.Add(MediaHandleRole.Attachment);
    }
}
