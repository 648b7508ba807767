/*
 * Groups several single-document work items that share one content identifier, splitting them by
 * display name into NameGroup objects. The constructor copies file attributes, status and the
 * linked flag from the first item, then builds the name groups, which register themselves on each
 * member. Status, error and warning changes fan out from this group to every contained single
 * item, and the media content type is pushed down to each name group. ReplaceDocument and
 * StoreComments likewise write the same value into every member.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding
{
  public class IdentifierGroupWorkItem : AddDocumentWorkItem
  {
    public readonly IReadOnlyCollection<NameGroup> NameGoups;

    public bool ImportLinked { get; }

    /// <summary>
    /// Flattens the members of all name groups into a new array, so callers iterate over a
    /// snapshot.
    /// </summary>
    public IReadOnlyCollection<SingleDocumentWorkItem> AllContainedSingleItems()
    {
      return
        NameGoups.SelectMany(nameGroup => nameGroup.Members)
          .ToArray();
    }

    public override MediaContentType MediaContentType
    {
      get => base.MediaContentType;

      set
      {
        base.MediaContentType = value;
        // The base value is set first, so when a name group's setter looks at the container it
        // already sees the new type and does not call back into this setter.
        foreach (var nameGroup in NameGoups)
        {
          if (nameGroup.MediaContentType != value)
            nameGroup.MediaContentType = value;
        }
      }
    }

    public override Status Status
    {
      get => base.Status;
      set
      {
        base.Status = value;
        foreach (var item in AllContainedSingleItems())
        {
          item.Status = value;
        }
      }
    }

    /// <summary>
    /// Members receive BaseAddError rather than AddError, because their AddError would copy the
    /// text back to this group a second time.
    /// </summary>
    public override void AddError( UiString txt )
    {
      BaseAddError(txt);
      HasErrors = true;
      foreach (var item in AllContainedSingleItems())
      {
        item.BaseAddError(txt);
      }
    }

    public override void AddWarning( UiString txt )
    {
      BaseAddWarning(txt);
      foreach (var item in AllContainedSingleItems())
      {
        item.BaseAddWarning(txt);
      }
    }

    /// <summary>
    /// items must hold at least one element; an empty list throws at items[0].
    /// </summary>
    public IdentifierGroupWorkItem(ContentIdentifier contentIdentifier, List<SingleDocumentWorkItem> items )
    {
      var firstItem = items[0];
      base.Status = firstItem.Status;

      TakeRequestedFileAttributesFrom(firstItem);
      ContentsFilePath = firstItem.ContentsFilePath;
      ProposedMediaContentTypes = firstItem.ProposedMediaContentTypes;
      RequestedFileContentIdentifier = contentIdentifier;
      ImportLinked = firstItem.ImportLinked;
      var nameGs = new Dictionary<string, NameGroup>();
      NameGoups = nameGs.Values.ToArray();
      foreach (var singleDocument in items)
      {
        // The name is PreferredName with the requested extension appended when it is missing, else
        // the source medium's name, else GroupingName. For example, "Report" with ".pdf" becomes
        // "Report.pdf", while "report.PDF" stays as it is because the comparison ignores case.
        string name;
        if( !string.IsNullOrEmpty( singleDocument.PreferredName))
        {
          name = singleDocument.PreferredName;
          var extension = singleDocument.RequestedFileExtension;
          if( extension != null && name.Length > extension.Length && !name.EndsWith( extension, System.StringComparison.InvariantCultureIgnoreCase ) )
          {
            name += extension;
          }
        }
        else if ( singleDocument.SourceMediaAccessor is not null)
        {
          name = singleDocument.SourceMediaAccessor.Medium.Name ?? string.Empty;
        }
        else
        {
          name = singleDocument.GroupingName;
        }
        
        // Members with equal names share one NameGroup; the dictionary compares keys
        // case-sensitively, so "A.pdf" and "a.pdf" form two groups.
        if( !nameGs.TryGetValue( name, out NameGroup nameG))
        {
          nameG = new NameGroup( name, this);
          nameGs[name] = nameG;
        }
        nameG.Add( singleDocument );
      }
      NameGoups = nameGs.Values.ToArray();

      // Using the public property rather than base also pushes the medium's type down to every
      // name group.
      if( SourceMediaAccessor != null )
        MediaContentType = SourceMediaAccessor.Medium.MediaType;
    }

    /// <summary>
    /// Gives the group and every member the same new path and one shared identifier computed from
    /// that file.
    /// </summary>
    public void ReplaceDocument(string filename)
    {
      RequestedFilePath = filename;
      var cid = new ContentIdentifier(filename);
      RequestedFileContentIdentifier = cid;

      foreach (var nameGroup in this.NameGoups)
      {
        foreach ( var singleDocument in nameGroup.Members )
        {
          singleDocument.RequestedFilePath = filename;
          singleDocument.RequestedFileContentIdentifier = cid;
        }
      }
    }

    public void StoreComments(List<BusinessFramework.Text.RichText.Internal.CommentInfo> comments)
    {
      foreach (var nameGroup in this.NameGoups)
      {
        foreach (var singleDocument in nameGroup.Members)
        {
          singleDocument.ImportedComments = comments;
        }
      }
    }
  }
}
