/*
 * Typed single-item criterion: Item of type TItem is the chosen value shown in the text, while the
 * filter tests candidate objects of type TCandidate. Setting Item regenerates the display text and
 * then requests a refresh. GenerateText combines the heading for the current mode with Item.
 * Subclasses supply GetCandidatePredicate, which is wrapped to reject non-candidate objects and
 * negate under inversion. For Entity item types, DisplayMember defaults to "Name".
 */
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Filters
{
    public abstract class InvertableSingleItemCriterionViewModel<TItem, TCandidate> : InvertableSingleItemCriterionViewModel
    {
        #region DependencyProperties
        public TItem Item
        {
            get { return (TItem)GetValue(ItemProperty); }
            set { SetValue(ItemProperty, value); }
        }
        /// <summary>
        /// The default is default(TItem), which is null for reference types.
        /// </summary>
        public static readonly DependencyProperty ItemProperty =
            DependencyProperty.Register("Item", typeof(TItem), typeof(InvertableSingleItemCriterionViewModel<TItem, TCandidate>),
                                        new PropertyMetadata(default(TItem), ItemChanged));
        private static void ItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((InvertableSingleItemCriterionViewModel<TItem, TCandidate>)d).ItemChanged((TItem)e.OldValue, (TItem)e.NewValue);
        }
        /// <summary>
        /// Text is rebuilt before the refresh is requested.
        /// </summary>
        private void ItemChanged(TItem oldValue, TItem newValue)
        {
            GenerateText();
            RequestRefresh();
        }
        #endregion

        #region Constructors
        public InvertableSingleItemCriterionViewModel()
        {
            AutoSetDisplayMember();
        }

        public InvertableSingleItemCriterionViewModel(UiString normailHeading, UiString invertedHeading)
        {
            AutoSetDisplayMember();
            NormalHeading = normailHeading;
            InvertedHeading = invertedHeading;
        }
        
        /// <summary>
        /// Item is assigned last, so its change callback builds the text with both headings already
        /// set; assigning Item its default value raises no callback.
        /// </summary>
        public InvertableSingleItemCriterionViewModel(UiString normailHeading, UiString invertedHeading, TItem item)
        {
            AutoSetDisplayMember();
            NormalHeading = normailHeading;
            InvertedHeading = invertedHeading;
            Item = item;
        }

        /// <summary>
        /// This holds for Entity and any subclass; other item types leave DisplayMember unchanged.
        /// </summary>
        private void AutoSetDisplayMember()
        {
            if (typeof(Entity).IsAssignableFrom(typeof(TItem)))
            {
                DisplayMember = "Name";
            }
        }
        #endregion

        #region Business
        protected override void GenerateText()
        {
            UiString heading = IsInverted ? InvertedHeading : NormalHeading;
            Text = GenerateTextForSingleItem(heading, Item);
        }

        protected internal override System.Predicate<object> GetPredicate()
        {
            var predicate = GetCandidatePredicate();
            if (predicate == null) return null;
            // The mode is captured once, so a criterion toggled later needs a new GetPredicate
            // call.
            var isInverted = IsInverted;
            return obj =>
            {
                // The type check precedes inversion, so objects that are not TCandidate are
                // rejected in both modes.
                if (!(obj is TCandidate))
                    return false;
                var value = (TCandidate)obj;
                if (isInverted)
                    return !predicate(value);
                return predicate(value);
            };
        }

        protected abstract System.Predicate<TCandidate> GetCandidatePredicate();

        /// <summary>
        /// This is keyed on TCandidate, not TItem, because candidates are what the predicate tests.
        /// </summary>
        public override bool AffectsType(System.Type type)
        {
            return typeof(TCandidate).IsAssignableFrom(type);
        }
        #endregion
    }
}
