using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using RENVETIX.ElsaTia.Common.Cloud;
using RENVETIX.ElsaTia.UI.Controls.WordCloud.Geometry;

namespace RENVETIX.ElsaTia.UI.Controls.WordCloud.Control
{
    /// <summary>
    /// Handles an event about one word of the cloud.
    /// </summary>
    public delegate void CloudItemEventHandler(CloudItem item);

    /// <summary>
    /// Shows weighted words as a cloud: the layout places them (a spiral by default), the graphics
    /// engine sizes each word by its weight. The word under the mouse is the current item and is
    /// drawn emphasized.
    /// </summary>
    public class CloudViewControl : FrameworkElement
    {
        private static readonly Color[] DefaultPalette =
        {
            Colors.SteelBlue, Colors.DarkOrange, Colors.SeaGreen, Colors.Firebrick, Colors.MediumPurple, Colors.Teal
        };

        public static readonly DependencyProperty WeightedItemsProperty = DependencyProperty.Register(
            nameof(WeightedItems), typeof(IEnumerable<CloudItem>), typeof(CloudViewControl),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty LayoutTypeProperty = DependencyProperty.Register(
            nameof(LayoutType), typeof(LayoutType), typeof(CloudViewControl),
            new FrameworkPropertyMetadata(LayoutType.Spiral, FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty MinFontSizeProperty = DependencyProperty.Register(
            nameof(MinFontSize), typeof(float), typeof(CloudViewControl),
            new FrameworkPropertyMetadata(10f, FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty MaxFontSizeProperty = DependencyProperty.Register(
            nameof(MaxFontSize), typeof(float), typeof(CloudViewControl),
            new FrameworkPropertyMetadata(48f, FrameworkPropertyMetadataOptions.AffectsRender));

        private ILayout Layout;
        private CloudItem _CurrentItem;

        public CloudViewControl()
        {
            Scale = new DpiScale(1, 1);
            ClipToBounds = true;
        }

        /// <summary>
        /// The words and their weights.
        /// </summary>
        public IEnumerable<CloudItem> WeightedItems
        {
            get => (IEnumerable<CloudItem>)GetValue(WeightedItemsProperty);
            set => SetValue(WeightedItemsProperty, value);
        }

        /// <summary>
        /// How the words are placed.
        /// </summary>
        public LayoutType LayoutType
        {
            get => (LayoutType)GetValue(LayoutTypeProperty);
            set => SetValue(LayoutTypeProperty, value);
        }

        /// <summary>
        /// The font size of the lightest word.
        /// </summary>
        public float MinFontSize
        {
            get => (float)GetValue(MinFontSizeProperty);
            set => SetValue(MinFontSizeProperty, value);
        }

        /// <summary>
        /// The font size of the heaviest word.
        /// </summary>
        public float MaxFontSize
        {
            get => (float)GetValue(MaxFontSizeProperty);
            set => SetValue(MaxFontSizeProperty, value);
        }

        /// <summary>
        /// The screen's scale, which the words are measured with.
        /// </summary>
        public DpiScale Scale { get; set; }

        /// <summary>
        /// The word under the mouse; null when there is none.
        /// </summary>
        public CloudItem CurrentItem
        {
            get => _CurrentItem;
            private set
            {
                if (ReferenceEquals(_CurrentItem, value))
                    return;

                _CurrentItem = value;
                InvalidateVisual();
                CurrentItemChanged?.Invoke(value);
            }
        }

        /// <summary>
        /// Raised when the word under the mouse changes.
        /// </summary>
        public event CloudItemEventHandler CurrentItemChanged;

        /// <summary>
        /// Raised when a word is double-clicked.
        /// </summary>
        public event CloudItemEventHandler ItemDoubleClicked;

        /// <summary>
        /// Places and draws the words again, e.g. after the size changed.
        /// </summary>
        public void Refresh()
        {
            InvalidateVisual();
        }

        /// <summary>
        /// The cloud as it is shown, as a bitmap.
        /// </summary>
        public BitmapSource CreateBitmap()
        {
            var width = Math.Max(1, (int)Math.Ceiling(ActualWidth * Scale.DpiScaleX));
            var height = Math.Max(1, (int)Math.Ceiling(ActualHeight * Scale.DpiScaleY));
            var bitmap = new RenderTargetBitmap(width, height, 96 * Scale.DpiScaleX, 96 * Scale.DpiScaleY, PixelFormats.Pbgra32);

            var visual = new DrawingVisual();
            using (var context = visual.RenderOpen())
            {
                context.DrawRectangle(Brushes.White, null, new Rect(0, 0, ActualWidth, ActualHeight));
                DrawCloud(context);
            }

            bitmap.Render(visual);
            bitmap.Freeze();
            return bitmap;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            drawingContext.DrawRectangle(Brushes.Transparent, null, new Rect(0, 0, ActualWidth, ActualHeight));
            DrawCloud(drawingContext);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            CurrentItem = ItemAt(e.GetPosition(this));
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            CurrentItem = null;
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            if (e.ClickCount == 2 && ItemAt(e.GetPosition(this)) is CloudItem item)
            {
                ItemDoubleClicked?.Invoke(item);
            }
        }

        private CloudItem ItemAt(Point point)
        {
            return Layout?.GetWordAtPoint(new System.Drawing.PointF((float)point.X, (float)point.Y))?.Item;
        }

        private void DrawCloud(DrawingContext drawingContext)
        {
            var items = WeightedItems?.Where(item => item != null).ToList();
            if (items == null || items.Count == 0 || ActualWidth <= 0 || ActualHeight <= 0)
            {
                Layout = null;
                return;
            }

            var area = new System.Drawing.SizeF((float)ActualWidth, (float)ActualHeight);
            Layout = LayoutFactory.CreateLayout(LayoutType, area);

            using var engine = new WPFGraphicsEngine(FontStyles.Normal, DefaultPalette, MinFontSize, MaxFontSize,
                items.Min(item => item.Weight), items.Max(item => item.Weight), Scale);
            engine.DrawingContext = drawingContext;

            Layout.Arrange(items, engine);
            foreach (var layoutItem in Layout.GetWordsInArea(new System.Drawing.RectangleF(0, 0, area.Width, area.Height)))
            {
                if (ReferenceEquals(layoutItem.Item, _CurrentItem))
                    engine.DrawEmphasized(layoutItem);
                else
                    engine.Draw(layoutItem);
            }
        }
    }
}
