/*
 * Defines the change-log kind directly under ProjectLibraryObject. Its two id properties are
 * registered at construction. Its three relations are deferred into RelationsInitializer and
 * created when the model runs InitializeRelations, after every definition exists.
 */
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.CoreModel.ChangeLog.Properties;

namespace RENVETIX.ElsaTia.Model.Definitions;

public class ChangeLogDefinition : ProjectLibraryObjectDefinition
{
    public new AtlasModelDefinition Model => base.Model;
    public ProjectLibraryObjectDefinition BaseClass { get; }
    public CreationEntryIdPropertyDefinition CreationEntryIdProperty { get; }
    public LastModificationEntryIdPropertyDefinition LastModificationEntryIdProperty { get; }
    /// <summary>
    /// These setters are private because the values are assigned inside the closure below. They
    /// stay null until the model runs the relation step.
    /// </summary>
    public ChangeLogEntriesRelationDefinition ChangeLogEntriesRelation { get; private set; }
    public CreationEntryRelationDefinition CreationEntryRelation { get; private set; }
    public LastModificationEntryRelationDefinition LastModificationEntryRelation { get; private set; }

    /// <summary>
    /// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.CoreModel.ChangeLog"/> in <paramref name="model"/>, under the
    /// definition of its base class. Its relations are set up once every definition of the model exists.
    /// </summary>
    public ChangeLogDefinition(AtlasModelDefinition model)
        : base(model, model.ProjectLibraryObject, typeof(RENVETIX.ElsaTia.Model.CoreModel.ChangeLog))
    {
        BaseClass = model.ProjectLibraryObject;
        OwnProperties.Add(CreationEntryIdProperty = new(this));
        OwnProperties.Add(LastModificationEntryIdProperty = new(this));

        // The previous step is captured so the new one runs it first. Assigning without calling it
        // would drop the steps set up by the base constructor.
        var baseRelationsInitializer = RelationsInitializer;
        var relations = OwnRelations;
        RelationsInitializer = () =>
        {
            baseRelationsInitializer();
            relations.Add(ChangeLogEntriesRelation = new(this));
            relations.Add(CreationEntryRelation = new(this));
            relations.Add(LastModificationEntryRelation = new(this));
        };
    }
}
