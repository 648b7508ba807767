using System;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists
{
	/// <summary>
	/// Checkable list of quotations (<see cref="QuotationViewModel"/>).
	/// </summary>
	public partial class QuotationModelList : CheckableListView
	{
		public QuotationModelList()
		{
			this.InitializeComponent();
		}

		public override Type ItemType
		{
			get
			{
				return typeof(QuotationViewModel);
			}
		}

		#region Overrides

		/// <summary>
		/// Case-insensitive substring match on the quotation's search content, using the current culture.
		/// </summary>
		protected override Predicate<object> GetSimpleSearchFilter(string text)
		{
			return obj => obj is QuotationViewModel vm && vm.Quotation != null && vm.Quotation.SearchCriteriaContent != null && vm.Quotation.SearchCriteriaContent.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0;
		}

		#endregion Overrides
	}
}
