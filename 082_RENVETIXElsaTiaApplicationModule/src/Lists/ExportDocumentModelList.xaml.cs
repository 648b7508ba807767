/*
 * A checkable list of export view models whose simple search matches on the wrapped document's
 * name. Activating an item does nothing. A static helper totals the quotations over all layers of
 * a document view model's document.
 */
using System;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists
{
	public partial class ExportDocumentModelList : CheckableListView
	{
		public ExportDocumentModelList()
		{
			this.InitializeComponent();
		}

		public override Type ItemType
		{
			get
			{
				return typeof (ExportDocumentViewModel);
			}
		}

		#region Overrides

		protected override Predicate<object> GetSimpleSearchFilter(string text)
		{
			return obj =>
			{
				ExportDocumentViewModel model = obj as ExportDocumentViewModel;
				// Items that are not export models, have no document or have an unnamed document
				// are filtered out. Otherwise "rep" matches "Report", ignoring case under the
				// current culture.
				return model != null && model.Document != null && model.Document.Name != null && model.Document.Name.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0;
			};
		}

		/// <summary>
		/// Left empty, so double-clicking or activating an item has no effect.
		/// </summary>
		protected override void DefaultItemActionAsync(object item, bool wasMouseInitiated)
		{
		}

		#endregion Overrides

		public static int CountQuotations(DocumentViewModel model)
		{
			int result = 0;
			Document document = model.Document;
			if (document == null)
			{
				return 0;
			}
			// Adds up the quotation count of each layer, so layers holding 2 and 3 quotations give
			// 5.
			result = document.Layers.Sum(l => l.Quotations.Count());
			return result;
		}
	}
}
