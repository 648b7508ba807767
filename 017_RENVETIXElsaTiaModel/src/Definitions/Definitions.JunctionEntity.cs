using RENVETIX.ElsaTia.CoreFramework.Definitions;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.Definitions;

/// <summary>
/// Base for link entities that join a group to one of its members; it adds no relations of its own.
/// </summary>
public class JunctionEntityDefinition : ProjectLibraryObjectDefinition
{
    public AtlasModelDefinition                    Model    => base.Model;
    public ProjectLibraryObjectDefinition          BaseClass{ get; }

    #region Override Methods
    /// <summary>
    /// Keeps the chain intact so derived definitions can wrap it and still run earlier steps.
    /// </summary>
    public override void FinalizeRelationsInitialization()
    {
        var baseRelationsInitializer = RelationsInitializer;
        RelationsInitializer = () =>
        {
            baseRelationsInitializer();
        };
    }

    /// <summary>
    /// Adds nothing to the map. Derived junctions register their own pair of relations.
    /// </summary>
    public override void FinalizeRelationInitialization(Dictionary<string, IRelationDefinition> relations)
    {
        var baseRelationsInitializer = RelationsInitializer;
        RelationsInitializer = () => { baseRelationsInitializer(); };
    }
    #endregion

    /// <summary>
    /// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.Internals.JunctionEntity"/> in <paramref name="model"/>, under the
    /// definition of its base class. Its relations are set up once every definition of the model exists.
    /// </summary>
    public JunctionEntityDefinition(AtlasModelDefinition model)
        : base(model, model.ProjectLibraryObject, typeof(RENVETIX.ElsaTia.Model.Internals.JunctionEntity))
    {
        BaseClass = model.ProjectLibraryObject;
        FinalizeRelationInitialization(OwnRelations);
    }

    /// <summary>
    /// For the definitions of the classes derived from <see cref="RENVETIX.ElsaTia.Model.Internals.JunctionEntity"/>.
    /// </summary>
    protected JunctionEntityDefinition(AtlasModelDefinition model, ProjectLibraryObjectDefinition baseClass, System.Type type)
        : base(model, baseClass, type)
    {
        BaseClass = baseClass;
    }
}
