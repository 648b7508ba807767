/*
 * Builds a tree node for one document whose children are the transcripts a TranscriptNavigator
 * finds for it, each wrapped in an AssociatedDocumentViewModel and ordered by name. The children
 * are loaded once, from the constructor. UpdateAssociated later compares the existing children
 * with a fresh navigator query, removes the ones that no longer match, adds the new ones and then
 * raises change notifications. RefreshDocumentFilter sets each child's visibility from a given
 * document set, and ChildrenCount counts only the visible children. The single-selection context
 * menu offers expand, copy, open-transcript and delete-transcript entries; the multi-selection
 * menu has no open entry.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.I18N;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.TranscriptNavigation;
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Collections.Generic;
using RENVETIX.ElsaTia.UI.Resources;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer
{
    public class TranscriptViewModel : ObjectExplorerTreeViewModel
    {
        /// <summary>
        /// Must be set before LoadChildren runs; if it is null, LoadChildren never populates any
        /// children.
        /// </summary>
        readonly TranscriptNavigator Navigator;

        internal List<LocationTable> LocationTables = new List<LocationTable>();

        public TranscriptViewModel(ObjectExplorerTreeViewModel parent, Document document, TranscriptNavigator navigator)
            : base(parent, document)
        {
            Navigator = navigator;

            // Children are loaded during construction, which is why Navigator has to be assigned
            // on the line above.
            LoadChildren();
        }

        public Document Document
        {
            get
            {
                Document document = Entity as Document;
                if (document == null) return null;
                return document;
            }
        }

        public Medium Medium
        {
            get
            {
                Document document = Entity as Document;
                if (document == null) return null;
                return document.Medium;
            }
        }

        /// <summary>
        /// Returns an empty string instead of null when the entity is not a Document, so the
        /// string.Format calls that build the menu titles always get text.
        /// </summary>
        public string DocumentName
        {
            get
            {
                Document document = Entity as Document;
                if (document == null) return string.Empty;
                return document.Name;
            }
        }

        /// <summary>
        /// Returns 0 when the entity is not a Document; SortParameter points at this property.
        /// </summary>
        public int DocumentNumber
        {
            get
            {
                Document document = Entity as Document;
                if (document == null) return 0;
                return document.Number;
            }
        }

        /// <summary>
        /// Reads Entity directly, with no Document check, unlike the properties above.
        /// </summary>
        public override string Name
        {
            get { return Entity.Name; }
        }

        /// <summary>
        /// Counts only the visible children: three children with one of them filtered out gives 2.
        /// </summary>
        public int ChildrenCount
        {
            get { return Children.Where(m => m.IsVisible).Count(); }
        }

        /// <summary>
        /// Returns true whatever the real number of children is.
        /// </summary>
        public override bool HasReferencesForChildren
        {
            get { return true; }
        }


        public override void LoadChildren()
        {
            // The early return keeps repeated calls from adding the same children twice.
            if (Loaded) return;

            ObservableCollection<ObjectExplorerTreeViewModel> c = new ObservableCollection<ObjectExplorerTreeViewModel>();
            if (Navigator != null)
            {
                foreach (Document transcript in Transcripts)
                {
                    c.Add(new AssociatedDocumentViewModel(this, transcript));
                }

                // The children are handed over together as one collection after the loop instead
                // of being added one at a time.
                PopulateChildren(c);
            }
        }

        /// <summary>
        /// nameof keeps this sort key in step if DocumentNumber is renamed.
        /// </summary>
        public override string SortParameter
        {
            get { return nameof(DocumentNumber); }
        }


        /// <summary>
        /// Queried fresh on every read, so each call asks the navigator again and sorts by Name.
        /// </summary>
        private IOrderedEnumerable<Document> Transcripts => Navigator.FindTranscripts(Document).OrderBy(t => t.Name);

        public override List<string> CreateExpandMenu()
        {
            return new List<string>
                {
                    I18N.I18N.UiStrings.TranscriptViewModel__CreateExpandMenu.UiString()
                };
        }

        public override void PerformDoubleClickAction()
        {
            // Opens the associated documents of this node's document, with null as the second
            // argument.
            Commands.OpenAssociatedDocuments(Document, null);
        }


        internal override TitledContextMenu CreateContextMenu()
        {
            // ReSharper disable once PossibleNullReferenceException
            TitledContextMenu menu = new TitledContextMenu
            {
                Title = string.Format(I18N.I18N.UiStrings.TranscriptViewModel__CreateContextMenu__menu_Title, DocumentName)
            };

            // Builds the menu in this order: expand entries, a separator, copy, a separator, open
            // transcript, a separator, delete.
            AddExpandMenu(menu, I18N.I18N.UiStrings.TranscriptViewModel__CreateContextMenu.UiString());

            menu.Items.Add(new Separator());
            AddCopyToClipboradCommand(menu);
            menu.Items.Add(new Separator());

            MenuItem item;

            item = new MenuItem
            {
                Header = I18N.I18N.UiStrings.TranscriptViewModel__CreateContextMenu__item_Header.UiString(),
                Command = Commands.OpenTranscriptCommand,
                Icon = IconLoader.GetImage(Size._16x16, "UI/Entities/TextDocument".NlsNeutral())
            };
            menu.Items.Add(item);

            menu.Items.Add(new Separator());

            item = new MenuItem
            {
                Header = I18N.I18N.UiStrings.TranscriptViewModel__CreateContextMenu__item_Header2.UiString(),
                Command = Commands.DeleteTranscriptCommand,
                Icon = IconLoader.GetImage(Size._16x16, "UI/Commands/Delete".NlsNeutral())
            };
            menu.Items.Add(item);

            return menu;
        }

        /// <summary>
        /// Same layout as CreateContextMenu, but without the open-transcript item.
        /// </summary>
        internal override ContextMenu CreateMultiSelectionContextMenu()
        {
            // ReSharper disable once PossibleNullReferenceException
            TitledContextMenu menu = new TitledContextMenu
            {
                Title = string.Format(I18N.I18N.UiStrings.TranscriptViewModel__CreateMultiSelectionContextMenu__menu_Title, DocumentName)
            };

            AddExpandMenu(menu, I18N.I18N.UiStrings.TranscriptViewModel__CreateMultiSelectionContextMenu.UiString());

            menu.Items.Add(new Separator());
            AddCopyToClipboradCommand(menu);
            menu.Items.Add(new Separator());

            MenuItem item;

            item = new MenuItem
            {
                Header = I18N.I18N.UiStrings.TranscriptViewModel__CreateMultiSelectionContextMenu__item_Header.UiString(),
                Command = Commands.DeleteTranscriptCommand,
                Icon = IconLoader.GetImage(Size._16x16, "UI/Commands/Delete".NlsNeutral())
            };
            menu.Items.Add(item);

            return menu;
        }

        public void UpdateAssociated()
        {
            List<ObjectExplorerTreeViewModel> toBeRemoved = new List<ObjectExplorerTreeViewModel>();
            // Only AssociatedDocumentViewModel children are compared; children of any other type
            // are never removed here.
            List<AssociatedDocumentViewModel> associateds = Children.OfType<AssociatedDocumentViewModel>().ToList();
            // Starts as all current transcripts; each document matched by an existing child is
            // removed from it, so whatever is left has no child yet and is added below.
            List<Document> transcriptsNoLongerRelated = Transcripts.ToList();
            foreach (AssociatedDocumentViewModel associatedDocumentViewModel in associateds)
            {
                // Example: children exist for A and B and the transcripts are now B and C. A is
                // queued for removal, B is struck from the list, and C is left to be added.
                if (!transcriptsNoLongerRelated.Contains(associatedDocumentViewModel.Document))
                {
                    toBeRemoved.Add(associatedDocumentViewModel);
                }
                // List.Remove drops only the first match, so if a second child exists for the same
                // document, it no longer finds that document and is queued for removal.
                transcriptsNoLongerRelated.Remove(associatedDocumentViewModel.Document);
            }

            if (toBeRemoved.Count > 0) RemoveElements(toBeRemoved);

            // create new objects
            foreach (AssociatedDocumentViewModel associatedDocumentViewModel in transcriptsNoLongerRelated.Select(t => new AssociatedDocumentViewModel(this, t)))
            {
                AddChild(associatedDocumentViewModel);
            }

            // Notifications are raised only after both removal and addition, so bindings see the
            // final child set.
            OnPropertyChanged(nameof(Children));
            OnPropertyChanged(nameof(ChildrenCount));

            // Recomputed because the removals and additions may have changed which children are
            // visible.
            HasVisibleChildren = Children.Any(m => m.IsVisible);
        }

        public override void RefreshDocumentFilter(IEnumerable<Document> documents)
        {
            foreach (ObjectExplorerTreeViewModel child in Children)
            {
                // Each child is visible only if its Document is in the set. A child whose entity
                // is not a Document yields null and shows only if the set contains null. The set
                // is enumerated once per child.
                child.IsVisible = documents.Contains((child.Entity as Document));
            }
        }

        /// <summary>
        /// Checks document is a transcript document.
        /// </summary>
        /// <remarks>
        /// A transcript document has textual content.
        /// </remarks>
        /// <param name="document">A document.</param>
        /// <returns><see langword="true"/> if document is a transcript document, <see langword="false"/> otherwise.</returns>

        private bool IsTranscriptDocument(Document document)
        {
            if (document == null)
            {
                return false;
            }
            else
            {
                return document.HasTextualContent;
            }
        }

        private LocationTable GetLocationTable(List<LocationTable> tables,Document transcript)
        {
            foreach (var table in tables)
            {
                if (table.RelatedDocuments.Contains(transcript)) return table;
            }
            return null;
        }
    }
}
