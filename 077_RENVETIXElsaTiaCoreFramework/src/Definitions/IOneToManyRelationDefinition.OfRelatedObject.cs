/*
 * Types only the related end: lookup still accepts any IModelObject but returns an IModelSet of
 * the related type.
 */
using RENVETIX.ElsaTia.CoreFramework.Model;

namespace RENVETIX.ElsaTia.CoreFramework.Definitions
{
    public interface IOneToManyRelationDefinition<TRelatedObject> : IOneToManyRelationDefinition
        where TRelatedObject : PropertyObject, IModelObject
    {
        public IModelSet<TRelatedObject> GetRelatedObjects(IModelObject @object);
    }
}
