/*
 * Filters entities by one chosen User. GetCandidatePredicate reads the selected Item and builds a
 * predicate that accepts entities whose Author equals that user. Only the Author property is
 * compared. The headings and an optional initial user go to the base class.
 */
using System;
using RENVETIX.ElsaTia.Common;

using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Filters;

namespace RENVETIX.ElsaTia.UI.Filters.Standard
{
    public class IsEntityCreatedOrModifiedByUserCriterion : InvertableSingleItemCriterionViewModel<User, Entity>
    {
        #region Constructors

        public IsEntityCreatedOrModifiedByUserCriterion()
        { }

        public IsEntityCreatedOrModifiedByUserCriterion(UiString normailHeading, UiString invertedHeading)
            : base(normailHeading, invertedHeading)
        { }

        public IsEntityCreatedOrModifiedByUserCriterion(UiString normailHeading, UiString invertedHeading,
                                                        User item)
            : base(normailHeading, invertedHeading, item)
        { }

        #endregion Constructors


        #region Methods

        protected override Predicate<Entity> GetCandidatePredicate()
        {
            // Item is copied into a local variable before the closure is built. The returned
            // predicate therefore keeps the user selected at build time, even if Item changes
            // afterwards.
            User user = Item;
            // With no user selected, no predicate is produced and null is returned.
            if (user == null)
            {
                return null;
            }

            return new Predicate<Entity>(entity =>
            {
                return entity.Author == user;
            });
        }

        #endregion Methods
    }
}
