using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.CoreModel.ChangeLogEntry.Properties;

namespace RENVETIX.ElsaTia.Model.Definitions;

/// <summary>
/// Definition of one change log entry, which records an author, an entry type and a timestamp
/// within a log.
/// </summary>
public class ChangeLogEntryDefinition : ProjectLibraryObjectDefinition
{
    public new AtlasModelDefinition Model => base.Model;
    public ProjectLibraryObjectDefinition BaseClass { get; }

    public AuthorIdPropertyDefinition AuthorIdProperty { get; }
    public ChangeLogEntryTypePropertyDefinition ChangeLogEntryTypeProperty { get; }
    public ChangeLogIdPropertyDefinition ChangeLogIdProperty { get; }
    public TimestampPropertyDefinition TimestampProperty { get; }
    /// <summary>
    /// Relations stay settable within the class, unlike the get-only properties.
    /// </summary>
    public AuthorRelationDefinition AuthorRelation { get; private set; }
    public ChangeLogRelationDefinition ChangeLogRelation { get; private set; }
}
