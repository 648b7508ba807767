/*
 * Shows Document items in a list view and hands the default item action and both drag-and-drop
 * phases to services. Each service call gets the session cast to ProjectSession and the list's
 * UiService. The drop calls also get the item as a Document and this list as the drop target.
 */
using System;
using System.Windows;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.Services.DragDrop;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists
{
	/// <summary>
	/// Interaktionslogik für DocumentList.xaml
	/// </summary>
	public partial class DocumentList : GenericListView
	{
		public DocumentList()
		{
			this.InitializeComponent();
		}

		public override Type ItemType
		{
			get
			{
				return typeof (Document);
			}
		}

		protected override void DefaultItemActionAsync(object item, bool wasMouseInitiated)
		{
			Source source = item as Source;
			if (item == null)
			{
				return;
			}
			// The item is handed on as a Source together with whether a mouse action triggered it,
			// and the service decides what the default action on it does.
			DefaultDocumentActionService.Execute((ProjectSession) Session, new DefaultDocumentActionService.Parameters
			{
				Source   = source,
				UiService        = UiService,
				WasMouseInitiated = wasMouseInitiated
			});
		}

		protected override DragDropEffects? DefaultOnQueryDrop(DragEventArgs e, int itemIndex, object item)
		{
			Document document = item as Document;
			// The true flag marks this call as the query phase, so the service's nullable result
			// is returned unchanged.
			return DocumentDragDropService.Execute((ProjectSession) Session, new DragDropService<Document>.Parameters(UiService, document, e, true, (IDropTarget) this)).Result;
		}

		protected override DragDropEffects DefaultOnPerformDrop(DragEventArgs e, int itemIndex, object item)
		{
			Document document = item as Document;
			// The same service runs with false for the actual drop, and a null result becomes
			// DragDropEffects.None through GetValueOrDefault.
			return DocumentDragDropService.Execute((ProjectSession) Session, new DragDropService<Document>.Parameters(UiService, document, e, false, (IDropTarget) this)).Result.GetValueOrDefault();
		}
	}
}
