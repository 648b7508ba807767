using System;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists
{
	/// <summary>
	/// Checkable list of memos (<see cref="MemosViewModel"/>), with their folders
	/// (<see cref="FolderViewModel"/>) in the same list.
	/// </summary>
	public partial class MemoModelList : CheckableListView
	{
		public MemoModelList()
		{
			this.InitializeComponent();
		}

		public override Type ItemType
		{
			get
			{
				return typeof(MemosViewModel);
			}
		}

		/// <summary>
		/// The one selected row when exactly one is selected, else null.
		/// </summary>
		public object SingleSelectedItem => SelectedItems.Count == 1 ? SelectedItems[0] : null;

		#region Overrides

		/// <summary>
		/// Folder view models are accepted alongside memo view models.
		/// </summary>
		protected override bool IsOfItemType(object value)
		{
			return base.IsOfItemType(value) || value is FolderViewModel;
		}

		/// <summary>
		/// Case-insensitive substring match on the memo's name or the folder's name, using the
		/// current culture.
		/// </summary>
		protected override Predicate<object> GetSimpleSearchFilter(string text)
		{
			return obj =>
			{
				if (obj is FolderViewModel folderViewModel)
				{
					return folderViewModel.Name != null && folderViewModel.Name.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0;
				}
				return obj is MemosViewModel vm && vm.Memo != null && vm.Memo.Name != null && vm.Memo.Name.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0;
			};
		}

		#endregion Overrides
	}
}
