/*
 * A level-3 tree node whose children are one CooccurrenceDocumentTreeViewModel per project
 * document. Its child models live in a private collection that is matched against the project's
 * document list on each load: documents that are gone lose their model, new documents get one
 * appended, and existing models are reused. The visible-documents filter is applied to each model
 * before the children are repopulated. ItemCount, the number of visible children, is re-announced
 * after every change, and changes to the document list are picked up through a weak
 * collection-changed handler and processed on the dispatcher.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer
{
	public class CooccurrenceDocumentsTreeViewModel : ObjectExplorerTreeViewModel
	{
		private ObservableCollection<ObjectExplorerTreeViewModel> DocumentViewMoldels;

		public CooccurrenceDocumentsTreeViewModel(ObjectExplorerTreeViewModel parent) : base(parent, I18N.I18N.UiStrings.CooccurrenceDocumentsTreeViewModel.UiString())
		{
			Level = 3;
			// Marked loaded before the first load, so quotation and code filter refreshes pass
			// through to the children immediately.
			Loaded = true;

			LoadDocuments();
			RegisterChangedEvents();
		}

		private void LoadDocuments()
		{		
			LoadDocumentModels();
			PopulateChildren(FilteredDocumentModels());
			// ItemCount is computed from the children on each read, so bindings only re-read it
			// when this notification is raised.
			OnPropertyChanged("ItemCount");
		}

		internal override TitledContextMenu CreateContextMenu()
		{
			var theMenu = new TitledContextMenu();
			theMenu.Title = I18N.I18N.UiStrings.CooccurrenceDocumentsTreeViewModel__CreateContextMenu__menu_Title;
			AddExpandMenu(theMenu, I18N.I18N.UiStrings.CooccurrenceDocumentsTreeViewModel__CreateContextMenu.UiString(), I18N.I18N.UiStrings.CooccurrenceDocumentsTreeViewModel__CreateContextMenu2.UiString(), I18N.I18N.UiStrings.CooccurrenceDocumentsTreeViewModel__CreateContextMenu3.UiString());
			return theMenu;
		}

		public int ItemCount
		{
			// Counts only visible children, so the total drops when filters hide documents.
			get { return Children.Where(c => c.IsVisible).Count(); }
		}

		public override bool HasReferencesForChildren
		{
			get { return true; }
		}

		public override List<string> CreateExpandMenu()
		{
			return new List<string>()
			{
				I18N.I18N.UiStrings.CooccurrenceDocumentsTreeViewModel__CreateExpandMenu.UiString(),
				I18N.I18N.UiStrings.CooccurrenceDocumentsTreeViewModel__CreateExpandMenu2.UiString(),
				I18N.I18N.UiStrings.CooccurrenceDocumentsTreeViewModel__CreateExpandMenu3.UiString()
			};
		}

		public override void PerformDoubleClickAction()
		{

			OpenDocumentsManagerService.Execute((ProjectSession)GetSession());
		}

		private void RegisterChangedEvents()
		{
			var doc = Project;
			// Without a project there is no subscription. UnregisterChangedEvents makes the same
			// check before removing the handler.
			if (doc == null) return;
			// CollectionChangedEventManager holds the handler weakly, so the document collection
			// does not keep this node alive. UnregisterChangedEvents still removes the handler
			// explicitly.
			CollectionChangedEventManager.AddHandler(doc.Documents, DocumentListChanged);
		}

		internal override void UnregisterChangedEvents()
		{
			base.UnregisterChangedEvents();

			var doc = Project;
			if (doc == null) return;
			CollectionChangedEventManager.RemoveHandler(doc.Documents, DocumentListChanged);
		}

		private void DocumentListChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (Project != null)
			{
				// InvokeAsync queues the update without waiting, so the handler returns before the
				// children are rebuilt, unlike the synchronous Invoke used by the code tree views.
				if (!DispatcherObject.CheckAccess())
					DispatcherObject.InvokeAsync(()=>UpdateDoucmentList());
				else
					UpdateDoucmentList();
			}
		}

		private void UpdateDoucmentList()
		{
			LoadDocuments();
			UpdateModels(FilteredDocumentModels());
			OnPropertyChanged("ItemCount");
		}

		public override void RefreshDocumentFilter(IEnumerable<Document> documents)
		{
			foreach (ObjectExplorerTreeViewModel model in Children)
				model.IsVisible = documents.Contains(model.Entity as Document);

			HasVisibleChildren = Children.Any(m=>m.IsVisible);
			OnPropertyChanged("ItemCount");
		}

		public override void RefreshQuotationFilter(IEnumerable<Quotation> quotations)
		{
			// Leaves and unloaded nodes have nothing to pass on; otherwise each child applies the
			// filter itself.
			if (IsLeaf || !Loaded)
				return;

			foreach (ObjectExplorerTreeViewModel model in Children)
				model.RefreshQuotationFilter(quotations);
		}

		public override void RefreshTagFilter(IEnumerable<Tag> tags)
		{
			if (IsLeaf || !Loaded)
				return;

			foreach (ObjectExplorerTreeViewModel model in Children)
				model.RefreshTagFilter(tags);
		}


		private ObservableCollection<ObjectExplorerTreeViewModel> FilteredDocumentModels()
		{
			// ApplyFilter marks each model against VisibleDocuments. The returned collection is a
			// new copy, so changes to it do not touch the private model list.
			foreach (var model in DocumentViewMoldels)
				ApplyFilter(model, VisibleDocuments);

			return new ObservableCollection<ObjectExplorerTreeViewModel>(DocumentViewMoldels);
		}

		private void LoadDocumentModels()
		{
			if (DocumentViewMoldels == null)
				DocumentViewMoldels = new ObservableCollection<ObjectExplorerTreeViewModel>();

			var currentDocuments = ((ProjectSession)GetSession()).Project.Documents.ToList();
			var documentsToAdd = new List<Document>();
			var modelsToRemove = new List<ObjectExplorerTreeViewModel>();
			foreach (Document document in currentDocuments)
			{
				// Matching uses == on the Document objects rather than an Id. Example: models
				// exist for D1 and D2 and the project now holds D2 and D3. D1's model is removed,
				// D2's is reused, and D3's is appended after it.
				if (!DocumentViewMoldels.Any(m => GetDocument(m) == document))
				{
					documentsToAdd.Add(document);
				}
			}
			foreach (var model in DocumentViewMoldels)
			{
				var doc = GetDocument(model);
				if (!currentDocuments.Any(d => doc == d))
					modelsToRemove.Add(model);
			}

			foreach (var model in modelsToRemove)
				DocumentViewMoldels.Remove(model);			

			foreach (Document document in documentsToAdd)
				DocumentViewMoldels.Add(new CooccurrenceDocumentTreeViewModel(this, document));

			Loaded = true;
		}

		private Document GetDocument(ObjectExplorerTreeViewModel baseModel)
		{
			// Document models expose their document directly. Any other model falls back to its
			// entity, which gives null when there is no entity or it is not a Document.
			var model = baseModel as CooccurrenceDocumentTreeViewModel;
			if (model == null)
			{
				if (baseModel.Entity == null) return null;
				return baseModel.Entity as Document;
			}

			return model.Document;
		}
	}
}
