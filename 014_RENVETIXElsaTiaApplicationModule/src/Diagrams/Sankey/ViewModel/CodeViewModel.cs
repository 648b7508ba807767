/*
 * Node view model for a Tag entity, kept in Code, whose colors come from that tag's
 * ColorDefinition. Colors are set in the constructor and applied again on every Update.
 */
using RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.Model;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.ColorModel;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.ViewModel
{
    public class CodeViewModel : EntityNodeViewModel
    {

        private RENVETIX.ElsaTia.Model.CoreModel.Tag _Code = null;
        public RENVETIX.ElsaTia.Model.CoreModel.Tag Code
        {
            get
            {
                return _Code;
            }
            set
            {
                // Notification fires only when the reference actually changes, so reassigning the
                // same tag is silent.
                bool changed = _Code != value;
                _Code = value;
                if (changed) { OnPropertyChanged(nameof(Code)); }
            }
        }

        public CodeViewModel(RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.Model.Node node, SankeyControlViewModel parent) : base(node, parent)
        {

            {
                // If the node's tag is not a Tag, Code stays null and no colors are set here.
                if (node.Tag is RENVETIX.ElsaTia.Model.CoreModel.Tag)
                {
                    Code = node.Tag as RENVETIX.ElsaTia.Model.CoreModel.Tag;
                    UpdateColor();
                }
            }
        }

        protected override void Update()
        {
            base.Update();
            // Base state is refreshed first, then colors are reapplied; this needs Code to be
            // non-null.
            UpdateColor();
        }

        private void UpdateColor()
        {
            // Code is cast to Entity only to reach ColorDefinition.
            ColorDefinition color = ((RENVETIX.ElsaTia.Model.CoreModel.Entity)Code).ColorDefinition;
            if (color != null)
            {
                Color = GetColor(color);
                // A defined color gets a background lightened by 0.1, close to the node color.
                Color lightColor = Color.Lighter(0.1f);
                Background = new SolidColorBrush(lightColor);
            }
            else
            {
                Color = Brushes.Gray.Color;
                // Without a ColorDefinition the node falls back to gray, with a background
                // lightened by 0.7, much paler than the 0.1 used for defined colors.
                Background = new SolidColorBrush(Color.Lighter(0.7f));
            }
        }
    }
}
