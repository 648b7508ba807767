/*
 * Invertable criterion over Tag objects that keeps tags with no links at all. A tag matches only
 * when its OutgoingLinks and its IncomingLinks are both empty.
 */
using System;
using System.Linq;
using System.Windows.Documents;
using RENVETIX.ElsaTia.Common;

using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Filters.Standard
{
    public class IsTagAbstractCodeCriterion : InvertableSimpleCriterionViewModel<Tag>
    {
        #region Constructors

        public IsTagAbstractCodeCriterion()
        { }

        public IsTagAbstractCodeCriterion(UiString normalHeading, UiString invertedHeading)
            : base(normalHeading, invertedHeading)
        { }

        public IsTagAbstractCodeCriterion(Span normalHeading, Span invertedHeading)
            : base(normalHeading, invertedHeading)
        { }

        #endregion Constructors


        #region Methods

        protected override Predicate<Tag> GetItemPredicate()
        {
            return new Predicate<Tag>(tag =>
            {
                // Both directions must be empty. A single incoming link rejects the tag even if it
                // has no outgoing links. Any() stops at the first element it finds.
                return !tag.OutgoingLinks.Any() && !tag.IncomingLinks.Any();
            });
        }

        #endregion Methods
    }
}
