/*
 * Wraps a Quotation for list display and filtering, and uses the project session to read the
 * project's maximum quotation density. A static factory turns a quotation filter's criterion into
 * the matching global filter-criterion view-model.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Filters.Global;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.Filters.Global;
using RENVETIX.ElsaTia.UI.ViewModels;
using System;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel
{
    public class QuotationViewModel : EntityViewModel<Quotation>
    {
        private ProjectSession Session;

        public QuotationViewModel(ProjectSession session, Quotation quotation) : base(quotation)
        {
            Session = session;
        }

        /// <summary>
        /// Chooses the view-model by the criterion's runtime type. Single-item, multiple-items and
        /// empty-set criteria each get their own wrapper, while a null criterion or any other type
        /// yields null.
        /// </summary>
        public static FilterCriterionViewModel CreateQuotationCriterionFilterViewModel(Filter<Quotation> filter)
        {
            switch (filter.Criterion)
            {
                case null:
                    return null;
                case SingleItemCriterion<Quotation> singleItemCriterion:
                    return new GlobalQuotationSingleItemCriterion(singleItemCriterion);
                case MultipleItemsCriterion<Quotation> multipleItemsCriterion:
                    return new GlobalQuotationMultipleItemsCriterion(multipleItemsCriterion);
                case EmptySetCriterion<Quotation> emptySetCriterion:
                    return new GlobalEmptyCriterion<Quotation>(emptySetCriterion);
                default:
                    return null;
            }
        }

        public Quotation Quotation => Model;
        /// <summary>
        /// Falls back to 0 when no session was given.
        /// </summary>
        public int MaxQuotationDensityCount => Session?.Project.MaxQuotationDensityCount ?? 0;

        /// <summary>
        /// Adapts a predicate over objects to view-models by passing each view-model's Quotation to
        /// it.
        /// </summary>
        public Predicate<QuotationViewModel> GetPredicate(Predicate<object> sourcePredicate)
        {
            return viewModel => sourcePredicate(viewModel.Quotation);
        }

        //Filtering
        public new bool Filter(Predicate<Quotation> predicate)
        {
            return predicate(Quotation);
        }
    }
}
