using System;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Native;

namespace RENVETIX.ElsaTia.UI.Caret
{
    /// <summary>
    /// Adorner that draws a caret over the attached element in its adorner layer, optionally
    /// blinking by animating the opacity of its one child element.
    /// </summary>
    public class CaretItem : Adorner
    {
        /// <summary>
        /// The only visual child, and the element whose opacity the blink clock animates.
        /// </summary>
        private readonly CaretSubElement CaretElement;
        private double Left;
        private double Top;
        /// <summary>
        /// Caret height in adorner coordinates; a change triggers re-measure rather than only a
        /// redraw.
        /// </summary>
        private double height;

        /// <summary>
        /// whether to show the caret
        /// </summary>
        internal bool ShowCaret;

        /// <summary>
        /// is the caret italic
        /// </summary>
        private bool Italic;
        /// <summary>
        /// Opacity pushed onto the drawing context on each render, separate from the blink
        /// animation, which animates the child's opacity.
        /// </summary>
        private double _opacity;

        /// <summary>
        /// caret brush
        /// </summary>
        private Brush CaretBrush;

        /// <summary>
        /// is caret blinking enabled
        /// </summary>
        internal bool IsBlinkEnabled;

        /// <summary>
        /// blink animation
        /// </summary>
        private AnimationClock BlinkAnimationClock;

        /// <summary>
        /// caret width
        /// </summary>
        private double InterimWidth;

        /// <summary>
        /// The width to use for the caret, specified through SystemParameters.CaretWidth
        /// — only saved in this class for perf optimization
        /// </summary>
        private double SystemCaretWidth;

        /// <summary>
        /// The AdornerLayer in which this CaretElement lives
        /// </summary>
        private AdornerLayer AdornerLayer;

        /// <summary>
        /// The FrameworkElement to which this CaretItem is attached
        /// </summary>
        private readonly FrameworkElement Control;

        /// <summary>
        /// Last rectangle passed to Update, kept whether or not it was nearly empty.
        /// </summary>
        public Rect CaretRectangle { get; set; }


        /// <remarks>
        /// The parameters, most importantly isBlinkEnabled, cannot be changed over the lifetime
        /// of a CaretElement instance. Any caret customization (e.g. Caret Brush, Caret Width)
        /// that is not supported by native caret (HWND caret) should cause a fallback to adorner caret
        /// and an update in the parameters (isBlinkEnabled).
        /// Any customization for each caret update should be abstracted into the Update method.
        /// Using a different caret than is currently installed should cause a detach and a
        /// re-attach using the updated parameters.
        /// </remarks>
        public CaretItem(FrameworkElement adornerElement, bool isBlinkEnabled)
            : base(adornerElement)
        {
            this.Control = adornerElement;
            IsBlinkEnabled = isBlinkEnabled;
            // Seeded here so the first Update only invalidates when the system caret width
            // differs.
            SystemCaretWidth = SystemParameters.CaretWidth;
            AllowDrop = false;
            CaretElement = new CaretSubElement
            {
                ClipToBounds = false
            };
            // Without this the child is not in the visual tree and never renders.
            AddVisualChild(CaretElement);
        }


        #region Visual Tree Support

        /// <summary>
        /// Ensures the layout system always has at least one visual child
        /// </summary>
        protected override int VisualChildrenCount => CaretElement != null ? 1 : 0;

        /// <summary>
        /// Returns the visual child contained in this element.
        /// </summary>
        /// <param name="index">
        /// The zero-based index of the requested child element in the collection.
        /// </param>
        protected override Visual GetVisualChild(int index)
        {
            // Only index 0 is valid because there is exactly one child.
            if (index != 0)
            {
                throw new ArgumentOutOfRangeException("index", index, "Index is out of range");
            }

            return CaretElement;
        }

        /// <summary>
        /// Perform hit-testing
        /// </summary>
        protected override HitTestResult HitTestCore(PointHitTestParameters hitTestParameters)
        {
            // Returning null keeps the caret out of hit-testing, so clicks reach the text control
            // beneath it.
            return null;
        }
        #endregion

        /// <summary>
        /// Measure method
        /// </summary>
        /// <param name="availableSize">The available size that was given by the layout system.</param>
        protected override Size MeasureOverride(Size availableSize)
        {
            base.MeasureOverride(availableSize);
            // The child draws from cached fields, so it must redraw whenever the adorner is
            // re-measured.
            CaretElement.InvalidateVisual();

            // An infinite available size is not a valid desired size, so it is clamped to half of
            // double.MaxValue.
            return new Size(
                double.IsInfinity(availableSize.Width) ? double.MaxValue / 2 : availableSize.Width,
                double.IsInfinity(availableSize.Height) ? double.MaxValue / 2 : availableSize.Height);
        }

        /// <summary>
        /// Arrange method
        /// </summary>
        /// <param name="availableSize">The available size.</param>
        protected override Size ArrangeOverride(Size availableSize)
        {
            Point arrangePt = new(Left, Top);
            // The child is placed at the caret position, so rendering can draw at its own origin.
            CaretElement.Arrange(new Rect(arrangePt, availableSize));

            return availableSize;
        }

        /// <summary>
        /// Detach caret from DOM
        /// </summary>
        internal void DetachFromView()
        {
            // Blinking is stopped before removal so the clock does not keep running on a detached
            // caret.
            SetBlinking(false);
            if (AdornerLayer != null)
            {
                AdornerLayer.Remove(this);
                AdornerLayer = null;
            }
        }

        /// <summary>
        /// Sets blinking enabled state.
        /// </summary>
        internal void SetBlinking(bool isBlinkEnabled)
        {
            // The clock is only stopped when blinking goes from enabled to disabled; enabling only
            // sets the flag, and SetBlinkAnimation starts the clock later.
            if (isBlinkEnabled != IsBlinkEnabled)
            {
                if (IsBlinkEnabled && BlinkAnimationClock != null && BlinkAnimationClock.CurrentState == ClockState.Active
                    && BlinkAnimationClock.Controller != null)
                {
                    // stop animation
                    BlinkAnimationClock.Controller.Stop();
                }
                IsBlinkEnabled = isBlinkEnabled;
            }
        }

        /// <summary>
        /// Invoked when the location of the caret changes and the caret needs
        /// to be redrawn.
        /// </summary>
        public void Update(bool visible, bool isBlinkingEnabled, Rect caretRectangle, Brush caretBrush, double opacity, bool italic)
        {
            // must do this in Update() instead of OnAttach()
            // because attaching to the visual tree straightaway
            // can cause data binding update notification to get lost
            EnsureAttachedToView();

            // Turning blinking off here also stops a running clock.
            SetBlinking(isBlinkingEnabled);

            // A caret that turns visible must redraw even if its position is the same.
            bool forceInvalidateVisual = visible && !ShowCaret; 

            if (ShowCaret != visible)
            {
                InvalidateVisual();
                ShowCaret = visible;
            }

            // cache the brush & caret size and update rectangle
            CaretBrush = caretBrush;
            _opacity = opacity;
            CaretRectangle = caretRectangle;

            double left, top, height, caretWidth;
            // A nearly empty rectangle collapses the caret to zero size at the origin;
            // InterimWidth is left as it was.
            if (caretRectangle.IsNearlyEmpty())
            {
                left = 0;
                top = 0;
                height = 0;
                caretWidth = 0;
            }
            // get caret position relative to adorner element
            else
            {
                left = caretRectangle.X;
                top = caretRectangle.Y;
                height = caretRectangle.Height;
                // The system width is re-read on each update, so changes to the system caret width
                // setting take effect.
                caretWidth = SystemParameters.CaretWidth;
            }

            // check if same italic or not
            bool invalidateVisual = forceInvalidateVisual || italic != Italic;

            // check if left position changed
            if (Left != left)
            {
                Left = left;
                invalidateVisual = true;
            }

            // check if top position changed
            if (Top != top)
            {
                Top = top;
                invalidateVisual = true;
            }

            // check if caret width changed
            if (!caretRectangle.IsNearlyEmpty() && InterimWidth != caretRectangle.Width)
            {
                InterimWidth = caretRectangle.Width;
                invalidateVisual = true;
            }

            // check if system caret width changed
            if (SystemCaretWidth != caretWidth)
            {
                SystemCaretWidth = caretWidth;
                invalidateVisual = true;
            }

            // check if height changed
            if (this.height != height)
            {
                this.height = height;

                // A height change only re-measures; the redraw comes from MeasureOverride
                // invalidating the child.
                InvalidateMeasure();
            }

            if (invalidateVisual)
            {
                RefreshCaret(italic);
            }
            // Called even when nothing changed, so a stationary visible caret whose clock has
            // stopped starts blinking again.
            SetBlinkAnimation(visible, invalidateVisual);
        }

        /// <summary>
        /// Sets blink animation if needed
        /// </summary>
        private void SetBlinkAnimation(bool visible, bool positionChanged)
        {
            if (!IsBlinkEnabled)
            {
                return;
            }

            // The system blink time is one half-period, so the full cycle is twice that: for
            // example, 530 ms gives a 1060 ms animation.
            int caretBlinkMSec = NativeApi.GetCaretBlinkTime();

            // positive cycle time causes blinking
            if (caretBlinkMSec > 0)
            {
                Duration blinkDuration = new(TimeSpan.FromMilliseconds(caretBlinkMSec * 2));
                // A new clock is only built when none exists or the system blink time has changed.
                if (BlinkAnimationClock == null || BlinkAnimationClock.Timeline.Duration != blinkDuration)
                {
                    DoubleAnimationUsingKeyFrames animation = new();
                    // A null BeginTime keeps the clock from starting on its own; it is started
                    // through its controller.
                    animation.BeginTime = null;
                    animation.RepeatBehavior = RepeatBehavior.Forever;
                    // Fully opaque for the first half of the cycle and invisible for the second
                    // half.
                    animation.KeyFrames.Add(
                        new DiscreteDoubleKeyFrame(1.0, KeyTime.FromPercent(0.0)));
                    animation.KeyFrames.Add(
                        new DiscreteDoubleKeyFrame(0.0, KeyTime.FromPercent(0.5)));
                    animation.Duration = blinkDuration;

                    BlinkAnimationClock = animation.CreateClock();

                    if (BlinkAnimationClock.Controller != null)
                    {
                        BlinkAnimationClock.Controller.Begin();
                    }

                    CaretElement.ApplyAnimationClock(
                        UIElement.OpacityProperty,
                        BlinkAnimationClock);
                }
            }
            // negative cycle time causes no blinking:
            // 0: caret disappears after 5secs
            // -1: caret stays visible always
            else if (BlinkAnimationClock != null)
            {
                CaretElement.ApplyAnimationClock(UIElement.OpacityProperty, null);
                BlinkAnimationClock = null;
            }

            // A visible caret restarts its cycle after a move, so it shows solidly right after it
            // is repositioned.
            if (BlinkAnimationClock != null) // blinking enabled
            {
                // we have to start animation if caret is visible &&
                // (caret is stationary at previous position -OR-
                //  position has been updated
                if (visible &&
                    (BlinkAnimationClock.CurrentState != ClockState.Active ||
                     positionChanged))
                {
                    if (BlinkAnimationClock.Controller != null)
                    {
                        BlinkAnimationClock.Controller.Begin();
                    }
                }
                else if (!visible &&
                         BlinkAnimationClock.Controller != null)
                {
                    BlinkAnimationClock.Controller.Stop();
                }
            }
        }

        /// <summary>
        /// Does nothing if the caret is already hidden; it stays attached to the adorner layer.
        /// </summary>
        public void Hide()
        {
            if (ShowCaret)
            {
                ShowCaret = false;
                InvalidateVisual();
                // Blinking then stays disabled until the next Update enables it again.
                SetBlinking(false);  // stop animation
            }
        }

        /// <summary>
        /// Invoked when the caret adorners needs to be redrawn due to
        /// a layout change in the editor.
        /// </summary>
        internal void RefreshCaret(bool italic)
        {
            // The italic flag is stored even when not attached, so the next render uses it.
            Italic = italic;
            // find ourselves in the adorner layer
            AdornerLayer adornerLayer = AdornerLayer;
            if (adornerLayer != null)
            {
                // The layer is only refreshed if this caret is actually registered on the adorned
                // element.
                Adorner[] carets = adornerLayer.GetAdorners(AdornedElement);
                if (carets != null)
                {
                    for (int i = 0; i < carets.Length; i++)
                    {
                        if (carets[i] == this)
                        {
                            // trigger layout system for re-measurement, re-arrangement, and redraw
                            adornerLayer.Update(AdornedElement);
                            adornerLayer.InvalidateVisual();
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ensures that this caret element is attached to
        /// the control's AdornerLayer for rendering
        /// </summary>
        private void EnsureAttachedToView()
        {
            AdornerLayer oldLayer = AdornerLayer;
            // The layer is looked up on each update because the control can move between trees or
            // leave the visual tree.
            AdornerLayer newLayer = AdornerLayer.GetAdornerLayer(Control);
            if (newLayer == null)
            {
                // detach from view
                if (oldLayer != null)
                {
                    oldLayer.Remove(this);
                }
                AdornerLayer = null;
            }
            else
            {
                if (oldLayer == newLayer)
                {
                    // If the layer has no logical children, the caret is assumed removed from it
                    // and is added again.
                    if (!LogicalTreeHelper.GetChildren(AdornerLayer).GetEnumerator().MoveNext())
                    {
                        // ensure we're attached to the adorner layer
                        AdornerLayer.Add(this);
                    }
                }
                else
                {
                    if (oldLayer != null)
                    {
                        // occurs when we switch between TextView in different owners
                        oldLayer.Remove(this);
                    }
                    AdornerLayer = newLayer;

                    AdornerLayer.Add(this);
                }
            }
        }

        /// <summary>
        /// adorner subelement rendering
        /// </summary>
        /// <param name="context">Drawing context</param>
        internal void OnRenderCaretSubElement(DrawingContext context)
        {
            if (ShowCaret)
            {
                // Counts each push so the same number of Pop calls balances them below.
                int pushCount = 0;

                context.PushOpacity(_opacity);
                pushCount++;

                if (Italic)
                {
                    FlowDirection flowDirection = (FlowDirection)AdornedElement.GetValue(FrameworkElement.FlowDirectionProperty);
                    // Slant of 20 degrees around the bottom of the caret, mirrored for
                    // right-to-left flow.
                    context.PushTransform(new RotateTransform(flowDirection == FlowDirection.RightToLeft ? -20 : 20, 0, height));
                    pushCount++;
                }

                // We need to draw either an interim or system caret
                if (IsInInterimState)
                {
                    // Draw an interim caret instead.
                    context.DrawRectangle(
                        CaretBrush,
                        null,
                        new Rect(
                            0,
                            0,
                            InterimWidth,
                            height));
                }
                else // draw a system caret
                {
                    if (!Italic)
                    {
                        // Guidelines snap both edges to device pixels so the thin caret stays
                        // sharp; skipped when rotated.
                        GuidelineSet guidelines = new(
                            new double[]
                            {
                                -SystemCaretWidth / 2.0,
                                SystemCaretWidth / 2.0
                            },
                            null);
                        context.PushGuidelineSet(guidelines);
                        pushCount++;
                    }

                    context.DrawRectangle(
                        CaretBrush,
                        null,
                        new Rect(
                            -SystemCaretWidth / 2.0,
                            0,
                            SystemCaretWidth,
                            height));
                }

                // pop rendering context transforms
                for (int i = 0; i < pushCount; i++)
                {
                    context.Pop();
                }
            }
        }

        /// <summary>
        /// Exact comparison with zero: any nonzero width from Update selects the interim caret.
        /// </summary>
        private bool IsInInterimState => !InterimWidth.Equals(0);

        /// <summary>
        /// Child element that delegates its rendering to the owning CaretItem and ignores hit
        /// tests.
        /// </summary>
        private class CaretSubElement : UIElement
        {
            /// <summary>
            /// Perform hit-testing
            /// </summary>
            protected override HitTestResult HitTestCore(PointHitTestParameters hitTestParameters)
            {
                return null;
            }

            /// <summary>
            /// Assumes the visual parent is always a CaretItem, since only a CaretItem adds this
            /// element as its child.
            /// </summary>
            protected override void OnRender(DrawingContext drawingContext)
            {
                ((CaretItem)VisualParent).OnRenderCaretSubElement(drawingContext);
            }
        }
    }
}
