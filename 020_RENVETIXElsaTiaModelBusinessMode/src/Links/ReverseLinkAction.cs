/*
 * Business action that reverses a link's direction inside a required transaction. Validation
 * accepts only quotation-to-quotation and tag-to-tag links, and it warns when such a link's
 * relation type is symmetric. Any other link gets LinkNotReversibleError. Execution returns the
 * result of Link.Flip.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links {
    public class ReverseLinkAction : ProjectBusinessAction<bool, NoExecuteParameters> {
        private Link _Link;

        public Link Link {
            get { return _Link; }
            set {
                Contract.RequiresNotNull(value, "value");
                // Results are cleared only when a different link is assigned, so setting the same
                // link again keeps the earlier results.
                bool differenceFound = (_Link != value);
                _Link = value;
                if (differenceFound)
                    ClearValidationResults();
            }
        }

        public ReverseLinkAction(ProjectSession projectSession, Link link)
            : base(projectSession) {
            // Assigning through the property means a null link is rejected here too.
            Link = link;
        }

        protected override TransactionRequirementEnum TransactionRequirement {
            get { return TransactionRequirementEnum.Requires; }
        }

        protected override void InternalCheckRules() {
            base.InternalCheckRules();

            // The first matching pair returns early; a tag-to-quotation link matches neither pair
            // and gets the error.
            if (IsLinkValid(EntityType.Quotation, EntityType.Quotation, true))
                return;

            if (IsLinkValid(EntityType.Tag, EntityType.Tag, true))
                return;

            ValidationErrors.Add(new LinkNotReversibleError());
        }

        private bool IsLinkValid(EntityType sourceType, EntityType targetType, bool warnIfSymmetric) {
            if (Link.Source == null)
                return false;
            if (Link.Target == null)
                return false;
            if (Link.Source.EntityType != sourceType)
                return false;
            if (Link.Target.EntityType != targetType)
                return false;
            // The link still counts as valid after the warning, so reversal is allowed.
            if (warnIfSymmetric && Link.RelationType != null && Link.RelationType.IsSymmetric)
                ValidationWarnings.Add(new SymmetricLinkPointlessReverseWarning());
            return true;
        }

        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters) {
            // Returns what Flip reports rather than always true.
            return Link.Flip();
        }
    }
}
