using System;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists
{
	/// <summary>
	/// Checkable list of memo groups (<see cref="MemoGroupViewModel"/>).
	/// </summary>
	public partial class MemoGroupModelList : CheckableListView
	{
		public MemoGroupModelList()
		{
			this.InitializeComponent();
		}

		public override Type ItemType
		{
			get
			{
				return typeof(MemoGroupViewModel);
			}
		}

		#region Overrides

		/// <summary>
		/// Case-insensitive substring match on the group's name, using the current culture.
		/// </summary>
		protected override Predicate<object> GetSimpleSearchFilter(string text)
		{
			return obj => obj is MemoGroupViewModel vm && vm.Group != null && vm.Group.Name != null && vm.Group.Name.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0;
		}

		#endregion Overrides
	}
}
