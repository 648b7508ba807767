/*
 * Shows a code (Tag) as a node in the object explorer tree and exposes its values for display.
 * Child nodes are built lazily, and only for multitype and multigroup codes: LoadChildren creates
 * one child node per undeleted sub-tag, marks the node loaded, computes filter visibility and then
 * fills the displayed children. Weak handlers on the tag and its Children collection keep the node
 * in step. Property changes are replayed on the UI thread as notifications, and child-list changes
 * diff the loaded nodes against the tag's current children. Filtering runs recursively through
 * ComputeVisibility and RefreshTagFilter, whose MatchesFilter and HasFilteredChildren flags decide
 * which children are shown.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Mvvm;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer
{
    public class TagViewModel : ObjectExplorerTreeViewModel
    {
        /// <summary>
        /// Backing field for HasFilteredChildren. After construction it is written through the
        /// property, so each change raises a notification.
        /// </summary>
        private bool _HasFilteredChildren;

        public TagViewModel(ObjectExplorerTreeViewModel parent, Entity entity)
            : this(parent, entity, false)
        {
        }

        public TagViewModel(ObjectExplorerTreeViewModel parent, Entity entity, bool loadChildren)
            : base(parent, entity, loadChildren)
        {
            _HasFilteredChildren = false;
        }
        /// <summary>
        /// Sets MatchesFilter and HasFilteredChildren for this node and, when it is loaded, for
        /// every descendant tag node. With a filter on, a loaded node recomputes its children
        /// first, so the Any check reads their fresh values. An unloaded node instead searches the
        /// tag model below it and copies the answer to HasVisibleChildren. With no filter, a loaded
        /// node matches unconditionally, while an unloaded one matches only if its tag is in
        /// VisibleTags.
        /// </summary>
        internal void ComputeVisibility()
        {
            if (TagFilterEnabled || LocalFilterEnabled)
            {
                MatchesFilter = VisibleTags.Contains(Tag);
                HasFilteredChildren = false;
                if (IsLoaded)
                {
                    var children = AllEntities.OfType<TagViewModel>();
                    foreach (var child in children)
                    {
                        child.ComputeVisibility();
                    }
                    HasFilteredChildren = children.Any(viewModel => viewModel.MatchesFilter || viewModel.HasFilteredChildren);
                }
                else
                {
                    HasFilteredChildren = DetermineHasVisibleSubTags(Tag, VisibleTags);
                    HasVisibleChildren = HasFilteredChildren;
                }
            }
            else
            {
                if (IsLoaded)
                {
                    MatchesFilter = true;
                    HasFilteredChildren = false;
                    foreach (var child in AllEntities.OfType<TagViewModel>())
                    {
                        child.ComputeVisibility();
                    }
                }
                else
                {
                    MatchesFilter = VisibleTags.Contains(Tag);
                    HasFilteredChildren = false;
                }
            }
        }

        public string RelationType { get; internal set; }
        #region Pass-Through Properties

        /// <summary>
        /// Density, Grounding and ColorDefinition read through to the tag and return 0 or null
        /// while no Tag entity is set.
        /// </summary>
        public int Density
        {
            get
            {
                if (Tag == null)
                {
                    return 0;
                }

                return Tag.Density;
            }
        }

        public int Grounding
        {
            get
            {
                if (Tag == null)
                {
                    return 0;
                }

                return Tag.Grounding;
            }
        }

        public Tag Tag => Entity as Tag;


        public ColorDefinition ColorDefinition
        {
            get
            {
                if (Tag == null)
                {
                    return null;
                }

                return Tag.ColorDefinition;
            }
        }

        /// <summary>
        /// Built anew on each read from the foreground RGB value of the tag's colour definition. It
        /// is null when the tag has no colour definition.
        /// </summary>
        public System.Windows.Media.SolidColorBrush ColorBrush
        {
            get
            {
                if (Tag.ColorDefinition == null)
                    return null;
                var rgbColor = RgbColorValue.FromRgb(Tag.ColorDefinition.ForegroundRgb);
                return new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(rgbColor.Red, rgbColor.Green, rgbColor.Blue));
            }
        }

        public override bool ParentIsGroup => Parent is TagGroupViewModel;

        public override bool ParentIsNotSmartGroup => Parent is TagGroupViewModel tgvm && !tgvm.IsSmartGroup;

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so any memo parent counts as linked, while a tag
        /// parent counts only when its entity is a non-smart Tag.
        /// </summary>
        public override bool ParentIsLinked => Parent is MemoViewModel || Parent is TagViewModel tvm && tvm.Entity is Tag t && !t.IsSmart;

        public override bool IsSmartCode => (this != null) && (Entity as Tag)?.IsSmart == true;

        public double Order => Tag.Order;

        /// <summary>
        /// The order of the code's topmost parent code, so sub-codes sort with their root code.
        /// </summary>
        public double RootOrder
        {
            get
            {
                var root = Tag;
                // Walks up the Parent chain to the root tag. For example, sub-code C under B under
                // A, where A has Order 3, yields 3. A missing Tag yields 0.
                while (root?.Parent != null)
                    root = root.Parent;
                return root?.Order ?? 0;
            }
        }

        /// <summary>
        /// Shows a localised loading text until the Tag entity is set. After that it shows the
        /// tag's LocalName under a tag list, tag or tag group parent, and its full Name elsewhere.
        /// </summary>
        public override string Name
        {
            get
            {
                if (Tag == null)
                {
                    return (string)UiStrings.Global__Loading〳Ellipsis〵.UiString();
                }

                return IsInHierarchicalTagList ? Tag.LocalName : Tag.Name;
            }
        }

        public bool HasFilteredChildren
        {
            get => _HasFilteredChildren;
            set
            {
                _HasFilteredChildren = value;
                OnPropertyChanged(nameof(HasFilteredChildren));
            }
        }

        protected override string GetIconPath()
        {
            return TagIconConverter.GetImageName(new object[] { Tag });
        }

        /// <summary>
        /// Plain property with no change notification. ComputeVisibility sets it and
        /// EntityIsVisible reads it.
        /// </summary>
        public bool MatchesFilter { get; set; }

        #endregion Pass-Through Properties

        #region ObjectExplorerTreeViewModel implementation

        public override void OpenInManager()
        {
            OpenManager((session, parameters) => OpenTagsManagerService.Execute((ProjectSession)session, parameters));
        }

        #region Menus

        /// <summary>
        /// Builds the menu for every selected tag, not just this one. Under a group parent it also
        /// collects the distinct group entities of the selected nodes that sit in groups; otherwise
        /// it passes null. The unlink entry is appended only when the service returned a non-empty
        /// menu and CanRemoveLink is true.
        /// </summary>
        internal override ContextMenu CreateContextMenu()
        {
            var selectedTags = Commands.SelectedEntities.OfType<Tag>().ToList();
            var selectedGroups = ParentIsGroup
                ? Commands.SelectedNodes.Where(n => n.ParentIsGroup).Select(m => m.Parent.Entity).Distinct().ToList()
                : null;

            var serviceResult = Commands.Session.ExecuteService<CreateContextMenuService, CreateContextMenuService.Parameters, ContextMenu>(
                new CreateContextMenuService.Parameters(Commands.UiService, selectedTags.Cast<object>().ToList(), selectedGroups?.Cast<object>().ToList()) { HasRemoveCoding = CanRemoveLink, ShowEntities = Commands.ShowEntities });

            var contextMenu = serviceResult.Result;
            if (contextMenu?.Items.Count > 0 && CanRemoveLink)
            {
                contextMenu.Items.Add(new Separator());
                contextMenu.Items.Add(MenuItemHelper.UnlinkMenuItem(Commands.UnlinkCommand, GetUnlinkMenuHeader, null));
            }

            return contextMenu;
        }

        #endregion Menus

        /// <summary>
        /// Stops at the first quotation in the tag that has textual content. A non-Tag entity, or a
        /// tag with no such quotation, gives false.
        /// </summary>
        public override bool HasTextualContent()
        {
            if (Entity is Tag tag)
            {
                foreach (var quotation in this.GetContainedItems<Quotation, Tag>(tag))
                {
                    if (QuotationHasTextualContent(quotation))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Always false here, so this class adds no unlink entry and sets no remove-coding flag.
        /// </summary>
        protected virtual bool CanRemoveLink => false;

        /// <summary>
        /// Under a quotation parent the entry reads as removing a coding; elsewhere it reads as
        /// unlinking.
        /// </summary>
        UiString GetUnlinkMenuHeader => Parent is QuotationViewModel
                ? UiStrings.Global__Remove_Coding.UiString()
                : UiStrings.Global__Unlink.UiString();

        public override bool HasReferencesForChildren
        {
            get
            {
                if (IsLeaf)
                {
                    return false;
                }

                if (Tag == null)
                {
                    return false;
                }

                return HasChildrenFor(Tag);
            }
        }

        /// <summary>
        /// Leaves, smart tags and tags of effective type None, Grouping or Category never report
        /// children. Once the node is loaded, the answer comes from Children, which may be
        /// filtered. Before that, it comes from the tag model's own Children.
        /// </summary>
        internal bool HasChildrenFor(Tag tag)
        {
            if (IsLeaf)
            {
                return false;
            }
            if ((tag.IsSmart)
                || tag.EffectiveType == EffectiveType.None
                || tag.EffectiveType == EffectiveType.Grouping
                || tag.EffectiveType == EffectiveType.Category)
            {
                return false;
            }
            if (IsLoaded)
            {
                return Children.Any();
            }
            return tag.Children.Any();
        }

        /// <summary>
        /// Only multitype and multigroup tags load; for any other type IsLoaded stays false.
        /// IsLoaded is set before ComputeVisibility because that method recurses into child nodes
        /// only when the node is loaded. PopulateChildren then needs the visibility flags that
        /// ComputeVisibility computes.
        /// </summary>
        public override void LoadChildren()
        {
            if (IsLoaded || IsLeaf)
            {
                return;
            }

            if (Tag.EffectiveType == EffectiveType.Multitype || Tag.EffectiveType == EffectiveType.Multigroup)
            {
                AllEntities = CreateModels(Tag);

                IsLoaded = true;
                ComputeVisibility();
                PopulateChildren();
            }
        }

        internal override ObjectExplorerTreeViewModel CreateViewModel(Entity entity)
        {
            return new TagViewModel(this, entity);
        }

        #endregion ObjectExplorerTreeViewModel implementation

        #region Node expanding

        private ObservableCollection<ObjectExplorerTreeViewModel> CreateModels(Tag tag)
        {
            var modelObjects = new ObservableCollection<ObjectExplorerTreeViewModel>();
            // Sub-tags marked deleted get no node. Other effective types yield an empty
            // collection.
            if (tag.EffectiveType == EffectiveType.Multitype || tag.EffectiveType == EffectiveType.Multigroup)
            {
                foreach (Tag child in tag.Children)
                {
                    if (!child.IsDeleted)
                    {
                        TagViewModel model = new TagViewModel(this, child);
                        modelObjects.Add(model);
                    }
                }
            }

            return modelObjects;
        }

        #region Expand menus

        public override List<string> CreateExpandMenu()
        {
            return [UiStrings.Global__Linked_Code_Level.UiString()];
        }

        #endregion Expand menus

        #endregion Node expanding

        #region Double Click Action

        public override void PerformDoubleClickAction()
        {
            if (Tag != null)
            {
                OpenQuotationReaderService.Execute(
                    GetSession(),
                    new OpenQuotationReaderService.Parameters()
                    {
                        Entity = Tag,
                        Floating = true
                    });
            }
        }

        #endregion Double Click Action

        #region Visual Properties

        public override List<string> SortParameters => ["Order", "LocalName"];

        /// <summary>
        /// Creates a new collection on every read, so adding to or removing from it does not change
        /// Children.
        /// </summary>
        public override ObservableCollection<ObjectExplorerTreeViewModel> SortedChildren => new ObservableCollection<ObjectExplorerTreeViewModel>(SortConverter.Sort(Children));

        #endregion Visual Properties

        #region Model Changed Event Handling

        /// <summary>
        /// The weak event managers keep the tag from holding a strong reference to this node, and
        /// string.Empty subscribes to every property change. UnregisterChangedEvents must remove
        /// the same handlers from the same tag and Children collection.
        /// </summary>
        internal override void RegisterChangedEvents(Entity entity)
        {
            base.RegisterChangedEvents(entity);
            if (entity != null)
            {
                if (entity is Tag tag)
                {
                    PropertyChangedEventManager.AddHandler(tag, TagPropertyChanged, string.Empty);
                    CollectionChangedEventManager.AddHandler(tag.Children, ChildrenChanged);
                }
            }
        }

        /// <summary>
        /// Handling is queued on the dispatcher and runs later, after this call returns.
        /// </summary>
        void TagPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Dispatcher.InvokeAsync(() => TagPropertyChanged(e.PropertyName));
        }

        /// <summary>
        /// A ProjectId change on a tag now marked deleted removes this node from a tag parent.
        /// Comment and type changes refresh the icon. Density and Grounding each notify the other,
        /// and a colour change refreshes the brush.
        /// </summary>
        protected virtual void TagPropertyChanged(string propertyName)
        {
            if (propertyName == "ProjectId")
            {
                if (Tag.IsDeleted && Parent != null && Parent is TagViewModel)
                {
                    Parent.RemoveChild(this);
                }
            }

            if (propertyName == "HasComments")
            {
                OnPropertyChanged("IconPath");
            }

            if (propertyName == "EffectiveType")
            {
                OnPropertyChanged("IconPath");
            }

            if (propertyName == "Density")
            {
                OnPropertyChanged("Grounding");
            }

            if (propertyName == "Grounding")
            {
                OnPropertyChanged("Density");
            }

            if (propertyName == "ColorDefinition")
            {
                OnPropertyChanged("ColorBrush");
            }
        }

        internal override void UnregisterChangedEvents()
        {
            base.UnregisterChangedEvents();
            if (Entity != null)
            {
                if (Entity is Tag tag)
                {
                    PropertyChangedEventManager.RemoveHandler(tag, TagPropertyChanged, string.Empty);
                    CollectionChangedEventManager.RemoveHandler(tag.Children, ChildrenChanged);
                }
            }
        }


        /// <summary>
        /// Changes arriving off the UI thread are posted to it and applied later; on the UI thread
        /// the list is updated at once. Nothing happens while no Tag entity is set.
        /// </summary>
        private void ChildrenChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (Tag != null)
            {
                if (!DispatcherObject.CheckAccess())
                {
                    DispatcherObject.InvokeAsync(() => UpdateTagList());
                    return;
                }

                UpdateTagList();
            }
        }

        /// <summary>
        /// For a loaded node, compares the tag's current children with the child nodes by entity
        /// reference. For example, nodes for A and B, with children now B and C, remove A's node
        /// and add one for C. Removal runs before addition, and then change events fire. An
        /// unloaded node only refreshes its child count.
        /// </summary>
        private void UpdateTagList()
        {
            if (IsLeaf)
            {
                return;
            }
            if (IsLoaded)
            {
                var newTag = Tag;
                if (newTag == null)
                {
                    return;
                }

                ProjectModel.UpdateVisibleTags();

                List<Entity> entitiesToAdd = new List<Entity>();
                List<ObjectExplorerTreeViewModel> entitiesToRemove = new List<ObjectExplorerTreeViewModel>();
                var newContainingTags = newTag.Children.ToList();
                foreach (Tag containingTag in newContainingTags)
                {
                    if (AllEntities.FirstOrDefault(tm => tm.Entity == containingTag) == null)
                    {
                        entitiesToAdd.Add(containingTag);
                    }
                }

                foreach (ObjectExplorerTreeViewModel model in AllEntities)
                {
                    if (newContainingTags.FirstOrDefault(t => t == model.Entity) == null)
                    {
                        entitiesToRemove.Add(model);
                    }
                }

                if (entitiesToRemove.Any())
                {
                    RemoveElements(entitiesToRemove);
                }

                if (entitiesToAdd.Any())
                {
                    AddElements(entitiesToAdd, VisibleDocuments);
                }

                TriggerChangedEvents();

            }
            else
            {
                RefreshChildrenCount();
            }
        }

        #endregion Model Changed Event Handling


        /// <summary>
        /// A loaded node passes the refresh down to each child tag node and then rebuilds its
        /// displayed children. ToList copies the children first, so changes to AllEntities during
        /// the loop do not break the enumeration. An unloaded node only refreshes its child count.
        /// </summary>
        public override void RefreshTagFilter(IEnumerable<Tag> tags)
        {
            if (IsLeaf)
            {
                return;
            }

            if (IsLoaded)
            {
                foreach (var tvm in AllEntities.OfType<TagViewModel>().ToList())
                {
                    tvm.RefreshTagFilter(tags);
                }

                PopulateChildren();

                return;
            }

            RefreshChildrenCount();
        }

        /// <summary>
        /// Depth-first search of the tag model that returns true at the first descendant in
        /// visibleTags, at any depth. For example, take A with child B with child C, where only C
        /// is visible: B is not in the set, but the recursion into B finds C, so A gets true. A
        /// null tag, or one without children, gives false.
        /// </summary>
        internal bool DetermineHasVisibleSubTags(Tag tag, IEnumerable<Entity> visibleTags)
        {
            if (tag == null)
            {
                return false;
            }

            foreach (Tag etag in tag.Children)
            {
                if (visibleTags.Contains(etag))
                {
                    return true;
                }

                if (DetermineHasVisibleSubTags(etag, visibleTags))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Only tag nodes can pass the filter. A node is shown when it matches or has a matching
        /// descendant.
        /// </summary>
        private bool EntityIsVisible(ObjectExplorerTreeViewModel viewModel)
        {
            return viewModel is TagViewModel tvm && (tvm.MatchesFilter || tvm.HasFilteredChildren);
        }

        /// <summary>
        /// With a filter on, the displayed children are a new collection of the visible nodes.
        /// Without one, AllEntities itself is passed.
        /// </summary>
        private void PopulateChildren()
        {
            if (TagFilterEnabled || LocalFilterEnabled)
            {
                PopulateChildren(new ObservableCollection<ObjectExplorerTreeViewModel>(AllEntities.Where(vm => EntityIsVisible(vm))));
            }
            else
            {
                PopulateChildren(AllEntities);
            }
        }
        private bool IsInHierarchicalTagList => Parent != null && (Parent is EntitiesTreeViewModel || Parent is TagViewModel || Parent is TagGroupViewModel);
    }

}
