/*
 * Links a Tag to a Quotation under the Coding relation category, and serves as the shared base of
 * the variable and variable-value rules. Callers either ask whether a link already exists, which
 * goes through GetExistingLink and the inherited GetExistingLinkWorker, or create one through
 * LinkTagToQuotation. With icr set, creation works directly on links owned by the given owner and
 * updates the modification records itself. Otherwise it hands off to the inherited LinkEntities
 * with freshly built Parameters.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using System;
using System.Linq;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules
{
    internal abstract class CodeQuotationLinkRule : QuotationTargetLinkRule<Tag>, ICodeQuotationLinkRule
    {
        protected override RelationCategory RelationCategory => RelationCategory.Coding;

        /// <summary>
        /// Used as the fallback when no explicit relation type is given, as in the icr path of
        /// LinkTagToQuotation.
        /// </summary>
        internal override RelationType GetDefaultRelationType(Project project) => project.CodeQuotationRelationType;

        public override UiString UndoTitle => UiStrings.Global__Coding.UiString();

        /// <summary>
        /// Only the link lookup decides the answer; when ForeInterCoderReliability is set, a link
        /// owned by a user other than CurrentUser does not count as linked.
        /// </summary>
        bool ICodeQuotationLinkRule.AreEntitiesLinked(Tag sourceEntity, Quotation targetEntity, LinkRule.Parameters parameters)
        {
            Contract.RequiresNotNull(sourceEntity, nameof(sourceEntity));
            Contract.RequiresNotNull(targetEntity, nameof(targetEntity));
            Contract.RequiresNotNull(parameters, nameof(parameters));

            return GetExistingLink(sourceEntity, targetEntity, parameters) != null;
        }

        protected override Link GetExistingLink(Tag sourceEntity, Quotation targetEntity, LinkRule.Parameters parameters)
        {
            // Stays null unless ForeInterCoderReliability is set, in which case only links owned
            // by parameters.CurrentUser are matched.
            Predicate<Link> icrPredicate = null;
            if (parameters.ForeInterCoderReliability)
            {
                icrPredicate = link => link.Owner == parameters.CurrentUser;
            }

            return GetExistingLinkWorker(sourceEntity, targetEntity, icrPredicate);
        }

        /// <summary>
        /// workUnit and relationType are not checked and may be null; a targetEntity that is not a
        /// Quotation makes the cast below throw InvalidCastException.
        /// </summary>
        public bool LinkTagToQuotation(Tag tag, Entity targetEntity, ProjectSession session,
            WorkUnit workUnit, bool icr, RelationType relationType, User linkAuthor, User linkOwner)
        {
            Contract.RequiresNotNull(tag, nameof(tag));
            Contract.RequiresNotNull(targetEntity, nameof(targetEntity));
            Contract.RequiresNotNull(session, nameof(session));
            Contract.RequiresNotNull(linkAuthor, nameof(linkAuthor));
            Contract.RequiresNotNull(linkOwner, nameof(linkOwner));

            // The cast makes overload resolution pick the private Quotation overload, so this call
            // does not recurse into itself.
            return LinkTagToQuotation(tag, (Quotation)targetEntity, session, workUnit, icr, relationType, linkAuthor, linkOwner);
        }

        private bool LinkTagToQuotation(Tag sourceEntity, Quotation targetEntity, ProjectSession session, 
            WorkUnit workUnit, bool icr, RelationType relationType, User linkAuthor, User linkOwner)
        {
            if (icr)
            {
                // Matches by linkOwner rather than the current user, so each owner keeps a
                // separate link between the same tag and quotation.
                var link = GetExistingLink(sourceEntity, targetEntity, linkOwner);
                if (link == null)
                {
                    // The link is created directly instead of through LinkEntities, so the coding,
                    // quotation density and tag frequency records are updated here by hand.
                    RelationType actualRelationType = relationType ?? GetDefaultRelationType(session.Project);
                    Link.CreateCodeQuotationLink(session.Project, sourceEntity, targetEntity, actualRelationType, linkAuthor, linkOwner);
                    sourceEntity.RecordCodingModification();
                    targetEntity.RecordCodingModification();
                    session.Project.RecordQuotationDensityModification();
                    session.Project.RecordTagFrequencyModification();
                    return true;
                }

                // An existing link is kept; its relation type changes only for a non-null,
                // different one, and the result is true either way.
                if (relationType != null && link.RelationType != relationType)
                {
                    link.RelationType = relationType;
                    link.RecordModification(linkAuthor);
                }

                return true;
            }

            // Non-icr path: Item2 of the tuple returned by LinkEntities is the result.
            return LinkEntities(LinkableItem.FromEntity(sourceEntity), LinkableItem.FromEntity(targetEntity), sourceEntity, targetEntity,
                session.Project, relationType, linkAuthor, linkOwner, 
                new LinkRule.Parameters(session, linkOwner, false, workUnit)).Item2;
        }

        private Link GetExistingLink(Tag tag, Quotation quotation, User owner)
        {
            // Returns the first outgoing link that points to this quotation and is owned by owner,
            // or null.
            return tag.OutgoingLinks.FirstOrDefault(l => l.Target != null && l.Target == quotation && l.Owner == owner);
        }
    }
}
