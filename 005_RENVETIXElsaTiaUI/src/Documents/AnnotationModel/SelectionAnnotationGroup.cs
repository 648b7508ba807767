using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.UI.Documents.Selection;

namespace RENVETIX.ElsaTia.UI.Documents.AnnotationModel
{
    /// <summary>
    /// The free selection: a group without annotations that marks a location the user selected.
    /// It belongs to the manager's groups only while it is selected.
    /// </summary>
    public class SelectionAnnotationGroup : LocationBasedAnnotationGroup
    {
        public SelectionAnnotationGroup(AnnotationManager manager, AnnotationRefreshAndLayoutContext context)
            : base(manager, context)
        {
        }

        /// <summary>
        /// The session that created or last changed this selection.
        /// </summary>
        public SelectSession SelectSession { get; set; }

        /// <summary>
        /// A selection creates a new quotation at its location.
        /// </summary>
        protected override GetOrCreateQuotationHelper CreateQuotationHelper()
        {
            CreateQuotationAction action = Manager.AnnotationManagerHost.DocumentBusinessLogic?.GetCreateQuotationAction();
            return action == null ? null : new GetOrCreateQuotationHelper(action);
        }

        /// <summary>
        /// The bounds follow the location; without a location the group has none.
        /// </summary>
        protected override void OnLocationChanged(AnnotationRefreshAndLayoutContext context)
        {
            base.OnLocationChanged(context);

            if (Location == null)
            {
                Invalidate(false, context);
                return;
            }

            AnnotationBounds bounds = Manager.AnnotationManagerHost.GetAnnotationBounds(Location, context);
            SetBounds(bounds, false, context);
        }

        public override string ToString()
        {
            return $"{nameof(SelectionAnnotationGroup)} {Location}";
        }
    }
}
