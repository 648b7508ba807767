/*
 * Governs links from a tag to a quotation. In inter-coder reliability mode, several users can each
 * hold their own link between the same tag and quotation, and lookups of an existing link are
 * narrowed to one owner. LinkTagToQuotation checks its arguments and casts the target to
 * Quotation. In that mode it creates or updates the owner's link directly and records the coding
 * and project changes. Otherwise it passes the request to the general LinkEntities path with that
 * mode switched off.
 */
using System;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules
{
    /// <summary>
    /// Link rule governing links between a tag and a quotation.
    /// </summary>
    internal sealed class TagQuotationLinkRule : QuotationTargetLinkRule<Tag>
    {
        protected override RelationCategory RelationCategory => RelationCategory.TagQuotation;

        internal override RelationType GetDefaultRelationType(Project project)
        {
            return project.TagQuotationRelationType;
        }

        public override UiString UndoTitle => UiStringExtensions.UiString(I18N.I18N.UiStrings.TagQuotationLinkRule__get_UndoTitle);

        protected override Link GetExistingLink(Entity sourceEntity, Entity targetEntity, Parameters parameters)
        {
            // The filter stays null outside inter-coder reliability mode. In that mode, only links
            // owned by the current user match, so another coder's link is not taken as the
            // existing one.
            Predicate<Link> ownerFilter = null;
            if (parameters.ForeInterCoderReliability)
            {
                ownerFilter = (Link link) => link.Owner == parameters.CurrentUser;
            }
            return this.GetExistingLinkWorker(sourceEntity, targetEntity, ownerFilter);
        }

        public bool LinkTagToQuotation(
            Tag tag, Entity targetEntity, Project project,
            bool icr, RelationType relationType, User linkAuthor, User linkOwner)
        {
            Contract.RequiresNotNull(tag, nameof(tag));
            Contract.RequiresNotNull(targetEntity, nameof(targetEntity));
            Contract.RequiresNotNull(project, nameof(project));
            Contract.RequiresNotNull(linkAuthor, nameof(linkAuthor));
            Contract.RequiresNotNull(linkOwner, nameof(linkOwner));

            // The cast throws InvalidCastException when targetEntity is not a Quotation.
            return this.LinkTagToQuotation(
                tag, (Quotation)targetEntity, project, icr, relationType, linkAuthor, linkOwner);
        }

        private bool LinkTagToQuotation(
            Tag sourceEntity, Quotation targetEntity, Project project,
            bool icr, RelationType relationType, User linkAuthor, User linkOwner)
        {
            // Inter-coder reliability mode is handled here without the base linking path, and the
            // lookup is limited to links owned by linkOwner.
            if (icr)
            {
                Link existingLink = this.GetExistingLink(sourceEntity, targetEntity, linkOwner);
                // When this owner has no link yet, a new one is created with the given relation
                // type or, if none is given, the project default. The tag and the quotation are
                // marked as changed, and quotation density and tag frequency modifications are
                // recorded before the link is added.
                if (existingLink == null)
                {
                    // Perform the link
                    Link link = new Link(
                        relationType ?? this.GetDefaultRelationType(project),
                        sourceEntity, targetEntity, linkAuthor, linkOwner);
                    sourceEntity.RecordCodingModification();
                    targetEntity.RecordCodingModification();
                    project.RecordQuotationDensityModification();
                    project.RecordTagFrequencyModification();
                    project.AddLink(link);
                    return true;
                }
                // An existing link keeps its relation type unless a different, non-null type is
                // given. The call returns true either way, so true does not mean a new link was
                // created.
                if ((relationType != null) && (existingLink.RelationType != relationType))
                {
                    existingLink.RelationType = relationType;
                    existingLink.RecordModification(linkAuthor);
                }
                return true;
            }
            // Outside inter-coder reliability mode the base LinkEntities path is used, with
            // linkOwner as the current user and the mode flag set to false.
            return this.LinkEntities(sourceEntity, targetEntity, project, relationType, linkAuthor, linkOwner,
                new Parameters { CurrentUser = linkOwner, ForeInterCoderReliability = false });
        }

        private Link GetExistingLink(Tag tag, Quotation quotation, User owner)
        {
            // Returns the first outgoing link of the tag that targets this same quotation and
            // belongs to owner, or null when there is none.
            return tag.OutgoingLinks.FirstOrDefault(l => l.Target is Quotation && l.Target == quotation && l.Owner == owner);
        }
    }
}
