/*
 * Builds and caches the brushes and edge styles of a network view, picking light or dark base
 * brushes from the current color theme when constructed. Each relation type gets three frozen
 * PolylineEdgeStyle variants: full opacity, low opacity and selected. They are kept in
 * dictionaries keyed by the RelationTypeVM, and GetEdgeStyle looks them up, falling back to a
 * plain default edge. Assigning Policy rebuilds the cached edge styles and the link label style.
 * DefaultStylePolicy must already be set by then, because UpdateStyles calls UpdateColors on both
 * policies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;
using yWorks.Controls.Utils;
using yWorks.Graph.LabelModels;
using yWorks.Graph.Styles;
using yWorks.Layout.Organic;
using RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.ColorModel;
using System.Xml.Serialization;
using RENVETIX.ElsaTia.Model.CoreModel;


namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor
{
    /// <summary>
    /// A class that stores the values for visual elements that we use in a network,
    /// plus it has defaults.
    /// </summary>
    public class StyleRepository
    {
        #region Fields and Properties

        public SolidColorBrush Foreground { get; internal set; }
        public SolidColorBrush Background { get; internal set; }

        public SolidColorBrush TextBrush { get; internal set; }
        public SolidColorBrush HighlightBrush { get; internal set; }

        public SolidColorBrush MemoBackground { get; internal set; }
        public SolidColorBrush MemoForeground { get; internal set; }

        public SolidColorBrush DocumentBackground { get; internal set; }
        public SolidColorBrush DocumentForeground { get; internal set; }

        public SolidColorBrush NetworkBackground { get; internal set; }
        public SolidColorBrush NetworkForeground { get; internal set; }

        public SolidColorBrush QuotationBackground { get; internal set; }
        public SolidColorBrush QuotationForeground { get; internal set; }

        public SolidColorBrush GroupBackground { get; internal set; }
        public SolidColorBrush GroupForeground { get; internal set; }

        public SolidColorBrush FrequencyBarBackground { get; internal set; }
        public SolidColorBrush FrequencyIconForeground { get; internal set; }
        public SolidColorBrush CommentForeground { get; internal set; }
        public SolidColorBrush GridLine { get; internal set; }
        public SolidColorBrush NetworkViewEditorBackground { get; internal set; }

        public StylePolicy DefaultStylePolicy { get; set; }

        StylePolicy stylePolicy;
        public StylePolicy Policy
        {
            get => stylePolicy;
            set
            {
                stylePolicy = value;
                UpdateStyles();
            }
        }
        /// <summary>
        /// The node style comes from DefaultStylePolicy, while the link label model and the
        /// cut-link styles below come from Policy.
        /// </summary>
        public NodeControlNodeStyle NodeControlNodeStyle => DefaultStylePolicy.NodeStyle;
        public Dictionary<RelationTypeVM, EdgeStyleBase> EdgeStyles { get; }
        public Dictionary<RelationTypeVM, EdgeStyleBase> LowOpacityEdgeStyles { get; }
        public Dictionary<RelationTypeVM, EdgeStyleBase> SelectedEdgeStyles { get; }
        public Dictionary<string, SolidColorBrush> NodeBrushes { get; internal set; } = new Dictionary<string, SolidColorBrush>();

        EdgePathLabelModel LinkLabelModel => Policy.LinkLabelModel;
        public LabelStyleBase LinkLabelStyle { get; private set; }
        public ILabelModelParameter LabelModelParameter { get; private set; }
        public EdgeStyleBase DefaultEdgeStyle { get; private set; }
        public EdgeStyleBase CutLinkEdgeStyle => Policy.CutLinkEdgeStyle;
        public NodeStyleBase CutLinkNodeStyle => Policy.CutLinkNodeStyle;
        public double HighOpacity { get; set; }
        public double LowOpacity { get; set; }

        #endregion

        #region Constructor

        public StyleRepository()
        {
            EdgeStyles = new Dictionary<RelationTypeVM, EdgeStyleBase>();
            LowOpacityEdgeStyles = new Dictionary<RelationTypeVM, EdgeStyleBase>();
            SelectedEdgeStyles = new Dictionary<RelationTypeVM, EdgeStyleBase>();
            LowOpacity = 0.2;
            HighOpacity = 1.0;

            // The theme is read only here, when the repository is created.
            if (ColorThemeManager.Current.IsDarkTheme)
            {
                Foreground = Brushes.White;
                Background = Brushes.Black;
                TextBrush = Brushes.White;
            }
            else
            {
                Foreground = Brushes.Black;
                Background = Brushes.White;
                TextBrush = Brushes.Black;
            }
        }

        /// <summary>
        /// Builds the default edge and the three variants for each given relation type right away;
        /// the parameterless constructor leaves DefaultEdgeStyle null until InitializeEdgeStyles or
        /// UpdateStyles runs.
        /// </summary>
        public StyleRepository(IEnumerable<RelationTypeVM> relationTypeViewModels) : this()
        {
            InitializeEdgeStyles(relationTypeViewModels);
        }
        #endregion

        #region Methods

        public void UpdateEdgeStyle(RelationTypeVM rvm)
        {
            // Indexer assignment adds or replaces, so calling this again for the same relation
            // type rebuilds all three variants.
            this.EdgeStyles[rvm] = CreateEdgeStyle(rvm, HighOpacity, false);
            this.LowOpacityEdgeStyles[rvm] = CreateEdgeStyle(rvm, LowOpacity, false);
            this.SelectedEdgeStyles[rvm] = CreateEdgeStyle(rvm, HighOpacity, true);
        }
        public void RemoveEdgeStyle(RelationTypeVM rvm)
        {
            this.EdgeStyles.Remove(rvm);
        }

        private EdgeStyleBase CreateEdgeStyle(RelationTypeVM relationTypeVM, double opacity = 1.0, bool isSelected = false)
        {
            // Colors are chosen in this order: the highlight color for a selected style when
            // HighlightBrush is set, otherwise the relation's RGB edge color, otherwise the
            // foreground color, which also covers non-RGB color values. With no HighlightBrush, a
            // selected style uses the same color as the unselected one.
            Color color = Foreground.Color;

            if (isSelected && HighlightBrush != null)
            {
                color = HighlightBrush.Color;
            }
            else if (relationTypeVM.EdgeColorValue is RgbColorValue rgb)
            {
                color = Color.FromRgb(rgb.Red, rgb.Green, rgb.Blue);
                // An edge color whose PerceivedBrightness is under 10 is replaced by the color
                // that AppropriateForegroundColor returns for the background and foreground
                // colors.
                if (color.PerceivedBrightness() < 10)
                {
                    color = ColorExtensions.AppropriateForegroundColor(Background.Color, Foreground.Color, Background.Color);
                }
            }

            SolidColorBrush brush = new SolidColorBrush(color);
            // Opacity is set on the brush before freezing, since a frozen brush can no longer be
            // modified; the frozen brush is then shared by the pen and both arrows.
            brush.Opacity = opacity;
            brush.Freeze();

            Pen pen = new Pen(brush, RelationTypeStyle.DefaultLineWith)
            {
                StartLineCap = PenLineCap.Round,
                EndLineCap = PenLineCap.Round
            };

            // Only Dash yields a dashed line; Solid and every other line style are drawn solid.
            switch (relationTypeVM.LineStyle)
            {
                case RelationTypeDashStyle.Dash:
                    pen.DashStyle = DashStyles.Dash;
                    break;
                case RelationTypeDashStyle.Solid:
                    pen.DashStyle = DashStyles.Solid;
                    break;
                default:
                    pen.DashStyle = DashStyles.Solid;
                    break;
            }
            pen.DashCap = PenLineCap.Flat;
            pen.Freeze();

            Pen shortPen = new Pen(brush, 0);
            shortPen.Freeze();

            // Arrow height is 1.5 times the default line width, with 2 passed to AtLeast as the
            // lower limit. The same value is used as the crop length, which shortens the edge path
            // at each end that shows an arrow.
            var arrowSize = MathExtensions.AtLeast(RelationTypeStyle.DefaultLineWith * 1.5, 2); // The size refers to the height of the Arrow in device independent pixels.
            // fill the space left by the much thinner line

            // If direction is FROM element To serves as source then the source tip should be shown
            var arrowSource = new Arrow
            {
                Type = ArrowType.TriangleFlipped,
                Brush = brush,
                Pen = null,
                CropLength = arrowSize
            };
            // If direction is TO element from serves as target then the target tip should be shown
            var arrowTarget = new Arrow
            {
                Type = ArrowType.Triangle,
                Brush = brush,
                Pen = null,
                CropLength = arrowSize
            };

            // Each end carries its arrow only when its show-tip flag is set, and no arrow otherwise.
            return new PolylineEdgeStyle
            {
                Pen = pen,
                SmoothingLength = 50,
                SourceArrow = relationTypeVM.ShowTipForSource ? arrowSource : Arrow.None,
                TargetArrow = relationTypeVM.ShowTipForTarget ? arrowTarget : Arrow.None
            };
        }


        public void InitializeEdgeStyles(IEnumerable<RelationTypeVM> relations)
        {
            // The fallback default edge is rebuilt on every call from the current TextBrush, and
            // then each relation type in the sequence gets its three variants.
            UpdateDefaultEdgeStyle();

            foreach (var rtvm in relations)
            {
                UpdateEdgeStyle(rtvm);
            }
        }

        private void UpdateDefaultEdgeStyle()
        {
            // The fallback edge is a solid line in the text brush with no arrows; GetEdgeStyle
            // uses it for relation types without a cached style.
            var pen = new Pen(TextBrush, RelationTypeStyle.DefaultLineWith)
            {
                StartLineCap = PenLineCap.Round,
                EndLineCap = PenLineCap.Round,
                DashStyle = DashStyles.Solid,
                DashCap = PenLineCap.Flat
            };

            // CanFreeze guards against a TextBrush that cannot be frozen; in that case the pen
            // stays unfrozen.
            if (pen.CanFreeze)
                pen.Freeze();

            DefaultEdgeStyle = new PolylineEdgeStyle
            {
                Pen = pen,
                SmoothingLength = 50
            };
        }

        internal void UpdateStyles()
        {
            // A snapshot of the keys is taken because the loop writes new styles into EdgeStyles
            // itself. Only relation types present in EdgeStyles are rebuilt.
            this.InitializeEdgeStyles(EdgeStyles.Keys.ToArray());
            // Both policies receive the brushes before LinkLabelStyle is read, since the policy
            // builds that style from its current brushes. A null Policy or DefaultStylePolicy
            // throws here.
            this.Policy.UpdateColors(this.TextBrush, this.Background);
            this.DefaultStylePolicy.UpdateColors(this.TextBrush, this.Background);
            this.LinkLabelStyle = this.Policy.LinkLabelStyle;
            this.LabelModelParameter = this.Policy.LinkLabelModelParameter;
        }

        internal EdgeStyleBase GetEdgeStyle(RelationTypeVM relationTypeViewModel, OpacityLevel level = OpacityLevel.High)
        {
            EdgeStyleBase style = null;
            // Only the High and Low dictionaries are consulted here; a missing key leaves style
            // null.
            switch (level)
            {
                case OpacityLevel.High:
                    this.EdgeStyles.TryGetValue(relationTypeViewModel, out style);
                    break;
                case OpacityLevel.Low:
                    this.LowOpacityEdgeStyles.TryGetValue(relationTypeViewModel, out style);
                    break;
            }
            if (style == null)
            {
                return this.DefaultEdgeStyle; // The relation type is not applicable. So use the default edge.
            }
            return style;
        }

        #endregion
    }
}
