using System;
using System.Collections.Specialized;

namespace RENVETIX.ElsaTia.UI.Documents.AnnotationModel
{
	/// <summary>
	/// Event data of an annotation provider whose contents must be created again: its categories
	/// changed, or a property of one of them did.
	/// </summary>
	public class RefreshContentsEventArgs : EventArgs
	{
		private RefreshContentsEventArgs(NotifyCollectionChangedEventArgs categoriesChange, string categoryPropertyName)
		{
			CategoriesChange = categoriesChange;
			CategoryPropertyName = categoryPropertyName;
		}

		/// <summary>
		/// The change of the category list; null when a category property changed.
		/// </summary>
		public NotifyCollectionChangedEventArgs CategoriesChange { get; }

		/// <summary>
		/// The name of the changed category property; null when the category list changed.
		/// </summary>
		public string CategoryPropertyName { get; }

		/// <summary>
		/// Text naming the cause in diagnostics.
		/// </summary>
		public string DiagnosticPurpose => CategoriesChange != null ? "Categories " + CategoriesChange.Action : "Category." + CategoryPropertyName;

		/// <summary>
		/// The categories of the provider changed.
		/// </summary>
		public static RefreshContentsEventArgs FromAnnotationCategoriesChanged(NotifyCollectionChangedEventArgs e)
			=> new RefreshContentsEventArgs(e, null);

		/// <summary>
		/// A property of a category changed.
		/// </summary>
		public static RefreshContentsEventArgs FromAnnotationCategoryPropertyChanged(string propertyName)
			=> new RefreshContentsEventArgs(null, propertyName);
	}
}
