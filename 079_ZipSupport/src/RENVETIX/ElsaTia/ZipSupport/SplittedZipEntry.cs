using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ZipSupport
{
    /// <summary>
    /// Supports the common scenario of splitting a large zip archive as soon as written to a
    /// specified size to be able to store the single archives on several volumes,
    /// e.g. read-only DVDs. The splitted entries are named like:
    ///   "zzz.aaa"   "zzz.aaa.1"   "zzz.aaa.2" 
    /// The next entry starts as soon as the current entry reaches the size limit. See also
    /// SplittedZipEntryWriteStream and SplittedZipEntryReadStream to see how to handle
    /// the splitted entries.
    /// </summary>
    public class SplittedZipEntry
    {
        public readonly ZipArchive Archive;
        public List<ZipArchiveEntry> RelatedEntries;
        string _FullName;
        /// <summary>
        /// Name including relative path without the part number.
        /// </summary>
        public string FullName
        {
            get { return _FullName; }
            private set
            {
                _FullName = value;
                // Name is the last non-empty segment split on '/', so a trailing slash is ignored:
                // "a/b/" yields "b", and null keeps Name null.
                Name = value == null ? null : value.Split( new[] { '/' }, System.StringSplitOptions.RemoveEmptyEntries ).Last();
            }
        }
        /// <summary>
        /// Same as ZipArchiveEntry.Name, but refers to the whole SplittedZipEntry.
        /// </summary>
        public string Name { get; private set; }
        /// <summary>
        /// Same as ZipArchiveEntry.Length, but refers to the whole SplittedZipEntry.
        /// </summary>
        public long Length { get; private set; }
        /// <summary>
        /// Same as ZipArchiveEntry.CompressedLength, but refers to the whole SplittedZipEntry.
        /// </summary>
        public long CompressedLength { get; private set; }
        /// <summary>
        /// Part 0 when parts exist, otherwise null; an entry with no parts found has no base entry.
        /// </summary>
        ZipArchiveEntry BaseEntry => RelatedEntries?.FirstOrDefault();

        public SplittedZipEntry( ZipArchive archive, string entryPath )
        {
            Archive = archive;
            InitalizeRelatedEntries( entryPath );
        }

        public SplittedZipEntry( ZipArchiveEntry archiveEntry )
        {
            Contract.RequiresNotNull( archiveEntry, nameof( archiveEntry ) );
            Archive = archiveEntry.Archive;
            InitalizeRelatedEntries( archiveEntry.FullName );
        }

        /// <summary>
        /// Looks up part partNumber under basePath: part 0 uses basePath itself, later parts append
        /// ".n". On the first missing part basePath is set to null, so this candidate stops being
        /// probed in later rounds.
        /// </summary>
        bool CheckEntry( ref string basePath, int partNumber, List<ZipArchiveEntry> entryList )
        {
            if( basePath == null ) {
                return false;
            }
            var name = ( partNumber == 0 ) ? basePath : $"{basePath}.{partNumber}".NlsNeutral();
            var entry = Archive.GetEntry( name );
            if( entry == null ) {
                basePath = null;
            } else {
                entryList.Add( entry );
            }
            return entry != null;
        }

        void InitalizeRelatedEntries( string entryPath )
        {
            // In Create mode the archive cannot be searched, so the list starts empty and parts
            // are added only as they are written.
            if( Archive.Mode == ZipArchiveMode.Create ) {
                RelatedEntries = new List<ZipArchiveEntry>();
                FullName = entryPath;
                return;
            }

            var basePath = entryPath;
            string dottedPath = null;
            // check if entryPath ends with .<number>, e.g. ".1"
            if( ( entryPath.Length > 1 ) && char.IsDigit( entryPath.Last() ) ) {
                var index = entryPath.Length - 1;
                char c;
                do {
                    c = entryPath[index];
                    index--;
                } while( ( index > 0 ) && char.IsDigit( c ) );
                if( c == '.' ) {
                    dottedPath = entryPath.Substring( 0, index + 1 );
                }
            }

            // Could be user error: either base has splitted entries, or base with dot has, e.g. bad.1, bad.2
            //   => as soon we ask if there are more ZipArchiveEntries at first entry number as no with greater collection
            //      is chosen.
            var entriesBase = new List<ZipArchiveEntry>();
            var entriesDotted = new List<ZipArchiveEntry>();
            bool repeat;
            var partNumber = 0;
            // Both candidates are probed in step for part 0, 1, 2, ... until neither finds its
            // next part, so each list holds only the unbroken run of parts from 0.
            do {
                repeat = false;
                bool found = false;
                found = CheckEntry( ref basePath, partNumber, entriesBase );
                repeat |= found;
                found = CheckEntry( ref dottedPath, partNumber, entriesDotted );
                repeat |= found;
                partNumber++;
            } while( repeat );

            // The longer run wins. On a tie the dotted run is taken, and if both are empty the
            // list is empty.
            RelatedEntries = entriesBase.Count > entriesDotted.Count ? entriesBase : entriesDotted;
            // With no parts found, FullName falls back to the path as given.
            FullName = ( BaseEntry != null ) ? BaseEntry.FullName : entryPath;

            UpdateLength();
        }

        void UpdateLength()
        {
            // Sums over all parts as long values, so the total can go past the limit of any single
            // part. An empty list gives 0.
            Length = RelatedEntries.Aggregate( 0L, ( sum, entry ) => sum + entry.Length );
            CompressedLength = RelatedEntries.Aggregate( 0L, ( sum, entry ) => sum + entry.CompressedLength );
        }

        /// <summary>
        /// currentZipEntryNumber is -1 before the first part. When reading it stops at Count, and
        /// from then on null is returned every time. When writing it creates part n+1, named
        /// FullName for part 0 and FullName.n after that.
        /// </summary>
        public ZipArchiveEntry GetNextZipEntry( ref int currentZipEntryNumber )
        {
            if( !ArchiveIsWriteable ) {
                // reading
                var nextEntryNumber = System.Math.Min( currentZipEntryNumber + 1, RelatedEntries.Count );
                currentZipEntryNumber = nextEntryNumber;
                return ( nextEntryNumber < RelatedEntries.Count ) ? RelatedEntries[ nextEntryNumber ] : null;
            } else {
                // writing
                var zipEntryNumber2Create = currentZipEntryNumber + 1;
                // Creating a part that is already in RelatedEntries is refused. Created parts are
                // never added to that list.
                if( zipEntryNumber2Create < RelatedEntries.Count ) {
                    throw new System.Exception( "entry already exists".NlsNeutral() );
                }
                var fullName = FullName;
                if( zipEntryNumber2Create > 0 ) {
                    fullName = $"{fullName}.{zipEntryNumber2Create}".NlsNeutral();
                }
                var newEntry = Archive.CreateEntry( fullName );
                currentZipEntryNumber = zipEntryNumber2Create;
                return newEntry;
            }
        }

        public bool ArchiveIsWriteable => Archive != null && ( ( Archive.Mode == ZipArchiveMode.Create ) | ( Archive.Mode == ZipArchiveMode.Update ) );

        public Stream Open()
        {
            // Update mode is rejected here even though ArchiveIsWriteable treats it as writeable.
            switch( Archive.Mode ) {
                case ZipArchiveMode.Read:
                    return new SplittedZipEntryReadStream( this );

                case ZipArchiveMode.Create:
                    return new SplittedZipEntryWriteStream( this );

                default:
                    break;
            }

            throw new System.NotSupportedException();
        }
    }
}
