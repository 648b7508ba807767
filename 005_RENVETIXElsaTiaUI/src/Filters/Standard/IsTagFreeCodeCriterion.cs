/*
 * Invertable criterion over Tag objects that keeps tags without outgoing links to other tags.
 * Links to other entity types and all incoming links are ignored.
 */
using System;
using System.Linq;
using System.Windows.Documents;
using RENVETIX.ElsaTia.Common;

using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Filters.Standard
{
    public class IsTagFreeCodeCriterion : InvertableSimpleCriterionViewModel<Tag>
    {
        #region Constructors

        public IsTagFreeCodeCriterion()
        { }

        public IsTagFreeCodeCriterion(UiString normalHeading, UiString invertedHeading)
            : base(normalHeading, invertedHeading)
        { }

        public IsTagFreeCodeCriterion(Span normalHeading, Span invertedHeading)
            : base(normalHeading, invertedHeading)
        { }

        #endregion Constructors


        #region Methods

        protected override Predicate<Tag> GetItemPredicate()
        {
            return new Predicate<Tag>(tag =>
            {
                // Example: a tag whose only outgoing link targets a non-Tag entity still matches.
                // One outgoing link whose TargetType is Tag rejects it.
                return !tag.OutgoingLinks.Any(l => l.TargetType == EntityType.Tag);
            });
        }

        #endregion Methods
    }
}
