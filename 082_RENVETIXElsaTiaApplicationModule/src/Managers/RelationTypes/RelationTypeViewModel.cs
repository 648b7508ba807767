/*
 * Wraps one RelationType for WPF views using two sets of dependency properties: editable view
 * properties (Name, IsSymmetric, LineColor, LineStyle) and Model* mirrors that are bound one way
 * from the relation. A change in a Model* property is copied into its view property. A change in a
 * view property is compared with the relation and, only when they differ, written back inside a
 * Service.ExecuteWork unit, so values that came from the model stop there and are not written
 * again. Line-related changes raise LayoutDataChanged, redraw two small preview bitmaps and
 * refresh a localized symmetric/asymmetric label. Every dependency property change is also
 * re-raised through INotifyPropertyChanged.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using static RENVETIX.ElsaTia.Model.Core.WorkUnit;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.RelationTypes
{
    public class RelationTypeViewModel : DependencyObject, INotifyPropertyChanged, INamedObject
    {
        IBasicUiService Service;
        public RelationType Relation { get; }
        public Entity Entity { get { return Relation; } }

        public event RelationTypeChangedHandler LayoutDataChanged;
        public delegate void RelationTypeChangedHandler(RelationTypeViewModel m, EventArgs e);

        public RelationTypeViewModel(IBasicUiService service, RelationType relation)
        {
            // Service and Relation must be assigned before the two calls below, because both read
            // Relation. The view properties are filled before the bindings exist, and their change
            // callbacks find the relation already holding the same values, so no work unit is
            // created.
            Service = service;
            Relation = relation;
            UpdateExplicitEntries();
            SetupVisualProperties();

            // Each binding copies one relation value into a Model* property, whose callback then
            // updates the matching view property. Name is not set in SetupVisualProperties, so it
            // only gets its value through ModelName.
            ViewModelUtilities.Rebind(relation, nameof(Relation.Name), 
                null, this, ModelNameProperty, BindingMode.OneWay);
            ViewModelUtilities.Rebind(relation, nameof(Relation.IsSymmetric), 
                null, this, ModelIsSymmetricProperty, BindingMode.OneWay);
            ViewModelUtilities.Rebind(relation, nameof(Relation.ColorDefinition), 
                null, this, ModelLineColorProperty, BindingMode.OneWay);
            ViewModelUtilities.Rebind(relation, nameof(Relation.LineStyle),
                null, this, ModelLineStyleProperty, BindingMode.OneWay);
        }

        /// <summary>
        /// Copies the relation's visual values into the view properties, then draws the bitmaps and
        /// the label from them. LineColor and LineStyle defer their own comparison through the
        /// Dispatcher, so that comparison runs after this method returns.
        /// </summary>
        private void SetupVisualProperties()
        {
            LineColor = Relation.ColorDefinition;
            LineStyle = Relation.LineStyle;
            IsSymmetric = Relation.IsSymmetric;
            CreateLayoutPropertyBitmap();
            SetLayoutType();
        }

        #region Name
        /// <summary>
        /// Name is the editable copy; its change callback pushes edits into the relation.
        /// </summary>
        public static readonly DependencyProperty NameProperty =
            DependencyProperty.Register("Name", typeof(string), typeof(RelationTypeViewModel),
            new PropertyMetadata(string.Empty, NameChanged));

        public string Name
        {
            get { return (string)GetValue(NameProperty); }
            set { SetValue(NameProperty, value); }
        }

        private static void NameChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            RelationTypeViewModel self = (RelationTypeViewModel)d;
            self.NameChanged();
        }

        /// <summary>
        /// The name is read into a local before the lambda, so the work unit writes the value seen
        /// when the change happened. When the change came from ModelName the relation already holds
        /// it, and the comparison skips the write, which keeps the two properties from feeding each
        /// other.
        /// </summary>
        public void NameChanged()
        {
            var name = Name;
            if (Relation.Name != name)
            {
                Service.ExecuteWork(false, UiStrings.RelationTypeViewModel__Name_Changed.UiString(),
                    workUnit =>
                    {
                        Relation.Name = name;
                        return WorkOutcome.COMPLETED;
                    });
            }
        }

        /// <summary>
        /// Receives Relation.Name through the one-way binding and forwards it to Name.
        /// </summary>
        public static readonly DependencyProperty ModelNameProperty =
            DependencyProperty.Register("ModelName", typeof(string), typeof(RelationTypeViewModel),
            new PropertyMetadata(string.Empty, ModelNameChanged));

        public string ModelName
        {
            get { return (string)GetValue(ModelNameProperty); }
            set { SetValue(ModelNameProperty, value); }
        }

        private static void ModelNameChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            RelationTypeViewModel self = (RelationTypeViewModel)d;
            self.ModelNameChanged();
        }

        public void ModelNameChanged()
        {
            Name = ModelName;
        }

        #endregion

        #region LayoutType
        /// <summary>
        /// A display label only, never written to the relation; SetLayoutType recomputes it from
        /// IsSymmetric.
        /// </summary>
        public static readonly DependencyProperty LayoutTypeProperty =
            DependencyProperty.Register("LayoutType", typeof(UiString), typeof(RelationTypeViewModel),
            new PropertyMetadata(UiString.Empty));

        public UiString LayoutType
        {
            get { return (UiString)GetValue(LayoutTypeProperty); }
            set { SetValue(LayoutTypeProperty, value); }
        }

        private void SetLayoutType()
        {
            if (IsSymmetric)
            {
                LayoutType = UiStrings.Global__Symmetric.UiString();
                return;
            }
            LayoutType = UiStrings.Global__Asymmetric.UiString();
        }

        public static readonly DependencyProperty IsSymmetricProperty =
            DependencyProperty.Register("IsSymmetric", typeof(bool), typeof(RelationTypeViewModel),
            new PropertyMetadata(false, IsSymmetriChanged));

        public bool IsSymmetric
        {
            get { return (bool)GetValue(IsSymmetricProperty); }
            set { SetValue(IsSymmetricProperty, value); }
        }

        private static void IsSymmetriChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            RelationTypeViewModel self = (RelationTypeViewModel)d;
            self.IsSymmetriChanged();
        }

        /// <summary>
        /// After writing to the relation, only the label is refreshed here. The bitmaps and
        /// LayoutDataChanged are not updated in this method; ModelIsSymmetricChanged does that
        /// through TriggerLayoutChangedEvent.
        /// </summary>
        public void IsSymmetriChanged()
        {
            var isSymmetric = IsSymmetric;
            if (Relation.IsSymmetric != isSymmetric)
            {
                Service.ExecuteWork(false, UiStrings.RelationTypeViewModel__Formal_Property_Changed.UiString(),
                    workUnit =>
                    {
                        Relation.IsSymmetric = isSymmetric;
                        return WorkOutcome.COMPLETED;
                    });
                SetLayoutType();
            }
        }

        public static readonly DependencyProperty ModelIsSymmetricProperty =
            DependencyProperty.Register("ModelIsSymmetric", typeof(bool), typeof(RelationTypeViewModel),
            new PropertyMetadata(false, ModelIsSymmetricChanged));

        public bool ModelIsSymmetric
        {
            get { return (bool)GetValue(ModelIsSymmetricProperty); }
            set { SetValue(ModelIsSymmetricProperty, value); }
        }

        private static void ModelIsSymmetricChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            RelationTypeViewModel self = (RelationTypeViewModel)d;
            self.ModelIsSymmetricChanged();
        }

        /// <summary>
        /// Copying into IsSymmetric does not create a work unit, because the relation already has
        /// this value. The layout event then redraws the bitmaps, which depend on symmetry.
        /// </summary>
        public void ModelIsSymmetricChanged()
        {
            IsSymmetric = ModelIsSymmetric;
            TriggerLayoutChangedEvent();
        }

        #endregion

        #region LineColor
        public static readonly DependencyProperty LineColorProperty =
            DependencyProperty.Register("LineColor", typeof(ColorDefinition), typeof(RelationTypeViewModel),
            new PropertyMetadata(null, LineColorChanged));

        public ColorDefinition LineColor
        {
            get { return (ColorDefinition)GetValue(LineColorProperty); }
            set { SetValue(LineColorProperty, value); }
        }

        private static void LineColorChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            RelationTypeViewModel self = (RelationTypeViewModel)d;
            self.LineColorChanged();
        }

        public void LineColorChanged()
        {
            // The comparison is queued on the Dispatcher, and LineColor is read when the queued
            // call runs, so each queued call compares the value current at that moment.
            Dispatcher.InvokeAsync(() =>
            {
                LineColorChanged(LineColor);
            });
        }

        /// <summary>
        /// Can also be called directly with a color. After the write it redraws the bitmaps but
        /// does not raise LayoutDataChanged; ModelLineColorChanged raises it.
        /// </summary>
        public void LineColorChanged(ColorDefinition color)
        {
            if (Relation.ColorDefinition != color)
            {
                Service.ExecuteWork(false, UiStrings.RelationTypeViewModel__Line_Color_Changed.UiString(),
                    workUnit =>
                    {
                        Relation.ColorDefinition = color;
                        return WorkOutcome.COMPLETED;
                    });
                CreateLayoutPropertyBitmap();
            }
        }

        public static readonly DependencyProperty ModelLineColorProperty =
            DependencyProperty.Register("ModelLineColor", typeof(ColorDefinition), typeof(RelationTypeViewModel),
            new PropertyMetadata(null, ModelLineColorChanged));

        public ColorDefinition ModelLineColor
        {
            get { return (ColorDefinition)GetValue(ModelLineColorProperty); }
            set { SetValue(ModelLineColorProperty, value); }
        }

        private static void ModelLineColorChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            RelationTypeViewModel self = (RelationTypeViewModel)d;
            self.ModelLineColorChanged();
        }

        /// <summary>
        /// Copies the model color into LineColor, whose deferred check finds no difference, then
        /// raises the layout event and redraws.
        /// </summary>
        public void ModelLineColorChanged()
        {
            LineColor = ModelLineColor;
            TriggerLayoutChangedEvent();
        }
        #endregion

        #region LineWidth
        /// <summary>
        /// Fixed to the style default. DrawLine uses it as the pen thickness, the arrowhead size
        /// and the space left around the arrows.
        /// </summary>
        public int LineWidth
        {
            get { return RelationTypeStyle.DefaultLineWith; }
        }
        #endregion

        #region LineStyle
        public static readonly DependencyProperty LineStyleProperty =
            DependencyProperty.Register("LineStyle", typeof(RelationTypeDashStyle), typeof(RelationTypeViewModel),
            new PropertyMetadata(RelationTypeDashStyle.LINE, LineStyleChanged));

        public RelationTypeDashStyle LineStyle
        {
            get { return (RelationTypeDashStyle)GetValue(LineStyleProperty); }
            set { SetValue(LineStyleProperty, value); }
        }

        private static void LineStyleChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            RelationTypeViewModel self = (RelationTypeViewModel)d;
            // As with the color, the comparison is deferred to the Dispatcher queue, and the
            // current LineStyle is read when the queued call runs.
            self.Dispatcher.InvokeAsync(() =>
            {
                self.LineStyleChanged();
            });
        }

        /// <summary>
        /// Unlike a color edit, a style edit raises LayoutDataChanged here directly, and
        /// TriggerLayoutChangedEvent redraws the bitmaps.
        /// </summary>
        public void LineStyleChanged()
        {
            var lineStyle = LineStyle;
            if (Relation.LineStyle != lineStyle)
            {
                Service.ExecuteWork(false, UiStrings.RelationTypeViewModel__Line_Style_Changed.UiString(),
                    workUnit =>
                    {
                        Relation.LineStyle = lineStyle;
                        return WorkOutcome.COMPLETED;
                    });

                TriggerLayoutChangedEvent();
            }
        }
        #endregion

        #region LayoutDirection
        public RelationTypeLayoutDirection LayoutDirection
        {
            get { return RelationTypeStyle.DefaultLayoutDirection; }
        }
        #endregion

        #region ModelLineStyle
        /// <summary>
        /// Its default comes from RelationTypeStyle.DefaultLineStyle, while LineStyle defaults to
        /// LINE.
        /// </summary>
        public static readonly DependencyProperty ModelLineStyleProperty =
            DependencyProperty.Register("ModelLineStyle", typeof(RelationTypeDashStyle), typeof(RelationTypeViewModel),
            new PropertyMetadata(RelationTypeStyle.DefaultLineStyle, ModelLineStyleChanged));

        public RelationTypeDashStyle ModelLineStyle
        {
            get { return (RelationTypeDashStyle)GetValue(ModelLineStyleProperty); }
            set { SetValue(ModelLineStyleProperty, value); }
        }

        private static void ModelLineStyleChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            RelationTypeViewModel self = (RelationTypeViewModel)d;
            self.ModelLineStyleChanged();
        }

        /// <summary>
        /// The guard avoids setting LineStyle to the value it already holds. The layout event is
        /// raised in both cases.
        /// </summary>
        public void ModelLineStyleChanged()
        {
            if (LineStyle != ModelLineStyle)
            {
                LineStyle = ModelLineStyle;
            }
            TriggerLayoutChangedEvent();
        }
        #endregion

        #region ExplicitEntries
        /// <summary>
        /// The List in the metadata is one default instance shared by every view model until
        /// UpdateExplicitEntries assigns the relation's own entries.
        /// </summary>
        public static readonly DependencyProperty ExplicitEntriesProperty =
            DependencyProperty.Register("ExplicitEntries", typeof(IEnumerable<Link>), typeof(RelationTypeViewModel),
            new PropertyMetadata(new List<Link>()));
        public IEnumerable<Link> ExplicitEntries
        {
            get { return (IEnumerable<Link>)GetValue(ExplicitEntriesProperty); }
            set { SetValue(ExplicitEntriesProperty, value); }
        }

        public void UpdateExplicitEntries()
        {
            // Assigns the relation's collection as it is, with no filtering; call this again when
            // the relation's entries have to be shown anew.
            ExplicitEntries = Relation.ExplicitEntries;
        }
        #endregion

        #region Neighbors
        /// <summary>
        /// Always empty; TriggerNeighborChangedEvent only tells listeners to read it again.
        /// </summary>
        public IEnumerable<Entity> Neighbors { get { return Array.Empty<Entity>(); } }
        #endregion

        #region PropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Forwards every dependency property change under its registered name, such as
        /// "ModelLineColor", so listeners that use INotifyPropertyChanged see each of them.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            OnPropertyChanged(e.Property.Name);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(
                    this,
                    new PropertyChangedEventArgs(
                        propertyName));
            }
        }

        public void TriggerNeighborChangedEvent()
        {
            OnPropertyChanged("Neighbors");
        }
        #endregion

        #region Bitmaps
        #region LayoutBitmap
        public static readonly DependencyProperty LayoutBitmapProperty =   
            DependencyProperty.Register("LayoutBitmap", typeof(BitmapSource), typeof(RelationTypeViewModel), new PropertyMetadata(null));

        public BitmapSource LayoutBitmap
        {
            get { return (BitmapSource)GetValue(LayoutBitmapProperty); }
            set { SetValue(LayoutBitmapProperty, value); }
        }
        #endregion

        #region LineBitmap
        public static readonly DependencyProperty LineBitmapProperty = 
            DependencyProperty.Register("LineBitmap", typeof(BitmapSource), typeof(RelationTypeViewModel), new PropertyMetadata(null));

        public BitmapSource LineBitmap
        {
            get { return (BitmapSource)GetValue(LineBitmapProperty); }
            set { SetValue(LineBitmapProperty, value); }
        }
        #endregion

        /// <summary>
        /// Rebuilds both bitmaps from the current LayoutDirection, LineColor, LineStyle and
        /// IsSymmetric and replaces the bound properties with the new images.
        /// </summary>
        private void CreateLayoutPropertyBitmap()
        {
            // Create Layout arrows
            var drawingVisual = new DrawingVisual();
            using (var drawingContext = drawingVisual.RenderOpen())
            {
                DrawLayout(drawingContext);
            }
            // At 96 DPI one device-independent unit is one pixel, so the drawing coordinates (0 to
            // 15) map straight onto this 16x16 icon.
            var rederBitmap = new RenderTargetBitmap(16, 16, 96, 96, PixelFormats.Default);
            rederBitmap.Render(drawingVisual);
            LayoutBitmap = rederBitmap;

            // Create Lines
            drawingVisual = new DrawingVisual();
            using (var drawingContext = drawingVisual.RenderOpen())
            {
                DrawLine(drawingContext);
            }
            // A 48x16 strip: the line is drawn on y = 7 with arrowheads at its ends.
            rederBitmap = new RenderTargetBitmap(48, 16, 96, 96, PixelFormats.Default);
            rederBitmap.Render(drawingVisual);
            LineBitmap = rederBitmap;
        }

        /// <summary>
        /// Draws a black 1-pixel stem through the middle, horizontal for the left/right directions
        /// and vertical otherwise. For LeftRight the stem runs from x 1 to 14, and a right arrow is
        /// drawn with its tip at (15, 7) and its base at x = 15 - 4 - 1 = 10, spanning y 5 to 9.
        /// </summary>
        private void DrawLayout(DrawingContext drawingContext)
        {
            Brush brush = new SolidColorBrush(Colors.Black);
            Pen pen = new Pen(brush, 1.0);
            pen.DashStyle = DashStyles.Solid;

            if (LayoutDirection == RelationTypeLayoutDirection.LeftRight ||
                LayoutDirection == RelationTypeLayoutDirection.RightLeft)
            {
                drawingContext.DrawLine(pen, new Point(1.0, 7.0), new Point(14.0, 7.0));
            }
            else
            {
                drawingContext.DrawLine(pen, new Point(7.0, 1.0), new Point(7.0, 14.0));
            }

            // A direction not listed here keeps the stem and gets no arrowhead.
            switch (LayoutDirection)
            {
                case RelationTypeLayoutDirection.LeftRight:
                    DrawRightArrow(drawingContext, brush, 1, 15);
                    break;

                case RelationTypeLayoutDirection.RightLeft:
                    DrawLeftArrow(drawingContext, brush, 1);
                    break;

                case RelationTypeLayoutDirection.DownUp:
                    DrawTopArrow(drawingContext, brush, 1, 15);
                    break;

                case RelationTypeLayoutDirection.UpDown:
                    DrawBottomArrow(drawingContext, brush, 1, 15);
                    break;
            }
        }

        /// <summary>
        /// The line stops where each arrowhead's base starts. With a width of 2 and symmetry on,
        /// start = 6 and end = 48 - 6 = 42; the left arrow's base is at x = 4 + 2 = 6 and the right
        /// arrow's base at x = 48 - 4 - 2 = 42. Without symmetry the line starts at 0 and only the
        /// right arrow is drawn.
        /// </summary>
        private void DrawLine(DrawingContext drawingContext)
        {
            Brush brush = CreateBrush();
            Pen pen = new Pen(brush, LineWidth);
            if (LineStyle == RelationTypeDashStyle.DASH)
            {
                pen.DashStyle = DashStyles.Dash;
            }
            else
            {
                pen.DashStyle = DashStyles.Solid;
            }
            int start = 0;
            int end = 0;
            if (IsSymmetric)
            {
                start = LineWidth + 4;
            }
            else
            {
                start = 0;
            }
            end = 48 - (LineWidth + 4);

            drawingContext.DrawLine(pen, new Point(start, 7.0), new Point(end, 7.0));

            if (IsSymmetric)
            {
                DrawLeftArrow(drawingContext, brush, LineWidth);
            }

            DrawRightArrow(drawingContext, brush, LineWidth, 48);
        }

        /// <summary>
        /// A missing color falls back to black. Otherwise only the foreground RGB values are used,
        /// and Color.FromRgb makes the color fully opaque.
        /// </summary>
        private SolidColorBrush CreateBrush()
        {
            Color color;
            if (LineColor == null)
            {
                color = Colors.Black;
            }
            else
            {
                RgbColorValue colorValue = LineColor.ForgroundColorValue;
                color = Color.FromRgb(colorValue.Red, colorValue.Green, colorValue.Blue);
            }

            return new SolidColorBrush(color);
        }

        /// <summary>
        /// Tip at (0, 7); the base sits 4 + lineWidth to the right and spans y 5 - add to 9 + add.
        /// add is half the width by integer division, so a width of 3 gives 1 and widens the head
        /// by one pixel on each side.
        /// </summary>
        private void DrawLeftArrow(DrawingContext drawingContext, Brush brush, int lineWidth)
        {
            int add = 0;
            if (lineWidth > 1)
            {
                add = (int)(lineWidth / 2);
            }

            Point start = new Point(0.0, 7.0);
            Point pointer1 = new Point(4.0 + lineWidth, 5.0 - add);
            Point pointer2 = new Point(4.0 + lineWidth, 9.0 + add);

            DrawArrow(drawingContext, start, new PointCollection() { pointer1, pointer2 }, brush);
        }

        /// <summary>
        /// Mirror of DrawLeftArrow with the tip at x = width, so callers pass the full strip width
        /// (48) or the icon's right edge (15).
        /// </summary>
        private void DrawRightArrow(DrawingContext drawingContext, Brush brush, int lineWidth, int width)
        {
            int add = 0;
            if (lineWidth > 1)
            {
                add = (int)(lineWidth / 2);
            }

            Point start = new Point(width, 7.0);
            Point pointer1 = new Point(width - 4.0 - lineWidth, 5.0 - add);
            Point pointer2 = new Point(width - 4.0 - lineWidth, 9.0 + add);

            DrawArrow(drawingContext, start, new PointCollection() { pointer1, pointer2 }, brush);
        }

        /// <summary>
        /// With width 15, middle = 7 and the tip is at (7, 0). For width 1 the base is at y = 6 and
        /// spans x 5 to 9.
        /// </summary>
        private void DrawTopArrow(DrawingContext drawingContext, Brush brush, int lineWidth, int width)
        {
            int add = 0;
            if (lineWidth > 1)
            {
                add = (int)(lineWidth / 2);
            }

            int middle = (int)(width / 2);
            Point start = new Point(middle, 0);
            Point pointer1 = new Point(middle - 2 - add, 5 + lineWidth);
            Point pointer2 = new Point(middle + 2 + add, 5 + lineWidth);

            DrawArrow(drawingContext, start, new PointCollection() { pointer1, pointer2 }, brush);
        }

        /// <summary>
        /// Tip at (middle, 15) on the bottom edge. For width 1 the base is at y = 9 and spans x 5
        /// to 9.
        /// </summary>
        private void DrawBottomArrow(DrawingContext drawingContext, Brush brush, int lineWidth, int width)
        {
            int add = 0;
            if (lineWidth > 1)
            {
                add = (int)(lineWidth / 2);
            }

            int middle = (int)(width / 2);
            Point start = new Point(middle, 15);
            Point pointer1 = new Point(middle - 2 - add, 10 - lineWidth);
            Point pointer2 = new Point(middle + 2 + add, 10 - lineWidth);

            DrawArrow(drawingContext, start, new PointCollection() { pointer1, pointer2 }, brush);
        }

        /// <summary>
        /// Builds a closed, filled triangle from the tip through the two base points, then fills
        /// and outlines it with the same brush. The geometry is frozen because it is not changed
        /// after it is built.
        /// </summary>
        private void DrawArrow(DrawingContext drawingContext, Point start, PointCollection points, Brush brush)
        {
            StreamGeometry myGeometry = new StreamGeometry();

            using (StreamGeometryContext ctx = myGeometry.Open())
            {
                ctx.BeginFigure(start, true, true);
                ctx.PolyLineTo(points, true, true);
            }
            myGeometry.Freeze();
            Pen pen = new Pen(brush, 1.0);
            pen.DashStyle = DashStyles.Solid;
            drawingContext.DrawGeometry(brush, pen, myGeometry);
        }

        /// <summary>
        /// Subscribers run before the bitmaps and label are rebuilt, so a handler that reads
        /// LayoutBitmap or LayoutType still gets the earlier values.
        /// </summary>
        private void TriggerLayoutChangedEvent()
        {
            if (LayoutDataChanged != null)
            {
                LayoutDataChanged(this, new EventArgs());
            }

            CreateLayoutPropertyBitmap();
            SetLayoutType();
        }
        #endregion
    }
}
