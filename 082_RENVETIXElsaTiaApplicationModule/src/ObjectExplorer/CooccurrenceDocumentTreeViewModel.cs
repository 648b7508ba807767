/*
 * Shows a document in the co-occurrence tree, with one child per tag that codes any quotation in
 * it. GetTags gathers distinct tags from the incoming links of the quotations on every layer of
 * the document. LoadTagModels matches the cached tag nodes, each scoped to this document, against
 * that list, and FilteredTagModels applies the tag filter and returns a copy. Children are loaded
 * in the constructor. A change to any watched quotation's incoming links reruns the match on the
 * UI thread and raises the Layers and ChildrenCount notifications. The tag filter sets the
 * visibility of this node's children and is passed down to them, while the quotation filter is
 * only forwarded.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Controls;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Collections.Generic;
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;



namespace RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer
{
    public class CooccurrenceDocumentTreeViewModel : BaseDocumentViewModel
    {

        /// <summary>
        /// Null until the first LoadTagModels call, then kept so that tag nodes that are still
        /// present are reused.
        /// </summary>
        private ObservableCollection<ObjectExplorerTreeViewModel> TagViewModels;

        /// <summary>
        /// Children are built at once and Loaded is set to true, so the filter methods work on real
        /// children rather than falling back to HasReferencesForChildren.
        /// </summary>
        public CooccurrenceDocumentTreeViewModel(ObjectExplorerTreeViewModel parent, Entity enity)
            : base(parent, enity)
        {
            Level = 2;
            LoadChildren();
            Loaded = true;
            ChildrenCount = Children.Count();

        }

        #region Properties
        /// <summary>
        /// Rebuilds the whole tag list on every read, so its cost grows with the number of
        /// quotations and links in the document.
        /// </summary>
        public override bool HasReferencesForChildren
        {
            get
            {
                Document document = Entity as Document;

                if (document == null)
                    return false;
             
                return GetTags(document).Count() > 0;
            }
        }

        #endregion Properties

        #region Overrides

        #region Load Children


        /// <summary>
        /// There is no Loaded check, so each call matches the cache again. ChildrenCount counts
        /// every cached tag node, including the ones the filter hid.
        /// </summary>
        public override void LoadChildren()
        {
            if (IsLeaf)
                return;            

            Document document = Entity as Document;
            if (document != null)
            {
                LoadTagModels();
                ObservableCollection<ObjectExplorerTreeViewModel> filteredTags = FilteredTagModels();                
                ChildrenCount = filteredTags.Count();
                PopulateChildren(filteredTags);               
            }
        }

        #endregion Load Children

        #region ContextMenu

        public override List<string> CreateExpandMenu()
        {
            return new List<string> { UiStrings.CooccurrenceDocumentTreeViewModel__CreateExpandMenu.UiString(), UiStrings.CooccurrenceDocumentTreeViewModel__CreateExpandMenu2.UiString() };            
        }


        #endregion ContextMenu

        /// <summary>
        /// Passes this node's document so that the tag node lists only quotations from it.
        /// </summary>
        internal override ObjectExplorerTreeViewModel CreateViewModel(Entity entity)
        {
            return new CooccurrenceDocumentTagTreeViewModel(this, entity, Entity as Document);
        }

        #region Changed Events

        /// <summary>
        /// Only the quotations present in Layers when this runs are watched for changes to their
        /// incoming links.
        /// </summary>
        internal override void RegisterChangedEvents(Entity entity)
        {
            base.RegisterChangedEvents(entity);

            foreach (Layer layer in Layers)
            {
                foreach (Quotation quotation in layer.Quotations)
                {
                    CollectionChangedEventManager.AddHandler(quotation.IncomingLinks, QuotationListChanged);

                }
            }
        }

        /// <summary>
        /// Every handler is removed only if Layers still yields the same quotations it did at
        /// registration.
        /// </summary>
        internal override void UnregisterChangedEvents()
        {

            base.UnregisterChangedEvents();


            foreach (Layer layer in Layers)
            {
                foreach (Quotation quotation in layer.Quotations)
                {
                    CollectionChangedEventManager.RemoveHandler(quotation.IncomingLinks, QuotationListChanged);

                }
            }
        }

        /// <summary>
        /// The sender and the change details are ignored; any change triggers a full match of the
        /// tags.
        /// </summary>
        internal override void QuotationListChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            UpdateTagsInCodings();
        }

        /// <summary>
        /// The document is captured before dispatching, and a node whose entity is not a Document
        /// does nothing.
        /// </summary>
        private void UpdateTagsInCodings()
        {
            Document doc = Entity as Document;
            if (doc != null)
            {
                if (!CheckAccess())
                    DispatcherObject.InvokeAsync(() =>
                    {
                        UpdateTagsInCodings(doc);
                    });
                else
                {
                    UpdateTagsInCodings(doc);
                }
            }  
        }

        /// <summary>
        /// The cache is matched, the filter applied, the count set and the result merged into
        /// Children, and only then are the bound properties notified.
        /// </summary>
        private void UpdateTagsInCodings(Document doc)
        {
            LoadTagModels();
            ObservableCollection<ObjectExplorerTreeViewModel> filteredTags = FilteredTagModels();
            ChildrenCount = filteredTags.Count();
            UpdateModels(filteredTags);
            OnPropertyChanged("Layers");
            OnPropertyChanged("ChildrenCount");
        }
        #endregion Changed Events

        #endregion Overrides

        #region Filter

        /// <summary>
        /// With a filter of {t1} and children t1 and t2, t2 is hidden and HasVisibleChildren is
        /// true. Every child, hidden or not, then receives the filter.
        /// </summary>
        public override void RefreshTagFilter(IEnumerable<Tag> tags)
        {
            if (IsLeaf)
                return;

            if (Loaded)
            {
                foreach (ObjectExplorerTreeViewModel m in Children)
                    m.IsVisible = tags.Contains(m.Entity as Tag);

                HasVisibleChildren = Children.Any(m => m.IsVisible);
                foreach (ObjectExplorerTreeViewModel m in Children)
                    m.RefreshTagFilter(tags);
            }
            else
            {
                HasVisibleChildren = HasReferencesForChildren;
            }
        }

        /// <summary>
        /// Quotation visibility is decided by the tag children, so this node only forwards the
        /// filter once it has loaded.
        /// </summary>
        public override void RefreshQuotationFilter(IEnumerable<Quotation> quotations)
        {
            if (IsLeaf) return;
            if(!Loaded) return;
            foreach (ObjectExplorerTreeViewModel m in Children)
                m.RefreshQuotationFilter(quotations);
        }


        #endregion Filter

        #region Model Handling

        /// <summary>
        /// The HashSet removes quotations that appear on several layers, and List.Contains keeps
        /// each tag once in the order it was first seen. For example, q1 on two layers linked from
        /// t1, and q2 linked from t1 and t2, gives [t1, t2].
        /// </summary>
        private List<Tag> GetTags(Document doc)
        {


            HashSet<Quotation> quotattions = new HashSet<Quotation>();
            foreach (Layer layer in doc.Layers)
            {
                foreach (Quotation quotation in layer.Quotations)
                {
                    quotattions.Add(quotation);
                }
            }

            List<Tag> tags = new List<Tag>();
            foreach (Quotation quotation in quotattions)
            {
                foreach (Link link in quotation.IncomingLinks.Where(l => l.SourceType == EntityType.Tag))
                {
                    Tag tag = link.Source as Tag;
                    if (tag != null && !tags.Contains(tag))
                    {
                        tags.Add(tag);
                    }
                }
            }
           
            return tags;
        }

        /// <summary>
        /// Uses the same matching as the quotation cache: tags that are no longer found lose their
        /// nodes, and new tags get nodes scoped to this document.
        /// </summary>
        private void LoadTagModels()
        {
            if (TagViewModels == null)
            {
                TagViewModels = new ObservableCollection<ObjectExplorerTreeViewModel>();
            }

            Document doc = Entity as Document;
            if (doc == null)
                return;

            List<Tag> newTags = GetTags(doc);
            List<Tag> tagsToBeAdded = new List<Tag>();

            List<ObjectExplorerTreeViewModel> viewModelsToBeRemoved = new List<ObjectExplorerTreeViewModel>();

            foreach (Tag tag in newTags)
            {
                if (!TagViewModels.Any(m => GetTag(m) == tag))
                {
                    tagsToBeAdded.Add(tag);
                }
            }

            foreach (ObjectExplorerTreeViewModel m in TagViewModels)
            {
                Tag tag = GetTag(m);
                if (!newTags.Any(t => t == tag))
                {
                    viewModelsToBeRemoved.Add(m);
                }
            }
            foreach (ObjectExplorerTreeViewModel m in viewModelsToBeRemoved)
            {
                TagViewModels.Remove(m);
            }
            foreach (Tag tag in tagsToBeAdded)
            {
                TagViewModels.Add(new CooccurrenceDocumentTagTreeViewModel(this, tag, doc));
            }


        }

        private ObservableCollection<ObjectExplorerTreeViewModel> FilteredTagModels()
        {
            foreach (ObjectExplorerTreeViewModel m in TagViewModels)
            {
                ApplyFilter(m, VisibleTags);
            }
            return new ObservableCollection<ObjectExplorerTreeViewModel>(TagViewModels);
        }

        /// <summary>
        /// Returns the Tag property for tag nodes and otherwise casts Entity, giving null when
        /// there is no entity or it is not a Tag.
        /// </summary>
        private Tag GetTag(ObjectExplorerTreeViewModel baseModel)
        {

            CooccurrenceDocumentTagTreeViewModel model = baseModel as CooccurrenceDocumentTagTreeViewModel;

            if (model == null)
            {
                if (baseModel.Entity == null)
                {
                    return null;
                }

                return baseModel.Entity as Tag;
            }

            return model.Tag;
        }

        #endregion Model Handling
    }
}
