/*
 * Most strongly typed one-to-many relation definition: both ends are typed, the inverse side is a
 * many-to-one definition with the type arguments swapped, and lookup returns a ModelOneToManySet.
 */
using RENVETIX.ElsaTia.CoreFramework.Model;

namespace RENVETIX.ElsaTia.CoreFramework.Definitions
{
    public interface IOneToManyRelationDefinition<TObject, TRelatedObject> : IOneToManyRelationDefinition<TRelatedObject>
        where TObject : PropertyObject, IModelObject
        where TRelatedObject : PropertyObject, IModelObject
    {
        IManyToOneRelationDefinition<TRelatedObject, TObject> RelatedRelation { get; }

        ModelOneToManySet<TRelatedObject, TObject> GetRelatedObjects(TObject @object);
    }
}
