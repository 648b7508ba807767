/*
 * Base for a many-to-many relation between TObject and TRelatedObject that runs through junction
 * objects of type TJunction. The constructor ties the relation to class definitions whose types
 * match exactly. Subclasses supply the two many-to-one relations from the junction back to each
 * side, the reverse relation, junction creation and the typed set of related objects. Untyped
 * interface members forward to these typed ones, so callers that hold only
 * IManyToManyRelationDefinition reach the same definitions.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Collections;
using RENVETIX.ElsaTia.CoreFramework.Model;


namespace RENVETIX.ElsaTia.CoreFramework.Definitions
{
  public abstract class ManyToManyRelationDefinition<TObject, TJunction, TRelatedObject>
    : IManyToManyRelationDefinition<TObject, TJunction, TRelatedObject>
    where TObject   : PropertyObject, IModelObject
    where TJunction : PropertyObject, IModelObject
    where TRelatedObject : PropertyObject, IModelObject
  {

    public string Name { get; }
    public ClassDefinition Class { get; }
    public ClassDefinition JunctionClass { get; }
    public ClassDefinition RelatedClass { get; }

    IManyToOneRelationDefinition IManyToManyRelationDefinition.JunctionToLocalRelation => JunctionToLocalRelation;
    public abstract IManyToOneRelationDefinition<TJunction, TObject> JunctionToLocalRelation { get; }

    IManyToOneRelationDefinition IManyToManyRelationDefinition.JunctionToRelatedRelation => JunctionToRelatedRelation;
    public abstract IManyToOneRelationDefinition<TJunction, TRelatedObject> JunctionToRelatedRelation { get; }

    IManyToManyRelationDefinition IManyToManyRelationDefinition. RelatedRelation => RelatedRelation;
    public abstract IManyToManyRelationDefinition<TRelatedObject, TJunction, TObject> RelatedRelation { get; }

    public ManyToManyRelationDefinition(ClassDefinition @class, string name, ClassDefinition junctionClass,
      ClassDefinition relatedClass)
    {
      Contract.RequiresNotEmptyOrWhiteSpace(name, nameof(name));
      Contract.RequiresNotNull(@class, nameof(@class));
      Contract.RequiresNotNull(junctionClass, nameof(junctionClass));
      Contract.RequiresNotNull(relatedClass, nameof(relatedClass));

      // The check is exact type equality, so a definition for a subclass or base class of TObject
      // is rejected; the junction and related classes are checked the same way.
      if (@class.Type != typeof(TObject))
        throw new ArgumentOutOfRangeException(nameof(@class));

      if (junctionClass.Type != typeof(TJunction))
        throw new ArgumentOutOfRangeException(nameof(junctionClass));
      
      if (relatedClass.Type != typeof(TRelatedObject))
        throw new ArgumentOutOfRangeException(nameof(relatedClass));

      Name = name;
      Class = @class;
      JunctionClass = junctionClass;
      RelatedClass = relatedClass;
    }

    IEnumerable<IModelObject> IManyToManyRelationDefinition.GetRelatedObjects(IModelObject @object) => GetRelatedObjects(@object);

    public IModelSet<TRelatedObject> GetRelatedObjects(IModelObject @object)
    {
      Contract.RequiresNotNull(@object, nameof(@object));
      // A wrong runtime type throws ArgumentException. A matching object goes to the TObject
      // overload, which overload resolution prefers over this one, so there is no recursion.
      if(!(@object is TObject valueObject))
        throw new ArgumentException($"Expected argument to be of type {typeof(TObject).FullName} but argument was {@object.GetType().FullName}");
      return GetRelatedObjects(valueObject);
    }

    public abstract TJunction CreateJunction(TObject @object, TRelatedObject relatedObject);
    public abstract ModelManyToManySet<TRelatedObject, TJunction, TObject> GetRelatedObjects(TObject @object);

    public override string ToString()
    {
      // Example: class A, name Links, junction J and related B give "A.Links <<-- J -->> B".
      return $"{Class?.ClassName}.{Name} <<-- {typeof(TJunction).Name} -->> {typeof(TRelatedObject).Name}";
    }
  }
}
