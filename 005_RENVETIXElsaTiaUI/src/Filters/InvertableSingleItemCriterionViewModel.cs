/*
 * Non-generic base that holds the inversion flag and the two UiString headings for single-item
 * criteria. Each change to IsInverted or either heading calls GenerateText so the displayed text
 * stays in step. Only an inversion change also calls RequestRefresh, because the typed subclass's
 * predicate reads IsInverted and never reads the headings. GenerateText is abstract here, so its
 * logic comes from the typed subclass.
 */
using System.Windows;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Filters
{
    /// <summary>
    /// Non-generic representation of InvertableSingleItemCriterionViewModel.
    /// </summary>
    public abstract class InvertableSingleItemCriterionViewModel : SingleItemCriterionViewModelBase,
                                                                   IInvertibleCriterion
    {

        #region Inversion

        public bool IsInverted
        {
            get { return (bool)GetValue(IsInvertedProperty); }
            set { SetValue(IsInvertedProperty, value); }
        }
        /// <summary>
        /// Defaults to false, which means normal mode.
        /// </summary>
        public static readonly DependencyProperty IsInvertedProperty =
            DependencyProperty.Register("IsInverted", typeof(bool), typeof(InvertableSingleItemCriterionViewModel),
                                        new PropertyMetadata(false, IsInvertedChanged));
        private static void IsInvertedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((InvertableSingleItemCriterionViewModel)d).IsInvertedChanged((bool)e.OldValue, (bool)e.NewValue);
        }
        /// <summary>
        /// Regenerates the text first, because the heading choice depends on the new mode, and then
        /// requests a refresh so matching is redone with the flipped predicate.
        /// </summary>
        private void IsInvertedChanged(bool oldValue, bool newValue)
        {
            GenerateText();
            RequestRefresh();
        } 
        #endregion

        #region Headings

        public UiString NormalHeading
        {
            get { return (UiString)GetValue(NormalHeadingProperty); }
            set { SetValue(NormalHeadingProperty, value); }
        }
        /// <summary>
        /// Defaults to UiString.Null. Assigning Null again raises no change callback, so the text
        /// is not regenerated in that case.
        /// </summary>
        public static readonly DependencyProperty NormalHeadingProperty =
            DependencyProperty.Register("NormalHeading", typeof(UiString), typeof(InvertableSingleItemCriterionViewModel),
                                        new PropertyMetadata(Common.UiString.Null, NormalHeadingChanged));
        private static void NormalHeadingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((InvertableSingleItemCriterionViewModel)d).NormalHeadingChanged((UiString)e.OldValue, (UiString)e.NewValue);
        }
        /// <summary>
        /// Only the text is rebuilt here; item matching does not depend on the heading.
        /// </summary>
        private void NormalHeadingChanged(UiString oldValue, UiString newValue)
        {
            GenerateText();
        }

        public UiString InvertedHeading
        {
            get { return (UiString)GetValue(InvertedHeadingProperty); }
            set { SetValue(InvertedHeadingProperty, value); }
        }
        /// <summary>
        /// Same default as NormalHeading; it is used by GenerateText only while IsInverted is true.
        /// </summary>
        public static readonly DependencyProperty InvertedHeadingProperty =
            DependencyProperty.Register("InvertedHeading", typeof(UiString), typeof(InvertableSingleItemCriterionViewModel),
                                        new PropertyMetadata(Common.UiString.Null, InvertedHeadingChanged));
        private static void InvertedHeadingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((InvertableSingleItemCriterionViewModel)d).InvertedHeadingChanged((UiString)e.OldValue, (UiString)e.NewValue);
        }
        /// <summary>
        /// Regenerates text even in normal mode, where the inverted heading is not shown.
        /// </summary>
        private void InvertedHeadingChanged(UiString oldValue, UiString newValue)
        {
            GenerateText();
        }
        #endregion
    }
}
