/*
 * A MenuItem built for one RelationType. Its header is the type's name, and RelationTypeColorBrush
 * holds a solid brush of the type's foreground color, or null when the type has no color
 * definition.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Controls.Custom
{
    public class RelationTypeMenuItem : MenuItem
    {
        private RelationType RelationType;

        public RelationTypeMenuItem(RelationType relationType)
        {
            RelationType = relationType;

            Header = relationType.Name;

            if (relationType.ColorDefinition == null)
                this.RelationTypeColorBrush = null;
            else
            {
                var rgb = relationType.ColorDefinition.ForgroundColorValue;
                // Color.FromRgb sets alpha to 255, so the brush is fully opaque, and a new brush
                // is created for every menu item.
                var color = System.Windows.Media.Color.FromRgb(rgb.Red, rgb.Green, rgb.Blue);
                this.RelationTypeColorBrush = new SolidColorBrush(color);
            }
        }

        public SolidColorBrush RelationTypeColorBrush
        {
            get { return (SolidColorBrush)GetValue(RelationTypeColorBrushProperty); }
            set { SetValue(RelationTypeColorBrushProperty, value); }
        }

        public static readonly System.Windows.DependencyProperty RelationTypeColorBrushProperty =
            System.Windows.DependencyProperty.Register(
                "RelationTypeColorBrush",
                typeof(SolidColorBrush),
                typeof(RelationTypeMenuItem),
                new PropertyMetadata(null));
    }
}
