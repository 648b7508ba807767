using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer
{
    /// <summary>
    /// A hierarchical tree of codes
    /// </summary>
    public class CodeForestViewModel : RootViewModel
    {
        /// <summary>
        /// Created once in the constructor and kept across rebuilds, so every TagViewModel made by
        /// later rebuilds shares this same parent.
        /// </summary>
        private ProjectViewModel RootNode;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="session">The project session</param>
        /// <param name="service">UI service provider</param>
        /// <param name="commands">The commands</param>
        public CodeForestViewModel(ProjectUiSession session, IUiService service, ObjectExplorerCommands commands)
            : base(session, service, commands)
        {
            // Passing true builds the root node first; LoadTagViewModels needs RootNode as parent
            // for each root code.
            SetupTree(true);
            RegisterChangedEvents();
        }

        /// <summary>
        /// Setup a hierarchical code tree
        /// </summary>
        /// <param name="forSetup">Create model?</param>
        private void SetupTree(bool forSetup)
        {
            if(forSetup)
                RootNode = new ProjectViewModel(Session, this, Commands, Session.Project, false);
            // Starts from every code and narrows to the filtered set only when the global filter
            // covers codes, so visibility after a rebuild matches the current filter state.
            var affectedTags = Session.Project.Tags.ToList();
            if (FilterModel.AffectsType(typeof (Tag)))
                affectedTags = Session.Project.FilteredTags.ToList();
            LoadTagViewModels();
            foreach (ObjectExplorerTreeViewModel rootObject in RootObjects)
            {
                // A root code outside the filtered list stays in the tree but is hidden rather
                // than left out.
                rootObject.IsVisible = affectedTags.Contains(rootObject.Entity as Tag);                
            }
            // Link handlers go on every code, so a link change on a code that is not a root
            // also triggers a rebuild through this handler.
            foreach (Tag tag in Session.Project.Tags)
                RegisterCodeTreeEvents(tag);
        }

        /// <summary>
        /// The root model for this tree
        /// </summary>
        public override ObjectExplorerTreeViewModel RootModel
        {
            get { return RootNode; }
        }

        /// <summary>
        /// Set up observers: if something changes on a tag (inc. list of incoming and outgoing links), or tag list changes, update tree
        /// </summary>
        public void RegisterChangedEvents()
        {
            // Only the list-level handler is attached here; per-code link handlers are attached
            // each time the tree is built.
            Session.Project.Tags.PropertyChanged += TagListChanged;
        }

        /// <summary>
        /// Clean up, removed event handlers
        /// </summary>
        public override void DeRegisterChangedEvents()
        {
            // Per-code handlers must come off before the roots are dropped, or the codes would
            // keep this view model alive and keep calling TagListChanged.
            foreach (var tag in Session.Project.Tags)
            {
                DeRegisterCodeTreeEvents(tag);
            }
            base.DeRegisterChangedEvents();
            Session.Project.Tags.PropertyChanged -= TagListChanged;
        }

        /// <summary>
        /// Register tag list change events
        /// </summary>
        /// <param name="tag">Tag to register</param>
        private void RegisterCodeTreeEvents(Tag tag)
        {
            if (tag == null) return;
            // Detach first so a code kept across rebuilds holds each handler only once.
            tag.IncomingLinks.PropertyChanged -= TagListChanged;
            tag.OutgoingLinks.PropertyChanged -= TagListChanged;
            tag.IncomingLinks.PropertyChanged += TagListChanged;
            tag.OutgoingLinks.PropertyChanged += TagListChanged;
        }

        /// <summary>
        /// De-register tag list change events
        /// </summary>
        /// <param name="tag">Tag to de-register</param>
        private void DeRegisterCodeTreeEvents(Tag tag)
        {
            if (tag == null) return;
            tag.IncomingLinks.PropertyChanged -= TagListChanged;
            tag.OutgoingLinks.PropertyChanged -= TagListChanged;
        }

        /// <summary>
        /// Tag list has changed, flush and rebuild tree
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="args">Property changed event args</param>
        private void TagListChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            // Change notifications may arrive on a worker thread; the rebuild touches RootObjects,
            // which belongs to the UI thread, so it is marshalled there synchronously.
            if (!DispatcherObject.CheckAccess())
                DispatcherObject.Invoke(new System.Action(() => TagListChanged()));
            else
                TagListChanged();
        }

        /// <summary>
        /// Tag list has changed, flush and rebuild tree
        /// </summary>
        private void TagListChanged()
        {
            // Flushing first removes the old roots; rebuilding without it would add duplicate
            // roots.
            FlushChildList();
            // False keeps the existing root node, so only the children are rebuilt.
            SetupTree(false);
        }

        /// <summary>
        /// Update filters
        /// </summary>
        /// <param name="affected">Type and state of the filters</param>
        protected override void UpdateGlobalFilters(Dictionary<System.Type, bool> affected)
        {
            foreach (var type in affected)
            {
                // Each entry in the map is handled on its own, so a map holding both types updates
                // both filters in a single pass.
                if(type.Key == typeof(Tag))
                    UpdateTagFilter(type.Value);
                if (type.Key == typeof(Memo))
                    UpdateMemoFilter(type.Value);
            }
        }

        /// <summary>
        /// Filter tree with searchterm
        /// </summary>
        /// <param name="filterTerm">Search term</param>
        protected override void FilterTreeWithSearchTerm(string filterTerm)
        {
            FilterTerm = filterTerm;

            // Both sets are worked out from the current filter flags and the new term before
            // anything is applied, so codes and memos are refreshed against the same term.
            var toBeVisibleTags = GetFilteredTags(TagFilterEnabled, filterTerm);
            var toBeVisibleMemos = GetFilteredMemos(MemoFilterEnabled, filterTerm);
            var codeForestModel = RootModel as ProjectViewModel;
            if (codeForestModel != null)
            {
                codeForestModel.SetFilteredTags(toBeVisibleTags);
                codeForestModel.SetFilteredMemos(toBeVisibleMemos);
            }
            foreach (var rootObject in RootObjects)
            {
                // A root's own visibility and its subtree filter are set separately: a root can be
                // hidden while its children are still refreshed.
                rootObject.IsVisible = toBeVisibleTags.Contains(rootObject.Entity as Tag);
                rootObject.RefreshTagFilter(toBeVisibleTags);
                rootObject.RefreshMemoFilter(toBeVisibleMemos);
            }
        }

        /// <summary>
        /// Update only this specific filter
        /// </summary>
        /// <param name="isEnabled">Is the filter enabled</param>
        protected override void UpdateTagFilter(bool isEnabled)
        {
            TagFilterEnabled = isEnabled;
            var toBeVisibleTags = GetFilteredTags(isEnabled, FilterTerm);
            var codeForestModel = RootModel as ProjectViewModel;
            if (codeForestModel != null)
                codeForestModel.SetFilteredTags(toBeVisibleTags);
            foreach (var rootObject in RootObjects)
            {
                // Only code visibility changes here; memo filtering is left as it was.
                rootObject.IsVisible = toBeVisibleTags.Contains(rootObject.Entity as Tag);
                rootObject.RefreshTagFilter(toBeVisibleTags);
            }
        }

        /// <summary>
        /// Update only memo filters
        /// </summary>
        /// <param name="isEnabled">Is the filter enabled</param>
        protected override void UpdateMemoFilter(bool isEnabled)
        {
            MemoFilterEnabled = isEnabled;
            var toBeVisibleMemos = GetFilteredMemos(isEnabled, FilterTerm);
            var codeForestModel = RootModel as ProjectViewModel;
            if (codeForestModel != null)
                codeForestModel.SetFilteredMemos(toBeVisibleMemos);
            foreach (var rootObject in RootObjects)
            {
                rootObject.RefreshMemoFilter(toBeVisibleMemos);
            }
        }

        /// <summary>
        /// Determine root codes
        /// </summary>
        /// <returns>Full list</returns>
        private IEnumerable<Tag> DetermineRootTags()
        {
            // Sorted by name before filtering, so the roots show up alphabetically; the Where
            // keeps that order.
            return Session.Project.Tags.OrderBy(t => t.Name).Where(t => IsRootTag(t));
        }

        /// <summary>
        /// Check if a tag should be added to root
        /// </summary>
        /// <param name="tag">The tag</param>
        /// <returns>True, false</returns>
        private bool IsRootTag(Tag tag)
        {
            // root tags have no outgoing subcodelinks
            var outgoingSubTags = tag.OutgoingLinks.Where(l => l.TargetType == EntityType.Tag);
            // A code with even one outgoing link to another code counts as a child and is left off
            // the root level; a code that links only to non-code entities stays a root.
            return outgoingSubTags.Count() == 0;
        }

        /// <summary>
        /// Remove rootelements
        /// </summary>
        private void FlushChildList()
        {
            // remove old stuff
            List<ObjectExplorerTreeViewModel> toBeDeleted = new List<ObjectExplorerTreeViewModel>();
            // The roots are copied into a separate list so the removal loop does not change the
            // collection it is walking through.
            foreach (ObjectExplorerTreeViewModel rootObject in RootObjects)
            {
                toBeDeleted.Add(rootObject);
            }
            if (toBeDeleted.Count > 0)
            {
                if (!DispatcherObject.CheckAccess())
                {
                    DispatcherObject.Invoke(new System.Action(() => RemoveElements(toBeDeleted)));
                }
                else
                {
                    RemoveElements(toBeDeleted);
                }
            }
        }

        /// <summary>
        /// Remove all rootelements in list
        /// </summary>
        /// <param name="models">Elements to remove</param>
        private void RemoveElements(List<ObjectExplorerTreeViewModel> models)
        {
            foreach (ObjectExplorerTreeViewModel toBeDeletedModel in models)
            {
                // Handlers are detached as each root is removed; after the flush RootObjects is
                // empty and ready for LoadTagViewModels.
                DeRegisterCodeTreeEvents(toBeDeletedModel.Entity as Tag);
                RootObjects.Remove(toBeDeletedModel);
            }
        }

        /// <summary>
        /// Determine tags and load them into viewmodel
        /// </summary>
        private void LoadTagViewModels()
        {
            IEnumerable<Tag> allTags = DetermineRootTags();
            foreach (Tag entity in allTags)
            {
                RootObjects.Add(new TagViewModel(RootNode, entity, false));
            }
        }
    }
}
