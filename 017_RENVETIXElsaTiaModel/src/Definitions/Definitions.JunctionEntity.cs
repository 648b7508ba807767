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
}
