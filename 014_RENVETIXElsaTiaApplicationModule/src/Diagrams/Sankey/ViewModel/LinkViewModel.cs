/*
 * Pairs a model Link with the view models of its two end nodes. SankeyControlViewModel tags each
 * graph edge with one of these. Color can be set without raising PropertyChanged.
 */
using System.Windows.Media;
using RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.Model;

namespace RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.ViewModel
{
    public class LinkViewModel : ViewModelBase
    {
        public Color Color { get; set; }

        public Link Link { get; }

        public EntityNodeViewModel Source { get; }
        public EntityNodeViewModel Target { get; }

        public LinkViewModel(EntityNodeViewModel source, EntityNodeViewModel target, Link link)
        {
            Source = source;
            Target = target;

            Link = link;
        }
    }
}
