/*
 * Holds the stored summary of one project in the local library: identity, name, timestamps, counts
 * of its contents, a preview image and cloud sync state. It is built either from a loaded
 * ProjectLibrary, where Update and UpdateNumbers fill dates, counts and any pending preview, or
 * from cloud identifiers alone for a project known only in the cloud. Each property with a backing
 * field stores the new value and raises PropertyChanged only when it differs from the old one, so
 * bound views refresh on real changes. Equality and hashing rest solely on the store-assigned Id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Settings;
using Encoding = System.Text.Encoding;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.Data;

[InternalDoNotObfuscate]
public class ProjectInfo : IEquatable<ProjectInfo>, INotifyPropertyChanged
{
    /// <summary>
    /// Used when the store materializes rows; every other constructor chains here, so all instances
    /// start with an empty settings list and IsValid true.
    /// </summary>
    private ProjectInfo()
    {
        Settings = new List<ProjectSettingValue>();
        IsValid = true;
    }

    /// <summary>
    /// Local record: it gets a fresh random CloudId and LocalOnly status. The parameter order is
    /// project id first, then library id.
    /// </summary>
    private ProjectInfo(Guid projectId, Guid projectLibraryId, string projectName) : this()
    {
        LibraryUuid = projectLibraryId;
        ProjectUuid = projectId;
        Name = projectName;

        //Cloud
        CloudId = Guid.NewGuid();
        CloudStatus = CloudStatusType.LocalOnly;
    }

    /// <summary>
    /// Cloud-only record: LibraryUuid stays empty and all four dates stay at MinValue, so
    /// IsUncomplete reports true.
    /// </summary>
    public ProjectInfo(Guid projectId, Guid cloudId, Guid saveId, string projectName) : this()
    {
        ProjectUuid = projectId;
        Name = projectName;
        CloudId = cloudId;
        SaveId = saveId;
        CloudStatus = CloudStatusType.CloudOnly;
        Created = DateTime.MinValue;
        LastModified = DateTime.MinValue;
        Added = DateTime.MinValue;
        LastOpened = DateTime.MinValue;
    }

    /// <summary>
    /// Delegates to the session's current library.
    /// </summary>
    public ProjectInfo(Core.ProjectSession projectSession) : this(projectSession.CurrentLibrary)
    {
    }

    /// <summary>
    /// The MinValue assignments equal the defaults already held, so they raise no events; Update
    /// then takes Created from the project because it is still MinValue.
    /// </summary>
    public ProjectInfo(ProjectLibrary projectLibrary) : this(projectLibrary.Project.Id, projectLibrary.Uuid, projectLibrary.Project.Name)
    {
        Created = DateTime.MinValue;
        LastModified = DateTime.MinValue;
        Added = DateTime.MinValue;
        LastOpened = DateTime.MinValue;


        Update(projectLibrary);
    }

    public ProjectInfo(ProjectLibrary projectLibrary, string comment) : this(projectLibrary.Project.Id, projectLibrary.Uuid, projectLibrary.Project.Name)
    {
        Created = DateTime.MinValue;
        LastModified = DateTime.MinValue;
        Added = DateTime.MinValue;
        LastOpened = DateTime.MinValue;

        // A null or empty comment leaves CommentExtract unset, which its getter reads as empty.
        // Longer text keeps its first 200 characters plus an ellipsis, so a 250-character comment
        // becomes 201 characters.
        if (!string.IsNullOrEmpty(comment))
        {
            if (comment.Length <= 200)
            {
                CommentExtract = comment;
            }
            else
            {
                CommentExtract = comment.Substring(0, 200) + "…".NlsNeutral();
            }
        }
        Update(projectLibrary);
    }

    public void Update(ProjectLibrary projectLibrary)
    {
        var project = projectLibrary.Project;
        // Created is filled only while it still holds MinValue, so later updates never move the
        // creation date.
        if (Created == DateTime.MinValue)
        {
            Created = project.CreationTimestamp;
        }

        // LastModified follows the project only when its change log records a modification;
        // otherwise the stored value stays.
        if (project.ChangeLog.HasModification)
        {
            LastModified = project.ModificationTimestamp;
        }

        UpdateNumbers(projectLibrary);

        // A preview that the library holds for saving replaces the stored one (a holder with no
        // preview deletes it) and is then taken from the library.
        var previewToSave = projectLibrary.ProjectPreviewInfoToSave;
        if (previewToSave != null)
        {
            Preview = previewToSave.Value?.Image;
            _PreviewDocumentIds = previewToSave.Value?.DocumentIds;
            // Clearing the holder keeps the same preview from being applied again on the next
            // Update.
            projectLibrary.ProjectPreviewInfoToSave = null;
        }
    }

    public void UpdateNumbers(ProjectLibrary projectLibrary)
    {
        var project = projectLibrary.Project;
        NumberOfDocuments = project.Documents.Count;
        // Quotations are summed over every layer of every document: one document with layers of 3
        // and 2 quotations plus another with one layer of 4 gives 9.
        NumberOfQuotations = project.Documents.Aggregate(0, (docQuots, doc) => docQuots + doc.Layers.Aggregate(0, (layerQuots, layer) => layerQuots + layer.Quotations.Count));
        NumberOfCodes = project.Tags.Count;
        NumberOfMemos = project.Memos.Count;
        NumberOfNetworkViews = project.NetworkViews.Count;
    }

    /// <summary>
    /// True while Created was never filled in, or while the document count holds -1.
    /// </summary>
    public bool IsUncomplete => Created == DateTime.MinValue || NumberOfDocuments == -1;

    /// <summary>
    /// Assigned by the store. Equals and GetHashCode compare only this value, so records not yet
    /// stored, all with Id 0, compare equal to each other.
    /// </summary>
    public long Id { get; private set; }

    public Guid ProjectUuid { get; set; }

    [NotMapped]
    private Guid _LibraryUuid;
    public Guid LibraryUuid
    {
        get => _LibraryUuid;
        set
        {
            if (value.Equals(_LibraryUuid))
                return;
            _LibraryUuid = value;
            OnPropertyChanged("LibraryUuid");
        }
    }

    [NotMapped]
    private string _Name;
    public string Name
    {
        get => _Name;
        set
        {
            // Ordinal comparison: changing only letter case, as from "abc" to "ABC", still raises
            // the event.
            if (string.Equals(_Name, value, StringComparison.Ordinal))
                return;
            _Name = value;
            OnPropertyChanged("Name");
        }
    }

    [NotMapped]
    private DateTime _LastOpened;
    public DateTime LastOpened
    {
        get => _LastOpened;
        internal set
        {
            if (value.Equals(_LastOpened))
                return;
            _LastOpened = value;
            OnPropertyChanged("LastOpened");
        }
    }

    [NotMapped]
    private bool _Favorite;
    public bool Favorite
    {
        get => _Favorite;

        internal set
        {
            if (value == _Favorite)
                return;
            _Favorite = value;
            OnPropertyChanged("Favorite");
        }
    }

    private DateTime _Created;
    public DateTime Created
    {
        get => _Created;
        internal set
        {
            if (value.Equals(_Created))
                return;
            _Created = value;
            OnPropertyChanged("Created");
        }
    }

    private DateTime _Added;
    public DateTime Added
    {
        get => _Added;
        internal set
        {
            if (value.Equals(_Added))
                return;
            _Added = value;
            OnPropertyChanged("Added");
        }
    }

    private DateTime _LastModified;
    public DateTime LastModified
    {
        get => _LastModified;
        internal set
        {
            if (value.Equals(_LastModified))
                return;
            _LastModified = value;
            OnPropertyChanged("LastModified");
        }
    }

    private string _CommentExtract;
    public string CommentExtract
    {
        // Null reads as an empty string, so bindings never receive null.
        get => _CommentExtract ?? string.Empty;

        internal set
        {
            // The value is stored before comparing; going from null to an empty string raises an
            // event although the getter returns an empty string both times.
            var old = _CommentExtract;
            _CommentExtract = value;
            if (value == null && old == null)
                return;
            if (value != null && old != null && value.Equals(old))
                return;
            OnPropertyChanged("CommentExtract");
        }
    }

    private int _NumberOfDocuments;
    public int NumberOfDocuments
    {
        get => _NumberOfDocuments;
        internal set
        {
            if (value == _NumberOfDocuments)
                return;
            _NumberOfDocuments = value;
            OnPropertyChanged("NumberOfDocuments");
        }
    }

    private int _NumberOfQuotations;
    public int NumberOfQuotations
    {
        get => _NumberOfQuotations;
        internal set
        {
            if (value == _NumberOfQuotations)
                return;
            _NumberOfQuotations = value;
            OnPropertyChanged("NumberOfQuotations");
        }
    }

    private int _NumberOfCodes;
    public int NumberOfCodes
    {
        get => _NumberOfCodes;
        internal set
        {
            if (value == _NumberOfCodes)
                return;
            _NumberOfCodes = value;
            OnPropertyChanged("NumberOfCodes");
        }
    }

    private int _NumberOfMemos;
    public int NumberOfMemos
    {
        get => _NumberOfMemos;
        internal set
        {
            if (value == _NumberOfMemos)
                return;
            _NumberOfMemos = value;
            OnPropertyChanged("NumberOfMemos");
        }
    }

    private int _NumberOfNetworkViews;
    public int NumberOfNetworkViews
    {
        get => _NumberOfNetworkViews;
        internal set
        {
            if (value == _NumberOfNetworkViews)
                return;
            _NumberOfNetworkViews = value;
            OnPropertyChanged("NumberOfNetworkViews");
        }
    }

    private bool _PasswordProtected;
    public bool PasswordProtected
    {
        get => _PasswordProtected;
        internal set
        {
            if (value == _PasswordProtected)
                return;
            _PasswordProtected = value;
            OnPropertyChanged("PasswordProtected");
        }
    }

    /// <summary>
    /// The project's preview: the image and the documents whose thumbnails it shows, in their
    /// order.
    /// </summary>
    public sealed class ProjectPreviewInfo
    {
        public ProjectPreviewInfo(IEnumerable<Guid> documentIds, byte[] image)
        {
            // A null id list becomes an empty array. The ids are copied at construction, so later
            // changes to the source sequence do not show here.
            DocumentIds = (documentIds ?? Enumerable.Empty<Guid>()).ToArray();
            Image = image;
        }

        public IReadOnlyList<Guid> DocumentIds { get; }

        /// <summary>
        /// The image (PNG); null when no document gave a thumbnail.
        /// </summary>
        public byte[] Image { get; }
    }

    /// <summary>
    /// Filled only in Update from a pending preview; while it is null, GetProjectPreviewInfo hands
    /// out an empty document list.
    /// </summary>
    private IReadOnlyList<Guid> _PreviewDocumentIds;

    /// <summary>
    /// The stored preview, or null when there is none. The documents are known for a preview set
    /// in this session only; otherwise the list is empty.
    /// </summary>
    public ProjectPreviewInfo GetProjectPreviewInfo()
    {
        // A new ProjectPreviewInfo is built on each call, pairing the current image with the
        // remembered document ids.
        return Preview == null ? null : new ProjectPreviewInfo(_PreviewDocumentIds, Preview);
    }

    private byte[] _Preview;
    public byte[] Preview
    {
        get => _Preview;

        internal set
        {
            // Bytes are compared, not references: assigning a new array with the same content
            // keeps the new reference but raises no event.
            var old = _Preview;
            _Preview = value;
            if (value == null && old == null)
                return;
            if (value != null && old != null && value.SequenceEqual(old))
                return;
            OnPropertyChanged("Preview");
        }
    }
    
    private Guid _CurrentUserId;
    public Guid CurrentUserId 
    { 
        get => _CurrentUserId;
        
        set
        {
            // The value is stored even when unchanged; only the event depends on the comparison.
            // The archive, cloud, save id and status properties below follow the same pattern.
            bool hasChanged = _CurrentUserId != value;
            _CurrentUserId = value;

            if (hasChanged == true)
            {
                OnPropertyChanged(nameof(CurrentUserId));
            }
        } 
    }

    private bool _IsArchived;
    public bool IsArchived
    {
        get => _IsArchived;
        set
        {
            var hasChanged = _IsArchived != value;
            _IsArchived = value;
            if (hasChanged == true)
            {
                OnPropertyChanged(nameof(IsArchived));
            }
        }
    }

    private DateTime _ArchiveTimestamp;
    public DateTime ArchiveTimestamp
    {
        get => _ArchiveTimestamp;
        set
        {
            var hasChanged = _ArchiveTimestamp != value;
            _ArchiveTimestamp = value;
            if (hasChanged == true)
            {
                OnPropertyChanged(nameof(ArchiveTimestamp));
            }
        }
    }


    private Guid _CloudId;
    public Guid CloudId
    {
        get => _CloudId;

        set
        {
            var hasChanged = _CloudId != value;
            _CloudId = value;
            if (hasChanged == true)
            {
                OnPropertyChanged(nameof(CloudId));
            }
        }
    }

    private CloudStatusType _CloudStatus;

    public CloudStatusType CloudStatus
    {
        get => _CloudStatus;

        set
        {
            var hasChanged = _CloudStatus != value;
            _CloudStatus = value;
            if (hasChanged == true)
            {
                OnPropertyChanged(nameof(CloudStatus));
            }
        }
    }

    private CloudStatusType _PreviousCloudStatus;
    public CloudStatusType PreviousCloudStatus
    {
        get => _PreviousCloudStatus;

        set
        {
            var hasChanged = _PreviousCloudStatus != value;
            _PreviousCloudStatus = value;
            if (hasChanged == true)
            {
                OnPropertyChanged(nameof(PreviousCloudStatus));
            }
        }
    }

    private Guid _PreviousSaveId;
    public Guid PreviousSaveId
    {
        get => _PreviousSaveId;

        set
        {
            var hasChanged = _PreviousSaveId != value;
            _PreviousSaveId = value;
            if (hasChanged == true)
            {
                OnPropertyChanged(nameof(PreviousSaveId));
            }
        }
    }

    private Guid _SaveId;
    public Guid SaveId
    {
        get => _SaveId;

        set
        {
            var hasChanged = _SaveId != value;
            _SaveId = value;
            if (hasChanged == true)
            {
                OnPropertyChanged(nameof(SaveId));
            }
        }
    }

    /// <summary>
    /// Copies both save ids from the project; each raises its own event only if it changed.
    /// </summary>
    public void TakeSaveIds(Project project)
    {
        PreviousSaveId = project.PreviousSaveId;
        SaveId = project.SaveId;        
    }

    private string _CloudStatusMessage;

    public string CloudStatusMessage
    {
        get => _CloudStatusMessage;

        set
        {
            var hasChanged = _CloudStatusMessage != value;
            _CloudStatusMessage = value;
            if (hasChanged == true)
            {
                OnPropertyChanged(nameof(CloudStatusMessage));
            }
        }
    }

    private DateTime? _CloudLastModified;
    public DateTime? CloudLastModified
    {
        get => _CloudLastModified;
        set
        {
            var old = _CloudLastModified;
            // The values differ when exactly one side has a value, or both have values that are
            // unequal; two nulls count as equal.
            var isValuesDifferent = old.HasValue != value.HasValue || old.HasValue && old.GetValueOrDefault() != value.GetValueOrDefault();
            _CloudLastModified = value;
            if (isValuesDifferent == false)
                return;
            OnPropertyChanged(nameof(CloudLastModified));
        }
    }

    private double _SyncProgressValue;

    /// <summary>
    /// Not stored: SyncProgressValue, IsValid and ErrorDescription live only in memory.
    /// </summary>
    [NotMapped]
    public double SyncProgressValue
    {
        get => _SyncProgressValue;

        set
        {
            var hasChanged = _SyncProgressValue != value;
            _SyncProgressValue = value;
            if (hasChanged == true)
            {
                OnPropertyChanged(nameof(SyncProgressValue));
            }
        }
    }

    private bool _IsValid;
    [NotMapped]
    public bool IsValid
    {
        get => _IsValid;
        set
        {
            var hasChanged = _IsValid != value;
            _IsValid = value;
            if (hasChanged == true)
            {
                OnPropertyChanged(nameof(IsValid));
            }
        }
    }

    private string _ErrorDescription;
    [NotMapped]
    public string ErrorDescription
    {
        get => _ErrorDescription;
        set
        {
            var hasChanged = _ErrorDescription != value;
            _ErrorDescription = value;
            if (hasChanged == true)
            {
                OnPropertyChanged(nameof(ErrorDescription));
            }
        }
    }


    /// <summary>
    /// Starts as an empty list from the parameterless constructor, so it is non-null unless a
    /// caller assigns null.
    /// </summary>
    public ICollection<ProjectSettingValue> Settings { get; set; }    

    /// <summary>
    /// Builds a record for another project and library. The private constructor gives it a new
    /// CloudId and LocalOnly status, and its Id stays 0 until stored. Counts, Created,
    /// LastModified, comment, preview and Favorite are copied; Added, LastOpened, settings,
    /// password, archive state, save ids and preview document ids are not. The preview array is
    /// shared rather than cloned, and a null comment arrives as an empty string through the getter.
    /// </summary>
    internal ProjectInfo DuplicateUsing(Guid newLibraryUuid, Guid newProjectUuid, string newProjectName)
    {
        return new ProjectInfo(newProjectUuid, newLibraryUuid, newProjectName)
        {
            Created = Created,
            LastModified = LastModified,
            CommentExtract = CommentExtract,
            NumberOfDocuments = NumberOfDocuments,
            NumberOfQuotations = NumberOfQuotations,
            NumberOfCodes = NumberOfCodes,
            NumberOfMemos = NumberOfMemos,
            NumberOfNetworkViews = NumberOfNetworkViews,
            Preview = Preview,
            Favorite = Favorite
        };
    }

    public bool BelongsTo(Project project)
    {
        // Matches on the library UUID only; the project UUID is not compared.
        return LibraryUuid.Equals(project.Library.Uuid);
    }

    public override bool Equals(object obj)
    {
        var item = obj as ProjectInfo;
        if (item == null)
            return false;

        return Equals(item);
    }

    public override int GetHashCode()
    {
        return Id.GetHashCode();
    }

    public bool Equals(ProjectInfo other)
    {
        if (other == null)
            return false;

        return Id == other.Id;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public void OnPropertyChanged(string propertyName)
    {
        // With no subscribers the null-conditional call does nothing.
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}    
