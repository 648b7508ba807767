/*
 * Holds the visual settings of a network view: serializable flags, colors and fonts, plus style
 * objects that are left out of XML and JSON serialization. Link label styles are not stored but
 * rebuilt from the current font and brush properties on every read. Changing LinkLabelTextBrush or
 * LinkLabelBackgroundBrush therefore affects only styles obtained afterwards. GetLinkLabelStye
 * relies on this by swapping the brushes for one read and putting them back, while UpdateColors
 * replaces them outright. The constructor fixes the label model, which places link labels at the
 * middle of the edge on its left side.
 */
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;
using yWorks.Controls.Utils;
using yWorks.Graph.LabelModels;
using yWorks.Graph.Styles;
using yWorks.Layout.Organic;
using RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;
using RENVETIX.ElsaTia.UI;
using System.Windows;
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Xml.Serialization;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor
{
    /// <summary>
    /// Chooses between the full link label style and the variant whose text brush has opacity 0.2.
    /// </summary>
    public enum OpacityLevel { High, Low }

    /// <summary>
    /// A class that stores the values for visual elements that we use in a network,
    /// plus it has defaults.
    /// </summary>
    public class StylePolicy
    {
        #region Properties

        public bool IsDefault { get; set; }

        public string StyleName { get; set; }

        public NodeAppearance NodeAppearance { get; set; }

        /// <summary>
        /// XmlIgnore and JsonIgnore keep these style objects out of XML and System.Text.Json
        /// output; nothing in this class assigns them.
        /// </summary>
        [XmlIgnore, System.Text.Json.Serialization.JsonIgnore]
        public NodeControlNodeStyle NodeStyle { get; set; }


        [XmlIgnore, System.Text.Json.Serialization.JsonIgnore]
        public EdgeStyleBase CutLinkEdgeStyle { get; set; }

        [XmlIgnore, System.Text.Json.Serialization.JsonIgnore]
        public NodeStyleBase CutLinkNodeStyle { get; set; }

        [XmlIgnore, System.Text.Json.Serialization.JsonIgnore]
        public LabelStyleBase LinkLabelStyle
        {
            // Each read builds a new DefaultLabelStyle from the current font and brush properties,
            // so callers must read again to see later changes.
            get
            {
                var typeFace = new Typeface(
                    LinkLabelFontFamily, System.Windows.FontStyles.Normal,
                    LinkLabelFontWeight,
                    System.Windows.FontStretches.Normal);

                var linkLabelStyle = new DefaultLabelStyle
                {
                    Typeface = typeFace,
                    TextSize = LinkLabelFontSize,
                    TextBrush = LinkLabelTextBrush,
                    Shape = LabelShape.Pill,
                    BackgroundBrush = LinkLabelBackgroundBrush,
                    Insets = new yWorks.Geometry.InsetsD(left: 6, top: 2, right: 6, bottom: 4),
                    VerticalTextAlignment = VerticalAlignment.Center,
                    TextAlignment = System.Windows.TextAlignment.Center
                };

                return linkLabelStyle;
            }
        }

        [XmlIgnore, System.Text.Json.Serialization.JsonIgnore]
        public LabelStyleBase ReducedOpacityLinkLabelStyle
        {
            get
            {
                // CloneCurrentValue gives a modifiable copy, which is needed because the stored
                // brush may be frozen, as the default Brushes.Black is. The copy is dimmed to 0.2
                // and frozen, and the policy's own brush is left untouched. A null
                // LinkLabelTextBrush makes this throw.
                var textBrush = LinkLabelTextBrush.CloneCurrentValue();
                textBrush.Opacity = 0.2;
                textBrush.Freeze();

                Typeface typeFace = new Typeface(
                    LinkLabelFontFamily, System.Windows.FontStyles.Normal,
                    LinkLabelFontWeight,
                    System.Windows.FontStretches.Normal);

                // Apart from the dimmed text brush, every setting matches LinkLabelStyle,
                // including the shared background brush at full opacity.
                var linkLabelStyle = new DefaultLabelStyle
                {
                    Typeface = typeFace,
                    TextSize = LinkLabelFontSize,
                    TextBrush = textBrush,
                    Shape = LabelShape.Pill,
                    BackgroundBrush = LinkLabelBackgroundBrush,
                    Insets = new yWorks.Geometry.InsetsD(left: 6, top: 2, right: 6, bottom: 4),
                    VerticalTextAlignment = VerticalAlignment.Center,
                    TextAlignment = System.Windows.TextAlignment.Center
                };

                return linkLabelStyle;
            }
        }



        /// <summary>
        /// Color of arrows that point to the group.
        /// </summary>
        public System.Windows.Media.Color GroupMembershipRelationColor { get; set; }

        /// <summary>
        /// Color of arrows that point to quotations.
        /// </summary>
        public System.Windows.Media.Color DocumentCodeRelationColor { get; set; }

        /// <summary>
        /// Color of arrows that point to quotations.
        /// </summary>
        public System.Windows.Media.Color MemoCodeRelationColor { get; set; }

        /// <summary>
        /// Color of arrows that point to documents.
        /// </summary>
        public System.Windows.Media.Color DocumentQuotationRelationColor { get; set; }

        /// <summary>
        /// Color of arrows that point to memos.
        /// </summary>
        public System.Windows.Media.Color MemoQuotationRelationColor { get; set; }
        /// <summary>
        /// Color of arrows that point to documents.
        /// </summary>
        public System.Windows.Media.Color DocumentGroupCodeRelationColor { get; set; }
        /// <summary>
        /// Color of relations between networks and parent networks.
        /// </summary>
        public System.Windows.Media.Color ParentChildRelationColor { get; set; }

        /// <summary>
        /// Color of arrows that point to a code.
        /// </summary>
        public System.Windows.Media.Color FolderCodeRelationColor { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// An RGB foreground or background on the relation type replaces the policy's label brushes
        /// only while the returned style is built. The previous brushes are restored afterwards.
        /// The foreground and background parameters are not read.
        /// </summary>
        internal LabelStyleBase GetLinkLabelStye(OpacityLevel level, RelationTypeVM relationViewModel, 
            SolidColorBrush foreground, SolidColorBrush background)
        {
            var savedTextBrush = this.LinkLabelTextBrush;
            var savedBackgroundBrush = this.LinkLabelBackgroundBrush;
            // Only RgbColorValue colors override the brush; any other kind of color value keeps
            // the policy's current brush. For a relation foreground of 255, 0, 0 the text brush
            // becomes opaque red for this one build.
            if (relationViewModel.ForegroundColorValue is RgbColorValue fgv)
            {
                System.Windows.Media.Color fgc = System.Windows.Media.Color.FromRgb(
                    fgv.Red, fgv.Green, fgv.Blue);

                this.LinkLabelTextBrush = new SolidColorBrush(fgc);
            }
            if (relationViewModel.BackgroundColorValue is RgbColorValue bgv)
            {
                System.Windows.Media.Color bgc = System.Windows.Media.Color.FromRgb(
                    bgv.Red,
                    bgv.Green,
                    bgv.Blue);

                this.LinkLabelBackgroundBrush = new SolidColorBrush(bgc);
            }
            try
            {
                // The return expression is evaluated before the finally block runs. The style is
                // therefore built with the overriding brushes, and it keeps them after they are
                // restored.
                switch (level)
                {
                    case OpacityLevel.High:
                        return this.LinkLabelStyle;
                    case OpacityLevel.Low:
                        return this.ReducedOpacityLinkLabelStyle;
                }
                // Reached only for OpacityLevel values outside High and Low, which fall back to
                // the full style.
                return this.LinkLabelStyle;
            }
            finally
            {
                // The finally block restores the brushes even if building the style throws.
                this.LinkLabelTextBrush = savedTextBrush;
                this.LinkLabelBackgroundBrush = savedBackgroundBrush;
            }
        }

        [DoNotSerialize]
        internal EdgePathLabelModel LinkLabelModel { get; }
        [DoNotSerialize]
        internal ILabelModelParameter LinkLabelModelParameter { get; }
        public double LinkLabelFontSize { get; set; }
        public string LinkLabelFontName { get; set; }
        public FontWeight LinkLabelFontWeight { get; set; }
        public SolidColorBrush LinkLabelTextBrush { get; set; }
        public SolidColorBrush LinkLabelBackgroundBrush { get; set; }
        public FontFamily LinkLabelFontFamily { get; set; }
        public System.Windows.Media.FontFamily NodeLabelFontFamily { get; set; }
        public System.Windows.FontWeight NodeLabelFontWeight { get; set; }
        public System.Windows.FontWeight CommentFontWeight { get; set; }
        public System.Windows.FontStyle CommentFontStyle { get; set; }
        public double NodeLabelFontSize { get; set; }

        public StylePolicy()
        {
            // With AutoRotation off, label text stays horizontal whatever the edge direction; the
            // ratio 0.5 puts labels that use this parameter halfway along the edge path.
            this.LinkLabelModel = new EdgePathLabelModel { SideOfEdge = EdgeSides.LeftOfEdge, AutoRotation = false };
            this.LinkLabelModelParameter = LinkLabelModel.CreateRatioParameter(0.5, EdgeSides.LeftOfEdge);
            // Only the text brush, size and weight get defaults here. The background brush, the
            // font families and the color properties stay at their defaults until UpdateColors or
            // a caller assigns them.
            LinkLabelTextBrush = Brushes.Black;
            this.LinkLabelFontSize = 10;
            this.LinkLabelFontWeight = FontWeights.Normal;
        }

        public StylePolicy(string name) : this()
        {
            this.StyleName = name;
        }

        /// <summary>
        /// Replaces both link label brushes. StyleRepository.UpdateStyles calls this with its text
        /// and background brushes before it reads LinkLabelStyle.
        /// </summary>
        public void UpdateColors(SolidColorBrush textBrush, SolidColorBrush backgroundBrush)
        {
            LinkLabelTextBrush = textBrush;
            LinkLabelBackgroundBrush = backgroundBrush;
        }
        #endregion
    }
}
