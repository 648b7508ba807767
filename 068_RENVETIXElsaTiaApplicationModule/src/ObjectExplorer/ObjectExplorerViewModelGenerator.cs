/*
 * Builds the tree view models for a co-occurrence branch of an object explorer. A document node
 * lists the tags that code its quotations. Each of those tag nodes lists that tag's quotations,
 * limited to the same document. Quotation nodes are leaves sorted by document and quotation
 * number, and a second kind of tag node gets its quotations from CooccurrenceAnalyer relative to
 * its parent's entity. Each node keeps a private cache of child view models and reconciles it
 * against the model by adding new entries and dropping vanished ones. It then applies the
 * visibility filter and passes a copy to PopulateChildren on load or UpdateModels on change, with
 * collection-change events marshalled to the dispatcher thread first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.I18N;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer
{

    /// <summary>
    /// Tag node under a document node; its children are the tag's quotations that belong to
    /// LinkedDocument.
    /// </summary>
    public class CooccurrenceDocumentTagTreeViewModel : BaseTagTreeViewModel
    {
        /// <summary>
        /// Set once in the constructor and compared with == against each quotation's Document to
        /// decide which quotations belong here.
        /// </summary>
        private Document LinkedDocument;

        public CooccurrenceDocumentTagTreeViewModel(ObjectExplorerTreeViewModel parent, Entity entity, Document document) :
            base(parent, entity)
        {
            LinkedDocument = document;

            // DummyChild is added only when HasReferencesForChildren is true, which makes Children
            // non-empty so the next line sets HasVisibleChildren before any real children are
            // loaded.
            if (HasReferencesForChildren) { AddChild(ObjectExplorerTreeViewModel.DummyChild); }

            HasVisibleChildren = Children.Any();
        }

        /// <summary>
        /// Uses the tag parameter, not Entity, and returns true on the first quotation link that
        /// passes the filter and lies in LinkedDocument; e.g. a tag coding quotations in documents
        /// A and B, on a node linked to B, is true only through B's quotation.
        /// </summary>
        internal override bool HasChilderen(Tag tag)
        {
            foreach (Link link in tag.OutgoingLinks.Where(l => l.Target != null && l.TargetType == EntityType.Quotation))
            {
                Quotation quotation = link.Target as Quotation;
                if (quotation != null)
                {
                    // Because IsVisibleItem treats an empty VisibleQuotations as no filter, any
                    // quotation of the linked document qualifies in that case.
                    if (IsVisibleItem(quotation, VisibleQuotations) && LinkedDocument == quotation.Document)
                    {
                        return true;
                    }
                }
            }
            return false;

        }

        #region "IHasChildren Members"

        public override void LoadChildren()
        {
            // Returns early when already loaded or when the node is a leaf, so repeated expansion
            // does not rebuild children.
            if (Loaded) { return; }
            if (IsLeaf) { return; }
            // The cache must be reconciled before filtering, because GetFilteredQuotations only
            // reads QuotationViewModels.
            LoadViewModels();
            PopulateChildren(GetFilteredQuotations());
        }

        #endregion

        public override List<string> CreateExpandMenu()
        {
            var context = new List<string>();
            context.Add(I18N.I18N.UiStrings.CooccurrenceDocumentTagTreeViewModel__CreateExpandMenu.UiString());
            return context;
        }

        #region Update

        /// <summary>
        /// Uses the weak-event CollectionChangedEventManager on the tag's OutgoingLinks, so adding
        /// or removing a link rebuilds the quotation children; UnregisterChangedEvents must remove
        /// the same handler.
        /// </summary>
        internal override void RegisterChangedEvents(Entity entity)
        {
            base.RegisterChangedEvents(entity);
            var tag = Entity as Tag;
            if (tag != null)
            {
                System.Collections.Specialized.CollectionChangedEventManager.AddHandler(tag.OutgoingLinks, QuotationListChanged);
            }
        }

        internal override void UnregisterChangedEvents()
        {
            base.UnregisterChangedEvents();
            var tag = Entity as Tag;
            if (tag != null)
            {
                System.Collections.Specialized.CollectionChangedEventManager.RemoveHandler(tag.OutgoingLinks, QuotationListChanged);
            }
        }

        /// <summary>
        /// Link collections can change off the UI thread; the update is queued with InvokeAsync in
        /// that case and runs synchronously when already on the dispatcher thread.
        /// </summary>
        private void QuotationListChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (DispatcherObject.CheckAccess() == false)
            {
                DispatcherObject.InvokeAsync(new Action(() => { UpdateQuotationList(); }));
            }
            else
            {
                UpdateQuotationList();
            }
        }

        /// <summary>
        /// Same reconcile-and-filter steps as LoadChildren but without the Loaded check, and the
        /// result goes to UpdateModels instead of PopulateChildren.
        /// </summary>
        private void UpdateQuotationList()
        {
            LoadViewModels();
            var res = GetFilteredQuotations();
            UpdateModels(res);
        }

        #endregion

        #region Filter

        /// <summary>
        /// Before loading, visibility falls back to HasReferencesForChildren without inspecting
        /// quotations. After loading, each child is visible only if its quotation is in quotations,
        /// so an empty sequence hides every child and sets HasVisibleChildren false.
        /// </summary>
        public override void RefreshQuotationFilter(IEnumerable<Quotation> quotations)
        {
            if (IsLeaf) { return; }

            if (Loaded == false)
            {
                HasVisibleChildren = HasReferencesForChildren;
            }
            else
            {
                foreach (ObjectExplorerTreeViewModel child in Children)
                {
                    child.IsVisible = quotations.Contains(child.Entity as Quotation);
                }
                HasVisibleChildren = Children.Any(m => m.IsVisible);
            }
        }

        #endregion


        #region Private

        /// <summary>
        /// Cache of quotation child view models, created lazily and kept across updates so
        /// unchanged quotations keep their existing view model.
        /// </summary>
        private ObservableCollection<ObjectExplorerTreeViewModel> QuotationViewModels;

        /// <summary>
        /// Reconciles the cache with the tag's current quotations in this document; e.g. cache
        /// {q1,q2} and model {q2,q3} removes q1, adds q3 and keeps q2. When Entity is not a Tag it
        /// returns after creating the cache, leaving it unchanged.
        /// </summary>
        private void LoadViewModels()
        {
            if (QuotationViewModels == null)
            {
                QuotationViewModels = new ObservableCollection<ObjectExplorerTreeViewModel>();
            }
            var tag = Entity as Tag;
            if (tag == null)
            {
                return;
            }
            // Keeps only quotation links with a non-null target whose quotation is in
            // LinkedDocument, materialised to a list because it is searched repeatedly below.
            var models = tag.OutgoingLinks.Where(l => l.Target != null && l.TargetType == EntityType.Quotation).ToList().Select(l => l.Target as Quotation).Where(q => q != null && q.Document == LinkedDocument).ToList();
            var newModels = new List<Quotation>();
            var removedViewModels = new List<ObjectExplorerTreeViewModel>();
            foreach (var model in models)
            {
                if (!QuotationViewModels.Any(m => (m.Entity as Quotation) == model))
                {
                    newModels.Add(model);
                }
            }
            // Removals are collected first and applied afterwards, since removing from
            // QuotationViewModels while enumerating it would throw InvalidOperationException.
            foreach (var viewModel in QuotationViewModels)
            {
                var model = viewModel.Entity as Quotation;
                if (!models.Any(m => m == model))
                {
                    removedViewModels.Add(viewModel);
                }
            }
            foreach (var removedViewModel in removedViewModels)
            {
                QuotationViewModels.Remove(removedViewModel);
            }
            foreach (var newModel in newModels)
            {
                QuotationViewModels.Add(new CooccurrenceQuotationTreeViewModel(this, newModel));
            }
        }

        /// <summary>
        /// Applies the VisibleQuotations filter to each cached view model in place, then returns a
        /// new collection so the caller never holds the cache itself.
        /// </summary>
        private ObservableCollection<ObjectExplorerTreeViewModel> GetFilteredQuotations()
        {
            foreach (ObjectExplorerTreeViewModel item in QuotationViewModels) { ApplyFilter(item, VisibleQuotations); }
            return new ObservableCollection<ObjectExplorerTreeViewModel>(QuotationViewModels);
        }

        /// <summary>
        /// An empty filter means nothing is filtered, so every quotation is visible.
        /// </summary>
        private bool IsVisibleItem(Quotation quotation, IEnumerable<Entity> filteredQuotations)
        {
            return filteredQuotations.Any() == false || filteredQuotations.Contains(quotation);
        }

        #endregion
    }

    /// <summary>
    /// Document node whose children are the distinct tags coding any quotation in the document's
    /// layers.
    /// </summary>
    public class CooccurrenceDocumentTreeViewModel : BaseDocumentViewModel
    {
        public CooccurrenceDocumentTreeViewModel(ObjectExplorerTreeViewModel parent, Entity enity) :
            base(parent, enity)
        {
            Level = 2;
            // Loads children eagerly and marks itself loaded, so both filter methods take their
            // loaded branch from the start.
            LoadChildren();
            Loaded = true;
            RefreshChildrenCount();
        }

        #region ITreeViewItemModel Members

        /// <summary>
        /// Recomputes GetTags on every read by walking all layers, quotations and incoming links,
        /// so the cost grows with the document's size.
        /// </summary>
        public override bool HasReferencesForChildren
        {
            get
            {
                var doc = Entity as Document;
                if (doc == null) { return false; }
                return GetTags(doc).Count > 0;
            }
        }

        #endregion

        #region "IHasChildren Members"

        /// <summary>
        /// Has no Loaded check, so each call reconciles the tag cache again and repopulates.
        /// </summary>
        public override void LoadChildren()
        {
            if (IsLeaf) { return; }
            if (Entity is Document)
            {
                LoadTagModels();
                var models = FilteredTagModels();
                RefreshChildrenCount();
                PopulateChildren(models);
            }
        }

        #endregion

        public override List<string> CreateExpandMenu()
        {
            var context = new List<string>();
            context.Add(I18N.I18N.UiStrings.CooccurrenceDocumentTreeViewModel__CreateExpandMenu.UiString());
            context.Add(I18N.I18N.UiStrings.CooccurrenceDocumentTreeViewModel__CreateExpandMenu2.UiString());
            return context;
        }

        /// <summary>
        /// Any child created through this factory gets this node's document as its LinkedDocument.
        /// </summary>
        internal override ObjectExplorerTreeViewModel CreateViewModel(Entity entity)
        {
            return new CooccurrenceDocumentTagTreeViewModel(this, entity, Entity as Document);
        }

        #region Update

        /// <summary>
        /// Subscribes to the IncomingLinks of each quotation present in Layers at the time of the
        /// call, so coding or uncoding one of them triggers a tag rebuild.
        /// </summary>
        internal override void RegisterChangedEvents(Entity entity)
        {
            base.RegisterChangedEvents(entity);

            foreach (Layer layer in Layers)
            {
                foreach (Quotation quotation in layer.Quotations)
                {
                    System.Collections.Specialized.CollectionChangedEventManager.AddHandler(quotation.IncomingLinks, QuotationListChanged);
                }
            }
        }

        /// <summary>
        /// Removes handlers from the quotations in Layers at this moment; they must be the same
        /// ones registered for every handler to be detached.
        /// </summary>
        internal override void UnregisterChangedEvents()
        {
            base.UnregisterChangedEvents();
            foreach (Layer layer in Layers)
            {
                foreach (Quotation quotation in layer.Quotations)
                {
                    System.Collections.Specialized.CollectionChangedEventManager.RemoveHandler(quotation.IncomingLinks, QuotationListChanged);
                }
            }
        }

        internal override void QuotationListChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
        {
            UpdateTagsInCodings();
        }

        /// <summary>
        /// Captures the document and queues the rebuild on the dispatcher when called off the UI
        /// thread; if Entity is not a Document nothing happens.
        /// </summary>
        private void UpdateTagsInCodings()
        {
            var doc = Entity as Document;
            if (doc != null)
            {
                if (DispatcherObject.CheckAccess() == false)
                {
                    DispatcherObject.InvokeAsync(new Action(() => { UpdateTagsInCodings(doc); }));
                }
                else
                {
                    UpdateTagsInCodings(doc);
                }
            }
        }

        /// <summary>
        /// Same steps as LoadChildren but pushes the result through UpdateModels, then raises
        /// PropertyChanged for Layers and ChildrenCount so bound views refresh.
        /// </summary>
        private void UpdateTagsInCodings(Document doc)
        {
            LoadTagModels();
            var models = FilteredTagModels();
            RefreshChildrenCount();
            UpdateModels(models);
            OnPropertyChanged("Layers");
            OnPropertyChanged("ChildrenCount");
        }

        #endregion

        #region Filter

        /// <summary>
        /// After loading, sets each tag child's visibility by membership in tags and then passes
        /// the filter down to every child, hidden ones included, so their own state stays current.
        /// </summary>
        public override void RefreshTagFilter(IEnumerable<Tag> tags)
        {
            if (IsLeaf) { return; }

            if (Loaded == false)
            {
                HasVisibleChildren = HasReferencesForChildren;
            }
            else
            {
                foreach (ObjectExplorerTreeViewModel child in Children)
                {
                    child.IsVisible = tags.Contains(child.Entity as Tag);
                }
                HasVisibleChildren = Children.Any(m => m.IsVisible);
                foreach (ObjectExplorerTreeViewModel child in Children)
                {
                    child.RefreshTagFilter(tags);
                }
            }
        }

        /// <summary>
        /// Only forwards the quotation filter to loaded children; the document node filters no
        /// quotations itself.
        /// </summary>
        public override void RefreshQuotationFilter(IEnumerable<Quotation> quotations)
        {
            if (IsLeaf || Loaded == false) { return; }
            foreach (ObjectExplorerTreeViewModel child in Children)
            {
                child.RefreshQuotationFilter(quotations);
            }
        }


        #endregion

        #region Private

        private ObservableCollection<ObjectExplorerTreeViewModel> TagViewModels;

        /// <summary>
        /// The HashSet counts a quotation that appears in several layers only once. Tags are then
        /// collected in first-seen order without duplicates; e.g. q1 coded by A and B and q2 coded
        /// by B gives [A, B]. res.Contains is a linear search.
        /// </summary>
        private List<Tag> GetTags(Document doc)
        {
            var quotations = new HashSet<Quotation>();
            foreach (Layer layer in doc.Layers)
            {
                foreach (Quotation quotation in layer.Quotations)
                {
                    quotations.Add(quotation);
                }
            }
            var res = new List<Tag>();
            foreach (Quotation quotation in quotations)
            {
                foreach (var link in quotation.IncomingLinks.Where(l => l.SourceType == EntityType.Tag))
                {
                    var tag = link.Source as Tag;
                    if (tag != null)
                    {
                        if (res.Contains(tag) == false)
                        {
                            res.Add(tag);
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Same add-new, drop-vanished reconcile as the tag node's LoadViewModels, keyed on Tag
        /// through GetTag, and new children are bound to this document.
        /// </summary>
        private void LoadTagModels()
        {
            if (TagViewModels == null)
            {
                TagViewModels = new ObservableCollection<ObjectExplorerTreeViewModel>();
            }
            var doc = Entity as Document;
            if (doc == null)
            {
                return;
            }

            var models = GetTags(doc);

            var newModels = new List<Tag>();
            var removedViewModels = new List<ObjectExplorerTreeViewModel>();
            foreach (var model in models)
            {
                if (TagViewModels.Any(m => GetTag(m) == model) == false)
                {
                    newModels.Add(model);
                }
            }
            foreach (var viewModel in TagViewModels)
            {
                var model = GetTag(viewModel);
                if (models.Any(m => m == model) == false)
                {
                    removedViewModels.Add(viewModel);
                }
            }
            foreach (var removedViewModel in removedViewModels)
            {
                TagViewModels.Remove(removedViewModel);
            }
            foreach (var newModel in newModels)
            {
                TagViewModels.Add(new CooccurrenceDocumentTagTreeViewModel(this, newModel, doc));
            }
        }

        private ObservableCollection<ObjectExplorerTreeViewModel> FilteredTagModels()
        {
            foreach (ObjectExplorerTreeViewModel item in TagViewModels) { ApplyFilter(item, VisibleTags); }
            return new ObservableCollection<ObjectExplorerTreeViewModel>(TagViewModels);
        }

        /// <summary>
        /// Co-occurrence document tag view models are matched by their Tag property; any other view
        /// model falls back to Entity as Tag, which is null when the entity is not a tag.
        /// </summary>
        private Tag GetTag(ObjectExplorerTreeViewModel baseModel)
        {
            var model = baseModel as CooccurrenceDocumentTagTreeViewModel;
            if (model == null)
            {
                if (baseModel.Entity == null) { return null; }
                return baseModel.Entity as Tag;
            }
            else
            {
                return model.Tag;
            }
        }

        #endregion
    }

    /// <summary>
    /// Leaf quotation node with no children and an empty expand menu.
    /// </summary>
    public class CooccurrenceQuotationTreeViewModel : BaseQuotationTreeViewModel
    {
        public CooccurrenceQuotationTreeViewModel(ObjectExplorerTreeViewModel parent, Entity enity) :
            base(parent, enity)
        {
            var quotation = Entity as Quotation;
            // Version compares component by component, so document 2 quotation 10 sorts after 2.9
            // and before 3.1; a non-quotation entity gets 0.0 and sorts first. The Version
            // constructor throws ArgumentOutOfRangeException for negative numbers.
            if (quotation == null)
            { SortValue = new Version(0, 0); }
            else
            { SortValue = new Version(quotation.Document.Number, quotation.Number); }

        }

        public override bool HasReferencesForChildren { get { return false; } }

        #region "IHasChildren Members"

        public override void LoadChildren() { }

        public Version SortValue { get; }

        /// <summary>
        /// Returns the sort property's name as a string, so renaming SortValue requires changing
        /// this literal too.
        /// </summary>
        public override string SortParameter
        {
            get
            {
                return "SortValue";
            }
        }

        #endregion

        #region "IHasExpandMenu Members"

        public override List<string> CreateExpandMenu()
        {
            var context = new List<string>();
            return context;
        }

        #endregion
    }

    /// <summary>
    /// Tag node whose quotation children are supplied by CooccurrenceAnalyer for this entity and
    /// its parent's entity.
    /// </summary>
    public class CooccurrenceTagQuotationTreeViewModel : BaseTagTreeViewModel
    {
        public CooccurrenceTagQuotationTreeViewModel(ObjectExplorerTreeViewModel parent, Entity entity) :
            base(parent, entity)
        {
            // No DummyChild is added here, so this reflects only what Children holds after the
            // base constructor.
            HasVisibleChildren = Children.Any();
        }

        #region "IHasContextMenu Members"

        /// <summary>
        /// The cut-link command is added only when ParentIsLinked; the other commands are always
        /// added, in groups split by separators.
        /// </summary>
        internal override TitledContextMenu CreateContextMenu()
        {
            var context = new TitledContextMenu();
            context.Title = string.Format(I18N.I18N.UiStrings.CooccurrenceTagQuotationTreeViewModel__CreateContextMenu__menu_Title, Entity.Name);
            AddExpandMenu(context, I18N.I18N.UiStrings.CooccurrenceTagQuotationTreeViewModel__CreateContextMenu.UiString());
            context.Items.Add(new System.Windows.Controls.Separator());
            AddCopyToClipboradCommand(context);
            context.Items.Add(new System.Windows.Controls.Separator());
            AddEditCommentCommand(context, I18N.I18N.UiStrings.CooccurrenceTagQuotationTreeViewModel__CreateContextMenu2.UiString());
            AddRenameEntityCommand(context, I18N.I18N.UiStrings.CooccurrenceTagQuotationTreeViewModel__CreateContextMenu3.UiString());
            AddDeleteEntityCommand(context, I18N.I18N.UiStrings.CooccurrenceTagQuotationTreeViewModel__CreateContextMenu4.UiString());
            context.Items.Add(new System.Windows.Controls.Separator());
            if (ParentIsLinked)
            {
                AddCutLinkCommand(context, I18N.I18N.UiStrings.CooccurrenceTagQuotationTreeViewModel__CreateContextMenu5.UiString());
            }
            AddShowInManagerCommand(context, I18N.I18N.UiStrings.CooccurrenceTagQuotationTreeViewModel__CreateContextMenu10.UiString(),
                commandKey: "UI/Commands/Codes/CodeManager".NlsNeutral());
            AddOpenInNetworkViewCommand(context, I18N.I18N.UiStrings.CooccurrenceTagQuotationTreeViewModel__CreateContextMenu11.UiString());
            context.Items.Add(new System.Windows.Controls.Separator());
            AddOpenWordCloudCommand(context, I18N.I18N.UiStrings.CooccurrenceTagQuotationTreeViewModel__CreateContextMenu8.UiString());
            AddOpenWordListCommand(context, I18N.I18N.UiStrings.CooccurrenceTagQuotationTreeViewModel__CreateContextMenu9.UiString());
            return context;
        }

        #endregion

        /// <summary>
        /// Ignores the tag argument and asks the analyzer about this node's own Entity.
        /// </summary>
        internal override bool HasChilderen(Tag tag)
        {
            return CooccurrenceAnalyer.HasCooccurring(Entity);
        }

        #region "IHasChildren Members"

        /// <summary>
        /// LoadQuotationViewModels sets Loaded before PopulateChildren, so a second call returns at
        /// the first check.
        /// </summary>
        public override void LoadChildren()
        {
            if (Loaded) { return; }
            if (IsLeaf) { return; }
            LoadQuotationViewModels();
            PopulateChildren(FilteredQuotationModels());
        }

        #endregion

        #region "IHasExpandMenu Members"

        public override List<string> CreateExpandMenu()
        {
            var context = new List<string>();
            context.Add(I18N.I18N.UiStrings.CooccurrenceTagQuotationTreeViewModel__CreateExpandMenu.UiString());
            return context;
        }

        #endregion

        #region Filter

        /// <summary>
        /// Before loading, visibility is the analyzer's HasCooccurring answer; after loading, it
        /// works the same way as the document tag node, where an empty quotations hides every
        /// child.
        /// </summary>
        public override void RefreshQuotationFilter(IEnumerable<Quotation> quotations)
        {
            if (IsLeaf) { return; }

            if (Loaded == false)
            {
                HasVisibleChildren = CooccurrenceAnalyer.HasCooccurring(Entity);
            }
            else
            {
                foreach (ObjectExplorerTreeViewModel child in Children)
                {
                    child.IsVisible = quotations.Contains(child.Entity as Quotation);
                }
                HasVisibleChildren = Children.Any(m => m.IsVisible);
            }
        }

        #endregion

        #region "Private Stuff"

        private ObservableCollection<ObjectExplorerTreeViewModel> QuotationViewModels;

        /// <summary>
        /// Starts from a new empty collection on each call, so every quotation returned by the
        /// analyzer gets a new CooccurrenceQuotationTreeViewModel.
        /// </summary>
        private void LoadQuotationViewModels()
        {
            QuotationViewModels = new ObservableCollection<ObjectExplorerTreeViewModel>();
            // Copies the analyzer's result into a list because it is searched once per cached view
            // model below.
            var models = new List<Quotation>(CooccurrenceAnalyer.GetCooccurrentQuotations(Entity, Parent.Entity));
            var newModels = new List<Quotation>();
            var removedViewModels = new List<ObjectExplorerTreeViewModel>();
            foreach (var model in models)
            {
                if (!QuotationViewModels.Any(qm => (qm.Entity as Quotation) == model)) { newModels.Add(model); }
            }
            foreach (var model in QuotationViewModels)
            {
                if (models.Any(m => m == (model.Entity as Quotation)) == false) { removedViewModels.Add(model); }
            }
            foreach (var model in removedViewModels) { QuotationViewModels.Remove(model); }
            foreach (var model in newModels) { QuotationViewModels.Add(new CooccurrenceQuotationTreeViewModel(this, model)); }
            // Marking Loaded here switches LoadChildren and RefreshQuotationFilter to their loaded
            // behaviour.
            Loaded = true;
        }

        /// <summary>
        /// Filters the cached quotation view models by VisibleQuotations in place and returns a
        /// copy of the collection for PopulateChildren.
        /// </summary>
        private ObservableCollection<ObjectExplorerTreeViewModel> FilteredQuotationModels()
        {
            foreach (ObjectExplorerTreeViewModel item in QuotationViewModels) { ApplyFilter(item, VisibleQuotations); }
            return new ObservableCollection<ObjectExplorerTreeViewModel>(QuotationViewModels);
        }

        #endregion
    }

}
