/*
 * Base tree node for a document in the object explorer, placed at level 2, exposing the wrapped
 * entity as a Document along with its number, medium and layers. It supplies the document icon, a
 * context menu built by a service from the current selection, sorting by document number and the
 * default action on double-click. Besides the base change events it watches each layer's quotation
 * list and routes changes to QuotationListChanged, which subclasses implement together with
 * CreateViewModel.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer
{
    public abstract class BaseDocumentViewModel : ObjectExplorerTreeViewModel
    {
        public BaseDocumentViewModel(ObjectExplorerTreeViewModel parent, Entity entity) :
            base(parent, entity, false)
        {
            Level = 2;
        }

        public UiString DocumentIndex { get; internal set; }
        public Document Document => Entity as Document;
        public int DocumentNumber => (Entity as Document).Number;
        public Medium Medium => (Entity as Document)?.Medium;
        /// <summary>
        /// Falls back to a fresh empty set when the entity is not a Document, so the event loops
        /// below then do nothing.
        /// </summary>
        public ISet<Layer> Layers => Entity is Document document ? document.Layers : new HashSet<Layer>();

        public override bool ParentIsGroup => Parent is DocumentGroupModel;
        public override bool ParentIsNotSmartGroup => Parent is DocumentGroupModel groupModel && !groupModel.IsSmartGroup;

        protected override string GetIconPath()
        {
            return DocIconConverter.GetImageName(Document.Medium.MediaType, HasComments, Document.IsTranscript);
        }

        internal override ContextMenu CreateContextMenu()
        {
            var selectedDocuments = Commands.SelectedEntities.OfType<Document>().ToList();

            List<Entity> groups = null;
            // Groups are collected only when this node sits in a group: the distinct parent
            // entities of every selected node that also sits in a group; otherwise null is passed
            // to the service.
            if (ParentIsGroup)
            {
                groups = Commands.SelectedNodes
                                    .Where(n => n.ParentIsGroup)
                                    .Select(m => m.Parent.Entity)
                                    .Distinct()
                                    .ToList();
            }

            return Commands.Session.ExecuteService<CreateContextMenuService, CreateContextMenuService.Parameters,
                ContextMenu>(new CreateContextMenuService.Parameters(Commands.UiService,
                selectedDocuments.Cast<object>().ToList(), groups?.Cast<object>().ToList())).Result;
        }

        public override bool HasTextualContent()
        {
            return (Entity as Document).HasTextualContent;
        }

        public override bool HasTextDocuments()
        {
            return (Entity as Document).IsTextDocument;
        }

        public override void OpenInManager()
        {
            OpenManager((session, parameters) => OpenDocumentsManagerService.Execute(session, parameters));
        }

        /// <summary>
        /// The sort key is the DocumentNumber property, given by name.
        /// </summary>
        public override string SortParameter => nameof(DocumentNumber);

        public override void PerformDoubleClickAction()
        {
            if (Entity is Document document)
            {
                DefaultDocumentActionService.Execute(GetSession(), new DefaultDocumentActionService.Parameters
                {
                    Document = document,
                    WasMouseInitiated = true
                });
            }
        }

        /// <summary>
        /// Builds a new sorted collection on every read, so bindings get a snapshot rather than a
        /// live view of Children.
        /// </summary>
        public override ObservableCollection<ObjectExplorerTreeViewModel> SortedChildren =>
            new ObservableCollection<ObjectExplorerTreeViewModel>(SortConverter.Sort(Children));

        internal override void RegisterChangedEvents(Entity entity)
        {
            base.RegisterChangedEvents(entity);
            // Weak-event subscription per layer; UnregisterChangedEvents walks Layers again, so
            // both calls reach the same lists only if the layer set has not changed in between.
            foreach (var layer in Layers)
            {
                CollectionChangedEventManager.AddHandler(layer.Quotations, QuotationListChanged);
            }
        }

        internal override void UnregisterChangedEvents()
        {
            base.UnregisterChangedEvents();
            foreach (var layer in Layers)
            {
                CollectionChangedEventManager.RemoveHandler(layer.Quotations, QuotationListChanged);
            }
        }

        internal abstract override ObjectExplorerTreeViewModel CreateViewModel(Entity entity);

        internal abstract void QuotationListChanged(object sender, NotifyCollectionChangedEventArgs e);
    }
}
