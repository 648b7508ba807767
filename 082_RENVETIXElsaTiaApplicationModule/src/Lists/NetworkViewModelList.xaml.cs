using System;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists
{
	/// <summary>
	/// Checkable list of networks (<see cref="NetworkViewModel"/>).
	/// </summary>
	public partial class NetworkViewModelList : CheckableListView
	{
		public NetworkViewModelList()
		{
			this.InitializeComponent();
		}

		public override Type ItemType
		{
			get
			{
				return typeof(NetworkViewModel);
			}
		}

		#region Overrides

		/// <summary>
		/// Case-insensitive substring match on the network's name, using the current culture.
		/// </summary>
		protected override Predicate<object> GetSimpleSearchFilter(string text)
		{
			return obj => obj is NetworkViewModel vm && vm.NetworkView != null && vm.NetworkView.Name != null && vm.NetworkView.Name.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0;
		}

		#endregion Overrides
	}
}
