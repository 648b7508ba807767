using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.Model.Core;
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
    /// Whether the kind is abstract: at first that of its type; a variant kind (made from a definition
    /// of the same kind) sets it.
    /// </summary>
    public new bool IsAbstract { get; protected set; }

    /// <summary>
    /// The variant kinds made from this definition.
    /// </summary>
    public List<ProjectLibraryObjectDefinition> DerivedClasses { get; } = new List<ProjectLibraryObjectDefinition>();

    /// <summary>
    /// The writable registry behind <see cref="ClassDefinition.Properties"/>: this definition's own
    /// properties (not those of its base definitions).
    /// </summary>
    protected Dictionary<string, IPropertyDefinition> OwnProperties { get; }

    /// <summary>
    /// The writable registry behind <see cref="ClassDefinition.Relations"/>: this definition's own
    /// relations (not those of its base definitions).
    /// </summary>
    protected Dictionary<string, IRelationDefinition> OwnRelations { get; }

    /// <summary>
    /// The deferred step that sets up this definition's relations once every class of the model
    /// exists. Derived definitions wrap it (keeping the previous step first) instead of replacing it.
    /// </summary>
    protected Action RelationsInitializer { get; set; } = () => { };

    /// <summary>
    /// Further deferred steps for relations that reach into other definitions; they run after
    /// <see cref="RelationsInitializer"/>, in the order they were added.
    /// </summary>
    protected List<Action> BaseRelationsInitializers { get; } = new List<Action>();

    /// <summary>
    /// Creates the definition of <see cref="ProjectLibraryObject"/>, the root of every library
    /// object kind of <paramref name="model"/>.
    /// </summary>
    public ProjectLibraryObjectDefinition(AtlasModelDefinition model)
        : this(model, null, typeof(ProjectLibraryObject))
    {
        OwnProperties.Add(LibraryProperty = new LibraryPropertyDefinition(this));
    }

    /// <summary>
    /// For the definitions derived from this one: registers the kind <paramref name="type"/> of
    /// <paramref name="model"/> under <paramref name="baseClass"/>. The derived definition adds its
    /// own properties to <see cref="OwnProperties"/> and wraps <see cref="RelationsInitializer"/>
    /// for its relations.
    /// </summary>
    protected ProjectLibraryObjectDefinition(AtlasModelDefinition model, ProjectLibraryObjectDefinition baseClass, Type type)
        : base(model, baseClass, type, out var properties, out var relations, out var relationsInitializer)
    {
        BaseClass = baseClass;
        IsAbstract = type.IsAbstract;
        OwnProperties = properties;
        OwnRelations = relations;
        RelationsInitializer = relationsInitializer;
    }

    /// <summary>
    /// For a variant kind made from <paramref name="baseClass"/>: the same type under that
    /// definition.
    /// </summary>
    protected ProjectLibraryObjectDefinition(ProjectLibraryObjectDefinition baseClass)
        : this(baseClass.Model, baseClass, baseClass.Type)
    {
    }

    /// <summary>
    /// Runs the deferred relation steps. The model calls this once, after all of its definitions
    /// exist and before it finalizes them.
    /// </summary>
    internal void InitializeRelations()
    {
        RelationsInitializer();
        foreach (var initializer in BaseRelationsInitializers)
            initializer();
    }

    /// <summary>
    /// Wraps <see cref="RelationsInitializer"/> so that this definition takes over the relations of
    /// a base definition of the same kind. The base declares no relations, so it adds no step.
    /// </summary>
    public virtual void FinalizeRelationsInitialization()
    {
    }

    /// <summary>
    /// Wraps <see cref="RelationsInitializer"/> so that this definition creates its own relations
    /// (<see cref="InitializeRelations(Dictionary{string, IRelationDefinition}, Action)"/>) and
    /// registers them in <paramref name="relations"/>.
    /// </summary>
    public virtual void FinalizeRelationInitialization(Dictionary<string, IRelationDefinition> relations)
    {
        var baseRelationsInitializer = RelationsInitializer;
        RelationsInitializer = () => InitializeRelations(relations, baseRelationsInitializer);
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
