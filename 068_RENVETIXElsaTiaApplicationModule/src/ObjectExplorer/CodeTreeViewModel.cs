/*
 * Shows a given set of codes as a flat list of TagViewModel entries under one ProjectViewModel,
 * sorted by name at construction. UpdateTree brings the list in line with a new set by Id,
 * removing and appending entries on the UI dispatcher. FilteredTags holds the shown codes that
 * pass the global code filter, and the search term narrows that set further by name. The
 * constructor captures the current thread's dispatcher, which later updates marshal to, so it
 * should be built on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer
{
	internal class CodeTreeViewModel : RootViewModel
	{
		private IEnumerable<Tag> Tags;
		private ProjectViewModel RootNode;
		private List<Tag> FilteredTags;

		public CodeTreeViewModel(ProjectUiSession session, IUiService service, ObjectExplorerCommands commands, IEnumerable<Tag> tags)
			:base(session, service, commands)
		{
			DispatcherObject = System.Windows.Threading.Dispatcher.CurrentDispatcher;
			Tags = tags;
			SetupTree();
		}

		private void SetupTree()
		{
			// Every entry starts visible and FilteredTags starts as every given code, so nothing
			// is hidden until a filter or search term is applied.
			RootNode = new ProjectViewModel(Session, this, Commands, ((ProjectSession)Session).Project, false);
			foreach (Tag tag in Tags.OrderBy(q => q.Name))
			{
				var model = new TagViewModel(RootNode, tag, false);
				model.IsVisible = true;
				_RootObjects.Add(model);
			}
			FilteredTags = Tags.ToList();
		}

		public override ObjectExplorerTreeViewModel RootModel
		{
			get
			{
				// The root is found as the parent of the first entry, so RootModel is null while
				// the list is empty.
				var parent = _RootObjects.FirstOrDefault();
				return parent == null ? null : parent.Parent;
			}
		}

		internal void UpdateTree(IEnumerable<Tag> tags)
		{
			
			//if not contained -> remove
			var toBeDeleted = new List<ObjectExplorerTreeViewModel>();
			foreach (ObjectExplorerTreeViewModel model in RootObjects)
			{
				// Matching is by Id, not by reference. Example: the tree shows A and B and tags
				// holds B and C. A goes into toBeDeleted, C goes into toBeAdded below, and B's
				// entry is kept.
				if (!tags.Any(e => e.Id == model.Entity.Id))
					toBeDeleted.Add(model);
			}
			if (toBeDeleted.Count > 0)
			{
				// Invoke is synchronous, so removals are complete before the containment check
				// below reads RootObjects.
				if (!DispatcherObject.CheckAccess())
					DispatcherObject.Invoke(()=>RemoveElements(toBeDeleted));
				else
					RemoveElements(toBeDeleted);
			}

			//if not tree contained -> insert
			var toBeAdded = new List<Entity>();
			foreach (Entity entity in tags)
			{
				bool contained = false;
				foreach (ObjectExplorerTreeViewModel model in RootObjects)
				{
					if (entity.Id == model.Entity.Id)
						contained = true;
				}

				if (!contained)
					toBeAdded.Add(entity);
			}

			// New entries are appended after the existing ones, not placed in name order.
			if(toBeAdded.Count > 0)
			{
				if (!DispatcherObject.CheckAccess())
					DispatcherObject.Invoke(()=>AddElements(toBeAdded));
				else
					AddElements(toBeAdded);	
			}	
		}

		protected override void UpdateGlobalFilters(Dictionary<Type, bool> affected)
		{
			foreach (var type in affected)
			{
				if (type.Key == typeof(Tag))
				{
					// Only the code filter is handled here; other types in the dictionary have no
					// effect.
					TagFilterEnabled = GlobalFilterEnabled(typeof(Tag));
					var filteredTags = GetFilteredTags(TagFilterEnabled, FilterTerm);
					var projectModel = RootModel as ProjectViewModel;
                    if (projectModel != null)
                        projectModel.SetFilteredTags(filteredTags);

					// With the filter on, FilteredTags keeps only the shown codes that pass it;
					// with it off, it reverts to the full set of codes shown in the tree.
					if(TagFilterEnabled)
					{
						FilteredTags = new List<Tag>();
						foreach (ObjectExplorerTreeViewModel model in RootObjects)
						{
							if (filteredTags.Contains(model.Entity as Tag))
								FilteredTags.Add(model.Entity as Tag);
						}
					}
					else
						FilteredTags = Tags.ToList();


					foreach (ObjectExplorerTreeViewModel model in RootObjects) //update IsVisible here because default filtering wont handle this
					{
						model.IsVisible = filteredTags.Contains(model.Entity as Tag);
						model.RefreshTagFilter(FilteredTags);
					}
				}
			}
		}

		protected override void FilterTreeWithSearchTerm(string filterTerm)
		{
            // With no entries there is no root to filter, so the method returns before saving the
            // term.
            if (this.RootModel == null)
                return;
            
            this.FilterTerm = filterTerm; //save for when filter is deactivated			
			
			if (string.IsNullOrEmpty(filterTerm))
			{
				foreach (ObjectExplorerTreeViewModel model in this.RootObjects)
				{
					model.IsVisible = this.FilteredTags.Contains(model.Entity as Tag);
					model.RefreshTagFilter(this.FilteredTags);
				}
				return;
			}
			// The search only looks inside FilteredTags, so a code hidden by the global filter
			// stays hidden even if its name matches. Matching is a case-insensitive substring
			// test, so "fam" matches both "Family" and "Unfamiliar".
			var searchTagsLimitedByFilteredTags = this.FilteredTags
													  .Where(doc => doc.Name.IndexOf(filterTerm, StringComparison.InvariantCultureIgnoreCase) != -1)
													  .ToList();

			foreach (ObjectExplorerTreeViewModel model in RootObjects)
			{
				model.IsVisible = searchTagsLimitedByFilteredTags.Contains(model.Entity as Tag);
				model.RefreshTagFilter(searchTagsLimitedByFilteredTags);
			}
		}

		private void AddElements(List<Entity> entities)
		{
			// When the code filter is on, a new code joins FilteredTags only if it passes the
			// global filter; with the filter off it always joins. The search term is not applied
			// here.
			var globalFilterTags = TagFilterEnabled ? GetFilteredTags(true, null) : null;
			foreach (Entity entity in entities)
			{
				ObjectExplorerTreeViewModel model = new TagViewModel(RootNode, entity, false);
				RootObjects.Add(model);
				var tag = entity as Tag;
				if (globalFilterTags == null || globalFilterTags.Contains(tag))
					FilteredTags.Add(tag);
			}
			// Tags becomes a new list that includes the added codes, so turning the filter off
			// later resets FilteredTags to include them.
			Tags = Tags.Concat(entities.Select(entity => entity as Tag)).ToList();
		}

		private void RemoveElements(List<ObjectExplorerTreeViewModel> models)
		{
			foreach (ObjectExplorerTreeViewModel model in models)
			{
				RootObjects.Remove(model);
			}
		}	
	}
}
