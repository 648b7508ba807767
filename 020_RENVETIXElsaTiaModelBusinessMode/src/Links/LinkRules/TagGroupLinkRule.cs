/*
 * Governs adding a tag to a tag group. It adds one rule to the group-entity base: a smart tag
 * cannot join a group that its own term contains. CheckRules, CanLinkEntities and LinkEntities
 * each apply this smart-tag test as well as the base behaviour, so validation, the yes/no check
 * and the actual linking agree. The link itself only adds the tag to the group's explicit entries.
 */
using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules
{
    /// <summary>
    /// Link rule governing links between a tag and a tag group.
    /// </summary>
    internal sealed class TagGroupLinkRule : GroupEntityLinkRule<Tag, TagGroup>
    {
        /// <summary>
        /// Returns whatever the Add on the explicit entries reports. The relation type, author,
        /// owner and parameters are not used here.
        /// </summary>
        protected override bool LinkEntities(Tag item, TagGroup group, Project project,
            RelationType relationType, User author, User owner, Parameters parameters)
        {
            return group.ExplicitEntries.Add(item);
        }

        /// <inheritdoc />
        public override UiString UndoTitle => UiStringExtensions.UiString(I18N.I18N.UiStrings.TagGroupLinkRule__get_UndoTitle);

        /// <summary>
        /// A base result of CannotLink is returned unchanged. Any other base result is replaced by
        /// CanLink, unless the smart-tag rule blocks the pair.
        /// </summary>
        public override CheckResult CheckRules(IValidationClient client, Entity sourceEntity, Entity targetEntity, Project project, RelationType relationType, Parameters parameters)
        {
            CheckResult result = base.CheckRules(client, sourceEntity, targetEntity, project, relationType, parameters);
            if (result == CheckResult.CannotLink)
            {
                return result;
            }
            if (SmartTagContainsGroup(sourceEntity, targetEntity))
            {
                return CheckResult.CannotLink;
            }
            return CheckResult.CanLink;
        }

        /// <inheritdoc />
        protected internal override bool CanLinkEntities(Entity sourceEntity, Entity targetEntity, Project project, RelationType relationType,
            bool ignoreRelationType, Parameters parameters)
        {
            // The base check runs first, and the smart-tag test is reached only when the base
            // allows the link.
            bool result = base.CanLinkEntities(sourceEntity, targetEntity, project, relationType, ignoreRelationType, parameters);
            if (!result)
            {
                return result;
            }
            return !SmartTagContainsGroup(sourceEntity, targetEntity);
        }

        /// <summary>
        /// Returns true only when item is a smart Tag and groupItem is a TagGroup that the tag's
        /// term contains. Every other combination returns false and leaves the decision to the base
        /// rules.
        /// </summary>
        private bool SmartTagContainsGroup(Entity item, Entity groupItem)
        {
            if (!(item is Tag tag))
            {
                return false;
            }
            if (!tag.IsSmart)
            {
                return false;
            }
            if (!(groupItem is TagGroup group))
            {
                return false;
            }
            return tag.GetTerm().Contains(group);
        }

        /// <inheritdoc />
        public override bool LinkEntities(Entity sourceEntity, Entity targetEntity, Project project, RelationType relationType, User author, User owner, Parameters parameters)
        {
            Contract.RequiresNotNull(sourceEntity, nameof(sourceEntity));
            Contract.RequiresNotNull(targetEntity, nameof(targetEntity));
            Contract.RequiresNotNull(project, nameof(project));
            Contract.RequiresNotNull(author, nameof(author));
            Contract.RequiresNotNull(owner, nameof(owner));
            // The smart-tag test runs before the base link, so a blocked pair returns false and
            // nothing is linked.
            if (SmartTagContainsGroup(sourceEntity, targetEntity))
            {
                return false;
            }
            return base.LinkEntities(sourceEntity, targetEntity, project, relationType, author, owner, parameters);
        }
    }
}
