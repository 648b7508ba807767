/*
 * A WPF tree node view model for an object explorer, with lazily built children and filtering. A
 * node created without loading gets the shared placeholder child when HasReferencesForChildren is
 * true. The first assignment to IsExpanded removes that placeholder and calls LoadChildren once.
 * Project, Commands, Root, the filter flags and the visible-entity sets are read by walking up
 * Parent until a node overrides them. Child additions, removals and replacements are reported to
 * Root. Filtering keeps every child model in AllEntities and rebuilds Children from the visible
 * sets. Entity property and link changes arrive through WPF weak event managers and are re-raised
 * on the node.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus;
using RENVETIX.ElsaTia.ApplicationModules.Common.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Groups;
using RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher;
using RENVETIX.ElsaTia.ApplicationModules.Common.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Cooccurrence;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.Resources;
using IconSize = RENVETIX.ElsaTia.UI.Resources.Size;
using static RENVETIX.ElsaTia.UI.Services.OpenManagerService;
using EntityType = RENVETIX.ElsaTia.Model.CoreModel.EntityType;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer
{
   /// <summary>
   /// Base node that subclasses specialise by overriding LoadChildren, CreateViewModel,
   /// GetIconPath, the filter refreshes and the context menu factories. It is a DependencyObject
   /// only so that HasVisibleChildren can be a dependency property. Every other property reports
   /// changes through INotifyPropertyChanged.
   /// </summary>
   public class ObjectExplorerTreeViewModel : DependencyObject, INotifyPropertyChanged, IDisposable, IMultiSelectTreeViewItem
   {
      #region Member

      /// <summary>
      /// Backing dependency property of HasVisibleChildren. TriggerChangedEvents and
      /// RefreshChildrenCount still raise PropertyChanged for it by name, so listeners of either
      /// mechanism see the change.
      /// </summary>
      public static readonly DependencyProperty HasVisibleChildrenProperty = DependencyProperty.Register(
         "HasVisibleChildren", typeof(bool), typeof(ObjectExplorerTreeViewModel), new PropertyMetadata(default(bool)));

      // ReSharper disable InconsistentNaming
      internal bool IsLoaded;
      // ReSharper restore InconsistentNaming

      public Entity Entity;
      /// <summary>
      /// Cache of every child model, including those hidden by a filter; the Filtered…Models
      /// methods pick Children out of it. When no local filter is active, the group variants return
      /// this very collection, so after PopulateChildren the Children and AllEntities can be one
      /// object and an add to one shows in both.
      /// </summary>
      protected ObservableCollection<ObjectExplorerTreeViewModel> AllEntities;

      /// <summary>
      /// One shared placeholder instance, used as the sole child of unexpanded nodes. It has no
      /// Entity and no parent, so Name shows the loading text and its own context properties cannot
      /// be resolved.
      /// </summary>
      internal static ObjectExplorerTreeViewModel DummyChild = new ObjectExplorerTreeViewModel();

      private ObservableCollection<ObjectExplorerTreeViewModel> _Children;
      /// <summary>
      /// Read by Name only when Entity is null, which is the case for the placeholder and for
      /// name-only nodes.
      /// </summary>
      protected internal string _Name;
      private ObjectExplorerTreeViewModel _parent;

      private bool _isExpanded;

      /// <summary>
      /// Starts true in the parameterless constructor, so every node is visible until a filter
      /// hides it.
      /// </summary>
      private bool _IsVisible;

      private ITreeViewItemMarker _Marker;
      /// <summary>
      /// A second marker, built with the true flag, for the mouse-over state; UpdateLinkIndication
      /// refreshes only Marker.
      /// </summary>
      private ITreeViewItemMarker _MouseOverMarker;
      private bool _IsLinkIndicationVisible;

      #endregion

      #region Properties

      /// <summary>
      /// Set when this node's entity already occurs on an ancestor node, per ReferesNode.
      /// HasChildren then reports false, so Expand and DeRegisterChangedEvents do not descend below
      /// it.
      /// </summary>
      protected bool IsLeaf { get; set; }

      /// <summary>
      /// Whether the children have been built; the same flag as IsLoaded.
      /// </summary>
      protected bool Loaded
      {
         get => IsLoaded;
         set => IsLoaded = value;
      }

      /// <summary>
      /// The dispatcher of the thread that ran the constructor, so nodes should be built on the UI
      /// thread.
      /// </summary>
      public Dispatcher DispatcherObject { get; protected set; }

      #endregion

      #region Constructors
      
      /// <summary>
      /// Every other constructor chains here for the defaults: level 1, the localized loading name,
      /// visible, and fresh empty Children and AllEntities.
      /// </summary>
      public ObjectExplorerTreeViewModel ()
      {
         Level = 1;
         _Name = "global__Loading###".UiString();
         IsLeaf = false;

         _IsVisible = true;
         _Children = new ObservableCollection<ObjectExplorerTreeViewModel>();
         DispatcherObject = Dispatcher.CurrentDispatcher;

         AllEntities = new ObservableCollection<ObjectExplorerTreeViewModel>();
      }
      public ObjectExplorerTreeViewModel (ObjectExplorerTreeViewModel parent) : this()
      {
         _parent = parent;
         IsLeaf = false;
      }
      public ObjectExplorerTreeViewModel (ObjectExplorerTreeViewModel parent, string name) : this()
      {
         _parent = parent;
         _Name = name;
         IsLeaf = false;
      }

      /// <summary>
      /// A node for the entity whose children are built when it is first expanded.
      /// </summary>
      public ObjectExplorerTreeViewModel (ObjectExplorerTreeViewModel parent, Entity entity) : this(parent, entity, false)
      {
      }

      /// <summary>
      /// The order matters: the parent must be set before IsLeaf, because ReferesNode walks the
      /// parent chain. Commands resolves through Parent unless a subclass overrides it, so the
      /// markers need a parent chain that reaches a node supplying Commands.
      /// </summary>
      public ObjectExplorerTreeViewModel (ObjectExplorerTreeViewModel parent, Entity entity, bool loadChildren) : this()
      {
         _parent = parent;
         Entity = entity;
         // Example: under a parent whose own entity is X and which has a parent itself, a child
         // for X becomes a leaf. The walk stops at the first node without Entity or Parent, so the
         // top node's entity never counts.
         IsLeaf = Parent != null && _parent.ReferesNode(Entity);

         RegisterChangedEvents(Entity);
         if (loadChildren)
         {
            // Eager path: children are built now and IsLoaded is set, so a later expansion does
            // not load them again.
            LoadChildren();
            IsLoaded = true;
         }
         else
         {
            // Lazy path: the placeholder gives the tree an expander without building the real
            // children yet.
            if (HasReferencesForChildren)
               AddChild(DummyChild);
         }

         // Counts the placeholder too, so a lazily loaded node with references reports visible
         // children before it is expanded.
         HasVisibleChildren = Children.Count > 0;
         Marker = new LinkMarkerViewModel(Entity, (ProjectSession)Commands.Session, Commands.UiService, false);
         MouseOverMarker = new LinkMarkerViewModel(Entity, (ProjectSession)Commands.Session, Commands.UiService, true);
         // Mirrors the marker's hint; UpdateLinkIndication repeats this whenever the entity's
         // links change.
         IsLinkIndicationVisible = Marker?.IsVisibleHint ?? false;
      }

      #endregion

      #region Methods

      /// <summary>
      /// Replaces the whole child collection instead of editing it. Bindings pick up the new
      /// instance through the Children notification that TriggerChangedEvents raises.
      /// </summary>
      internal void PopulateChildren (ObservableCollection<ObjectExplorerTreeViewModel> children)
      {
         _Children = children;
         TriggerChangedEvents();
      }

      /// <summary>
      /// Recomputes HasVisibleChildren from the current collection and re-raises every
      /// child-related property, so SortedChildren is re-read and re-sorted. OnChildrenExchanged
      /// then tells the root that the collection as a whole may be new.
      /// </summary>
      internal void TriggerChangedEvents()
      {
         HasVisibleChildren = _Children.Any();

         OnPropertyChanged("Children");
         OnPropertyChanged("SortedChildren");
         OnPropertyChanged("HasVisibleChildren");
         OnPropertyChanged("ChildrenCount");

         Root?.OnChildrenExchanged(this);
      }

      /// <summary>
      /// Removes the placeholder only when it is the sole child, so a loaded node is never touched.
      /// </summary>
      internal void RemoveDummyChild()
      {
         if (IsDummy())
            RemoveChild(DummyChild);
      }

      #region Sort Properties
      public virtual string SortParameter => "Name";

      public virtual List<string> SortParameters => new List<string> { SortParameter };
      #endregion

      #region  Link Indication
      /// <summary>
      /// Called from LinksChanged. It refreshes only Marker, then copies its hint into
      /// IsLinkIndicationVisible, which notifies only when the value flips.
      /// </summary>
      protected virtual void UpdateLinkIndication ()
      {
         Marker?.Update();
         IsLinkIndicationVisible = Marker?.IsVisibleHint ?? false;
      }
      #endregion 

      #region Name
      public virtual string Name
      {
         get
         {
            // if entity is null, then the view model is a dummy
            if (Entity == null)
            {
               // Placeholder text when neither an entity nor an explicit name is present.
               return _Name ?? "global__Loading###".UiString();
            }
            return Entity.Name;
         }
      }
      #endregion

      #region IconPath

      public virtual string IconPath
      {
         get
         {
            var resourceString = GetIconPath();

            // Turns the base's empty string into null, so an icon binding receives no path rather
            // than an empty one.
            return string.IsNullOrEmpty(resourceString) ? null : resourceString;
         }
      }

      protected virtual string GetIconPath () => string.Empty;

      #endregion

      #region HasComments

      public bool HasComments => Entity != null && Entity.HasComments;

      #endregion

      #region children
      public virtual ObservableCollection<ObjectExplorerTreeViewModel> Children => _Children;

      /// <summary>
      /// Unsorted by default; subclasses that sort override this, and TriggerChangedEvents
      /// re-raises it to force a new sort.
      /// </summary>
      public virtual ObservableCollection<ObjectExplorerTreeViewModel> SortedChildren => Children;

      /// <summary>
      /// Notifies the root. AddElements, AddViewModels and UpdateLists instead add to Children
      /// directly, without this notification.
      /// </summary>
      internal virtual void AddChild (ObjectExplorerTreeViewModel child)
      {
         _Children.Add(child);
         Root?.OnChildAdded(this, child);
      }

      /// <summary>
      /// Returns whether the child was present; the root is told only on an actual removal.
      /// </summary>
      internal bool RemoveChild (ObjectExplorerTreeViewModel child)
      {
         var success = _Children.Remove(child);
         if (success)
            Root?.OnChildRemoved(this, child);
         return success;
      }
      #endregion

      #region Parent

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public ObjectExplorerTreeViewModel Parent => _parent;

      /// <summary>
      /// Null when no ancestor overrides it.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public virtual ProjectViewModel ProjectModel => _parent?.ProjectModel;

      #endregion

      #region IsExpanded
      public bool IsExpanded
      {
         get { return _isExpanded; }

         set
         {
            // Notification is raised only on a real change, but the steps below run on every
            // assignment.
            if (value != _isExpanded)
            {
               _isExpanded = value;
               OnPropertyChanged("IsExpanded");
            }

            // The first assignment of either value loads the children, so even a collapse on an
            // unloaded node builds them. IsLoaded is set after LoadChildren, so a LoadChildren
            // that reads IsExpanded does not recurse into loading.
            if (IsLoaded == false)
            {
               RemoveDummyChild();
               LoadChildren();
               IsLoaded = true;
            }

            // go up as far as needed to find an expanded node visible
            if (_isExpanded && _parent != null
            )
               _parent.IsExpanded = true;
         }
      }
      #endregion

      #region visibility
      public bool IsVisible
      {
         get { return _IsVisible; }
         set
         {
            if (value != _IsVisible)
            {
               _IsVisible = value;
               OnPropertyChanged("IsVisible");
               // The root hears only about real visibility changes.
               Root?.OnChildItemVisibilityChanged(this, value);
            }
         }
      }
      #endregion

      #region Context
      /// <summary>
      /// Session and Project come from the nearest ancestor that overrides them. A node with no
      /// parent and no override throws a NullReferenceException here.
      /// </summary>
      public virtual ProjectUiSession GetSession () { return Parent.GetSession(); }
      public virtual Project Project => Parent.Project;
      #endregion
      #region filter
      public virtual FilterViewModel FilterModel => Parent.FilterModel;

      /// <summary>
      /// Visible-entity sets shared from the top of the tree. In IsVisibleItem and ApplyFilter an
      /// empty set means no filter is active.
      /// </summary>
      public virtual HashSet<Entity> VisibleDocuments => Parent.VisibleDocuments;
      public virtual HashSet<Entity> VisibleDocumentGroups => Parent.VisibleDocumentGroups;

      public virtual HashSet<Entity> VisibleTags => Parent.VisibleTags;
      public virtual HashSet<Entity> VisibleTagGroups => Parent.VisibleTagGroups;

      public virtual HashSet<Entity> VisibleMemos => Parent.VisibleMemos;
      public virtual HashSet<Entity> VisibleMemoGroups => Parent.VisibleMemoGroups;

      public virtual HashSet<Entity> VisibleNetworks => Parent.VisibleNetworks;
      public virtual HashSet<Entity> VisibleNetworkGroups => Parent.VisibleNetworkGroups;

      public virtual HashSet<Entity> VisibleQuotations => Parent.VisibleQuotations;
      #endregion
      #region Framework
      public virtual ObjectExplorerCommands Commands => Parent.Commands;

      public virtual RootViewModel Root => Parent.Root;
      #endregion

      #endregion

      #region Event handling
      /// <summary>
      /// Re-raises the entity's property name on this node through the node's dispatcher, so
      /// handlers run on the UI thread whichever thread changed the entity. Names shared by node
      /// and entity, such as Name, Number or HasComments, then get the special handling in
      /// OnPropertyChanged.
      /// </summary>
      internal void EntityChanged(object sender, PropertyChangedEventArgs args)
      {
         Dispatcher.InvokeAsync(() => { OnPropertyChanged(args.PropertyName); });
      }

      /// <summary>
      /// Uses HasReferencesForChildren rather than the child collection, so it gives the right
      /// answer before the children are loaded.
      /// </summary>
      protected void RefreshChildrenCount()
      {
         HasVisibleChildren = HasReferencesForChildren;
         OnPropertyChanged(nameof(HasVisibleChildren));
         OnPropertyChanged(nameof(ChildrenCount));
      }

      /// <summary>
      /// Recurses only into loaded nodes, because an unloaded node holds just the placeholder.
      /// </summary>
      internal void ReloadIcon()
      {
         OnPropertyChanged(nameof(IconPath));
         if (!IsLoaded)
         {
            return;
         }

         foreach (var child in Children)
         {
            child.ReloadIcon();
         }
      }
      #endregion

      #region indication

      public ITreeViewItemMarker Marker
      {
         get => _Marker;
         set
         {
            // The assignment always happens; only a change of reference raises the notification.
            var tmp = _Marker != value;
            _Marker = value;
            if (tmp)
            {
               OnPropertyChanged(nameof(Marker));
            }
         }
      }

      public ITreeViewItemMarker MouseOverMarker
      {
         get => _MouseOverMarker;
         set
         {
            var tmp = _MouseOverMarker != value;
            _MouseOverMarker = value;
            if (tmp)
            {
               OnPropertyChanged(nameof(MouseOverMarker));
            }
         }
      }

      public bool IsGroup => Entity != null && Entity.EntityType == EntityType.EntityGroup;
      public EntityType EntityType => Entity?.EntityType ?? EntityType.Unknown;

      /// <summary>
      /// Once loaded, this is the size of the current, possibly filtered, Children. Before that a
      /// subclass counts without building the models, and the base answers 0, so the placeholder
      /// never counts.
      /// </summary>
      public virtual int ChildrenCount => IsLoaded ? Children.Count : CountVisibleChildren();

      protected virtual int CountVisibleChildren() => 0;

      public bool IsLinkIndicationVisible
      {
         get => _IsLinkIndicationVisible;
         set
         {
            if (value != _IsLinkIndicationVisible)
            {
               _IsLinkIndicationVisible = value;
               OnPropertyChanged(nameof(IsLinkIndicationVisible));
            }
         }
      }

      #endregion

      #region Context Menu

      internal virtual ContextMenu CreateContextMenu() => null;

      internal virtual ContextMenu CreateMultiSelectionContextMenu() => null;

      /// <summary>
      /// Adds one entry per header; the first expands this node one level, the second two levels
      /// and the third three levels.
      /// </summary>
      protected void AddExpandMenu(ContextMenu menu, params string[] headers)
      {
         // The index pairs header with expander. Extra headers beyond three are ignored; two
         // headers give entries that expand one and two levels.
         RoutedEventHandler[] expanders = { ExpandOneLevel, ExpandTwoLevels, ExpandThreeLevels };
         for (var i = 0; i < headers.Length && i < expanders.Length; i++)
         {
            var item = new MenuItem { Header = headers[i] };
            item.Click += expanders[i];
            menu.Items.Add(item);
         }
      }

      protected void AddCopyToClipboradCommand(ContextMenu menu)
      {
         menu.Items.Add(new MenuItem
         {
            Header = UiStrings.Global__Copy.UiString(),
            Command = Commands.CoypToClipboardCommand,
            Icon = IconLoader.GetImage(IconSize._16x16, "UI/Commands/Copy".NlsNeutral())
         });
      }

      protected void AddEditCommentCommand(ContextMenu menu, string header)
      {
         var item = new MenuItem { Header = header, Icon = IconLoader.GetImage(IconSize._16x16, "UI/Commands/EditComment".NlsNeutral()) };
         // The click handler captures this node's Entity, unlike the command-bound entries that
         // act through Commands.
         item.Click += (sender, e) => CommonCommands.EditComment(GetSession(), Commands.UiService, Entity);
         menu.Items.Add(item);
      }

      protected void AddRenameEntityCommand(ContextMenu menu, string header)
      {
         menu.Items.Add(new MenuItem
         {
            Header = header,
            Command = Commands.RenameEntityCommand,
            Icon = IconLoader.GetImage(IconSize._16x16, "UI/Commands/Rename".NlsNeutral())
         });
      }

      protected void AddDeleteEntityCommand(ContextMenu menu, string header)
      {
         menu.Items.Add(new MenuItem
         {
            Header = header,
            Command = Commands.DeleteEntitiesCommand,
            Icon = IconLoader.GetImage(IconSize._16x16, "UI/Commands/Delete".NlsNeutral())
         });
      }

      /// <summary>
      /// Removes the link between this node's entity and its parent's entity.
      /// </summary>
      protected void AddCutLinkCommand(ContextMenu menu, string header)
      {
         menu.Items.Add(new MenuItem
         {
            Header = header,
            Command = Commands.UnlinkCommand,
            Icon = IconLoader.GetImage(IconSize._16x16, "UI/Commands/Links/Unlink".NlsNeutral())
         });
      }

      protected void AddShowInManagerCommand(ContextMenu menu, string header, string commandKey)
      {
         // Here commandKey is the icon resource key itself.
         var item = new MenuItem { Header = header, Icon = IconLoader.GetImage(IconSize._16x16, commandKey) };
         item.Click += (sender, e) => OpenInManager();
         menu.Items.Add(item);
      }

      protected void AddOpenInNetworkViewCommand(ContextMenu menu, string header)
      {
         menu.Items.Add(new MenuItem
         {
            Header = header,
            Command = Commands.OpenInNetworkViewCommand,
            Icon = IconLoader.GetImage(IconSize._16x16, "UI/Entities/Network".NlsNeutral())
         });
      }

      public virtual bool HasTextualContent() => false;

      public virtual bool HasTextDocuments() => false;

      protected bool QuotationHasTextualContent(Quotation quotation)
      {
         // Null is not searchable; otherwise the common search rules decide.
         return quotation != null && CommonCommands.IsSearchableQuotation(quotation);
      }

      /// <summary>
      /// Returns all query elements when the container implements IQueryContext of TResult. It
      /// returns an empty list when the container does not, or when enumerating throws.
      /// </summary>
      protected List<TResult> GetContainedItems<TResult, TParameter>(TParameter container)
      {
         var result = new List<TResult>();
         try
         {
            var selectionContext = container as IQueryContext<TResult>;
            if (selectionContext != null) result = selectionContext.AllQueryElements.ToList();
         }
         catch (Exception)
         {
            result = new List<TResult>();
         }
         return result;
      }

      public virtual void OpenInManager() {}
      /// <summary>
      /// The manager receives the session and a parameter set naming only this node's entity.
      /// </summary>
      protected void OpenManager(Action<ProjectUiSession, Parameters> action)
      {
         var param = new Parameters
         {
            Entities = new List<Entity> { Entity }
         };
         action(GetSession(), param); 
      } 

      /// <summary>
      /// For the openers that take the session and an initializer of the parameters, as the
      /// ManagerHelper methods do; the manager is opened on this node's entity.
      /// </summary>
      protected void OpenManager(Action<ProjectUiSession, Action<Parameters>> open)
      {
         open(GetSession(), param => param.Entities = new List<Entity> { Entity });
      }

      /// <summary>
      /// Level 1 expands only this node; level n also calls Expand(n-1) on each current child. The
      /// IsExpanded assignment runs first and loads the children, so HasChildren sees real nodes.
      /// Example: Expand(3) expands this node, its children and its grandchildren, and the
      /// ancestors through the IsExpanded setter.
      /// </summary>
      public void Expand (int level)
      {
         IsExpanded = true;
         if (level > 1 && HasChildren)
         {
            foreach (var child in Children)
            {
               child.Expand(level - 1);
            }
         }
      }

      public void Collapse()
      {
         // Only this node collapses; descendants keep their own IsExpanded state.
         IsExpanded = false;
      }

      internal void ExpandOneLevel(object sender, RoutedEventArgs e)
      {
         Expand(1);
      }

      internal void ExpandTwoLevels(object sender, RoutedEventArgs e)
      {
         Expand(2);
      }

      internal void ExpandThreeLevels(object sender, RoutedEventArgs e)
      {
         Expand(3);
      }
      #endregion
      #region Level
      public virtual int Level { get; internal set; }

      /// <summary>
      /// Counts whatever is in Children, so an unloaded node with the placeholder still reports
      /// true unless it is a leaf.
      /// </summary>
      public virtual bool HasChildren => !IsLeaf && Children.Count > 0;

      /// <summary>
      /// Compares entities with ==, starting at this node and walking up. Example: a chain Top(no
      /// parent) → A(X) → B(Y) gives true for B.ReferesNode(X) via A, and false for
      /// Top.ReferesNode(X).
      /// </summary>
      public virtual bool ReferesNode (Entity entity)
      {
         if (this.Entity == null || Parent == null)
            return false;
         return this.Entity == entity ? true : Parent.ReferesNode(entity);
      }

      IMultiSelectTreeViewItem IMultiSelectTreeViewItem.Parent => Parent;

      /// <summary>
      /// Hook run once per node, from the eager constructor path or the first IsExpanded
      /// assignment.
      /// </summary>
      public virtual void LoadChildren () { }

      public virtual void PerformDoubleClickAction() {  }

      #endregion

      #region shortcuts
      public virtual List<string> CreateExpandMenu () { return new List<string>() { "ObjectExplorerTreeViewModel__Next_Level".UiString() }; }
      #endregion

      #region Children
      /// <summary>
      /// Decides whether the placeholder is added and what RefreshChildrenCount reports; the base
      /// has none.
      /// </summary>
      public virtual bool HasReferencesForChildren => false;
      #endregion

      #region reorganisation
      internal virtual void RenumberItem() {  }
      #endregion

      /// <summary>
      /// The base returns a fresh entity-less node, never null. This class does not override
      /// Equals, so the Contains checks in AddElements and UpdateLists find a model only if it is
      /// the same instance or a subclass defines equality.
      /// </summary>
      internal virtual ObjectExplorerTreeViewModel CreateViewModel(Entity entity) => new();

      public virtual bool ParentIsGroup => false;
      public virtual bool ParentIsNotSmartGroup => false;
      public virtual bool ParentIsLinked => false;
      public virtual bool IsSmartCode => false;
      public virtual bool IsSmartGroup => false;
      public virtual bool IsQueryModel => false;
      public virtual bool LinksToQuotations => false;
      /// <summary>
      /// Shows or hides a cached child model by whether its entity is among the visible ones; as
      /// for IsVisibleItem, an empty set means that no filter is active.
      /// </summary>
      protected static void ApplyFilter(ObjectExplorerTreeViewModel model, HashSet<Entity> visibleEntities)
      {
         // With an active filter, a model whose entity is not in the set is hidden.
         model.IsVisible = !visibleEntities.Any() || visibleEntities.Contains(model.Entity);
      }

      protected bool IsVisibleItem(Tag tag)
      {
         if (tag is null)
         {
            return false;
         }

         // A null tag is hidden; otherwise the tag is shown when no tag filter is active or the
         // tag is in the visible set.
         return !VisibleTags.Any() || VisibleTags.Contains(tag);
      }

      protected bool IsVisibleItem(Memo memo)
      {
         if (memo == null)
            return false;
         return !VisibleMemos.Any() || VisibleMemos.Contains(memo);
      }
      protected bool IsVisibleItem(Quotation quotation)
      {
         if (quotation == null)
            return false;
         return !VisibleQuotations.Any() || VisibleQuotations.Contains(quotation);
      }

      #region upkeep
      public void DeRegisterChangedEvents()
      {
         // Detaches this node first, then walks down through children unless the node is a leaf or
         // empty. The placeholder is reached too, but it has no entity, so it returns at once.
         UnregisterChangedEvents();

         //then for all children
         if (HasChildren)
            foreach (var child in Children)
               child.DeRegisterChangedEvents();
      }

      internal virtual void RegisterChangedEvents(Entity entity)
      {
         // The subscriptions are always on the Entity field, and a node without one listens to
         // nothing.
         if (Entity == null)
            return;

         // WPF's weak event managers hold the listener weakly, so these subscriptions alone do not
         // keep the node alive.
         PropertyChangedEventManager.AddHandler(Entity, EntityChanged, string.Empty);

         CollectionChangedEventManager.AddHandler(Entity.IncomingLinks, LinksChanged);
         CollectionChangedEventManager.AddHandler(Entity.OutgoingLinks, LinksChanged);
      }

      internal virtual void UnregisterChangedEvents()
      {
         if (Entity == null)
            return;

         // Must name the same sources and handlers as RegisterChangedEvents for the removal to
         // match.
         PropertyChangedEventManager.RemoveHandler((INotifyPropertyChanged)Entity, EntityChanged, string.Empty);

         CollectionChangedEventManager.RemoveHandler(Entity.IncomingLinks, LinksChanged);
         CollectionChangedEventManager.RemoveHandler(Entity.OutgoingLinks, LinksChanged);
      }

      private void LinksChanged(object sender, NotifyCollectionChangedEventArgs e)
      {
         UpdateLinkIndication();
      }
      #endregion
      #region FilterHandling

      protected void UpdateModels(ObservableCollection<ObjectExplorerTreeViewModel> models)
      {
         // Ignored until the node is loaded; before that the filtered models are not applied.
         if (IsLoaded)
         {
            PopulateChildren(models);
         }
      }
      /// <summary>
      /// Fills only the cache, with no duplicate check; Children is left unchanged.
      /// </summary>
      internal virtual void AddElements (List<Entity> entities)
      {
         foreach (var entity in entities)
         {
            var viewModel = CreateViewModel(entity);

            if (viewModel != null)
               AllEntities.Add(viewModel);
         }
      }

      /// <summary>
      /// Caches each new model and shows it only when its entity is in the visible set. Both steps
      /// skip models already present. The root is not notified, but Children raises its own
      /// collection change.
      /// </summary>
      internal virtual void AddElements(List<Entity> entities, HashSet<Entity> visibleEntities)
      {
         foreach (var entity in entities)
         {
            var viewModel = CreateViewModel(entity);

            if (viewModel != null)
            {
               if (!AllEntities.Contains(viewModel))
               {
                  AllEntities.Add(viewModel);
               }
               if (visibleEntities.Contains(viewModel.Entity) &&
                   !Children.Contains(viewModel))
               {
                  Children.Add(viewModel);
               }
            }
         }
      }

      /// <summary>
      /// Caches and shows every given model unfiltered, skipping ones already present.
      /// </summary>
      internal virtual void AddViewModels(List<ObjectExplorerTreeViewModel> viewModels)
      {
         foreach (var viewModel in viewModels)
         {
            if (!AllEntities.Contains(viewModel))
            {
               AllEntities.Add(viewModel);
            }
            if (!Children.Contains(viewModel))
            {
               Children.Add(viewModel);
            }
         }
      }
  
      /// <summary>
      /// Removes each model from the cache and from the shown children, wherever present.
      /// </summary>
      internal void RemoveElements (List<ObjectExplorerTreeViewModel> models)
      {
         foreach (var model in models)
         {
            if (AllEntities.Contains(model))
               AllEntities.Remove(model);
            if (Children.Contains(model))
               Children.Remove(model);
         }
      }

      public virtual void RefreshWithGlobalFilter() {}

      /// <summary>
      /// Refreshes the Document filter
      /// </summary>
      /// <param name="documents">Documents</param>
      public virtual void RefreshDocumentFilter(IEnumerable<Document> documents) {}

      /// <summary>
      /// Refreshes the Document Category filter
      /// </summary>
      /// <param name="groups">Categories</param>
      public virtual void RefreshDocumentGroupFilter(IEnumerable<DocumentGroup> groups) {}

      /// <summary>
      /// Refreshes the Quotation filter
      /// </summary>
      /// <param name="quotations">Quotes</param>
      public virtual void RefreshQuotationFilter(IEnumerable<Quotation> quotations) {}

      /// <summary>
      /// Refreshes the Tag filter
      /// </summary>
      /// <param name="tags"></param>
      public virtual void RefreshTagFilter(IEnumerable<Tag> tags) {}

      /// <summary>
      /// Refreshes the Category filter
      /// </summary>
      /// <param name="groups"></param>
      public virtual void RefreshTagGroupFilter(IEnumerable<TagGroup> groups) {}

      /// <summary>
      /// Refreshes the Memo filter
      /// </summary>
      /// <param name="memos"></param>
      public virtual void RefreshMemoFilter(IEnumerable<Memo> memos) {}

      /// <summary>
      /// Refreshes the Memo Category filter
      /// </summary>
      /// <param name="groups"></param>
      public virtual void RefreshMemoGroupFilter(IEnumerable<MemoGroup> groups) {}

      /// <summary>
      /// Refreshes the Network filter
      /// </summary>
      /// <param name="views"></param>
      public virtual void RefreshNetworkFilter(IEnumerable<NetworkView> views) {}

      /// <summary>
      /// Refreshes the Network Category filter
      /// </summary>
      /// <param name="groups"></param>
      public virtual void RefreshNetworkGroupFilter(IEnumerable<NetworkViewGroup> groups) {}

      public bool HasVisibleChildren
      {
         get => (bool)GetValue(HasVisibleChildrenProperty);
         set => SetValue(HasVisibleChildrenProperty, value);
      }
      #endregion
      #region Update Framework

      #region Filter

      /// <summary>
      /// The top of the chain answers false, so every filter is off unless some ancestor overrides
      /// it.
      /// </summary>
      internal virtual bool DocumentFilterEnabled => Parent == null ? false : Parent.DocumentFilterEnabled;
      internal virtual bool TagFilterEnabled => Parent == null ? false : Parent.TagFilterEnabled;
      internal virtual bool MemoFilterEnabled => Parent == null ? false : Parent.MemoFilterEnabled;
      internal virtual bool NetworkFilterEnabled => Parent == null ? false : Parent.NetworkFilterEnabled;
      internal virtual bool QuotationFilterEnabled => Parent == null ? false : Parent.QuotationFilterEnabled;
      internal virtual bool LocalFilterEnabled => Parent == null ? false : Parent.LocalFilterEnabled;

      /// <summary>
      /// Empty at the top of the chain.
      /// </summary>
      internal virtual string FilterTerm => Parent == null ? string.Empty : Parent.FilterTerm;

      /// <summary>
      /// The filter applies when either the document filter or the local filter is on; see
      /// GetFolderEntries.
      /// </summary>
      protected ObservableCollection<ObjectExplorerTreeViewModel> FilteredDocumentModels() => GetFolderEntries(Project.DocumentFolder,
                                                                         VisibleDocuments,
                                                                         DocumentFilterEnabled);
      protected ObservableCollection<ObjectExplorerTreeViewModel> FilteredDocumentGroupModels()
      {
         // Only the local filter affects group lists. When it is off the cache itself is returned,
         // not a copy.
         return LocalFilterEnabled ? new ObservableCollection<ObjectExplorerTreeViewModel>(AllEntities.Where(m => VisibleDocumentGroups.Contains(m.Entity))) : AllEntities;
      }

      protected ObservableCollection<ObjectExplorerTreeViewModel> FilteredTagModels() => GetFolderEntries(Project.TagFolder,
                                                                         VisibleTags,
                                                                         TagFilterEnabled);

      protected ObservableCollection<ObjectExplorerTreeViewModel> FilteredTagGroupModels()
      {
         return LocalFilterEnabled ? new ObservableCollection<ObjectExplorerTreeViewModel>(AllEntities.Where(m => VisibleTagGroups.Contains(m.Entity))) : AllEntities;
      }

      protected ObservableCollection<ObjectExplorerTreeViewModel> FilteredMemoModels() => GetFolderEntries(Project.MemoFolder,
                                                                         VisibleMemos,
                                                                         MemoFilterEnabled);

      protected ObservableCollection<ObjectExplorerTreeViewModel> FilteredMemoGroupModels()
      {
         return LocalFilterEnabled ? new ObservableCollection<ObjectExplorerTreeViewModel>(AllEntities.Where(m => VisibleMemoGroups.Contains(m.Entity))) : AllEntities;
      }

      protected ObservableCollection<ObjectExplorerTreeViewModel> FilteredNetworkModels() => GetFolderEntries(Project.NetworkFolder,
                                                                          VisibleNetworks,
                                                                          NetworkFilterEnabled);
      protected ObservableCollection<ObjectExplorerTreeViewModel> FilteredNetworkGroupModels()
      {
         return LocalFilterEnabled ? new ObservableCollection<ObjectExplorerTreeViewModel>(AllEntities.Where(m => VisibleNetworkGroups.Contains(m.Entity))) : AllEntities;
      }

      protected bool IsDocumentInFilter(Document document)
      {
         // Matches the term anywhere in "number name", ignoring case under the invariant culture.
         // Example: document 3 named "Interview" matches "3 int". An empty term matches every
         // document, because IndexOf then returns 0.
         return !($"{document.Number} {document.Name}".IndexOf(FilterTerm,
            StringComparison.InvariantCultureIgnoreCase) == -1);
      }
      #endregion

      #region upkeep

      /// <summary>
      /// Removals run before additions. Each added entity gets a new model from CreateViewModel,
      /// which joins the cache and joins Children only if the entity is in the visible set.
      /// TriggerChangedEvents then refreshes the counts, the sort and the root.
      /// </summary>
      protected void UpdateLists(List<Entity> add, List<ObjectExplorerTreeViewModel> delete, List<ObjectExplorerTreeViewModel> cache, HashSet<Entity> visible)
      {
         // remove deleted items from filtered items...
         foreach (var item in delete)
         {
            if (cache.Contains(item))
            {
               cache.Remove(item);
            }
            if (Children.Contains(item))
            {
               Children.Remove(item);
            }
         }

         foreach (var item in add)
         {
            var viewModel = CreateViewModel(item);

            if (!cache.Contains(viewModel))
            {
               cache.Add(viewModel);
            }
            // add now visible items ...
            if (!Children.Contains(viewModel) && (visible.Contains(item)))
            {
               Children.Add(viewModel);
            }
         }
         TriggerChangedEvents();
      }

      /// <summary>
      /// The folder only decides whether anything is returned. With both filters off, a copy of the
      /// whole cache is returned. Otherwise a subfolder stays when it still has visible children,
      /// and any other model stays only if its entity is in the set. Unlike IsVisibleItem, an empty
      /// set here hides every non-folder model.
      /// </summary>
      private ObservableCollection<ObjectExplorerTreeViewModel> GetFolderEntries(Folder folder,
                                                                                 HashSet<Entity> visibleEntities,
                                                                                 bool globalFilterEnabled)
      {
         var result = new ObservableCollection<ObjectExplorerTreeViewModel>();
         if (folder == null)
         {
            return result;
         }

         if (!globalFilterEnabled && !LocalFilterEnabled)
         {
            result.AddRange(AllEntities);
            return result;
         }

         foreach (var model in AllEntities)
         {
            if (model is FolderViewModel subfolder)
            {
               if (subfolder.HasVisibleChildren)
               {
                  result.Add(model);
               }
            }
            else if (visibleEntities.Contains(model.Entity))
            {
               result.Add(model);
            }
         }

         return result;
      }
      #endregion

      #endregion

      #region Misc

      #region Property Changing
      public event PropertyChangedEventHandler PropertyChanged;

      /// <summary>
      /// Nothing is raised, and the extra steps below do not run, while no one is subscribed.
      /// </summary>
      internal virtual void OnPropertyChanged(string propertyName)
      {
         if (PropertyChanged != null)
         {
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));

            // A number change makes the node renumber itself and also refreshes the derived number
            // properties.
            if (propertyName == "Number".NlsPropertyPath())
            {
               RenumberItem();
               PropertyChanged(this, new PropertyChangedEventArgs("DocumentIndex".NlsPropertyPath()));
               PropertyChanged(this, new PropertyChangedEventArgs("DocumentNumber".NlsPropertyPath()));
               PropertyChanged(this, new PropertyChangedEventArgs("QuotationNumber".NlsPropertyPath()));
            }

            // HasComments is raised a second time together with IconPath, because the icon may
            // change along with it.
            if (propertyName == "HasComments".NlsPropertyPath())
            {
               PropertyChanged(this, new PropertyChangedEventArgs("HasComments".NlsPropertyPath()));
               PropertyChanged(this, new PropertyChangedEventArgs("IconPath".NlsPropertyPath()));
            }

            // after renaming (and after the new name is commited) we need to trigger
            // a resort, since the sorting is performed in the viewModel, and if the
            // name changes that has to be communicated.
            if (propertyName == "Name".NlsPropertyPath() && this is not DocumentViewModel)
            {
               Parent?.TriggerChangedEvents();
            }
         }
      }
      #endregion

      /// <summary>
      /// Detaches only this node; DeRegisterChangedEvents detaches a whole subtree.
      /// </summary>
      public void Dispose() { UnregisterChangedEvents(); }

      /// <summary>
      /// True only when the placeholder is the sole child, which is the state of a lazily built
      /// node before its first expansion.
      /// </summary>
      protected bool IsDummy() => Children.Count == 1 && Children[0] == DummyChild;

      public override string ToString()
      {
         // Example: a node type named TagViewModel for an entity called Trust prints
         // "TagViewModel: Trust".
         return string.Format("{0}: {1}".NlsNeutral(), GetType().Name, Name);
      }
      #endregion
      /// <summary>
      /// Null at the top of the chain unless a node overrides it.
      /// </summary>
      public virtual ICooccurrenceAnalysis CooccurrenceAnalyer => Parent?.CooccurrenceAnalyer;

      #region Group, word and coding commands of the explorer nodes

      /// <summary>
      /// Whether the node's entity has quotations to show.
      /// </summary>
      public virtual bool ProvidesQuotations => false;

      /// <summary>
      /// The client of the rename dialog for the node's entity; null when it cannot be renamed.
      /// </summary>
      public virtual RenameDialogClient GetRenameDialogClient(ProjectUiSession session) => null;

      /// <summary>
      /// The work that deletes those of the entities this kind of node deletes; null when none.
      /// </summary>
      public virtual ExecuteWorkInfo GetDeleteItemsExecuteWorkInfo(ProjectUiSession session, List<Entity> entities) => null;

      /// <summary>
      /// The work that removes the given child nodes' entities from this group node; null when
      /// there is nothing to remove.
      /// </summary>
      public virtual ExecuteWorkInfo GetRemoveItemsFromGroupExecuteWorkInfo(List<ObjectExplorerTreeViewModel> models) => null;

      /// <summary>
      /// The client of the dialog that creates a group of the selected entities; null when this
      /// kind of node offers none.
      /// </summary>
      public virtual CreateGroupDialogClient GetCreateGroupFromSelectedDialogClient(ProjectUiSession session, IEnumerable<Entity> selected) => null;

      /// <summary>
      /// Shows the node only when its name contains the term, ignoring case; an empty term
      /// leaves it as it is.
      /// </summary>
      protected virtual void ApplyLocalFilter(string filterTerm)
      {
         if (!string.IsNullOrEmpty(filterTerm))
         {
            // Matching uses the current culture, unlike IsDocumentInFilter. Example: a node named
            // "Work" stays visible for "OR" and is hidden for "play". A null name is treated as
            // empty, so it is hidden by any term.
            IsVisible = (Name ?? string.Empty).IndexOf(filterTerm, StringComparison.CurrentCultureIgnoreCase) >= 0;
         }
      }

      /// <summary>
      /// The title of a word list or cloud of this node alone.
      /// </summary>
      public virtual UiString CreateWordListSingleSelectTitle() => (UiString)(Name ?? string.Empty);

      /// <summary>
      /// The title of a word list or cloud of several selected nodes.
      /// </summary>
      public virtual UiString CreateWordListMultiSelectTitle() => UiString.Null;

      /// <summary>
      /// The text documents the node stands for.
      /// </summary>
      public virtual List<Document> GetTextDocuments() => new List<Document>();

      /// <summary>
      /// The documents that auto coding searches when started from this node.
      /// </summary>
      public virtual List<Document> GetDocumentsForAutoCoding() => new List<Document>();

      /// <summary>
      /// The bases of the text getters return new empty lists, so callers can combine them without
      /// null checks.
      /// </summary>
      public virtual List<DocumentGroup> GetTextDocumentGroups() => new List<DocumentGroup>();

      public virtual List<Tag> GetTagsContaingText() => new List<Tag>();

      public virtual List<Quotation> GetQuotationsContaingText() => new List<Quotation>();

      protected void AddDeleteEntitiesCommand(ContextMenu menu, string header) => AddDeleteEntityCommand(menu, header);

      /// <summary>
      /// Removes the selected nodes' entities from the group of their parent node.
      /// </summary>
      protected void AddRemoveFromGroupCommand(ContextMenu menu, string header)
      {
         var item = new MenuItem { Header = header, Icon = IconLoader.GetImage(IconSize._16x16, "UI/Commands/RemoveFromGroup".NlsNeutral()) };
         // The parent builds the work from the current selection. If there is no parent or no work
         // to do, the click does nothing.
         item.Click += (sender, e) => Parent?.GetRemoveItemsFromGroupExecuteWorkInfo(Commands.SelectedNodes.ToList())?.Execute(Commands.UiService);
         menu.Items.Add(item);
      }

      /// <summary>
      /// Creates a group of the selected entities.
      /// </summary>
      protected void AddCreateNewGroupCommand(ContextMenu menu, string header, string iconPath)
      {
         var item = new MenuItem { Header = header, Icon = ImageLoader.Load(iconPath) };
         item.Click += (sender, e) =>
         {
            var client = GetCreateGroupFromSelectedDialogClient(Commands.Session, Commands.SelectedEntities);
            // A null client means this kind of node offers no grouping, and no dialog opens.
            if (client != null)
            {
               UI.Controls.Dialogs.CreateDialog.Create(Commands.UiService, client);
            }
         };
         menu.Items.Add(item);
      }

      /// <summary>
      /// Opens the quotation reader with the quotations of the node's entity; disabled when it
      /// has none.
      /// </summary>
      protected void AddShowQuotationsCommand(ContextMenu menu, string header, bool enabled)
      {
         var item = new MenuItem { Header = header, IsEnabled = enabled, Icon = IconLoader.GetImage(IconSize._16x16, "UI/Entities/Quotation".NlsNeutral()) };
         // The reader opens floating on this node's entity, whatever the selection is.
         item.Click += (sender, e) => OpenQuotationReaderService.Execute(Commands.Session, new OpenQuotationReaderService.Parameters() { Entity = Entity, Floating = true, UiService = Commands.UiService });
         menu.Items.Add(item);
      }

      /// <summary>
      /// Opens the query editor of the node's smart group.
      /// </summary>
      protected void AddEditSmartGroupCommand(ContextMenu menu, string header)
      {
         var item = new MenuItem { Header = header, Icon = IconLoader.GetImage(IconSize._16x16, "UI/Commands/Analysis/QueryTool".NlsNeutral()) };
         item.Click += (sender, e) =>
         {
            // Only a Group entity opens the editor; for anything else the click does nothing.
            if (Entity is Group group)
            {
               DefaultOpenSmartGroupEditorService.Execute(Commands.Session, new DefaultOpenSmartGroupEditorService.Parameters() { SmartGroup = group });
            }
         };
         menu.Items.Add(item);
      }

      /// <summary>
      /// Opens the node's entity, as a double click does.
      /// </summary>
      protected void AddOpenCommand(ContextMenu menu, string header, string iconPath)
      {
         var item = new MenuItem { Header = header, Icon = ImageLoader.Load(iconPath) };
         item.Click += (sender, e) => PerformDoubleClickAction();
         menu.Items.Add(item);
      }

      /// <summary>
      /// Opens a word list of the selected entities.
      /// </summary>
      protected void AddOpenWordListCommand(ContextMenu menu, string header)
      {
         var item = new MenuItem { Header = header, Icon = IconLoader.GetImage(IconSize._16x16, "UI/Commands/Analysis/WordList".NlsNeutral()) };
         item.Click += (sender, e) =>
         {
            var region = Commands.Session.MainWindow.PrimaryContent.ActiveRegion;
            // Without an active region in the main window nothing opens.
            if (region != null)
            {
               var entities = Commands.SelectedEntities.ToList();
               WordListViewCoordinator.OpenListView(Commands.Session, Commands.UiService, region, GetScopeClassification(entities), entities);
            }
         };
         menu.Items.Add(item);
      }

      /// <summary>
      /// Opens a word cloud of the selected entities.
      /// </summary>
      protected void AddOpenWordCloudCommand(ContextMenu menu, string header)
      {
         var item = new MenuItem { Header = header, Icon = IconLoader.GetImage(IconSize._16x16, "UI/Commands/Analysis/WordCloud".NlsNeutral()) };
         item.Click += (sender, e) =>
         {
            var region = Commands.Session.MainWindow.PrimaryContent.ActiveRegion;
            if (region != null)
            {
               var entities = Commands.SelectedEntities.ToList();
               WordCloudCoordinator.OpenWordCloud(Commands.Session, Commands.UiService, region, GetScopeClassification(entities), entities);
            }
         };
         menu.Items.Add(item);
      }

      /// <summary>
      /// The scope of a word list or cloud: the kind of the selected entities when they are all
      /// of one kind.
      /// </summary>
      private static ScopeClassification GetScopeClassification(IReadOnlyCollection<Entity> entities)
      {
         // Checks the kinds in a fixed order and returns the first that every selected entity has.
         // Example: two tags give Tag; a tag plus a memo, or an empty selection, give General.
         if (entities.Count > 0 && entities.All(e => e is Document)) return ScopeClassification.Document;
         if (entities.Count > 0 && entities.All(e => e is DocumentGroup)) return ScopeClassification.DocumentGroup;
         if (entities.Count > 0 && entities.All(e => e is Tag)) return ScopeClassification.Tag;
         if (entities.Count > 0 && entities.All(e => e is TagGroup)) return ScopeClassification.TagGroup;
         if (entities.Count > 0 && entities.All(e => e is Quotation)) return ScopeClassification.Quotation;
         if (entities.Count > 0 && entities.All(e => e is Memo)) return ScopeClassification.Memo;
         return ScopeClassification.General;
      }

      /// <summary>
      /// Auto-codes the documents that the selected nodes stand for.
      /// </summary>
      protected void AddOpenAutoCodingCommand(ContextMenu menu, string header)
      {
         var item = new MenuItem { Header = header, Icon = ImageLoader.Load("/Images/Small/Codes/AutoCodingdialog/autocoding.png".NlsNeutral()) };
         item.Click += (sender, e) =>
         {
            // Each selected node gives its documents, and duplicates across nodes are dropped.
            // With none left, the dialog never opens.
            var documents = Commands.SelectedNodes.SelectMany(node => node.GetDocumentsForAutoCoding()).Distinct().ToList();
            if (documents.Count == 0)
            {
               return;
            }

            var dialog = new AutoCodingDialog(Commands.Session);
            // ShowDialog's result is compared with true, so both false and no result cancel.
            if (Commands.UiService.ShowDialog(dialog) != true)
            {
               return;
            }

            var context = dialog.SearchContext;
            var helper = new AutoCodingHelper(documents, context, Commands.Session);
            // With confirmation on, matches are reviewed in a separate control; otherwise the
            // codings are created straight away.
            if (context.ConfirmMatches)
            {
               // The confirmation opens only when some document has a match.
               if (helper.FindDocumentWithMatches(Commands.UiService) != null)
               {
                  var confirmControl = new AutoCodingConfirmControl(helper, Commands.UiService, dialog.SelectedCodeName, Commands.Session);
                  confirmControl.Show();
               }
            }
            else
            {
               helper.CreateCodings(Commands.UiService, dialog.SelectedCodeName);
            }
         };
         menu.Items.Add(item);
      }

      /// <summary>
      /// Auto-codes the speakers of the plain-text documents that the selected nodes stand for.
      /// </summary>
      protected void AddOpenFocusGroupAutoCodingCommand(ContextMenu menu, string header)
      {
         var item = new MenuItem { Header = header, Icon = ImageLoader.Load("/Images/Small/Codes/AutoCodingdialog/autocoding.png".NlsNeutral()) };
         item.Click += (sender, e) =>
         {
            // Keeps only plain-text media, and a document without a medium fails the test because
            // its media type is null. With nothing left, no dialog opens.
            var documents = Commands.SelectedNodes.SelectMany(node => node.GetDocumentsForAutoCoding()).Distinct()
               .Where(doc => doc.Medium?.MediaType == Model.MediaModel.MediaContentType.PlainText).ToList();
            if (documents.Count == 0)
            {
               return;
            }

            var viewModel = new Common.Controls.FocusGroupdataAutoCoding.ViewModels.FocusGroupdataAutoCodingViewModel(Commands.Session, Commands.UiService) { Documents = documents };
            // The dialog works on the filtered documents passed in through the view model.
            Commands.UiService.ShowDialog(RENVETIX.ElsaTia.UI.Controls.AtlasDialog.ContentDefinedDialog(new Common.Controls.FocusGroupdataAutoCoding.Views.FocusGroupdataAutoCodingDialog(viewModel), UiStrings.Global__Focus_Group_Coding.UiString()));
         };
         menu.Items.Add(item);
      }

      #endregion
   }
}
