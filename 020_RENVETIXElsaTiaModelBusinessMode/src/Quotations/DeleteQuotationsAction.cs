/*
 * Deletes a set of quotations within a transaction. For each one it first marks the tags and memos
 * linking to it as changed, then removes its links and its network-view entries, and detaches it
 * from its layer. The quotation list is checked and copied when assigned. A static helper tells
 * whether a quotation would be left without links once a given set of links is gone.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Quotations
{
    public class DeleteQuotationsAction : ProjectBusinessAction<bool, NoExecuteParameters>
    {
        private Quotation[] _Quotations;

        public IEnumerable<Quotation> Quotations
        {
            get => this._Quotations;
            set
            {
                Contract.RequiresNotNull(value, nameof(value));
                Contract.CollectionMustContainValues(value, nameof(value));
                Contract.CollectionMayNotContainNulls(value, nameof(value));
                // Copied to an array so that later changes to the caller's sequence do not affect
                // the action. Every assignment clears validation results.
                this._Quotations = value.ToArray<Quotation>();
                this.ClearValidationResults();
            }
        }

        public DeleteQuotationsAction(ProjectSession projectSession, IEnumerable<Quotation> quotations)
          : base(projectSession)
        {
            this.Quotations = quotations;
        }

        protected override BusinessAction.TransactionRequirementEnum TransactionRequirement => BusinessAction.TransactionRequirementEnum.Requires;

        protected override void InternalCheckRules() => base.InternalCheckRules();

        protected override bool InternalExecute(BusinessAction<bool, NoExecuteParameters>.BusinessActionExecuteParameters executeParameters)
        {
            EntityDeleteHelper entityDeleteHelper = new EntityDeleteHelper(this.Session);
            foreach (Quotation quotation in this.Quotations)
            {
                // Reads the quotation's incoming links, so it is called before RemoveLinks.
                this.RecordTagMemoCodingModification(quotation);
                entityDeleteHelper.RemoveLinks(quotation);
                entityDeleteHelper.RemoveFromNetworkView(quotation, executeParameters.WorkUnit);
                this.Session.Project.RecordDocumentGroundingModification();
                // Quotations with no layer or source are unlinked but are not removed from any
                // layer list.
                if (quotation.Layer != null && quotation.Layer.Source != null)
                {
                    quotation.Layer.Source.RecordCodingModification();
                    quotation.Layer.Quotations.Remove(quotation);
                    quotation.Layer = null;
                }
            }
            // Returns true unconditionally once every quotation has been processed.
            return true;
        }

        private void RecordTagMemoCodingModification(Quotation quotation)
        {
            foreach (Link link in quotation.IncomingLinks.Where<Link>(l => l.SourceType == EntityType.Tag))
            {
                if (link.Source is Tag source)
                    source.RecordCodingModification();
            }
            foreach (Link link in quotation.IncomingLinks.Where<Link>(l => l.SourceType == EntityType.Memo))
            {
                if (link.Source is Memo source)
                    source.RecordCodingModification();
            }
        }

        public static bool QuotationBecomesFreeWithout(Quotation quotation, IEnumerable<Link> links)
        {
            // True only when links is non-empty and contains every incoming and outgoing link of
            // the quotation. For example, a quotation with incoming link a and no outgoing links
            // becomes free without {a, b}, but not without {b}. Null or empty links give false.
            return links != null && links.Any() && (!quotation.IncomingLinks.Except(links).Any() && !quotation.OutgoingLinks.Except(links).Any());
        }
    }
}
