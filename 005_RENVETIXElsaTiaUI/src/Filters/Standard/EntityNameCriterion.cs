/*
 * Matches Entity objects whose Name contains the search text, ignoring case under the current
 * culture. GetTextSearchPredicate builds the test from the text, and AffectsType reports that it
 * applies to Entity and its subtypes.
 */
using System;
using RENVETIX.ElsaTia.Common;

using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Filters.Standard
{
    public class EntityNameCriterion : SimpleTextCriterionViewModel
    {
        #region Constructors

        public EntityNameCriterion()
        { }

        public EntityNameCriterion(UiString hintText)
        {
            HintText = hintText;
        }

        #endregion Constructors


        #region Methods

        protected override Predicate<object> GetTextSearchPredicate(string text)
        {
            // Objects that are not Entity instances never match, and neither do entities with a
            // null Name. Example: the text "ana" matches the name "Banana", because IndexOf
            // returns 1 rather than -1.
            return new Predicate<object>(obj =>
            {
                if (!(obj is Entity entity)) return false;
                return entity.Name is not null && entity.Name.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) != -1;
            });
        }

        public override bool AffectsType(Type type)
        {
            // Returns true for Entity itself and for any type derived from it.
            return typeof(Entity).IsAssignableFrom(type);
        }

        #endregion Methods
    }
}
