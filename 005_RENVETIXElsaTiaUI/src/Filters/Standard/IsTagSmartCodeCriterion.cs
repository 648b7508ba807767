/*
 * Invertable criterion over Tag objects that selects tags by their IsSmart flag. The constructors
 * only forward the normal and inverted headings.
 */
using System;
using System.Windows.Documents;
using RENVETIX.ElsaTia.Common;

using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Filters.Standard
{
    public class IsTagSmartCodeCriterion : InvertableSimpleCriterionViewModel<Tag>
    {
        #region Constructors

        public IsTagSmartCodeCriterion()
        { }

        public IsTagSmartCodeCriterion(UiString normalHeading, UiString invertedHeading)
            : base(normalHeading, invertedHeading)
        { }

        public IsTagSmartCodeCriterion(Span normalHeading, Span invertedHeading)
            : base(normalHeading, invertedHeading)
        { }

        #endregion Constructors


        #region Methods

        protected override Predicate<Tag> GetItemPredicate()
        {
            return new Predicate<Tag>(tag =>
            {
                // The match is decided entirely by the tag's own IsSmart property.
                return tag.IsSmart;
            });
        }

        #endregion Methods
    }
}
