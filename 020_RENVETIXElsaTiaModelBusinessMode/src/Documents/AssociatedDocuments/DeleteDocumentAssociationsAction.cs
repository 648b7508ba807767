/*
 * Deletes a non-empty set of document associations from the current project inside a required
 * transaction. For each association it first detaches it from every related document's location
 * tables, then removes it from the project's list, and it reports true.
 */
using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.MediaModel;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.BusinessModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.AssociatedDocuments
{
    public class DeleteDocumentAssociationsAction : ProjectBusinessAction<Boolean, NoExecuteParameters>
    {
        /// <summary>
        /// An array copy taken in the setter, so later changes to the caller's sequence do not
        /// alter what gets deleted.
        /// </summary>
        private LocationTable[] _DocumentAssociations;
        public IEnumerable<LocationTable> DocumentAssociations
        {
            get { return _DocumentAssociations; }
            set
            {
                // Rejects a null, empty or null-containing sequence before copying it; a new set
                // also drops earlier validation results so the rules are checked again.
                value.MustNotBeNull().MustNotBeEmptyOrContainNulls();
                _DocumentAssociations = value.ToArray();
                ClearValidationResults();
            }
        }

        public DeleteDocumentAssociationsAction(ProjectSession projectSession, IEnumerable<LocationTable> locationTables)
            : base(projectSession)
        {
            DocumentAssociations = locationTables;
        }

        protected override TransactionRequirementEnum TransactionRequirement
        {
            get { return TransactionRequirementEnum.Requires; }
        }

        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();
        }

        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            foreach (var association in DocumentAssociations.ExceptNulls().ToArray())
            {
                // The related documents are copied first so the loop does not enumerate a
                // collection that the removals below might change.
                var documents = association.RelatedDocuments.ExceptNulls().ToArray();
                foreach (var document in documents)
                    document.LocationTables.Remove(association);
                Session.Project.LocationTables.Remove(association);
            }

            return true;
        }
    }
}
