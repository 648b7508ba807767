/*
 * Describes references to project libraries by path and id, with one subclass for each usage kind:
 * local, normal, work copy and backup. The base class finds which requested entity or location ids
 * exist in a library. It opens a ProjectLibraryResolver on the path for one query, disposes it,
 * and wraps the found and requested ids in a GuidMatch. The local reference carries an empty Guid
 * and overrides both queries to return an empty match without opening a resolver.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Data;
using RENVETIX.ElsaTia.Data.Sqlite;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
    public abstract class LibraryReference
    {
        public Guid LibraryId { get; }

        public string LibraryPath { get; }

        public abstract LibraryUsage Usage { get; }

        public LibraryReference(string path, Guid id)
        {
            LibraryPath = path;
            LibraryId = id;
        }

        /// <summary>
        /// The resolver lives only for this call and is disposed before the result is built.
        /// entityIds is enumerated by ToArray separately from the resolver's use of it.
        /// </summary>
        public virtual GuidMatch MatchingEntities(IEnumerable<Guid> entityIds)
        {
            IEnumerable<Guid> matching = Array.Empty<Guid>();
            using (var resolver = new ProjectLibraryResolver(LibraryPath))
            {
                matching = resolver.MatchingEntities(entityIds);
            }
            return new GuidMatch(this, matching.ToArray(), entityIds.ToArray());
        }

        public virtual GuidMatch MatchingLocations(IEnumerable<Guid> locationIds)
        {
            IEnumerable<Guid> matching = Array.Empty<Guid>();
            using (var resolver = new ProjectLibraryResolver(LibraryPath))
            {
                matching = resolver.MatchingLocations(locationIds);
            }
            return new GuidMatch(this, matching.ToArray(), locationIds.ToArray());
        }
    }

    public sealed class LocalLibraryReferece : LibraryReference
    {

        /// <summary>
        /// Case-insensitive ordinal comparison against whatever NlsNeutral returns for the key
        /// "Local".
        /// </summary>
        public static bool CheckName(string name)
        {
            return name.Equals("Local".NlsNeutral(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Every local reference has Guid.Empty as its id.
        /// </summary>
        public LocalLibraryReferece(string path) : base(path, Guid.Empty)
        {
        }

        public override LibraryUsage Usage => LibraryUsage.Local;

        /// <summary>
        /// Ignores the input and returns empty Matching and Requested arrays, so even the requested
        /// ids are not echoed back.
        /// </summary>
        public override GuidMatch MatchingEntities(IEnumerable<Guid> entityIds)
        {
            return new GuidMatch(this);
        }

        public override GuidMatch MatchingLocations(IEnumerable<Guid> locationIds)
        {
            return new GuidMatch(this);
        }
    }

    public sealed class ProjectLibraryReference : LibraryReference
    {

        public ProjectLibraryReference(string path, Guid id) : base(path, id)
        {
        }

        public override LibraryUsage Usage => LibraryUsage.Normal;
    }

    public sealed class ProjectLibraryWorkcopyReference : LibraryReference
    {
        /// <summary>
        /// A work copy is told apart by a timestamp, not by a second Guid.
        /// </summary>
        public DateTime WorkCopyId { get; }

        public ProjectLibraryWorkcopyReference(string path, Guid id, DateTime workCopyId) : base(path, id)
        {
            WorkCopyId = workCopyId;
        }

        public override LibraryUsage Usage => LibraryUsage.WorkCopy;
    }

    public sealed class ProjectLibraryBackupReference : LibraryReference
    {
        public DateTime CreationTimestamp { get; }

        public ProjectLibraryBackupReference(string path, Guid id, DateTime creationTimestamp) : base(path, id)
        {
            CreationTimestamp = creationTimestamp;
        }

        public override LibraryUsage Usage => LibraryUsage.Backup;
    }

    /// <summary>
    /// Holds a reference together with the ids found in it and the ids asked for. Comparing the two
    /// arrays shows which requested ids were not found.
    /// </summary>
    public class GuidMatch
    {
        /// <summary>
        /// Both arrays are empty, not null.
        /// </summary>
        public GuidMatch(LibraryReference reference) : this(reference, Array.Empty<Guid>(), Array.Empty<Guid>())
        { }

        public GuidMatch(
            LibraryReference reference,
            Guid[] matching,
            Guid[] requested)
        {
            LibraryReference = reference;
            Matching = matching;
            Requested = requested;
        }

        public LibraryReference LibraryReference { get; }
        public Guid[] Matching { get; }
        public Guid[] Requested { get; }
    }
}
