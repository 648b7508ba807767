/*
 * Specializes the entity node for folders. When the node's Tag is a Folder, both the foreground
 * Color and a Background brush are taken from the folder's ColorDefinition. The Update override
 * reapplies them after every base refresh, so they replace the colors the base class sets.
 */
using System.Windows.Media;
using RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.Model;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.UI.ColorModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.ViewModel
{
    public class FolderViewModel : EntityNodeViewModel
    {
        private Folder _Folder;

        public Folder Folder
        {
            get { return _Folder; }
            set
            {
                if (_Folder != value)
                {
                    _Folder = value;
                    OnPropertyChanged(nameof(Folder));
                }
            }
        }

        public FolderViewModel(Node node, SankeyControlViewModel parent) : base(node, parent)
        {
            // For any other Tag, Folder stays null and the colors set by the base constructor are
            // kept.
            if (node.Tag is Folder)
            {
                Folder = node.Tag as Folder;
                UpdateColor();
            }
        }

        protected override void Update()
        {
            // The base runs first, so the folder colors replace whatever AntiqueWhite or
            // definition color the base has just assigned.
            base.Update();

            UpdateColor();
        }

        private void UpdateColor()
        {
            var colorDefinition = Folder?.ColorDefinition;
            if (colorDefinition != null)
            {
                Color = GetColor(colorDefinition);
                // The background is the foreground color passed through Lighter(0.1f).
                var backgroundColor = Color.Lighter(0.1f);
                Background = new SolidColorBrush(backgroundColor);
            }
            else
            {
                // Without a definition the node is gray, replacing the base AntiqueWhite fallback,
                // and the background uses the larger factor 0.7f.
                Color = Brushes.Gray.Color;
                Background = new SolidColorBrush(Color.Lighter(0.7f));
            }
        }
    }
}
