/*
 * LinkableItem that wraps an entity which already exists. Both entity getters return that same
 * instance, so nothing is ever created. Its link-kind key sorts tags by their effective type and
 * all other entities by their runtime type. The display name is a quotation's full display name,
 * or Entity.Name for any other entity.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using System;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links
{
    public sealed class ExistingEntityLinkableItem : LinkableItem
    {
        public Entity Entity { get; }

        public override string DisplayName
        {
            get
            {
                if(Entity is Quotation quotation)
                {
                    return quotation.FullDisplayName;
                }
                else
                {
                    return Entity.Name;
                }
            }
        }

        public ExistingEntityLinkableItem(Entity entity, VariableValueHolder variableValue = null) : base(GetLinkKindKey(entity), variableValue)
        {
            Contract.RequiresNotNull(entity, nameof(entity));
            Entity = entity;
        }

        /// <summary>
        /// Static because it runs inside the base constructor call, before Entity is assigned. That
        /// is also why it checks for null itself: the constructor's own check comes later.
        /// </summary>
        private static LinkKindKey GetLinkKindKey(Entity entity)
        {
            Contract.RequiresNotNull(entity, nameof(entity));
            if (entity is Tag tag)
            {
                return new CodeTypeLinkKindKey(tag.EffectiveType);
            }
            else
            {
                // GetType gives the runtime type, so subclasses of an entity class get their own
                // key.
                return new TypeBasedLinkKindKey(entity.GetType());
            }
        }

        public override Entity GetExistingEntity()
        {
            return Entity;
        }

        public override Entity GetOrCreateEntity()
        {
            return Entity;
        }

        public override Type GetEntityType()
        {
            return Entity.GetType();
        }

        /// <summary>
        /// Null for any entity that isn't a tag.
        /// </summary>
        public override EffectiveType? TagEffectiveType => (Entity as Tag)?.EffectiveType;
    }
}
