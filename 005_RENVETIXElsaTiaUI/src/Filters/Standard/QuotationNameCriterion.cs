/*
 * Matches Quotation objects by their FullDisplayName rather than their Name. The search is a
 * case-insensitive substring test under the current culture. AffectsType covers Quotation and its
 * subtypes.
 */
using System;
using RENVETIX.ElsaTia.Common;

using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Filters.Standard
{
    public class QuotationNameCriterion : SimpleTextCriterionViewModel
    {
        #region Constructors

        public QuotationNameCriterion()
        { }

        public QuotationNameCriterion(UiString hintText)
        {
            HintText = hintText;
        }
        #endregion Constructors


        #region Methods

        protected override Predicate<object> GetTextSearchPredicate(string text)
        {
            return new Predicate<object>(obj =>
            {
                // Other object types are rejected before FullDisplayName is read.
                if (!(obj is Quotation quotation)) return false;

                string fullDisplayName = quotation.FullDisplayName;
                // The display name is read once into a local and checked for null. Example:
                // "intro" matches a display name "Introduction - Part 1", because IndexOf returns
                // 0.
                return fullDisplayName is not null && fullDisplayName.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) != -1;
            });
        }

        public override bool AffectsType(Type type)
        {
            return typeof(Quotation).IsAssignableFrom(type);
        }

        #endregion Methods
    }
}
