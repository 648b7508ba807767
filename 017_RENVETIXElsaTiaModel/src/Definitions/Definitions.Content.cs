using RENVETIX.ElsaTia.CoreFramework.Definitions;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.Definitions;

/// <summary>
/// Definition for content items. It declares no relations, so both overrides only preserve the
/// chain.
/// </summary>
public class ContentDefinition : ProjectLibraryObjectDefinition
{
    public AtlasModelDefinition                    Model    => base.Model;
    public ProjectLibraryObjectDefinition          BaseClass{ get; }

    #region Override Methods
    /// <summary>
    /// Passes through to the earlier initializer so wrappers added later still run the base steps.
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
    /// Adds nothing to the map.
    /// </summary>
    public override void FinalizeRelationInitialization(Dictionary<string, IRelationDefinition> relations)
    {
        var baseRelationsInitializer = RelationsInitializer;
        RelationsInitializer = () => { baseRelationsInitializer(); };
    }
    #endregion

    /// <summary>
    /// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.MediaModel.Content"/> in <paramref name="model"/>, under the
    /// definition of its base class. Its relations are set up once every definition of the model exists.
    /// </summary>
    public ContentDefinition(AtlasModelDefinition model)
        : base(model, model.ProjectLibraryObject, typeof(RENVETIX.ElsaTia.Model.MediaModel.Content))
    {
        BaseClass = model.ProjectLibraryObject;
        FinalizeRelationInitialization(OwnRelations);
    }
}
