/*
 * Wraps a Document in an EntityVM and lets callers test the wrapped document against a document
 * predicate.
 */
using System;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.ViewModels;

using RENVETIX.ElsaTia.Model.MediaModel;


namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
	public class AddDocumentViewModel : EntityVM
	{
		public AddDocumentViewModel(Document document, Action<EntityVM> action)
			: base(document, action)
		{
		}

		public Document Document {
			get {
				// Yields null when the wrapped entity is not a Document.
				return Entity as Document;
			}
		}

		/// <summary>
		/// Passes the possibly null Document straight to the predicate and returns its verdict.
		/// </summary>
		public bool Filter(Predicate<Document> predicate) {
			return predicate.Invoke(this.Document);
		}
	}
}
