/*
 * Node view model for a DocumentGroup entity. It stores the group and paints the node
 * CornflowerBlue, with a solid background of the same color.
 */
using RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.Model;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.ViewModel
{
    /// <summary>
    /// No access modifier, so the class is internal to its assembly.
    /// </summary>
    class DocumentGroupViewModel :  EntityNodeViewModel
    {
        private RENVETIX.ElsaTia.Model.CoreModel.Groups.DocumentGroup _DocumentGroup = null;
        public  RENVETIX.ElsaTia.Model.CoreModel.Groups.DocumentGroup DocumentGroup
        {
            get
            {
                return _DocumentGroup;
            }
            set
            {
                // Raises the change notification only when a different group reference is
                // assigned.
                bool changed = _DocumentGroup != value;
                _DocumentGroup = value;
                if (changed) { OnPropertyChanged(nameof(DocumentGroup)); }
            }
        }

        public DocumentGroupViewModel(RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.Model.Node node , SankeyControlViewModel parent) : base(node, parent)
        {

            {
                // Any other tag leaves DocumentGroup null and keeps Color and Background as the
                // base view model set them.
                if (node.Tag is RENVETIX.ElsaTia.Model.CoreModel.Groups.DocumentGroup)
                {
                    DocumentGroup = node.Tag as RENVETIX.ElsaTia.Model.CoreModel.Groups.DocumentGroup;
                    Color = Colors.CornflowerBlue;
                    Background = new SolidColorBrush(Color);
                }
            }
        }
    }
}
