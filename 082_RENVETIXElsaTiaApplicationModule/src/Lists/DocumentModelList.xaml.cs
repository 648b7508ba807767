using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.Services.DragDrop;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists
{
	/// <summary>
	/// Checkable list of documents (<see cref="DocumentViewModel"/>), with their folders
	/// (<see cref="FolderViewModel"/>) in the same list.
	/// </summary>
	public partial class DocumentModelList : CheckableListView
	{
		public DocumentModelList()
		{
			this.InitializeComponent();
		}

		public override Type ItemType
		{
			get
			{
				return typeof(DocumentViewModel);
			}
		}

		#region Overrides

		/// <summary>
		/// Folder view models are accepted alongside document view models.
		/// </summary>
		protected override bool IsOfItemType(object value)
		{
			return base.IsOfItemType(value) || value is FolderViewModel;
		}

		/// <summary>
		/// Case-insensitive substring match on the document's or the folder's name, using the
		/// current culture.
		/// </summary>
		protected override Predicate<object> GetSimpleSearchFilter(string text)
		{
			return obj =>
			{
				var folderViewModel = obj as FolderViewModel;
				if (folderViewModel != null)
				{
					return folderViewModel.Name != null && folderViewModel.Name.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0;
				}
				var model = obj as DocumentViewModel;
				return model != null && model.Document != null && model.Document.Name != null && model.Document.Name.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0;
			};
		}

		/// <summary>
		/// Hands an activated document to the consumers; when none takes it, the default document
		/// action runs.
		/// </summary>
		protected override void DefaultItemActionAsync(object item, bool wasMouseInitiated)
		{
			var viewModel = item as DocumentViewModel;
			if (viewModel == null)
			{
				return;
			}
			if (!DefaultActionHasBeenDoneByConsumer(viewModel, wasMouseInitiated))
			{
				ExecuteActionWithProjectUiSession(projectSession => DefaultDocumentActionService.Execute(projectSession, new DefaultDocumentActionService.Parameters
				{
					Source = viewModel.Document,
					UiService = UiService,
					WasMouseInitiated = wasMouseInitiated
				}));
			}
		}

		protected override DragDropEffects? DefaultOnQueryDrop(DragEventArgs e, int itemIndex, object item)
		{
			var document = (item as DocumentViewModel)?.Document;
			return DocumentDragDropService.Execute(Session, new DragDropService<Document>.Parameters(UiService, document, e, true, this)).Result;
		}

		protected override DragDropEffects DefaultOnPerformDrop(DragEventArgs e, int itemIndex, object item)
		{
			var document = (item as DocumentViewModel)?.Document;
			return DocumentDragDropService.Execute(Session, new DragDropService<Document>.Parameters(UiService, document, e, false, this)).Result.GetValueOrDefault();
		}

		/// <summary>
		/// The documents go into the drag data beside their view models, so targets that expect
		/// documents can read the drop too.
		/// </summary>
		protected override DataObject GetDragDataObject(IEnumerable<object> selection, DataObject dataObject, DragDropData data)
		{
			return base.GetDragDataObject(selection.Concat(selection.OfType<DocumentViewModel>().Select(vm => vm.Document)), dataObject, data);
		}

		#endregion Overrides
	}
}
