/*
 * Defines the kinds of source an add-documents run starts from: a file, a folder, a URL, a file to
 * convert to PDF, or an existing medium. All of them share an internal processed flag.
 * Constructors use contract checks to reject empty or whitespace paths and URLs and a null medium
 * accessor. The file and folder kinds also record whether the import should be linked.
 */
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding
{
  public abstract class LocationWorkItem
  {
    internal bool IsProcessed;
  }

  public class FileWorkItem : LocationWorkItem
  {
    public string FilePath { get; set; }
    public string PreferredName { get; }

    public bool ImportLinked { get; }

    /// <summary>
    /// Without the flag, the file is imported unlinked.
    /// </summary>
    public FileWorkItem(string filePath, string preferredName = null) : this(filePath, false, preferredName)
    {
      
    }

    public FileWorkItem(string filePath, bool linked, string preferredName = null)
    {
      Common.Contract.RequiresNotEmptyOrWhiteSpace(filePath, nameof(filePath));

      this.FilePath = filePath;
      this.PreferredName = preferredName;
      this.ImportLinked = linked;
    }
  }

  public class FolderWorkItem : LocationWorkItem
  {
    public string DirectoryPath { get; set; }

    public bool ImportLinked { get; }


    /// <summary>
    /// Without the flag, the folder is imported unlinked.
    /// </summary>
    public FolderWorkItem(string directoryPath) : this( directoryPath, false)
    {
    }

    public FolderWorkItem(string directoryPath, bool linked)
    {
      Common.Contract.RequiresNotEmptyOrWhiteSpace(directoryPath, nameof(directoryPath));

      this.DirectoryPath = directoryPath;
      this.ImportLinked = linked;
    }

  }

  public class UrlWorkItem : LocationWorkItem
  {
    public string Url { get; set; }
    public UrlWorkItem(string url)
    {
      Common.Contract.RequiresNotEmptyOrWhiteSpace(url, nameof(url));

      this.Url = url;
    }
  }

  /// <summary>
  /// Adds no members of its own; it differs from FileWorkItem only by its type.
  /// </summary>
  public class PDFConvertWorkItem : FileWorkItem
  {
    public PDFConvertWorkItem(string filePath, bool linked, string preferredName = null) : base(filePath, linked, preferredName)
    {
    }

  }

  public class ExistingMediaWorkItem : LocationWorkItem
  {
    public MediaAccessor MediaAccessor { get; }
    public string PreferredName { get; }

    public ExistingMediaWorkItem(MediaAccessor mediaAccessor, string preferredName = null)
    {
      Common.Contract.RequiresNotNull(mediaAccessor, nameof(mediaAccessor));

      MediaAccessor = mediaAccessor;
      this.PreferredName = preferredName;
    }

  }
  
}
