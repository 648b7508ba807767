using System.Collections.Generic;
using RENVETIX.ElsaTia.CoreFramework.Model;

namespace RENVETIX.ElsaTia.CoreFramework.Definitions
{
    /// <summary>
    /// Object-to-object relation through junction objects, each of which holds a many-to-one
    /// relation to either side.
    /// </summary>
    public interface IManyToManyRelationDefinition : IRelationDefinition
    {
        /// <summary>
        /// Class definition of the junction objects.
        /// </summary>
        ClassDefinition JunctionClass { get; }

        /// <summary>
        /// The junction's relation to the object that owns this relation.
        /// </summary>
        IManyToOneRelationDefinition JunctionToLocalRelation { get; }

        /// <summary>
        /// The junction's relation to the related object.
        /// </summary>
        IManyToOneRelationDefinition JunctionToRelatedRelation { get; }

        /// <summary>
        /// The same relation seen from the related class; null when that class keeps no collection.
        /// </summary>
        IManyToManyRelationDefinition RelatedRelation { get; }

        /// <summary>
        /// The objects related to <paramref name="object"/>.
        /// </summary>
        IEnumerable<IModelObject> GetRelatedObjects(IModelObject @object);
    }

    /// <summary>
    /// Many-to-many relation from <typeparamref name="TObject"/> through
    /// <typeparamref name="TJunction"/> to <typeparamref name="TRelatedObject"/>, with typed access.
    /// </summary>
    public interface IManyToManyRelationDefinition<TObject, TJunction, TRelatedObject> : IManyToManyRelationDefinition
        where TObject : PropertyObject, IModelObject
        where TJunction : PropertyObject, IModelObject
        where TRelatedObject : PropertyObject, IModelObject
    {
        /// <summary>
        /// The junction's typed relation to the owning object.
        /// </summary>
        new IManyToOneRelationDefinition<TJunction, TObject> JunctionToLocalRelation { get; }

        /// <summary>
        /// The junction's typed relation to the related object.
        /// </summary>
        new IManyToOneRelationDefinition<TJunction, TRelatedObject> JunctionToRelatedRelation { get; }

        /// <summary>
        /// The same relation seen from the related class; note the swapped type arguments.
        /// </summary>
        new IManyToManyRelationDefinition<TRelatedObject, TJunction, TObject> RelatedRelation { get; }

        /// <summary>
        /// The objects related to <paramref name="object"/>, typed.
        /// </summary>
        new IModelSet<TRelatedObject> GetRelatedObjects(IModelObject @object);

        /// <summary>
        /// The set of related objects of <paramref name="object"/>.
        /// </summary>
        ModelManyToManySet<TRelatedObject, TJunction, TObject> GetRelatedObjects(TObject @object);

        /// <summary>
        /// Creates the junction object linking <paramref name="object"/> to
        /// <paramref name="relatedObject"/>.
        /// </summary>
        TJunction CreateJunction(TObject @object, TRelatedObject relatedObject);
    }
}
