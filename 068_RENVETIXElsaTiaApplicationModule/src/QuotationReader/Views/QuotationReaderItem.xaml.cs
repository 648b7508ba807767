/*
 * Hosts one quotation row of the reader list, bound to a QuotationItem DataContext. Two dependency
 * properties hide the margin column and the reference row: the margin width is kept on the item,
 * while the reference row height is set on the control itself. The control also serves as an
 * IDropClient, a popover anchor and a handler for splitter drags and coding commands. Drops on a
 * row with no quotation either link items to it or create a quotation first, and all other drops
 * go to QuotationDragDropService. QueryDrop only answers whether a drop is possible, while
 * PerformDrop carries it out.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.Services.DragDrop;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.Views
{
    public partial class QuotationReaderItem : UserControl, IDropClient
    {
        public bool ShowMargin
        {
            get => (bool)GetValue(ShowMarginProperty);
            set => SetValue(ShowMarginProperty, value);
        }

        public static readonly DependencyProperty ShowMarginProperty = DependencyProperty.Register(
            "ShowMargin",
            typeof(bool),
            typeof(QuotationReaderItem),
            new PropertyMetadata(true, ShowMarginProperty_Changed));

        /// <summary>
        /// Defaults to true; a change is passed on to the bound item's MarginAreaWidth, not to this
        /// control's layout.
        /// </summary>
        private static void ShowMarginProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is QuotationReaderItem qri)
            {
                qri.CheckMarginPartsVisibility();
            }
        }

        public bool ShowReference
        {
            get => (bool)GetValue(ShowReferenceProperty);
            set => SetValue(ShowReferenceProperty, value);
        }

        public static readonly DependencyProperty ShowReferenceProperty = DependencyProperty.Register(
            "ShowReference",
            typeof(bool),
            typeof(QuotationReaderItem),
            new PropertyMetadata(true, ShowReferenceChanged));

        /// <summary>
        /// The static callback casts directly, since this property is only registered on
        /// QuotationReaderItem.
        /// </summary>
        private static void ShowReferenceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) =>
            ((QuotationReaderItem)d).ShowReferenceChanged((bool)e.NewValue);

        private void ShowReferenceChanged(bool newValue)
        {
            if (newValue)
            {
                // Clearing the local value lets the height set in XAML or a style apply again,
                // instead of storing a fixed width here.
                PART_Reference.ClearValue(RowDefinition.HeightProperty);
            }
            else
            {
                // SetCurrentValue collapses the row to zero height and keeps any binding on Height
                // in place.
                PART_Reference.SetCurrentValue(RowDefinition.HeightProperty, new GridLength(0));
            }
        }

        public QuotationReaderItem() => InitializeComponent();

        /// <summary>
        /// Sizes are only known after layout, so the annotation is placed again on every resize.
        /// </summary>
        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            // apply cooc horizontal centering
            if (CoocAnnotation.Visibility == Visibility.Visible)
            {
                var m = CoocAnnotation.Margin;
                var l = m.Left;
                if (CoocAnnotation.Parent is FrameworkElement parent)
                {
                    // Puts the annotation's left edge at half the parent's width; a 300-wide
                    // parent gives a left margin of 150. Without a FrameworkElement parent the
                    // current left margin is kept.
                    l = parent.ActualWidth / 2;
                }
                // The top margin always comes from VerticalLocationOffset, while the right and
                // bottom margins are kept as they were.
                CoocAnnotation.Margin = new Thickness(l, CoocAnnotation.VerticalLocationOffset, m.Right, m.Bottom);
            }
        }

        private void UserControl_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (!(DataContext is QuotationItem qi))
            {
                return;
            }
            // Suggested quotations ignore double clicks, so the default action only runs on real
            // quotations.
            if (qi.IsSuggested)
            {
                return;
            }
            qi.DefaultQuotationAction();
        }

        public FloatingPosition? GetFloatingPositionForPopover(Size desiredSize, Rect relativeToRectangle)
        {
            try
            {
                // Clips the target rectangle to this control's bounds, so the popover is placed
                // against the part that is visible in the row.
                relativeToRectangle.Intersect(new Rect(RenderSize));
                return FloatingPosition.GetPositionForRelativeWindow(this, relativeToRectangle, desiredSize, 5);
            }
            catch (Exception)
            {
                // Any failure to compute a position is reported as null rather than raised to the
                // caller.
                return null;
            }
        }

        private void CheckMarginPartsVisibility()
        {
            if (ShowMargin)
            {
                ShowMarginParts();
            }
            else
            {
                HideMarginParts();
            }
        }

        void ShowMarginParts()
        {
            if (!(DataContext is QuotationItem qi))
            {
                return;
            }
            // Restores the width saved on the item, so hiding and then showing the margin keeps
            // the width the user last set.
            qi.MarginAreaWidth = qi.PreviousMarginAreaWidth;
        }

        void HideMarginParts()
        {
            if (!(DataContext is QuotationItem qi))
            {
                return;
            }
            // Hiding only zeroes MarginAreaWidth; PreviousMarginAreaWidth is left as it is so it
            // can be restored later.
            qi.MarginAreaWidth = new GridLength(0);
        }

        private void QuotationReaderItem_Drop(object sender, DragEventArgs e) => DropHelper.OnDrop(this, e);

        private void QuotationReaderItem_DragOver(object sender, DragEventArgs e) => DropHelper.OnDragOver(this, e);

        /// <inheritdoc />
        public DragDropEffects? QueryDrop(DragEventArgs e)
        {
            // Returning null means the drop is not offered, either with no bound item or when the
            // item has drag and drop turned off.
            if (!(DataContext is QuotationItem qi) || !qi.UseDragAndDrop)
            {
                return null;
            }
            if (e.Data.GetData(DragDropFormats.DragDropData) is IDragDropData ddd)
            {
                var uiService = qi.UiService;
                // Both a ProjectUiSession and a UI service are needed before the service can be
                // asked anything.
                if (!(qi.Session is ProjectUiSession session) || uiService == null)
                {
                    return null;
                }
                // quotation to reference
                if (qi.Quotation == null)
                {
                    var tags = ddd.GetItems<Tag>();
                    var memos = ddd.GetItems<Memo>();
                    var quotations = ddd.GetItems<Quotation>();
                    // On a row without a quotation, a Link effect is offered if the payload holds
                    // at least one tag, memo or quotation; any other payload falls through to
                    // null.
                    if ((tags != null && tags.Any()) ||
                        (memos != null && memos.Any()) ||
                        (quotations != null && quotations.Any()))
                    {
                        return DragDropEffects.Link;
                    }
                }
                // quotation to quotation
                else
                {
                    var par = new QuotationDragDropService.Parameters(uiService, qi.Quotation, e, true);
                    // The service is called with true here and with false in PerformDrop. Its task
                    // is waited on synchronously, because this method has to return the effect at
                    // once.
                    return QuotationDragDropService.Execute(session, par).Result;
                }
            }
            return null;
        }

        /// <inheritdoc />
        public DragDropEffects PerformDrop(DragEventArgs e)
        {
            if (!(DataContext is QuotationItem qi))
            {
                return DragDropEffects.None;
            }
            if (e.Data.GetData(DragDropFormats.DragDropData) is IDragDropData ddd)
            {
                var uiService = qi.UiService;
                if (!(qi.Session is ProjectUiSession session) || uiService == null)
                {
                    return DragDropEffects.None;
                }
                // quotation to parent
                if (qi.Quotation == null)
                {
                    // A quotation can only be created when the item's context has both a Location
                    // and a Document.
                    if (!(qi.Context?.Location is Location location) || qi.Context?.Document is not Document document)
                    {
                        return DragDropEffects.None;
                    }
                    // Creates the quotation on the item, so that qi.Quotation is read only after
                    // this call when the service parameters are built.
                    qi.CreateQuotation(location, document);
                }
                // quotation to quotation
                var par = new QuotationDragDropService.Parameters(uiService, qi.Quotation, e, false);
                // A null result from the service is turned into None, because this method cannot
                // return null.
                return QuotationDragDropService.Execute(session, par).Result ?? DragDropEffects.None;
            }
            return DragDropEffects.None;
        }

        public bool OverrideDefaultDoubleClickEnterBehavior
        {
            get => (bool)GetValue(QuotationReaderControl.OverrideDefaultDoubleClickEnterBehaviorProperty);
            set => SetValue(OverrideDefaultDoubleClickEnterBehaviorProperty, value);
        }
        public static readonly DependencyProperty OverrideDefaultDoubleClickEnterBehaviorProperty =
          DependencyProperty.Register("OverrideDefaultDoubleClickEnterBehavior", typeof(bool),
              typeof(QuotationReaderItem),
              new PropertyMetadata(false, OverrideDefaultDoubleClickEnterBehavior_Changed));

        /// <summary>
        /// The callback does not read the new value; every change rebinds the double-click gesture.
        /// </summary>
        private static void OverrideDefaultDoubleClickEnterBehavior_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is QuotationReaderItem qri)
            {
                qri.OverrideKeyBindingsForMouseLeftDoubleClick();
            }
        }

        private void OverrideKeyBindingsForMouseLeftDoubleClick()
        {
            foreach (var kb in InputBindings)
            {
                // Only the first left double-click MouseBinding is redirected to
                // InsertQuotationCommand; the loop stops after it.
                if (kb is MouseBinding mb && mb.MouseAction == MouseAction.LeftDoubleClick)
                {
                    mb.Command = QuotationReaderCommands.InsertQuotationCommand;
                    break;
                }
            }
        }

        /// <summary>
        /// The command handler for the realize coding command
        /// </summary>
        /// <param name="sender">The message sender.</param>
        /// <param name="e">The event arguments.</param>
        private void RealizeCodingCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (DataContext is QuotationItem quotationItem)
            {
                if (quotationItem.IsReadonly)
                {
                    return;
                }
                // A parameter that is not a CodingItem is ignored without effect.
                var codingItem = e.Parameter as CodingItem;
                if (codingItem != null)
                {
                    quotationItem.RealizeSuggestedCodings(codingItem.Title);
                }
            }
        }

        /// <summary>
        /// The command validation method, in this case for the realize coding command.
        /// </summary>
        /// <param name="sender">The message sender.</param>
        /// <param name="e">The event arguments.</param>
        private void RealizeCodingCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Starts from false, so a missing item, a read-only item or a wrong parameter all
            // leave the command disabled.
            e.CanExecute = false;

            if (DataContext is QuotationItem quotationItem)
            {
                if (quotationItem.IsReadonly)
                {
                    return;
                }
                var codingItem = e.Parameter as CodingItem;
                if (codingItem != null)
                {
                    // Only suggested codings can be realized.
                    e.CanExecute = codingItem.IsSuggested;
                }
            }
        }

        private void GridSplitter_DragDelta(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs e)
        {
            var splitter = (GridSplitter)sender;
            // The new width is the current margin width minus the horizontal drag. With a width of
            // 120 and a drag 20 to the right, the width becomes 100.
            var delta = PART_Margin.ActualWidth - e.HorizontalChange;
            // find Parent QuotationReader (ListBox) to apply margin width for all Items
            var qrc = splitter.GetAncestor<ListBox>();
            if (qrc != null)
            {
                // Every item in the parent ListBox gets the same width, so the margin column lines
                // up across all rows and not only the dragged one.
                foreach (QuotationItem qi in qrc.Items)
                {
                    qi.MarginAreaWidth = new GridLength(delta);
                }
            }
        }

        private void GridSplitter_DragStarted(object sender, System.Windows.Controls.Primitives.DragStartedEventArgs e)
        {
            if (!(DataContext is QuotationItem qi))
            {
                return;
            }
            // The flag is set here and cleared in DragCompleted, so it stays true for the whole
            // splitter drag.
            qi.IsSplitterDrag = true;
        }

        private void GridSplitter_DragCompleted(object sender, System.Windows.Controls.Primitives.DragCompletedEventArgs e)
        {
            if (!(DataContext is QuotationItem qi))
            {
                return;
            }
            qi.IsSplitterDrag = false;
        }
    }
}
