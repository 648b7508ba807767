/*
 * Represents one document entity as a level-2 node in the object explorer tree and builds its
 * right-click menus for single and multiple selection. It answers several tree queries for the
 * document: its number, medium and layers, whether it holds text, and how to delete, rename, group
 * or open it. On registration it subscribes to the quotation collection of every current layer, so
 * the subclass's QuotationListChanged runs whenever quotations change. FilterEntities narrows
 * quotations to those that are visible and coded by a visible tag.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Documents;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.DocumentGroups;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Groups;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.Services;
using MediaContentType = RENVETIX.ElsaTia.Model.MediaModel.MediaContentType;
using RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer
{
    /// <summary>
    /// Abstract: subclasses supply the reaction to quotation changes and the creation of child
    /// nodes.
    /// </summary>
    public abstract class BaseDocumentViewModel : ObjectExplorerTreeViewModel
    {
        /// <summary>
        /// Fixes the node at tree level 2 and starts it with zero children; ChildrenCount has an
        /// internal setter, so other tree code adjusts it later.
        /// </summary>
        public BaseDocumentViewModel(ObjectExplorerTreeViewModel parent, Entity enity)
        : base(parent, enity, false)
        {
            Level = 2;
            ChildrenCount = 0;
        }

        public UiString DocumentIndex { get; internal set; }
        public int ChildrenCount { get; internal set; }

        /// <summary>
        /// Null when the entity is not a Document; the other properties below perform their own
        /// cast.
        /// </summary>
        public Document Document => Entity as Document;

        public int DocumentNumber
        {
            get
            {
                var document = Entity as Document;
                return document.Number;
            }
        }

        /// <summary>
        /// Null for a non-document entity, otherwise whatever medium the document holds.
        /// </summary>
        public Medium Medium
        {
            get
            {
                var document = Entity as Document;
                if (document == null) return null;
                return document.Medium;
            }
        }

        /// <summary>
        /// A non-document entity yields a fresh empty set, so RegisterChangedEvents and
        /// UnregisterChangedEvents can enumerate without a null check. Anything added to that empty
        /// set is lost.
        /// </summary>
        public ISet<Layer> Layers
        {
            get
            {
                var document = Entity as Document;
                if (document == null) return new HashSet<Layer>();
                return document.Layers;
            }
        }

        public override bool ParentIsGroup => Parent is DocumentGroupModel;
        /// <summary>
        /// A parent that is not a document group gives false. So this is not simply the negation of
        /// a smart-group flag: a document under any other parent is neither a smart nor a non-smart
        /// group member.
        /// </summary>
        public override bool ParentIsNotSmartGroup
        {
            get
            {
                var parent = Parent as DocumentGroupModel;
                if (parent == null)
                    return false;
                return !parent.IsSmartGroup;
            }
        }

        /// <summary>
        /// Builds the single-item menu in sections divided by separators: expand, clipboard, then
        /// open/comment/rename/delete, then grouping and manager or network view, then the analysis
        /// tools. Remove-from-group appears only under a document group. The title inserts the
        /// entity name into a localized template.
        /// </summary>
        internal override TitledContextMenu CreateContextMenu()
        {
            var contextMenu = new TitledContextMenu
            {
                Title = string.Format(UiStrings.BaseDocumentViewModel__CreateContextMenu__menu_Title, Entity.Name)
            };

            AddExpandMenu(contextMenu, UiStrings.BaseDocumentViewModel__CreateContextMenu, UiStrings.BaseDocumentViewModel__CreateContextMenu2);

            contextMenu.Items.Add(new System.Windows.Controls.Separator());
            AddCopyToClipboradCommand(contextMenu);
            contextMenu.Items.Add(new System.Windows.Controls.Separator());

            AddOpenCommand(contextMenu, UiStrings.BaseDocumentViewModel__CreateContextMenu14, "/Images/Small/Documents/Types/Document_Generic.png".NlsNeutral());
            AddEditCommentCommand(contextMenu, UiStrings.BaseDocumentViewModel__CreateContextMenu4);
            AddRenameEntityCommand(contextMenu, UiStrings.BaseDocumentViewModel__CreateContextMenu5);
            AddDeleteEntityCommand(contextMenu, UiStrings.BaseDocumentViewModel__CreateContextMenu6);

            contextMenu.Items.Add(new System.Windows.Controls.Separator());

            AddCreateNewGroupCommand(contextMenu, UiStrings.BaseDocumentViewModel__CreateContextMenu15, "/Images/Small/DocumentGroups/DocumentGroup.png".NlsNeutral());
            if (ParentIsGroup) AddRemoveFromGroupCommand(contextMenu, UiStrings.BaseDocumentViewModel__CreateContextMenu7);

            AddShowInManagerCommand(contextMenu, UiStrings.BaseDocumentViewModel__CreateContextMenu16, "/Images/Small/ObjectExplorer/DocumentManager.png".NlsNeutral());
            AddOpenInNetworkViewCommand(contextMenu, UiStrings.BaseDocumentViewModel__CreateContextMenu17);

            contextMenu.Items.Add(new System.Windows.Controls.Separator());

            AddOpenAutoCodingCommand(contextMenu, UiStrings.BaseDocumentViewModel__CreateContextMenu10);
            AddOpenFocusGroupAutoCodingCommand(contextMenu, UiStrings.BaseDocumentViewModel__CreateContextMenu13);
            AddOpenWordCloudCommand(contextMenu, UiStrings.BaseDocumentViewModel__CreateContextMenu11);
            AddOpenWordListCommand(contextMenu, UiStrings.BaseDocumentViewModel__CreateContextMenu12);

            return contextMenu;
        }

        /// <summary>
        /// The multi-selection variant swaps in the plural delete command and leaves out open,
        /// comment, rename and focus-group auto coding. Its title carries no entity name.
        /// </summary>
        internal override System.Windows.Controls.ContextMenu CreateMultiSelectionContextMenu()
        {
            var contextMenu = new TitledContextMenu
            {
                Title = UiStrings.BaseDocumentViewModel__CreateMultiSelectionContextMenu__menu_Title
            };

            AddExpandMenu(contextMenu, UiStrings.BaseDocumentViewModel__CreateContextMenu, UiStrings.BaseDocumentViewModel__CreateContextMenu2);

            contextMenu.Items.Add(new System.Windows.Controls.Separator());
            AddCopyToClipboradCommand(contextMenu);
            contextMenu.Items.Add(new System.Windows.Controls.Separator());

            AddDeleteEntitiesCommand(contextMenu, UiStrings.BaseDocumentViewModel__CreateContextMenu6);

            contextMenu.Items.Add(new System.Windows.Controls.Separator());

            AddCreateNewGroupCommand(contextMenu, UiStrings.BaseDocumentViewModel__CreateMultiSelectionContextMenu, "/Images/Small/DocumentGroups/DocumentGroup.png".NlsNeutral());
            if (ParentIsGroup) AddRemoveFromGroupCommand(contextMenu, UiStrings.BaseDocumentViewModel__CreateContextMenu7);

            AddShowInManagerCommand(contextMenu, UiStrings.BaseDocumentViewModel__CreateMultiSelectionContextMenu2, "/Images/Small/ObjectExplorer/DocumentManager.png".NlsNeutral());
            AddOpenInNetworkViewCommand(contextMenu, UiStrings.BaseDocumentViewModel__CreateMultiSelectionContextMenu3);

            contextMenu.Items.Add(new System.Windows.Controls.Separator());

            AddOpenAutoCodingCommand(contextMenu, UiStrings.BaseDocumentViewModel__CreateContextMenu10);
            AddOpenWordCloudCommand(contextMenu, UiStrings.BaseDocumentViewModel__CreateContextMenu11);
            AddOpenWordListCommand(contextMenu, UiStrings.BaseDocumentViewModel__CreateContextMenu12);

            return contextMenu;
        }

        /// <summary>
        /// Drops non-documents from the selection and returns null when none remain, so no delete
        /// work is created. One document uses the singular undo text, caption and success message;
        /// two or more, for example 3, switch all three to the plural strings.
        /// </summary>
        public override ExecuteWorkInfo GetDeleteItemsExecuteWorkInfo(ProjectUiSession session, List<Entity> entities)
        {
            var documents = entities.OfType<Document>().ToArray();
            if (documents.Length == 0) return null;

            var element = new DeleteDocumentsAction(session, documents);

            UiString name = UiStrings.BaseDocumentViewModel__GetDeleteItemsExecuteWorkInfo__undoText.UiString();
            UiString actionName = UiStrings.BaseDocumentViewModel__GetDeleteItemsExecuteWorkInfo__caption.UiString();
            UiString message = UiStrings.BaseDocumentViewModel__GetDeleteItemsExecuteWorkInfo__success.UiString();

            if (documents.Length > 1){
                name = UiStrings.BaseDocumentViewModel__GetDeleteItemsExecuteWorkInfo__undoText2.UiString();
                actionName = UiStrings.BaseDocumentViewModel__GetDeleteItemsExecuteWorkInfo__caption2.UiString();
                message = UiStrings.BaseDocumentViewModel__GetDeleteItemsExecuteWorkInfo__success2.UiString(); }

            return ExecuteWorkInfo.Create(element, name, actionName, message);
        }

        /// <summary>
        /// Returns null for a non-document entity, so no rename client exists for it.
        /// </summary>
        public override RenameDialogClient GetRenameDialogClient(ProjectUiSession session)
        {
            var document = Entity as Document;
            if (document == null) return null;

            return new RenameDocumentRenameDialogClient(session, document);
        }

        /// <summary>
        /// For a document node, textual content means the document itself is text.
        /// </summary>
        public override bool HasTextualContent()
        {
            return HasTextDocuments();
        }

        /// <summary>
        /// True only for Word or plain-text media; a document without a medium counts as non-text.
        /// </summary>
        public override bool HasTextDocuments()
        {
            var document = Entity as Document;
            var medium = document.Medium;

            return medium != null && ((medium.MediaType == MediaContentType.OfficeWord) || (medium.MediaType == MediaContentType.PlainText));
        }

        /// <summary>
        /// Returns a one-element list holding this document when it is text, otherwise an empty
        /// list. Callers collecting from several nodes therefore skip non-text documents.
        /// </summary>
        public override List<Document> GetTextDocuments()
        {
            var documents = new List<Document>();
            if (this.HasTextDocuments()){
                documents.Add(Entity as Document);
            }

            return documents;
        }

        /// <summary>
        /// Auto coding uses exactly the text-document list, so a non-text document contributes
        /// nothing.
        /// </summary>
        public override List<Document> GetDocumentsForAutoCoding()
        { return GetTextDocuments(); }

        /// <summary>
        /// Non-document entities in the selection are removed before the dialog client receives
        /// them.
        /// </summary>
        public override CreateGroupDialogClient GetCreateGroupFromSelectedDialogClient(ProjectUiSession session, IEnumerable<Entity> selected)
        { return new CreateNormalDocumentGroupDialogClient(session, selected.OfType<Document>().ToArray(), true, null); }

        public override void OpenInManager()
        { OpenManager(ManagerHelper.OpenDocumentsManager); }

        /// <summary>
        /// Names the DocumentNumber property as this node's sort key.
        /// </summary>
        public override string SortParameter => "DocumentNumber";

        /// <summary>
        /// Runs the default document action, marked as mouse-initiated; a non-document entity does
        /// nothing.
        /// </summary>
        public override void PerformDoubleClickAction()
        {
            var document = Entity as Document;
            if (document != null)
                DefaultDocumentActionService.Execute(GetSession(), new DefaultDocumentActionService.Parameters
                {
                    Document = document,
                    WasMouseInitiated = true
                });
        }
        /// <summary>
        /// Inserts the entity name into the localized single-selection title template.
        /// </summary>
        public override UiString CreateWordListSingleSelectTitle()
        {
            return (UiString)string.Format(UiStrings.BaseDocumentViewModel__CreateWordListSingleSelectTitle, Entity.Name);
        }

        public override UiString CreateWordListMultiSelectTitle()
        {
            return UiStrings.BaseDocumentViewModel__CreateWordListMultiSelectTitle.UiString();
        }

        /// <summary>
        /// Runs base registration first, then adds a weak collection-changed handler to each
        /// layer's quotation list. CollectionChangedEventManager keeps only weak references to the
        /// listener, so the subscription does not keep this node alive. The layers are read once
        /// here, so a layer added later gets no handler from this method.
        /// </summary>
        internal override void RegisterChangedEvents(Entity entity)
        {
            base.RegisterChangedEvents(entity);

            foreach (var layer in Layers){
                CollectionChangedEventManager.AddHandler(
                    layer.Quotations,
                    QuotationListChanged
                );}
        }

        /// <summary>
        /// Removes handlers only from the layers Layers returns at this moment. A layer dropped
        /// from the document since registration keeps its weak subscription.
        /// </summary>
        internal override void UnregisterChangedEvents()
        {
            base.UnregisterChangedEvents();

            foreach (var layer in Layers)
            {
                CollectionChangedEventManager.RemoveHandler(
                    layer.Quotations,
                    QuotationListChanged
                );
            }
        }

        /// <summary>
        /// Matches against the number and the name joined by a space. For example, number 3 and
        /// name "Interview" give "3 Interview", which the filter "3 int" matches regardless of
        /// case. A null or empty filter leaves IsVisible as it was.
        /// </summary>
        protected override void ApplyLocalFilter(string filterTerm)
        {
            if (!string.IsNullOrEmpty(filterTerm))
            {
                var nameToCompare = string.Format("{0} {1}".NlsNeutral(), Document.Number, Document.Name);
                IsVisible = nameToCompare.IndexOf(filterTerm, StringComparison.InvariantCultureIgnoreCase) != -1;
            }
        }

        /// <summary>
        /// Left empty, so document nodes keep their numbering unchanged.
        /// </summary>
        internal override void RenumberItem()
        {
        }

        /// <summary>
        /// Applies the same Word or plain-text test as HasTextDocuments, but a non-document entity
        /// returns false instead of being cast.
        /// </summary>
        internal bool WrappsTextDocument()
        {
            var document = Entity as Document;
            if (document == null)
                return false;

            var medium = document.Medium;
            return medium != null && ((medium.MediaType == MediaContentType.PlainText) || (medium.MediaType == MediaContentType.OfficeWord));
        }

        /// <summary>
        /// Keeps the quotations that are both in the visible quotation set and coded by at least
        /// one visible tag. Intersect and the HashSet both collapse duplicate quotations in the
        /// input.
        /// </summary>
        protected HashSet<Quotation> FilterEntities(IEnumerable<Quotation> all)
        {
            IEnumerable<Quotation> filtered = all.Intersect(VisibleQuotations.OfType<Quotation>());
            IEnumerable<Tag> filteredTags = VisibleTags.OfType<Tag>();
            var filteredEntities = new HashSet<Quotation>();

            foreach (var quotation in filtered)
            {
                if (IsCodedByFilteredTags(quotation, filteredTags))
                {
                    filteredEntities.Add(quotation);
                }
            }

            return filteredEntities;
        }

        /// <summary>
        /// Returns true at the first incoming link whose source is a Tag in the filtered set. The
        /// Contains call on an IEnumerable scans linearly, so the cost grows with links times
        /// visible tags.
        /// </summary>
        private bool IsCodedByFilteredTags(Quotation quotation, IEnumerable<Tag> filteredTags)
        {
            foreach (var link in quotation.IncomingLinks)
            {
                if (link.Source != null && link.SourceType == EntityType.Tag)
                {
                    var tag = link.Source as Tag;
                    if (tag != null && filteredTags.Contains(tag))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Called for changes to the quotation collection of any layer registered above.
        /// </summary>
        internal abstract void QuotationListChanged(object sender, NotifyCollectionChangedEventArgs e);
        /// <summary>
        /// Subclasses create the view models for child entities.
        /// </summary>
        internal abstract override ObjectExplorerTreeViewModel CreateViewModel(Entity entity);
    }
}
