/*
 * Builds a filter predicate that keeps quotation view models whose search content contains the
 * given text, ignoring case under the current culture. AffectsType limits the criterion to
 * Quotation and its subtypes.
 */
using System;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Filters.Standard;

public class QuotationViewModelNameCriterion : SimpleTextCriterionViewModel
{
    public QuotationViewModelNameCriterion()
    {
    }

    public QuotationViewModelNameCriterion(UiString hintText)
    {
        HintText = hintText;
    }

    protected override Predicate<object> GetTextSearchPredicate(string text)
    {
        return (obj =>
        {
            var viewModel = obj as QuotationViewModel;
            if (viewModel == null)
            {
                return false;
            }
            var searchContent = viewModel.Quotation.SearchCriteriaContent;
            // Null search content never matches. For example, the text "ab" matches the content
            // "xABy".
            return searchContent != null && searchContent.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) != -1;
        });
    }

    public override bool AffectsType(Type type)
    {
        return typeof(Quotation).IsAssignableFrom(type);
    }
}
