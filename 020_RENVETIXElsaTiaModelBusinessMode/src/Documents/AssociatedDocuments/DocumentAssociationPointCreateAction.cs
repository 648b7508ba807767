/*
 * Adds a new point (a LocationTableRow) to an existing document association inside a required
 * transaction. The rules need an association and a template point whose entry documents match the
 * association's related documents. Executing copies each template entry's location and document
 * into a fresh row named by DesiredName, with the current user set in both user slots, and appends
 * it to the association.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using System;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.MediaModel;
using System.Linq;
using RENVETIX.ElsaTia.Model.BusinessModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.AssociatedDocuments
{
    public class DocumentAssociationPointCreateAction : ProjectBusinessAction<LocationTableRow, NoExecuteParameters>
    {
        private LocationTable Association;
        private LocationTableRow _AssociationPoint;
        public LocationTableRow AssociationPoint { 
            get => _AssociationPoint;
            // Changing the template point drops earlier validation results so the rules run again.
            set { 
            _AssociationPoint = value;
            ClearValidationResults();
        } }
        /// <summary>
        /// A public field that neither resets validation nor is checked by the rules, so the new
        /// row takes whatever it holds, null included.
        /// </summary>
        public string DesiredName;

        public DocumentAssociationPointCreateAction(ProjectSession projectSession, LocationTable association, LocationTableRow associationPoint)
            : base(projectSession)
        {
            this.Association = association;
            this.AssociationPoint = associationPoint;
        }

        protected override TransactionRequirementEnum TransactionRequirement
        {
            get { return TransactionRequirementEnum.Requires; }
        }

        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();

            // Checks run in order and stop at the first failure, so at most one of these errors is
            // added.
            if (Association == null)
            {
                ValidationErrors.Add(new NoAssociationError());
                return;
            }
            if (AssociationPoint == null)
            {
                ValidationErrors.Add(new NoAssociationPointError());
                return;
            }

            if (!IsPointValid())
            {
                ValidationErrors.Add(new InvalidPointError());
                return;
            }
        }

        protected override LocationTableRow InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            // The template's entries are copied into new entry objects, so the added row gets its
            // own entries rather than the template's.
            var associationPoint = new LocationTableRow(this.DesiredName, Session.CurrentUser, Session.CurrentUser);

            foreach (var entry in AssociationPoint.Entries)
                associationPoint.AddEntry(new LocationTableRowEntry(entry.Location, entry.Document));

            Association.AddRow(associationPoint);
            return associationPoint;
        }

        private Boolean IsPointValid()
        {
            if (Association == null || AssociationPoint == null)
                return false;

            var pointDocuments = AssociationPoint.Entries.Select(entry => entry.Document).ToArray();
            // Equal counts plus an empty set difference: related {A,B} with entries B,A passes,
            // while entries A,A or A,C leave B uncovered and fail.
            if (Association.RelatedDocuments.Count != pointDocuments.Length)
                return false;

            return !Association.RelatedDocuments.Except(pointDocuments).Any();
        }
    }
}
