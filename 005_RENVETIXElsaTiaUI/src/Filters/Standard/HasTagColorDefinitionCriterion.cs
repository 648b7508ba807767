/*
 * Invertable criterion over Tag objects that keeps tags with a color definition. The constructors
 * pass the normal and inverted headings to the base class, as UiString or as WPF Spans.
 */
using System;
using System.Windows.Documents;
using RENVETIX.ElsaTia.Common;

using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.UI.Filters.Standard
{
    public class HasTagColorDefinitionCriterion : InvertableSimpleCriterionViewModel<Tag>
    {
        #region Constructors

        public HasTagColorDefinitionCriterion()
        { }

        public HasTagColorDefinitionCriterion(UiString normalHeading, UiString invertedHeading)
            : base(normalHeading, invertedHeading)
        { }

        public HasTagColorDefinitionCriterion(Span normalHeading, Span invertedHeading)
            : base(normalHeading, invertedHeading)
        { }

        #endregion Constructors


        #region Methods

        protected override Predicate<Tag> GetItemPredicate()
        {
            // A tag matches as soon as ColorDefinition is not null. The definition's content is
            // not inspected, so any assigned definition counts.
            return new Predicate<Tag>(tag =>
            {
                return tag.ColorDefinition != null;
            });
        }

        #endregion Methods
    }
}
