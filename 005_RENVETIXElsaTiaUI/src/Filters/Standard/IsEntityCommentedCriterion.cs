/*
 * Invertable criterion over Entity objects that keeps those reporting comments through
 * HasComments. The constructors only forward the normal and inverted headings, as UiString or
 * Span.
 */
using System;
using System.Windows.Documents;
using RENVETIX.ElsaTia.Common;

using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Filters.Standard
{
    public class IsEntityCommentedCriterion : InvertableSimpleCriterionViewModel<Entity>
    {
        #region Constructors

        public IsEntityCommentedCriterion()
        { }

        public IsEntityCommentedCriterion(UiString normalHeading, UiString invertedHeading)
            : base(normalHeading, invertedHeading)
        { }

        public IsEntityCommentedCriterion(Span normalHeading, Span invertedHeading)
            : base(normalHeading, invertedHeading)
        { }

        #endregion Constructors


        #region Methods

        protected override Predicate<Entity> GetItemPredicate()
        {
            // The result comes straight from the entity's HasComments flag. The comments
            // themselves are not counted or read.
            return new Predicate<Entity>(entity =>
            {
                return entity.HasComments;
            });
        }

        #endregion Methods
    }
}
