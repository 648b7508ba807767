using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.CoreModel.ChangeLog.Properties;

namespace RENVETIX.ElsaTia.Model.Definitions;

/// <summary>
/// Definition of the change log kind. Its ids point to the entries that record creation and last
/// modification.
/// </summary>
public class ChangeLogDefinition : ProjectLibraryObjectDefinition
{
    /// <summary>
    /// Already typed as AtlasModelDefinition by the base class, so no cast is needed here.
    /// </summary>
    public new AtlasModelDefinition Model => base.Model;
    public ProjectLibraryObjectDefinition BaseClass { get; }
    public CreationEntryIdPropertyDefinition CreationEntryIdProperty { get; }
    public LastModificationEntryIdPropertyDefinition LastModificationEntryIdProperty { get; }
    /// <summary>
    /// Relations have private setters, so they can be assigned inside this class after
    /// construction; properties cannot.
    /// </summary>
    public ChangeLogEntriesRelationDefinition ChangeLogEntriesRelation { get; private set; }
    public CreationEntryRelationDefinition CreationEntryRelation { get; private set; }
    public LastModificationEntryRelationDefinition LastModificationEntryRelation { get; private set; }
}
