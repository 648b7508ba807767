/*
 * Node view model for a Document entity. It stores the document and paints the node
 * LightSteelBlue, with a matching solid background.
 */
using System.Windows.Media;

namespace RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.ViewModel
{
    public class DocumentViewModel : EntityNodeViewModel
    {

        private RENVETIX.ElsaTia.Model.CoreModel.Document _Document = null;
        public RENVETIX.ElsaTia.Model.CoreModel.Document Document
        {
            get
            {
                return _Document;
            }
            set
            {
                // Notification fires only on a reference change.
                bool changed = _Document!= value;
                _Document = value;
                if (changed) { OnPropertyChanged(nameof(Document)); }
            }
        }



        public DocumentViewModel(RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.Model.Node node, SankeyControlViewModel parent) : base(node, parent)
        {            

                // A tag that is not a Document leaves Document null and the colors as the base
                // class set them.
                if (node.Tag is RENVETIX.ElsaTia.Model.CoreModel.Document)
                {
                    Document = node.Tag as RENVETIX.ElsaTia.Model.CoreModel.Document;
                    Color = Colors.LightSteelBlue;
                    Background = new SolidColorBrush(Color);
                }
            
        }
    }
}
