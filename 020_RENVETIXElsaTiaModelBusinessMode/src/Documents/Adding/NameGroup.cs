/*
 * Holds the single-document items of one identifier group that share a name, and links them back
 * to that group. Adding a member records it, takes the first existing medium found, adopts the
 * member's media content type when one is set, and points the member at this group. Setting the
 * medium or the content type here updates the containing group's flag and type. The source
 * accessor and content identifier are read directly from the containing group.
 */
using System.Collections.Generic;
using System.Linq;
using NLog.Layouts;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding
{
  public class NameGroup
  {
    public readonly IdentifierGroupWorkItem ContainingGroup;
    public readonly List< SingleDocumentWorkItem > Members = new List< SingleDocumentWorkItem >();
    public readonly string Name;

    public Medium ExistingMedium
    {
      get => _ExistingMedium;
      set
      {
        _ExistingMedium = value;
        // The container's flag reflects whichever name group had its medium set last.
        ContainingGroup.HasExistingMedium = value != null;
      }
    }

    private Medium _ExistingMedium;

    public MediaContentType MediaContentType
    {
      get => _MediaContentType;
      set
      {
        _MediaContentType = value;
        // The container adopts a type only while it still has none, so the first name group with a
        // type decides it.
        if( value != MediaContentType.None && ContainingGroup.MediaContentType == MediaContentType.None)
        {
          ContainingGroup.MediaContentType = value;
        }
      }
    }  
    
    public MediaAccessor TargetMediaAccessor { get; set; }
    public Medium TargetMedium => TargetMediaAccessor?.Medium;

    public MediaAccessor SourceMediaAccessor => ContainingGroup.SourceMediaAccessor;
    public ContentIdentifier RequestedContentIdentifier => ContainingGroup.RequestedFileContentIdentifier;

    private MediaContentType _MediaContentType;

    public NameGroup( string name, IdentifierGroupWorkItem containingGroup )
    {
      Name = name;
      ContainingGroup = containingGroup;
    }

    public void Add( SingleDocumentWorkItem member )
    {
      Members.Add( member );
      if( member.ExistingMedium != null &&  ExistingMedium == null )
      {
        ExistingMedium = member.ExistingMedium;
      }

      if( member.MediaContentType != MediaContentType.None )
      {
        MediaContentType = member.MediaContentType;
      }
      // Assigned after the checks above, because once it is set the member's ExistingMedium and
      // MediaContentType read from this group instead of from its own fields.
      member.ContainingGoup = this;
    }


    /// <summary>
    /// Also true for a group with no members, since All over an empty list is true.
    /// </summary>
    internal bool IsUnprocessed()
    {
      return Members.All( member => member.Status == Status.Unprocessed );
    }
  }
}
