/*
 * Describes where the content behind a legacy project document lives and how to find it. For turns
 * a mapping element into one of four reference kinds, chosen by its mapping type. Each reference
 * kind calls the mapper's lookup overload for its own type. GetRequiredSpecialPathResource reports
 * which special path resource, if any, a reference depends on. DataSourceRevisionId splits a
 * revision string into a number, a hash string and a storage state. DataSourceTableEntry keeps a
 * location, a type handler and parsed access info.
 */
using System;
using System.IO;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Legacy.Common;
using RENVETIX.ElsaTia.Legacy.Errors;
using RENVETIX.ElsaTia.Legacy.ProjectXmlModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Codes;
using RENVETIX.ElsaTia.Model.BusinessModel.Media;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.ProjectTransfer.Legacy.Import;

namespace RENVETIX.ElsaTia.Legacy {
#region DataSource handling

/// <summary>
/// Reads the parts in a fixed order: the number, then the hash string, then the trimmed remainder
/// as storage state. A null or empty string leaves all three fields at their initial values.
/// </summary>
public class DataSourceRevisionId {
  public readonly Int64 RevisionNr = 0;
  public readonly String Md5HashString = String.Empty;
  public readonly DocumentStorageState DocumentStorageState = default;
  public DataSourceRevisionId(String revisionId) {
    if (String.IsNullOrEmpty(revisionId)) return;
    var revIdReader = new StringReader(revisionId);
    String nrString = revIdReader.NextListEntryString();
    // If the text does not parse, TryParse writes 0 to the out field, so a malformed number gives
    // RevisionNr 0 instead of throwing.
    Int64.TryParse(nrString, out RevisionNr);
    Md5HashString = revIdReader.NextListEntryString();
    String info = revIdReader.NextTrimmedChunk();
    // The storage state is built only when a remainder exists; otherwise the field keeps its
    // default.
    if (!String.IsNullOrEmpty(info)) DocumentStorageState = new DocumentStorageState(info);
  }
}

/// <summary>
/// A data source reference points to a data source in some storage.
/// It is the basis for deriving the id, spothost(loc) --> for embedded objs and managed text obj
/// or md5HashStr for files.
/// </summary>
public abstract class DataSourceReference {
  public LegacyProjectSpecialPathResource SpecialPathResource = null;
  internal abstract Document GetExistingDocumentFrom(IDataSourceDocumentMapper documentMapper);
  
  /// <summary>
  /// Each case reads a different field of the element: Uuid, Locator, RefId, or the name, mime,
  /// revision and renderer. Any other mapping type returns null, so callers must check for it.
  /// </summary>
  public static DataSourceReference For(SynchroDocMappingElement mappingElement) {
    switch (mappingElement.DocumentMappingType) {
      case ProjectXmlModel.DocumentMappingType.Embedded:
        return new EmbeddedDataSourceReference(mappingElement.Uuid);
      case ProjectXmlModel.DocumentMappingType.Managed:
        return new ManagedDataSourceReference(mappingElement.Locator);
      case ProjectXmlModel.DocumentMappingType.Memo:
        return new MemoDataSourceReference(mappingElement.RefId);
      case ProjectXmlModel.DocumentMappingType.Linked:
        return new LinkedDataSourceReference(mappingElement.Name, mappingElement.Mime, mappingElement.RevisionId, mappingElement.Renderer);
      default:
        return null;
    }
  }

  /// <summary>
  /// Null means the reference needs no special path resource. The linked and managed subclasses
  /// override this.
  /// </summary>
  public virtual LegacyProjectSpecialPathResource GetRequiredSpecialPathResource() {
    return null;
  }
}

public class EmbeddedDataSourceReference : DataSourceReference {
  public EmbeddedDataSourceLocator Locator { get; }
  /// <summary>
  /// A Uuid set directly takes priority. Without one, the getter falls back to the locator's Uuid,
  /// and it yields null when neither is present. The locator constructor leaves _Uuid unset, so for
  /// those references the value always comes from the locator.
  /// </summary>
  public Guid? Uuid {
    get {
      Guid? result = default;
      result = _Uuid;
      if (!result.HasValue && Locator != null) result = Locator.Uuid;
      return result;
    }
    private set => _Uuid = value;
  }
  private Guid? _Uuid = default;
  
  public EmbeddedDataSourceReference(Guid uuid) {
    Uuid = uuid;
  }
  
  public EmbeddedDataSourceReference(EmbeddedDataSourceLocator locator) {
    Locator = locator;
  }
  /// <summary>
  /// Because this is statically typed as the subclass, the call selects the mapper overload for
  /// embedded references.
  /// </summary>
  internal override Document GetExistingDocumentFrom(IDataSourceDocumentMapper documentMapper) => documentMapper.GetExistingDocumentFor(this);
}

public class MemoDataSourceReference : DataSourceReference {
  public String RefId { get; }
  public MemoDataSourceReference(String refId) {
    RefId = refId;
  }
  internal override Document GetExistingDocumentFrom(IDataSourceDocumentMapper documentMapper) => documentMapper.GetExistingDocumentFor(this);
}

public class LinkedDataSourceReference : DataSourceReference {
  public String FilePath { get; }
  public ContentTypeHandler TypeHandler { get; }
  public Int64 RevisionNr { get; }
  public String RendererId { get; }
  public LinkedDataSourceReference(String filePath, String mime, String revisionId, String rendererId) {
    FilePath = filePath;
    TypeHandler = ContentTypeHandler.FromMime(mime);
    // Only the revision number is kept from the parsed id; the hash and storage state are
    // discarded. A null or empty revision id gives 0.
    var revIdInfo = new DataSourceRevisionId(revisionId);
    RevisionNr = revIdInfo.RevisionNr;
    RendererId = rendererId;
  }
  /// <summary>
  /// Takes an already resolved handler and number, so it skips mime lookup and revision parsing.
  /// </summary>
  internal LinkedDataSourceReference(String filePath, ContentTypeHandler typeHandler, Int64 revisionNr, String rendererId) {
    FilePath = filePath;
    TypeHandler = typeHandler;
    RevisionNr = revisionNr;
    RendererId = rendererId;
  }
  internal override Document GetExistingDocumentFrom(IDataSourceDocumentMapper documentMapper) => documentMapper.GetExistingDocumentFor(this);
  
  public override LegacyProjectSpecialPathResource GetRequiredSpecialPathResource(){
    if (!String.IsNullOrEmpty(FilePath)){
      var specialPath = FolderManager.ExtractSpecialPath(FilePath, out _);
      if (specialPath != null) {
        // Drops the first and last character, so "[X]" becomes "X".
        specialPath = specialPath.Substring(1, specialPath.Length - 2); // remove the square brackets
        var specPathRes = new LegacyProjectSpecialPathResource(specialPath);
        // Only the Textbank and Project ids are returned. Any other special path, or a path with
        // none, falls through to the base result, null.
        if (specPathRes.SpecialPathId == LegacyProjectSpecialPathResource.Id.Textbank ||
            specPathRes.SpecialPathId == LegacyProjectSpecialPathResource.Id.Project) return specPathRes;
      }
    }
    return base.GetRequiredSpecialPathResource();
  }
}

public class ManagedDataSourceReference : DataSourceReference {
  public ManagedLocator Locator { get; }
  public ManagedDataSourceReference(ManagedLocator locator) {
    Locator = locator;
  }
  internal override Document GetExistingDocumentFrom(IDataSourceDocumentMapper documentMapper) => documentMapper.GetExistingDocumentFor(this);
  
  public override LegacyProjectSpecialPathResource GetRequiredSpecialPathResource() {
    if (Locator != null) {
      // Checks run in order: my library, then team library, then a project library. For a project
      // library, Guid.Parse throws if LibraryLocation is not a valid Guid.
      if (Locator.IsMyLibrary()) return new LegacyProjectSpecialPathManagedResource(LegacyProjectSpecialPathResource.Id.LocalManaged);
      if (Locator.IsTeamLibrary()) return new LegacyProjectSpecialPathManagedResource(LegacyProjectSpecialPathResource.Id.SharedManaged);
      return new LegacyProjectSpecialPathProjectManagedResource(Guid.Parse(Locator.LibraryLocation));
    }
    return base.GetRequiredSpecialPathResource();
  }
}

public class GeoDataSourceReference : DataSourceReference {
  /// <summary>
  /// Geo references never resolve to a document.
  /// </summary>
  internal override Document GetExistingDocumentFrom(IDataSourceDocumentMapper documentMapper) => null;
}

internal class DataSourceTableEntry {
  public String LocString;
  public ContentTypeHandler TypeHandler;
  private String revisionString;
  public String RendererIdString;
  /// <summary>
  /// Returns a value only when access info exists and reports a last content size. For example, a
  /// size of 2048 gives new ContentIdentifier(2048); otherwise the result is null.
  /// </summary>
  public ContentIdentifier? IdentifierForExpectedContent {
    get {
      if (accessInfo == null) return default;
      var fileSize = accessInfo.LastContentSize;
      if (!fileSize.HasValue) return default;
      return new ContentIdentifier(fileSize.Value);
    }
  }
       
  private DocumentAccessInfo accessInfo = null;
  internal LegacyProjectSpecialPathResource SpecialPathResource = null;

  public DataSourceTableEntry(String loc, ContentTypeHandler typeHandler, String literalAccessInfo, String rev, String rend){
    this.LocString = loc;
    this.TypeHandler = typeHandler;
    // A null or empty access string leaves accessInfo null, which makes
    // IdentifierForExpectedContent return null.
    if(literalAccessInfo != null && literalAccessInfo.Length != 0){
      this.accessInfo = new DocumentAccessInfo(literalAccessInfo);
    }
    this.revisionString = rev;
    this.RendererIdString = rend;
  }
}

#endregion DataSource handling
}
