using System;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists
{
	/// <summary>
	/// Checkable list of network groups (<see cref="NetworkGroupViewModel"/>).
	/// </summary>
	public partial class NetworkGroupModelList : CheckableListView
	{
		public NetworkGroupModelList()
		{
			this.InitializeComponent();
		}

		public override Type ItemType
		{
			get
			{
				return typeof(NetworkGroupViewModel);
			}
		}

		#region Overrides

		/// <summary>
		/// Case-insensitive substring match on the group's name, using the current culture.
		/// </summary>
		protected override Predicate<object> GetSimpleSearchFilter(string text)
		{
			return obj => obj is NetworkGroupViewModel vm && vm.Group != null && vm.Group.Name != null && vm.Group.Name.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0;
		}

		#endregion Overrides
	}
}
