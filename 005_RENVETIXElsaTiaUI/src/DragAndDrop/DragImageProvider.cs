/*
 * Sets up how a drag feedback window looks. Subclasses supply the window content through
 * GetVisualFeedbackContent. InitializeFeedbackWindow caps the window size and, unless
 * SetOpacityMask is false, applies a mask that fades the right and bottom edges over OpacityMargin
 * pixels. CreateOpacityMask builds that mask from four frozen drawings: a right fade strip, a
 * bottom fade strip, a radial corner piece and an opaque body. SetDragEffects gives an element a
 * desaturated tint that follows the HighlightColor resource, and makes it partly transparent.
 */
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Effects;
using RENVETIX.ElsaTia.Common;
using DragEventArgs = System.Windows.DragEventArgs;
using System;

namespace RENVETIX.ElsaTia.UI.DragAndDrop
{
    public abstract class DragImageProvider
    {
        /// <summary>
        /// Intermediate slot: a resource reference writes the highlight color here, and bindings
        /// read it back so the effect's colors follow resource changes.
        /// </summary>
        private static readonly DependencyProperty ToneColorProperty = DependencyProperty.RegisterAttached(
            "ToneColor".NlsNeutral(), typeof(Color), typeof(DragImageProvider), 
            new FrameworkPropertyMetadata(default(Color)));

        public abstract object GetVisualFeedbackContent();

        public virtual void InitializeFeedbackWindow(Window window)
        {
            window.MaxWidth = MaxWidth;
            window.MaxHeight = MaxHeight;
            if (SetOpacityMask)
            {
                window.OpacityMask = CreateOpacityMask(MaxWidth, MaxHeight, OpacityMargin, OpacityMargin);
            }
        }

        public virtual double MaxWidth => 300;

        public virtual double MaxHeight => 150;

        public virtual double OpacityMargin => 30;

        public virtual bool SetOpacityMask => true;

        protected static Brush CreateOpacityMask(double width, double height, double rightMargin, double bottomMargin)
        {
            // Body size is the full size minus the fade margin, rounded and kept at least 1; the
            // defaults 300 and 30 give roughly 270.
            var trueWidth = MathExtensions.Round(width - rightMargin + 0.5).AtLeast(1);
            var trueHeight = MathExtensions.Round(height - bottomMargin + 0.5).AtLeast(1);
            // The body starts at -0.5, so this is the x position where the body ends and the right
            // fade strip begins.
            var widthMaskCenter = -0.5 + trueWidth;
            var heightMaskCenter = -0.5 + trueHeight;
            // Margins are clamped only after the body size is taken, so a zero margin still yields
            // a 1-pixel fade strip.
            rightMargin = rightMargin.AtLeast(1);
            bottomMargin = bottomMargin.AtLeast(1);

            var group = new DrawingGroup();

            // Right strip, full body height; its gradient runs from Black to Transparent left to
            // right, so visibility drops to zero across it.
            var geom = new RectangleGeometry(new Rect(widthMaskCenter, -0.5, rightMargin, trueHeight));
            // Each brush, stop and drawing is frozen, which makes it unmodifiable and lets WPF
            // share it without change tracking.
            geom.Freeze();
            var gradBrush = new LinearGradientBrush
            {
                StartPoint = new Point(0, 0),
                EndPoint = new Point(1, 0)
            };
            var stop = new GradientStop(Colors.Black, 0.0);
            stop.Freeze();
            gradBrush.GradientStops.Add(stop);
            stop = new GradientStop(Colors.Transparent, 1.0);
            stop.Freeze();
            gradBrush.GradientStops.Add(stop);
            gradBrush.Freeze();
            var drawing = new GeometryDrawing(gradBrush, null, geom);
            drawing.Freeze();
            group.Children.Add(drawing);

            geom = new RectangleGeometry(new Rect(-0.5, heightMaskCenter, trueWidth, bottomMargin));
            geom.Freeze();
            gradBrush = new LinearGradientBrush
            {
                StartPoint = new Point(0, 0),
                EndPoint = new Point(0, 1)
            };
            stop = new GradientStop(Colors.Black, 0.0);
            stop.Freeze();
            gradBrush.GradientStops.Add(stop);
            stop = new GradientStop(Colors.Transparent, 1.0);
            stop.Freeze();
            gradBrush.GradientStops.Add(stop);
            gradBrush.Freeze();
            drawing = new GeometryDrawing(gradBrush, null, geom);
            drawing.Freeze();
            group.Children.Add(drawing);

            // Corner square where the two strips meet; the radial gradient is centred on its
            // top-left corner, so it fades with distance and joins both strips.
            geom = new RectangleGeometry(new Rect(widthMaskCenter, heightMaskCenter, rightMargin, bottomMargin));
            geom.Freeze();
            var radBrush = new RadialGradientBrush
            {
                GradientOrigin = new Point(0, 0),
                Center = new Point(0, 0),
                RadiusX = 1,
                RadiusY = 1
            };
            stop = new GradientStop(Colors.Black, 0.0);
            stop.Freeze();
            radBrush.GradientStops.Add(stop);
            stop = new GradientStop(Colors.Transparent, 1.0);
            stop.Freeze();
            radBrush.GradientStops.Add(stop);
            radBrush.Freeze();
            drawing = new GeometryDrawing(radBrush, null, geom);
            drawing.Freeze();
            group.Children.Add(drawing);

            // Opaque body over the area left of and above the strips; in a mask only alpha counts,
            // so Black means fully shown.
            geom = new RectangleGeometry(new Rect(-0.5, -0.5, trueWidth, trueHeight));
            geom.Freeze();
            drawing = new GeometryDrawing(Brushes.Black, null, geom);
            drawing.Freeze();
            group.Children.Add(drawing);

            // Guidelines on the body edges snap those lines to device pixels, so no blurred seam
            // appears between the body and the strips.
            group.GuidelineSet = new GuidelineSet(new[] { -0.5, widthMaskCenter }, new[] { -0.5, heightMaskCenter });
            group.Freeze();
            // Stretch None keeps the mask at its drawn pixel size instead of scaling it to the
            // window.
            var maskBrush = new DrawingBrush(group) { AlignmentX = AlignmentX.Left, Stretch = Stretch.None };
            maskBrush.Freeze();
            return maskBrush;
        }

        protected static void SetDragEffects(FrameworkElement element)
        {
            element.SetResourceReference(ToneColorProperty, "HighlightColor".NlsNeutral());
            var effect = new ColorToneEffect { Desaturation = 0.3, Toned = 0.2 };
            // One one-way binding drives both the dark and light tone colors, so both equal the
            // highlight color.
            var binding = new Binding { Source = element, Path = new PropertyPath(ToneColorProperty), Mode = BindingMode.OneWay };
            System.Windows.Data.BindingOperations.SetBinding(effect, ColorToneEffect.DarkColorProperty, binding);
            System.Windows.Data.BindingOperations.SetBinding(effect, ColorToneEffect.LightColorProperty, binding);
            element.Effect = effect;
            element.Opacity = 0.75;
        }
    }
}
