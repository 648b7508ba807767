using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.Core.ProjectLibraryObject.Properties;

namespace RENVETIX.ElsaTia.Model.Definitions;

/// <summary>
/// Shared base for the definitions of every library object kind in this model.
/// </summary>
public class ProjectLibraryObjectDefinition : ClassDefinition
{
    /// <summary>
    /// Throws InvalidCastException if the base model is not an AtlasModelDefinition.
    /// </summary>
    public new AtlasModelDefinition Model => (AtlasModelDefinition)base.Model;
    /// <summary>
    /// Derived definitions hide this with a more specific BaseClass type.
    /// </summary>
    public ClassDefinition BaseClass { get; }
    public LibraryPropertyDefinition LibraryProperty { get; }

    /// <summary>
    /// The deferred step that sets up this definition's relations once every class of the model
    /// exists. Derived definitions wrap it (keeping the previous step first) instead of replacing it.
    /// </summary>
    protected Action RelationsInitializer { get; set; } = () => { };

    /// <summary>
    /// Wraps <see cref="RelationsInitializer"/> so that this definition takes over the relations of
    /// a base definition of the same kind. The base declares no relations, so it adds no step.
    /// </summary>
    public virtual void FinalizeRelationsInitialization()
    {
    }

    /// <summary>
    /// Wraps <see cref="RelationsInitializer"/> so that this definition creates its own relations
    /// and registers them in <paramref name="relations"/>. The base declares no relations, so it adds
    /// no step.
    /// </summary>
    public virtual void FinalizeRelationInitialization(Dictionary<string, IRelationDefinition> relations)
    {
    }

    /// <summary>
    /// Creates this definition's relations and registers them in <paramref name="relations"/>, after
    /// <paramref name="baseRelationsInitializer"/> has set up those of the definitions above it. The
    /// base declares no relations of its own, so it only runs the earlier step.
    /// </summary>
    protected virtual void InitializeRelations(Dictionary<string, IRelationDefinition> relations, Action baseRelationsInitializer)
    {
        baseRelationsInitializer();
    }
}
