/*
 * A user control that handles a mouse release over itself: when its view model has both an entity
 * and a project session, it either creates a memo for that entity or opens a links menu at the
 * pointer.
 */
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus;
using RENVETIX.ElsaTia.ApplicationModules.Common.ViewModels;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls
{
    /// <summary>
    /// Interaction logic for LinkMarker.xaml
    /// </summary>
    public partial class LinkMarker : UserControl
    {
        public LinkMarker()
        {
            InitializeComponent();
        }

        private void UserControl_MouseUp(object sender, MouseButtonEventArgs e)
        {
            var viewModel = DataContext as LinkMarkerViewModel;
            // If either the entity or the session is missing, the event stays unhandled and
            // nothing happens.
            if (viewModel?.Entity is Entity entity && viewModel.Session is ProjectSession session)
            {
                // Marking the event handled stops it from bubbling to parent elements.
                e.Handled = true;
                if (viewModel.IsNewMemoEnabled)
                {
                    // The new memo takes the entity's name and links back to the entity.
                    session.ExecuteService<NewMemoService, NewMemoService.Parameters, Memo>(
                        new(viewModel.UiService) { Name = entity.Name, LinkTarget = entity });
                }
                else
                {
                    // A fresh menu is built on each click and placed at the mouse position
                    // relative to this control.
                    var menu = new ContextMenu
                    {
                        PlacementTarget = this,
                        Placement = PlacementMode.MousePoint
                    };
                    MenuItemHelper.LinksMenuItem(menu, session, entity, false, viewModel.UiService, false);
                    // Setting IsOpen displays the menu right away.
                    menu.IsOpen = true;
                }
            }
        }
    }
}
