using System;
using System.Collections.Generic;
using System.IO;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Legacy.Converter;
using RENVETIX.ElsaTia.Legacy.Common;
using System.Linq;

namespace RENVETIX.ElsaTia.Legacy
{
  /// <summary>
  /// This class represents a the data source database
  /// </summary>
  public class DataSourceItem : AbstractRepositoryItem
  {
    /// <summary>
    /// Library ID of the data source
    /// </summary>
    public string       LibraryId  { get; internal set;}
    /// <summary>
    /// Library location of the data source
    /// </summary>
    public string       LibraryLocation  { get; internal set;}
    /// <summary>
    /// The name of the data source
    /// </summary>
    public string DataSourceName { get; internal set; }
    /// <summary>
    /// Managed type of the data source
    /// </summary>
    public string ManagedType { get; internal set; }
    /// <summary>
    /// Original location of the data source
    /// </summary>
    public string OriginalPath { get; internal set; }
    /// <summary>
    /// Extension of the data source
    /// </summary>
    public string Extension { get; internal set; }
    /// <summary>
    /// Initial revision key of the managed data source
    /// </summary>
    public string InitialRevisionKey { get; internal set; }
    /// <summary>
    /// Folder containing managed revisions
    /// </summary>
    public string DataSourceFolderName { get; internal set; }
    /// <summary>
    /// Media type of this data source
    /// </summary>
    public string MediaType { get; internal set; }
    /// <summary>
    /// Comment of this data source
    /// </summary>
    public string       Comment  { get; internal set; }
    /// <summary>
    /// File size of the original file
    /// </summary>
    public long OriginalSize { get; internal set; }
    /// <summary>
    /// All related revisions
    /// </summary>
    public List<DataSourceRevisionItem> Revisions  { get; internal set; }


    /// <summary>
    /// Creates a new data source item
    /// </summary>
    /// <param name="dataSourceName">The name of the data source item section</param>
    /// <param name="sectionData">The dictionary containing the key/value pairs of this section</param>
    /// <param name="location">Path to the library of this item</param>
    public DataSourceItem(string dataSourceName, Dictionary<string, string> sectionData, string location)
    {
      LibraryLocation = location;
      DataSourceName = dataSourceName;
      LibraryId = GetDictionaryItem(sectionData, "LibraryId".NlsNeutral());
      ManagedType = GetDictionaryItem(sectionData, "Type".NlsNeutral());
      OriginalPath = GetDictionaryItem(sectionData, "OriginalPath".NlsNeutral());
      Extension = GetDictionaryItem(sectionData, "Extension".NlsNeutral());
      MediaType = GetDictionaryItem(sectionData, "MediaType".NlsNeutral());
      Comment = GetDictionaryItem(sectionData, "Comment".NlsNeutral());
      InitialRevisionKey = GetDictionaryItem(sectionData, "InitialRevision".NlsNeutral());
      DataSourceFolderName = GetDictionaryItem(sectionData, "DataSourceFolder".NlsNeutral());

      // A missing key leaves OriginalSize at 0, which makes IsValid return false; a present but
      // non-numeric value makes long.Parse throw.
      var sizeItem = GetDictionaryItem(sectionData, "OriginalSize".NlsNeutral());

      if (sizeItem != null)
      {
        OriginalSize = long.Parse(sizeItem);
      }

      // Starts empty so AddRevision and the non-managed branch of ReadALLRevisions can append
      // without a null check.
      Revisions = new List<DataSourceRevisionItem>();

      // Runs after the specific keys are read, so the common fields come from the same section
      // dictionary.
      InitializeCommonData(sectionData);
    }
    /// <summary>
    /// Returns true if the given type refers an original document
    /// </summary>
    /// <param name="managedType">The managed type</param>
    /// <returns>true if type is an OriginalDocument</returns>
    private static bool RefersOriginalDocument(string managedType)
    {
      // Throws if managedType is null; FromCopyBundleTerm always passes the chunk it just read.
      return managedType.Equals("OD".NlsNeutral(), StringComparison.InvariantCultureIgnoreCase);
    }

    /// <summary>
    /// Returns true if the given type refers a managed document
    /// </summary>
    /// <returns>true if the type is a managed document</returns>
    internal bool RefersOriginalDocument()
    {
      return RefersOriginalDocument(ManagedType);
    }

    /// <summary>
    /// Parse a data source item from a XML text element
    /// </summary>
    /// <param name="reader">The text reader instance</param>
    /// <returns>The data source item</returns>
    public static DataSourceItem FromCopyBundleTerm(TextReader reader)
    {
      // The chunks arrive in a fixed order with no keys, so each NextChunk call must stay in this
      // sequence or every later field shifts.
      Dictionary<string, string> entryData = new Dictionary<string, string>();

      string typeStr = reader.NextChunk();
      entryData["Type".NlsNeutral()] = typeStr;

      entryData["Creator".NlsNeutral()] = reader.NextChunk();
      entryData["CreationTime".NlsNeutral()] = reader.NextChunk();
      entryData["LastModificationTime".NlsNeutral()] = reader.NextChunk();

      // The file name becomes the data source name rather than a dictionary entry.
      string fileName = reader.NextChunk();
      entryData["Extension".NlsNeutral()] = reader.NextChunk();
      entryData["OriginalPath".NlsNeutral()] = reader.NextChunk();
      entryData["OriginalSize".NlsNeutral()] = reader.NextChunk();

      // Original documents carry no library id or media type chunks, so reading them here would
      // consume the revision fields that follow.
      if (!RefersOriginalDocument(typeStr))
      {
        entryData["LibraryId".NlsNeutral()] = reader.NextChunk();
        entryData["MediaType".NlsNeutral()] = reader.NextChunk();
      }

      // No library location is known for a copied entry, so ManagedFilelocation yields null for
      // managed documents and the plain null location otherwise.
      return new DataSourceItem(fileName, entryData, null);
    }

    /// <summary>
    /// Validates if the item stems from a valid managed repository entry
    /// </summary>
    /// <returns>true if valid</returns>
    public bool IsValid()
    {
      // A revision reference is needed in one of two forms: managed documents point to a folder,
      // the others to an initial revision key.
      return ManagedType != null && OriginalPath != null && OriginalSize > 0 && DataSourceName != null && Extension != null && MediaType != null && (InitialRevisionKey != null || DataSourceFolderName != null);
    }

    /// <summary>
    /// Returns the file name of the original document path of this data source item.
    /// </summary>
    public string OriginalFileName { get { return System.IO.Path.GetFileName(OriginalPath); } }

    /// <summary>
    /// Returns true if managed type refers a managed document
    /// </summary>
    /// <returns>true if is a managed document</returns>
    public bool IsManagedDocument()
    {
      // Ordinal, case-sensitive comparison, unlike the original-document check which ignores case.
      return ManagedType == "MD".NlsNeutral();
    }

    /// <summary>
    /// Returns true if managed type refers a managed file
    /// </summary>
    /// <returns>true if is a managed file</returns>
    public bool IsManagedFile()
    {
      return ManagedType == "MF".NlsNeutral();
    }

    /// <summary>
    /// Adds the given revision as a successor of this data source
    /// </summary>
    /// <param name="item">The revision item</param>
    public void AddRevision(DataSourceRevisionItem item)
    {
      Revisions.Add(item);
    }

    /// <summary>
    /// Adds all revisions - this method needs to be used if a Data source item is read by a section entry from the library
    /// </summary>
    /// <seealso cref="AbstractRepositoryReader.NextDataSourceFromSectionReader"/>
    /// <seealso cref="DataSourceRevisionItem.FromCopyBundleTerm"/>
    /// <param name="reader">The reader instance responsible for accessing the repository</param>
    public bool ReadALLRevisions(ManagedRepositoryReader reader)
    {
      // Managed documents hold many revisions looked up by the reader; every other type has
      // exactly one, found through its initial revision key.
      if (IsManagedDocument())
      {
        // Replaces the list, discarding revisions added earlier through AddRevision.
        Revisions = reader.AllRevisionsForDataSource(this);

        return Revisions.Count > 0;
      }
      else
      {
        var initialRevision = reader.ReadDataRevisonSourceItem(InitialRevisionKey);

        if (initialRevision != null)
        {
          // Back-links the revision so its ManagedLocation and IsManagedDocument can resolve
          // through this item.
          initialRevision.DataSource = this;

          // Appends on every call, so calling this twice leaves the initial revision in the list
          // twice.
          Revisions.Add(initialRevision);
          return true;
        }
        else
        {
          return false;
        }
      }

    }

    /// <summary>
    /// Finds a revision by its predecessor key using the given reader instance
    /// </summary>
    /// <param name="predecessorKey">the predecessor key to look for</param>
    /// <param name="reader">The reader instance to access the repository</param>
    /// <returns>The revision item or null if not successful</returns>
    public DataSourceRevisionItem FindRevision(string predecessorKey, ManagedRepositoryReader reader)
    {
      // Re-reads the revisions on each lookup, so the list reflects the repository rather than
      // what was added by hand.
      if (ReadALLRevisions(reader))
      {
        foreach (DataSourceRevisionItem revision in Revisions)
        {
          if (revision.RevisionKey == predecessorKey)
          {
            return revision;
          }
        }

        // Keys compare ordinally; a null predecessorKey matches a revision whose key is null.
        return null;
      }
      else
      {
        return null;
      }
    }

    /// <summary>
    /// Gets the reference to the revision - identified by its MD5 hash and file size
    /// Note: Starting from ATLTI6 there's one exception: managed files can (!) have same hash code with different size
    ///       In that case always the first entry is taken (which is always the Original Document!)
    /// </summary>
    /// <param name="md5Hash">The MD5 hash of the file to look for</param>
    /// <param name="fileSize">The file size of the file to look for</param>
    /// <returns>The revision item of found</returns>
    public DataSourceRevisionItem GetRevision(string md5Hash, long fileSize)
    {
      // For managed files hash and size are ignored and the first revision is always returned,
      // since the same hash may come with different sizes.
      if (IsManagedFile())
      {
        if (Revisions.Count > 0)
        {
          return Revisions[0];
        }
        else
        {
          return null;
        }
      }
      else
      {
        foreach (DataSourceRevisionItem revision in Revisions)
        {
          // Both hash and size must match; the hash comparison here is case-sensitive, unlike
          // RefersRevision.
          if (revision.MD5Hash == md5Hash && revision.DataSize == fileSize)
            return revision;
        }

        return null;
      }
    }

    /// <summary>
    /// Full folder of the stored files: managed documents keep theirs in a subfolder, other types
    /// directly in the library location.
    /// </summary>
    public string ManagedFilelocation
    {
      get
      {
        if (IsManagedDocument())
        {
          // Path.Combine throws if LibraryLocation is null while the folder name is set.
          if (DataSourceFolderName != null)
            return System.IO.Path.Combine(LibraryLocation, DataSourceFolderName);
          else
            return null;
        }
        else
        {
          return LibraryLocation;
        }
      }
    }

  }

  /// <summary>
  /// This class represents a single data source revision
  /// </summary>
  public class DataSourceRevisionItem : AbstractRepositoryItem
  {
    /// <summary>
    /// Library location
    /// </summary>
    public string LibraryLocation { get; internal set; }
    /// <summary>
    /// Revision of the data source
    /// </summary>
    public string RevisionKey { get; internal set; }
    /// <summary>
    /// Reference to the data source of this revision item
    /// </summary>
    public DataSourceItem DataSource { get; internal set; }
    /// <summary>
    /// Data source name of this revision item
    /// </summary>
    public string DataSourceName { get; internal set; }
    /// <summary>
    /// Internal revision number
    /// </summary>
    public string Revision { get; internal set; }
    /// <summary>
    /// MD5 hash of this revision item
    /// </summary>
    public string MD5Hash { get; internal set; }
    /// <summary>
    /// Size of the file
    /// </summary>
    public long DataSize { get; internal set; }
    /// <summary>
    /// Predecessor of this revision
    /// </summary>
    public DataSourceRevisionItem Predecessor { get; internal set; }
    /// <summary>
    /// Predecessor key
    /// </summary>
    public string PredecessorKey { get; internal set; }
    /// <summary>
    /// Filename of the revision
    /// </summary>
    public string ManagedFileName { get; internal set; }
    /// <summary>
    /// Status of this revision item
    /// </summary>
    public string Status { get; internal set; }
    /// <summary>
    /// Referred HU projects
    /// </summary>
    public List<HUReference> HUProjects { get; internal set; }
    /// <summary>
    /// Successors of this revision item - only useful if data source is a managed document
    /// </summary>
    public List<DataSourceRevisionItem> Successors { get; internal set; }


    /// <summary>
    /// Creates a new data source item
    /// </summary>
    /// <param name="revisionKey">The revision key</param>
    /// <param name="sectionData">The dictionary containing the key/value pairs of this section</param>
    /// <param name="location">Path to the libray of this item</param>
    public DataSourceRevisionItem(string revisionKey, Dictionary<string, string> sectionData, string location)
    {
      LibraryLocation = location;
      RevisionKey = revisionKey;
      Revision = GetDictionaryItem(sectionData, "Revision".NlsNeutral());
      DataSourceName = GetDictionaryItem(sectionData, "DataSource".NlsNeutral());
      ManagedFileName = GetDictionaryItem(sectionData, "File".NlsNeutral());
      MD5Hash = GetDictionaryItem(sectionData, "MD5".NlsNeutral());
      PredecessorKey = GetDictionaryItem(sectionData, "Predecessor".NlsNeutral());
      Status = GetDictionaryItem(sectionData, "Status".NlsNeutral());
      // A missing size leaves DataSize at 0, which fails IsValid.
      var fileSize = GetDictionaryItem(sectionData, "DataSize".NlsNeutral());

      if (fileSize != null)
      {
        DataSize = long.Parse(fileSize);
      }

      HUProjects = new List<HUReference>();

      // Every key starting with "HU" counts as a project reference, whatever follows the prefix.
      foreach (var item in sectionData)
      {
        if (item.Key.StartsWith("HU".NlsNeutral()))
        {
          HUProjects.Add(new HUReference(item.Value));
        }
      }

      // Left empty here; filled only by callers that link revisions.
      Successors = new List<DataSourceRevisionItem>();

      InitializeCommonData(sectionData);
    }

    /// <summary>
    /// Creates a revision item from the given xml term 
    /// </summary>
    /// <param name="termSource">The string representing the xml content</param>
    /// <returns>The newly created revision item instance</returns>
    public static DataSourceRevisionItem FromCopyBundleTerm(string termSource)
    {
      return FromCopyBundleTerm(new StringReader(termSource));
    }

    /// <summary>
    /// Creates a revision item from the given xml term
    /// </summary>
    /// <param name="reader">The instance reading the term</param>
    /// <returns>The newly created revision item instance</returns>
    public static DataSourceRevisionItem FromCopyBundleTerm(TextReader reader)
    {
      // Consumes the data source chunks first; the revision chunks follow them in the same stream.
      DataSourceItem dataSource = DataSourceItem.FromCopyBundleTerm(reader);

      Dictionary<string, string> revisiondata = new Dictionary<string, string>();
      revisiondata["Creator".NlsNeutral()] = reader.NextChunk();
      revisiondata["CreationTime".NlsNeutral()] = reader.NextChunk();
      revisiondata["LastModificationTime".NlsNeutral()] = reader.NextChunk();
      revisiondata["MD5".NlsNeutral()] = reader.NextChunk();
      // Only the revision number is trimmed.
      revisiondata["Revision".NlsNeutral()] = reader.NextChunk().Trim();
      revisiondata["DataSize".NlsNeutral()] = reader.NextChunk();
      // Copied entries carry no status chunk, so they are always marked final.
      revisiondata["Status".NlsNeutral()] = "final".NlsNeutral();

      // No revision key is available, so such items fail IsValid.
      DataSourceRevisionItem revisionItem = new DataSourceRevisionItem(null, revisiondata, null);
      revisionItem.DataSource = dataSource;

      return revisionItem;
    }

    /// <summary>
    /// Converts the MD5 hash (a hex string) to a byte array
    /// </summary>
    /// <returns>The byte array</returns>
    public byte[] MD5HashBytes()
    {
      if (MD5Hash != null)
      {
        string md5 = null;

        // Left-pads a short hex string to 32 digits, e.g. "a1" becomes thirty zeros followed by
        // "a1", giving 16 bytes.
        if (MD5Hash.Length < 32)
        {
          md5 = new string('0', 32 - MD5Hash.Length);
          md5 += MD5Hash;
        }
        else
        {
          md5 = MD5Hash;
        }

        // A longer string is used unpadded; an odd length drops its last digit. Non-hex pairs make
        // byte.Parse throw.
        byte[] result = new byte[md5.Length / 2];

        for (int i = 0; i < result.Length; i++)
        {
          string tmp = md5.Substring(i * 2, 2);
          result[i] = byte.Parse(tmp, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture);
        }

        return result;
      }
      else
      {
        return null;
      }
    }

    /// <summary>
    /// Validates if the item stems from a valid managed repository entry
    /// </summary>
    /// <returns>true if valid</returns>
    public bool IsValid()
    {
      return RevisionKey != null && MD5Hash != null && DataSize > 0 && DataSourceName != null && ManagedFileName != null;
    }

    /// <summary>
    /// Sets the predecessor revision to the reader item - the appropriate DataSource item must exist and the DataSource item needs to contain a predecessor key. Revisions must be read in advanced using ReadALLRevisions.
    /// </summary>
    /// <param name="reader">The reader instance to retrieve the item</param>
    /// <returns>true if successful and sets the Predecessor property</returns>
    public bool ReadPredecessorRevision(ManagedRepositoryReader reader)
    {
      if (DataSource == null)
      {
        return false;
      }

      // Managed documents are excluded because their revision chains are held as successors rather
      // than through this predecessor lookup.
      if (PredecessorKey == null)
      {
        return false;
      }

      if (DataSource.IsManagedDocument())
      {
        return false;
      }

      Predecessor = DataSource.FindRevision(PredecessorKey, reader);

      return Predecessor != null;
    }

    /// <summary>
    /// Returns the full path to the managed file. 
    /// PreCondition: The DataSource needs to be set
    /// </summary>
    public string ManagedLocation
    {
      get
      {
        if (DataSource == null)
        {
          return null;
        }
        else
        {
          var dataSourceLocation = DataSource.ManagedFilelocation;

          if (dataSourceLocation == null)
            return null;

          // Path.Combine throws if ManagedFileName is null.
          return System.IO.Path.Combine(dataSourceLocation, ManagedFileName);
        }
      }
    }

    /// <summary>
    /// Returns true if data source refers a managed document
    /// </summary>
    /// <returns>true if is a managed document</returns>
    public bool IsManagedDocument()
    {
      if (DataSource == null)
        return false;

      return DataSource.IsManagedDocument();
    }

    /// <summary>
    /// Returns true if the data contained in otherRevisionItem is the same as this revision item
    /// </summary>
    /// <param name="otherRevisionItem">The other revision item to check</param>
    /// <returns>true if the given revision item points to the same data (md5 hash, size) as this one</returns>
    public bool RefersRevision(DataSourceRevisionItem otherRevisionItem)
    {
      // Throws on null input rather than returning false.
      Contract.RequiresNotNull(otherRevisionItem, "otherRevisionItem");

      if (DataSource == null || otherRevisionItem.DataSource == null)
        return false;
      // Equal data under different managed types is treated as a different revision.
      if (!DataSource.ManagedType.Equals(otherRevisionItem.DataSource.ManagedType, StringComparison.OrdinalIgnoreCase))
        return false;
      if (DataSize != otherRevisionItem.DataSize)
        return false;
      return MD5Hash.Equals(otherRevisionItem.MD5Hash, StringComparison.OrdinalIgnoreCase);
    }

  }
}
