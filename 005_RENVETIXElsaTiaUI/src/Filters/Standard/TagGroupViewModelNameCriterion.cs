/*
 * Matches entity view models whose entity is a TagGroup with a Name containing the search text.
 * The test ignores case under the current culture. AffectsType claims every IEntityViewModel type,
 * so view models of other entities fall within the criterion's scope but never match it.
 */
using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.UI.Filters.Standard
{
    public class TagGroupViewModelNameCriterion : SimpleTextCriterionViewModel
    {
        #region Constructors

        public TagGroupViewModelNameCriterion()
        { }

        public TagGroupViewModelNameCriterion(UiString hintText)
        {
            HintText = hintText;
        }

        #endregion Constructors


        #region Methods

        protected override Predicate<object> GetTextSearchPredicate(string text)
        {
            return new Predicate<object>(obj =>
            {
                // Two type checks run in order. The object must be an IEntityViewModel, and its
                // Entity must be a TagGroup. Failing either gives false.
                if (!(obj is IEntityViewModel entityViewModel)) return false;
                if (!(entityViewModel.Entity is TagGroup tagGroup)) return false;

                // A TagGroup with a null Name never matches. Otherwise the test is a
                // case-insensitive substring search.
                return tagGroup.Name is not null && tagGroup.Name.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) !=  -1;
            });
        }

        public override bool AffectsType(Type type)
        {
            return typeof(IEntityViewModel).IsAssignableFrom(type);
        }
        
        #endregion Methods
    }
}
