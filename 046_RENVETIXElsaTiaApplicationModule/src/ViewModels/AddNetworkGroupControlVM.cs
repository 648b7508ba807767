/*
 * Lets the user pick network view groups from a list and hand them to an AddNodeVM.
 * AddNetworkViewGroups wraps each group in a NetworkGroupViewModel and takes the checked ones as
 * the selection. A double-click replaces the selection with the clicked group and passes it to
 * NodeVM. It then rebuilds the list from the project's groups, leaving out those that
 * NetworkEntities already reports, so a group that was just added drops out of the offer.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.ViewModels;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
	public class AddNetworkGroupControlVM : DependencyObject, IDoubleClickBehaviour, IKeyboardClickBehaviour
	{
		public AddNetworkGroupControlVM(ProjectSession session)
		{
			Session = session;
			// Starts empty so the selection is never null before the first list load or
			// double-click.
			SelectedNetworkViewGroups = new List<NetworkViewGroup>();
		}

        private ProjectSession Session { get; }

        public ProjectUiSession UiSession => Session as ProjectUiSession;

		public static readonly DependencyProperty NetworkGroupViewModelsProperty = DependencyProperty
			.Register("NetworkGroupViewModels", typeof(ObservableCollection<NetworkGroupViewModel>), typeof(AddNetworkGroupControlVM), new PropertyMetadata(null));

		public ObservableCollection<NetworkGroupViewModel> NetworkGroupViewModels
		{
			get { return (ObservableCollection<NetworkGroupViewModel>)GetValue(NetworkGroupViewModelsProperty); }
			set { SetValue(NetworkGroupViewModelsProperty, value); }
		}

		public List<NetworkViewGroup> SelectedNetworkViewGroups { get; set; }

		public IGetNetworkEntities NetworkEntities { get; set; }

		public AddNodeVM NodeVM { get; set; }

		private IEnumerable<NetworkViewGroup> NetworkViewGroups { get; set; }

		public void AddNetworkViewGroups(IEnumerable<NetworkViewGroup> networkViewgroups)
		{
			NetworkViewGroups = networkViewgroups;
			// The list is replaced as a whole, not updated in place. Bindings see the new
			// collection through the dependency property.
			NetworkGroupViewModels = new ObservableCollection<NetworkGroupViewModel>(NetworkViewGroups.Select(d => new NetworkGroupViewModel(d)).ToList());
			var nwGroupViewModel = NetworkGroupViewModels.Where(ngvm => ngvm.IsChecked);
			// Any earlier selection is thrown away and rebuilt from the view models whose
			// IsChecked is true.
			SelectedNetworkViewGroups = nwGroupViewModel.Select(ngvm => ngvm.Group).ToList();
		}

		public void DoubleClick(IEntityViewModel model)
		{
			// The order matters: NodeVM must receive the clicked group before the list is rebuilt.
			// The rebuild asks NetworkEntities for the current content, so the added group is then
			// left out.
			SetEntityAsSelectedNetworkGroup(model);
			NodeVM?.AddNetworkGroups(SelectedNetworkViewGroups);
			AddNetworkViewGroups(GetNetworkGroups());
        }

		public void ReturnPressed(IEntityViewModel model)
		{
            // The pressed entry is not used; the call is only passed on to NodeVM.
            NodeVM?.AddEntitiys();
        }


        private IEnumerable<NetworkViewGroup> GetNetworkGroups()
        {
            // Copies the project's groups and keeps only those not yet in the current entities.
            // NetworkEntities must be set before a double-click.
            List<NetworkViewGroup> networkViewGroups = new List<NetworkViewGroup>(Session.Project.NetworkViewGroups);
            var currentEntities = NetworkEntities.GetEntities();
            return networkViewGroups.Where(ng => !currentEntities.Contains(ng)).ToArray();

        }

        private void SetEntityAsSelectedNetworkGroup(IEntityViewModel model)
		{
			// A clicked entry that is not a NetworkViewGroup leaves the selection empty, so NodeVM
			// is given an empty list.
			SelectedNetworkViewGroups = new List<NetworkViewGroup>();

			if (model.Entity is NetworkViewGroup)
			{
				SelectedNetworkViewGroups.Add(model.Entity as NetworkViewGroup);
			}
		}

	}
}
