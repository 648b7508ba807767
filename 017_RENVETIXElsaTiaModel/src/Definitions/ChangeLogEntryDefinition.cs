/*
 * Defines the change-log-entry kind under ProjectLibraryObject. Four properties are registered at
 * construction, and two relations are deferred until the model's relation pass, following the same
 * two-phase pattern as the other definitions.
 */
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.CoreModel.ChangeLogEntry.Properties;

namespace RENVETIX.ElsaTia.Model.Definitions;

public class ChangeLogEntryDefinition : ProjectLibraryObjectDefinition
{
    public new AtlasModelDefinition Model => base.Model;
    public ProjectLibraryObjectDefinition BaseClass { get; }

    public AuthorIdPropertyDefinition AuthorIdProperty { get; }
    public ChangeLogEntryTypePropertyDefinition ChangeLogEntryTypeProperty { get; }
    public ChangeLogIdPropertyDefinition ChangeLogIdProperty { get; }
    public TimestampPropertyDefinition TimestampProperty { get; }
    public AuthorRelationDefinition AuthorRelation { get; private set; }
    public ChangeLogRelationDefinition ChangeLogRelation { get; private set; }

    /// <summary>
    /// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.CoreModel.ChangeLogEntry"/> in <paramref name="model"/>, under the
    /// definition of its base class. Its relations are set up once every definition of the model exists.
    /// </summary>
    public ChangeLogEntryDefinition(AtlasModelDefinition model)
        : base(model, model.ProjectLibraryObject, typeof(RENVETIX.ElsaTia.Model.CoreModel.ChangeLogEntry))
    {
        // Reads model.ProjectLibraryObject, which the model sets before constructing this
        // definition; the same value is passed to the base constructor above.
        BaseClass = model.ProjectLibraryObject;
        OwnProperties.Add(AuthorIdProperty = new(this));
        OwnProperties.Add(ChangeLogEntryTypeProperty = new(this));
        OwnProperties.Add(ChangeLogIdProperty = new(this));
        OwnProperties.Add(TimestampProperty = new(this));

        var baseRelationsInitializer = RelationsInitializer;
        var relations = OwnRelations;
        RelationsInitializer = () =>
        {
            // The captured base step runs first, so the relations of the definitions above are in
            // place before these two are added. The setters are private because the assignment
            // happens here during the model's relation pass, not in the constructor.
            baseRelationsInitializer();
            relations.Add(AuthorRelation = new(this));
            relations.Add(ChangeLogRelation = new(this));
        };
    }
}
