/*
 * A work item for one document to add, which can stand alone or belong to a NameGroup. Once
 * ContainingGoup is set, the existing medium, media content type and source accessor are read from
 * that group instead of from the item's own fields, and the content type is also written there.
 * Errors and warnings are copied to the group's identifier group as well. The constructor starts
 * each item as unprocessed with an empty comment list.
 */
using System.Collections.Generic;
using System.IO;
using RENVETIX.ElsaTia.BusinessFramework.Text.RichText.Internal;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding
{
  public class SingleDocumentWorkItem : AddDocumentWorkItem
  {
    public SingleDocumentWorkItem()
    {
      Status = Status.Unprocessed;
      ImportedComments = new List<CommentInfo>();
    }

    public string ProposedName { get; set; }
    public bool ImportLinked { get; set; }

    public override string RequestedFilePath
    {
      get => base.RequestedFilePath;
      set
      {
        base.RequestedFilePath = value;
        // Setting a path also derives ProposedName from the file name without its extension, so
        // "Scan.pdf" gives "Scan"; a different name must be set afterwards.
        if (RequestedFile != null)
        {
          ProposedName = Path.GetFileNameWithoutExtension(RequestedFile.Name);
        }
      }
    }


    public NameGroup ContainingGoup;

    private Medium _ExistingMedium;

    public Medium ExistingMedium
    {
      get
      {
        return ContainingGoup != null
          ? ContainingGoup.ExistingMedium
          : _ExistingMedium;
      }
      // Writes only the local field, which the getter ignores while the item belongs to a group.
      set => _ExistingMedium = value;
    }

    public override MediaAccessor SourceMediaAccessor => ContainingGoup != null ? ContainingGoup.SourceMediaAccessor : base.SourceMediaAccessor;

    public override bool HasExistingMedium => ExistingMedium != null;

    public Medium KnownMedium => ExistingMedium ?? SourceMediaAccessor?.Medium;

    public override MediaContentType MediaContentType
    {
      get { return ContainingGoup != null ? ContainingGoup.MediaContentType : base.MediaContentType; }

      set
      {
        if( ContainingGoup == null )
          base.MediaContentType = value;
        else
          ContainingGoup.MediaContentType = value;
      }
    }
    
    /// <summary>
    /// Prefers the validated identifier of the source medium's main access; without a source
    /// accessor it falls back to the requested file's identifier.
    /// </summary>
    public ContentIdentifier RequestedContentIdentifier => SourceMediaAccessor != null ? SourceMediaAccessor.GetMainAccess().ValidatedContentIdentifier() : RequestedFileContentIdentifier;

    public override void AddError( UiString txt )
    {
      BaseAddError(txt);
      HasErrors = true;
      // Calls BaseAddError on the identifier group rather than its AddError, which would copy the
      // text back to every member.
      ContainingGoup?.ContainingGroup.BaseAddError(txt);
    }

    public override void AddWarning( UiString txt )
    {
      BaseAddWarning(txt);
      ContainingGoup?.ContainingGroup.BaseAddWarning(txt);
    }
    
    public List<CommentInfo> ImportedComments { get; set; }
    public Medium TargetMedium => ContainingGoup?.TargetMedium;
    public string DocumentName { get; set; }
    public Document Document { get; set; }
    public string PreferredName { get; set; }

    public string RequestedFileExtension
    {
      get
      {
        // A medium's extension is normalized to start with a dot; with no source medium or an
        // empty extension, the inherited Extension value is used.
        var extension = SourceMediaAccessor?.Medium.FileExtension;
        if( !string.IsNullOrEmpty( extension ) )
        {
          extension = extension.FileExtensionWithDot();
        }
        else
        {
          extension = Extension;
        }
        return extension;
      }
    }
  }
}
