/*
 * Untyped base of the one-to-many relation definitions: the inverse is a plain many-to-one
 * definition and lookup yields IModelObject items.
 */
using RENVETIX.ElsaTia.CoreFramework.Model;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.CoreFramework.Definitions
{
    public interface IOneToManyRelationDefinition : IRelationDefinition, IMemberDefinition
    {
        IManyToOneRelationDefinition RelatedRelation { get; }

        IEnumerable<IModelObject> GetRelatedObjects(IModelObject @object);
    }
}
