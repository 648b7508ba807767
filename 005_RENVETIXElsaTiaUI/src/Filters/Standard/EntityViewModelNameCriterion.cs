/*
 * Matches view models by the name of the entity they wrap. Each candidate must implement
 * IEntityViewModel, and the Name of its Entity gets the same case-insensitive, current-culture
 * substring test as plain entities. AffectsType reports every IEntityViewModel type as covered.
 */
using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.UI.Filters.Standard
{
    public class EntityViewModelNameCriterion : SimpleTextCriterionViewModel
    {
        #region Constructors

        public EntityViewModelNameCriterion()
        { }

        public EntityViewModelNameCriterion(UiString hintText)
        {
            HintText = hintText;
        }

        #endregion Constructors


        #region Methods

        protected override Predicate<object> GetTextSearchPredicate(string text)
        {
            return new Predicate<object>(entityViewModel =>
            {
                // Candidates that are not view models fail at once. Only the entity's Name is
                // checked for null.
                if (!(entityViewModel is IEntityViewModel ivm)) return false;

                var entity = ivm.Entity;
                return entity.Name is not null && entity.Name.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) != -1;
            });
        }

        public override bool AffectsType(Type type)
        {
            // Returns true for the interface and for any type implementing it.
            return typeof(IEntityViewModel).IsAssignableFrom(type);
        }

        #endregion Methods
    }
}
