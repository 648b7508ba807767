/*
 * Represents a document in the object explorer whose children are the other documents linked to it
 * through location tables. The constructor stores the tables and builds one associated-document
 * child per distinct related document. UpdateAssociated later reconciles those children against a
 * new table list, removing children no table mentions and adding text documents not yet shown.
 * RefreshDocumentFilter and the context menus work on the same children and on the document held
 * as the entity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows.Controls;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.Utilities;
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;
using MediaModel = RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.UI.Resources;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer
{
  public class TranscriptViewModel : ObjectExplorerTreeViewModel
  {
    /// <summary>
    /// Read by LoadChildren, so the constructor assigns it before loading; the initial empty list
    /// is replaced there.
    /// </summary>
    internal List<LocationTable> LocationTables = new List<LocationTable>();

    public TranscriptViewModel(ObjectExplorerTreeViewModel parent, List<LocationTable> tables, Document document)
      : base(parent, document, false)
    {
      LocationTables = tables;
      LoadChildren();
    }

    // Data

    public Document Document { get { return Entity as Document; } }
    /// <summary>
    /// When the entity is not a Document these accessors fall back to null, an empty string and 0
    /// instead of throwing.
    /// </summary>
    public Medium Medium
    {
      get { return (Entity as Document) == null ? null : (Entity as Document).Medium; }
    }

    public string DocumentName
    {
      get { return (Entity as Document) == null ? string.Empty : (Entity as Document).Name; }
    }

    public int DocumentNumber
    {
      get { return (Entity as Document) == null ? 0 : (Entity as Document).Number; }
    }

    public override string Name { get { return Entity.Name; } }

    /// <summary>
    /// Counts only visible children, so it can be lower than Children.Count after a document
    /// filter.
    /// </summary>
    public int ChildrenCount
    {
      get { return Children.Where(m => m.IsVisible).Count(); }
    }

    // This is the property which is used in ObjectExplorerTreeViewModel to determine whether the model (query for some of the derived models)
    // has associated references, for which the ChildItem needs to be shown!
    public override Boolean HasReferencesForChildren { get { return true; } }

    public override void LoadChildren()
    {
      // Skips the rebuild once the node reports itself loaded.
      if (Loaded) return;

      ObservableCollection<ObjectExplorerTreeViewModel> children = new ObservableCollection<ObjectExplorerTreeViewModel>();
			
      // A list with Contains removes duplicates while keeping first-seen order: tables {this, A,
      // B} and {B, C} give children A, B, C.
      var relatedDocuments = new List<Document>();
			
      foreach (var table in LocationTables)
      {
        // The node's own document is excluded so it never lists itself.
        var documents = table.RelatedDocuments.Where(d => d != Document);
        foreach (var document in documents)
        {
          if (!relatedDocuments.Contains(document))
            relatedDocuments.Add(document);
        }
      }

			foreach (var document in relatedDocuments)
				children.Add(new AssociatedDocumentViewModel(this, document));
      
			PopulateChildren(children);
    }

    public override List<string> CreateExpandMenu()
    {
      return new List<string>() { UiStrings.TranscriptViewModel__CreateExpandMenu.UiString() };
    }

    public override void PerformDoubleClickAction()
    {
      Commands.OpenAssociatedDocuments(this.Document, null);
    }

    internal override TitledContextMenu CreateContextMenu()
    {
      TitledContextMenu contextMenu = new TitledContextMenu();
      contextMenu.Title = string.Format(UiStrings.TranscriptViewModel__CreateContextMenu__menu_Title, DocumentName);
      
      AddExpandMenu(contextMenu, UiStrings.TranscriptViewModel__CreateContextMenu);

      contextMenu.Items.Add(new Separator());
      AddCopyToClipboradCommand(contextMenu);
      
      contextMenu.Items.Add(new Separator());
      var copyDocumentItem = new MenuItem();
      copyDocumentItem.Header = UiStrings.TranscriptViewModel__CreateContextMenu__item_Header;
      copyDocumentItem.Command = Commands.OpenTranscriptCommand;
      copyDocumentItem.SetIcon(ImageLoader.Load("/Images/Small/ObjectExplorer/OpenTranscript.png".NlsNeutral()));
      contextMenu.Items.Add(copyDocumentItem);

      contextMenu.Items.Add(new Separator());
      var deleteDocumentItem = new MenuItem();
      deleteDocumentItem.Header = UiStrings.TranscriptViewModel__CreateContextMenu__item_Header2;
      deleteDocumentItem.Command = Commands.DeleteTranscriptCommand;
      deleteDocumentItem.SetIcon(ImageLoader.Load("/Images/Small/Delete.png".NlsNeutral()));
      contextMenu.Items.Add(deleteDocumentItem);

      return contextMenu;
    }

    /// <summary>
    /// Unlike the single-selection menu, this one has no open-transcript item; its title still uses
    /// this node's document name.
    /// </summary>
    internal override ContextMenu CreateMultiSelectionContextMenu()
    {
      TitledContextMenu contextMenu = new TitledContextMenu();
      contextMenu.Title = string.Format(UiStrings.TranscriptViewModel__CreateMultiSelectionContextMenu__menu_Title, DocumentName);
      
      AddExpandMenu(contextMenu, UiStrings.TranscriptViewModel__CreateMultiSelectionContextMenu);
      contextMenu.Items.Add(new Separator());
      AddCopyToClipboradCommand(contextMenu);

      contextMenu.Items.Add(new Separator());

      var deleteDocumentItem = new MenuItem();
      deleteDocumentItem.Header = UiStrings.TranscriptViewModel__CreateMultiSelectionContextMenu__item_Header;
      deleteDocumentItem.Command = Commands.DeleteTranscriptCommand;
      deleteDocumentItem.SetIcon(ImageLoader.Load("/Images/Small/Delete.png".NlsNeutral()));
      contextMenu.Items.Add(deleteDocumentItem);

      return contextMenu;
    }

    public void UpdateAssociated(List<LocationTable> tables)
    {
      var addList = new List<ObjectExplorerTreeViewModel>();
      var removeList = new List<ObjectExplorerTreeViewModel>();

      // A snapshot of existing associated children, taken before any are added or removed, so
      // newly queued children are not matched against it.
      var current = Children.OfType<AssociatedDocumentViewModel>().ToList();

      foreach (var table in tables)
      {
        // Only the first text document in each table other than this transcript itself is
        // considered, so a table contributes at most one new child here.
        Document transcript = table.RelatedDocuments.FirstOrDefault(d => d != Document && IsTranscriptDocument(d));
        if (transcript != null)
        {
          var child = current.FirstOrDefault(m => m.Document == transcript);
          if (child == null)
            addList.Add(new AssociatedDocumentViewModel(this, transcript));
        }
      }

      // A child stays while any new table contains its document, even if it is not that table's
      // first text document; e.g. a child for B is removed only when no table in tables lists B.
      foreach (var child in current)
      {
        var locationTable = GetLocationTable(tables, child.Document);
        if (locationTable == null)
          removeList.Add(child);
      }

      if (removeList.Count > 0)
        RemoveElements(removeList);
      
      foreach (var child in addList)
        AddChild(child);

      // Raised explicitly so bindings on Children and the visible-child count refresh after the
      // batch of changes.
      OnPropertyChanged("Children");
      OnPropertyChanged("ChildrenCount");
      // Uses visibility, so a node whose children are all filtered out reports no visible
      // children.
      HasVisibleChildren = Children.Any(m => m.IsVisible);
    }

    /// <summary>
    /// Sets each child's visibility from membership in documents; a child whose entity is not a
    /// Document is compared as null.
    /// </summary>
    public override void RefreshDocumentFilter(IEnumerable<Document> documents)
    {
      foreach (var childModel in Children)
        childModel.IsVisible = documents.Contains(childModel.Entity as Document);
    }

    private Boolean IsTranscriptDocument(Document document)
    {
      // A document without a medium cannot be classified, so it is treated as not a transcript.
      if (document == null || document.Medium == null) return false;

      // A transcript is a text document, as LocationTable.Transcript takes it.
      return document.Medium.MediaType == MediaModel.MediaContentType.AText30;
    }

    /// <summary>
    /// Returns the first table whose related documents include transcript, or null when none does;
    /// UpdateAssociated uses only the null check.
    /// </summary>
    private LocationTable GetLocationTable(List<LocationTable> tables, Document transcript)
    {
      foreach (var table in tables)
      {
        if (table.RelatedDocuments.Contains(transcript))
          return table;
      }
      return null;
    }
  }
}
