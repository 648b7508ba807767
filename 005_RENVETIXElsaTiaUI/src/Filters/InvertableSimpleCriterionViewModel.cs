/*
 * Dependency-object base for a criterion that can be switched to its negation. It holds two Span
 * headings and an IsInverted flag. Flipping IsInverted calls RequestRefresh, and
 * GetDescriptionText returns the text of whichever heading matches the current mode. The UiString
 * constructor wraps each string in a new Span, while the Span constructor stores the given spans
 * directly.
 */
using System.Windows;
using System.Windows.Documents;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Filters
{
    public abstract class InvertableSimpleCriterionViewModel : FilterCriterionViewModel,
                                                               IInvertibleCriterion
    {
        public Span NormalHeading
        {
            get { return (Span)GetValue(NormalHeadingProperty); }
            set { SetValue(NormalHeadingProperty, value); }
        }
        /// <summary>
        /// Defaults to null, so the parameterless constructor leaves both headings unset and
        /// GetDescriptionText then passes null to GetInlineText.
        /// </summary>
        public static readonly DependencyProperty NormalHeadingProperty =
            DependencyProperty.Register("NormalHeading", typeof(Span), typeof(InvertableSimpleCriterionViewModel), new PropertyMetadata(null));


        public Span InvertedHeading
        {
            get { return (Span)GetValue(InvertedHeadingProperty); }
            set { SetValue(InvertedHeadingProperty, value); }
        }
        public static readonly DependencyProperty InvertedHeadingProperty =
            DependencyProperty.Register("InvertedHeading", typeof(Span), typeof(InvertableSimpleCriterionViewModel), new PropertyMetadata(null));


        public bool IsInverted
        {
            get { return (bool)GetValue(IsInvertedProperty); }
            set { SetValue(IsInvertedProperty, value); }
        }
        /// <summary>
        /// Defaults to false (normal mode); the static callback forwards each change to the
        /// instance handler.
        /// </summary>
        public static readonly DependencyProperty IsInvertedProperty =
            DependencyProperty.Register("IsInverted", typeof(bool), typeof(InvertableSimpleCriterionViewModel),
                                        new PropertyMetadata(false, IsInvertedChanged));
        private static void IsInvertedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((InvertableSimpleCriterionViewModel)d).IsInvertedChanged((bool)e.OldValue, (bool)e.NewValue);
        }
        /// <summary>
        /// Old and new values are ignored, and every change only requests a refresh; the typed
        /// subclass reads IsInverted when its predicate is built.
        /// </summary>
        private void IsInvertedChanged(bool oldValue, bool newValue)
        {
            RequestRefresh();
        }


        public InvertableSimpleCriterionViewModel()
        {
        }

        public InvertableSimpleCriterionViewModel(UiString normalHeading, UiString invertedHeading)
        {
            // A Span is created even when the UiString is null, so the heading becomes an empty
            // Span rather than null.
            NormalHeading = new Span();
            if (!normalHeading.IsNull) NormalHeading.Inlines.Add((string)normalHeading);
            InvertedHeading = new Span();
            if (!invertedHeading.IsNull) InvertedHeading.Inlines.Add((string)invertedHeading);
        }

        /// <summary>
        /// The spans are stored as passed, and either may be null.
        /// </summary>
        public InvertableSimpleCriterionViewModel(Span normalHeading, Span invertedHeading)
        {
            NormalHeading = normalHeading;
            InvertedHeading = invertedHeading;
        }

        public override string GetDescriptionText()
        {
            // For example, with IsInverted true the description is the text of InvertedHeading.
            return GetInlineText(IsInverted ? InvertedHeading : NormalHeading);
        }
        
    }
}
