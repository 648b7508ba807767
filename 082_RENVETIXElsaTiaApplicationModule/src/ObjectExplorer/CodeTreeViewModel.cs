/*
 * Shows a given set of codes as a flat, name-sorted list of root rows under one project node, and
 * keeps that list and its filters in step. The constructor builds the rows once. UpdateTree later
 * compares a new code set with the rows by Id, then removes and adds rows on the dispatcher
 * captured at construction. Tags holds the unfiltered set and FilteredTags the part of it that
 * passes the global code filter. A search term only narrows within FilteredTags, so it works on
 * whatever the last global filter update or AddElements left there.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer
{
    internal class CodeTreeViewModel : RootViewModel
    {

        /// <summary>
        /// The set given at construction plus the codes UpdateTree adds; the "filter off" state
        /// goes back to this set.
        /// </summary>
        private IEnumerable<Tag> Tags;
        /// <summary>
        /// Project node created in SetupTree; every row built in this class gets it as its parent
        /// argument.
        /// </summary>
        private ProjectViewModel RootNode;
        /// <summary>
        /// Codes that pass the global code filter; search terms narrow this set, and with an empty
        /// term it decides which rows are visible.
        /// </summary>
        private List<Tag> FilteredTags;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="session">The project session</param>
        /// <param name="service">UI service provider</param>
        /// <param name="commands">The commands</param>
        /// <param name="tags">List of tags to display in this list</param>
        public CodeTreeViewModel(ProjectUiSession session, IUiService service, ObjectExplorerCommands commands, IEnumerable<Tag> tags)
            : base(session, service, commands)
        {
            // Captures the dispatcher of the constructing thread; UpdateTree tests it with
            // CheckAccess and marshals row changes onto it with Invoke.
            DispatcherObject = System.Windows.Threading.Dispatcher.CurrentDispatcher;
            Tags = tags;
            SetupTree();
        }

        /// <summary>
        /// Setup a flat tree
        /// </summary>
        private void SetupTree()
        {
            RootNode = new ProjectViewModel(Session, this, Commands, Session.Project, false);
            // Rows are sorted by name only here; rows that AddElements adds later keep the order
            // they were given in and are not re-sorted.
            foreach (var tag in Tags.OrderBy(t => t.Name))
            {
                TagViewModel model = new TagViewModel(RootNode, tag, false);
                model.IsVisible = true;
                _RootObjects.Add(model);
            }
            // The filter starts off, so every given code counts as passing it.
            FilteredTags = Tags.ToList();
        }

        /// <summary>
        /// The root model for this tree
        /// </summary>
        public override ObjectExplorerTreeViewModel RootModel
        {
            // Null while there are no rows; FilterTreeWithSearchTerm relies on that to skip work
            // on an empty list.
            get { return _RootObjects.FirstOrDefault()?.Parent; }
        }

        /// <summary>
        /// Update this tree with new data
        /// </summary>
        /// <param name="tags">List of new tags</param>
        internal void UpdateTree(IEnumerable<Tag> tags)
        {
            // remove old stuff
            List<ObjectExplorerTreeViewModel> toBeDeleted = new List<ObjectExplorerTreeViewModel>();
            foreach (ObjectExplorerTreeViewModel model in RootObjects)
            {
                // Matching is by Id, not by reference, so a new Tag object with an existing Id
                // keeps its current row.
                if (!tags.Any(e => e.Id == model.Entity.Id))
                {
                    toBeDeleted.Add(model);
                }
            }
            if (toBeDeleted.Count > 0)
            {
                if (!DispatcherObject.CheckAccess())
                {
                    // Invoke blocks until the removal has run, so the add pass below sees the
                    // trimmed row list.
                    DispatcherObject.Invoke(new System.Action(() => RemoveElements(toBeDeleted)));
                }
                else
                {
                    RemoveElements(toBeDeleted);
                }
            }
            // add new stuff
            List<Entity> toBeAdded = new List<Entity>();
            foreach (var entity in tags)
            {
                bool found = false;
                // Scans every row without stopping early; found only records whether any row has
                // the same Id.
                foreach (ObjectExplorerTreeViewModel model in RootObjects)
                {
                    if (entity.Id == model.Entity.Id)
                    {
                        found = true;
                    }
                }
                if(!found)
                {
                    toBeAdded.Add(entity);
                }
            }
            if (toBeAdded.Count > 0)
            {
                if (!DispatcherObject.CheckAccess())
                {
                    DispatcherObject.Invoke(new System.Action(() => AddElements(toBeAdded)));
                }
                else
                {
                    AddElements(toBeAdded);
                }
            }
        }

        /// <summary>
        /// Update filters
        /// </summary>
        /// <param name="affected">Type and state of the filters</param>
        protected override void UpdateGlobalFilters(Dictionary<System.Type, bool> affected)
        {
            foreach (var type in affected)
            {
                if (type.Key == typeof(Tag))
                {
                    TagFilterEnabled = type.Value;
                    var toBeVisibleTags = GetFilteredTags(TagFilterEnabled, FilterTerm);
                    // An empty term gives the global filter result alone, which becomes the base
                    // set; toBeVisibleTags above also applies the current search term to decide
                    // visibility right away.
                    var globalFilterTags = GetFilteredTags(TagFilterEnabled, string.Empty);
                    var codeForestModel = RootModel as ProjectViewModel;
                    if (codeForestModel != null)
                        codeForestModel.SetFilteredTags(toBeVisibleTags);
                    if (TagFilterEnabled)
                    {
                        // Built from the current rows rather than from Tags, so only codes that
                        // have a row enter the filtered set.
                        FilteredTags = new List<Tag>();
                        foreach (ObjectExplorerTreeViewModel model in RootObjects)
                        {
                            if (globalFilterTags.Contains(model.Entity as Tag))
                                FilteredTags.Add(model.Entity as Tag);
                        }
                    }
                    else
                    {
                        // With the filter off, the base set goes back to the full unfiltered set.
                        FilteredTags = Tags.ToList();
                    }
                    foreach (ObjectExplorerTreeViewModel model in RootObjects)
                    {
                        model.IsVisible = toBeVisibleTags.Contains(model.Entity as Tag);
                        model.RefreshTagFilter(FilteredTags);
                    }
                }
            }
        }

        /// <summary>
        /// Filter tree with searchterm
        /// </summary>
        /// <param name="filterTerm">Search term</param>
        protected override void FilterTreeWithSearchTerm(string filterTerm)
        {
            // No rows means nothing to filter, and FilterTerm then keeps its previous value.
            if (RootModel == null) return;

            FilterTerm = filterTerm;
            if (string.IsNullOrEmpty(filterTerm))
            {
                foreach (ObjectExplorerTreeViewModel model in RootObjects)
                {
                    model.IsVisible = FilteredTags.Contains(model.Entity as Tag);
                    model.RefreshTagFilter(FilteredTags);
                }
            }
            else
            {
                // Case-insensitive substring match on the name: the term "an" keeps "Banana" and
                // "ANT" but drops "Code".
                var tagsToKeep = FilteredTags.Where(t => t.Name.IndexOf(filterTerm, System.StringComparison.InvariantCultureIgnoreCase) != -1).ToList();
                foreach (ObjectExplorerTreeViewModel model in RootObjects)
                {
                    model.IsVisible = tagsToKeep.Contains(model.Entity as Tag);
                    model.RefreshTagFilter(tagsToKeep);
                }
            }
        }

        /// <summary>
        /// Add a list of entities
        /// </summary>
        /// <param name="entities">Entities to add</param>
        private void AddElements(List<Entity> entities)
        {
            // With the filter off this stays null and every added code enters FilteredTags; with
            // it on, a code must pass the global filter, with no search term, to enter.
            var globalFilterTags = TagFilterEnabled ? GetFilteredTags(true, null) : null;
            foreach (var entity in entities)
            {
                ObjectExplorerTreeViewModel model = new TagViewModel(RootNode, entity, false);
                RootObjects.Add(model);
                var tag = entity as Tag;
                if (globalFilterTags == null || globalFilterTags.Contains(tag))
                    FilteredTags.Add(tag);
            }
            // ToList makes Tags a new list holding the old set followed by the added codes.
            Tags = Tags.Concat(entities.Select(entity => entity as Tag)).ToList();
        }

        /// <summary>
        /// Remove a list of models from the list
        /// </summary>
        /// <param name="models">Models to remove</param>
        private void RemoveElements(List<ObjectExplorerTreeViewModel> models)
        {
            foreach (ObjectExplorerTreeViewModel toBeDeletedModel in models)
            {
                // Runs on the dispatcher thread when called from UpdateTree, since the caller
                // marshals it there.
                RootObjects.Remove(toBeDeletedModel);
            }
        }
    }
}
