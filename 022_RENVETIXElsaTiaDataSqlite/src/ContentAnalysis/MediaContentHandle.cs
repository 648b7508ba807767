using System;
using System.ComponentModel.DataAnnotations;
using System.IO;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Data.Sqlite.ContentAnalysis
{
    using PartialMD5 = RENVETIX.ElsaTia.Common.PartialMD5;

    public enum MediaContentLocationType
    {
        /// <summary>
        /// The medium is stored inside the Projects database.
        /// </summary>
        Internal = 0,

        /// <summary>
        /// The medium is stored in the Contents subfolder of the project library.
        /// </summary>
        Private = 1,

        /// <summary>
        /// The medium is stored in the local library.
        /// </summary>
        Local = 2,

        /// <summary>
        /// Linked media are stored by their path.
        /// </summary>
        Linked = 3,

        /// <summary>
        /// Shared media are stored by their path.
        /// </summary>
        Shared = 4
    }

    /// <summary>
    /// Identifies content by location type, size and hash; two handles with equal values refer to
    /// the same content.
    /// </summary>
    public class MediaContentHandle
    {
        [Key]
        public Guid Id { get; set; }

        public Guid ParentHandleId { get; set; }

        /// <summary>
        /// Linked: the path and filename of the content.
        /// Private: the filename within the Contents subfolder of the project library.
        /// Internal: Null
        /// </summary>
        public string Location { get; set; }

        public MediaContentLocationType LocationType { get; set; }

        public long ContentSize { get; set; }

        public byte[] Hash { get; set; }

        public bool Compressed { get; set; }

        public Guid ContentId { get; set; }

        /// <summary>
        /// Returns null for a null or missing file; only location type, size and hash are filled,
        /// Id and Location stay empty.
        /// </summary>
        public static MediaContentHandle FromFile(FileInfo file, MediaContentLocationType locationType)
        {
            if (file is not { Exists: true })
                return null;

            return new MediaContentHandle
            {
                LocationType = locationType,
                ContentSize = file.Length,
                Hash = PartialMD5.ComputeHash(file)
            };
        }
    }

    /// <summary>
    /// NotYetChecked is the default value, so a new MediaHandleEntry starts unchecked.
    /// </summary>
    public enum HandleContentAvailability
    {
        NotYetChecked = 0,
        Charging = NotYetChecked,
        Available = 1,
        AssumingAvailable = 2,
        ContentsBaseFolderMissing = 3,
        FileMissing = 4,
        FileCIMismatch = 5
    }
}
