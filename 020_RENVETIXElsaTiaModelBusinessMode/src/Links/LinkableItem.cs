/*
 * Abstract base for an item that can become one end of a link. It carries an internal link-kind
 * key and an optional, settable variable value. Subclasses supply the display name, the entity
 * type, the tag effective type and access to the entity.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using System;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links
{
    public abstract class LinkableItem
    {
        /// <summary>
        /// Always wraps the entity as an ExistingEntityLinkableItem, which derives the key from the
        /// entity's kind.
        /// </summary>
        public static LinkableItem FromEntity(Entity entity)
        {
            Contract.RequiresNotNull(entity, nameof(entity));
            return new ExistingEntityLinkableItem(entity);
        }

        internal LinkKindKey LinkKindKey { get; }

        public VariableValueHolder VariableValue { get; set; }

        /// <summary>
        /// Because the constructor is internal, only classes in this assembly can derive from this
        /// type. The key must not be null, while the variable value may be null.
        /// </summary>
        internal LinkableItem(LinkKindKey linkKindKey, VariableValueHolder variableValue = null)
        {
            Contract.RequiresNotNull(linkKindKey, nameof(linkKindKey));
            VariableValue = variableValue;
            LinkKindKey = linkKindKey;
        }

        public abstract string DisplayName { get; }

        public abstract Entity GetExistingEntity();
        public abstract Entity GetOrCreateEntity();
        public abstract Type GetEntityType();
        public abstract EffectiveType? TagEffectiveType { get; }
    }
}
