/*
 * Shows the project's codes as a forest. Each top-level entry is a TagViewModel for a code with no
 * outgoing link to another code, and all entries hang under one ProjectViewModel root that the
 * constructor creates once. A property change on the project's code list, or on the incoming or
 * outgoing links of a shown code, clears every top-level entry and rebuilds the list on the UI
 * dispatcher. Global filters and the search term decide which top-level entries are visible, and
 * they are pushed down to the root and to each entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model;
using System.Runtime.CompilerServices;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer
{
	public class CodeForestViewModel: RootViewModel
	{
		private ProjectViewModel RootNode;
		public CodeForestViewModel(ProjectUiSession session, IUiService service, ObjectExplorerCommands commands)
			:base(session, service, commands)
		{
			SetupTree(true);
			RegisterChangedEvents();
		}

		private void SetupTree(bool forSetup)
		{			
			// Only the constructor's call creates the root. Rebuilds pass false, so the
			// ProjectViewModel that RootModel returns stays in place and every new TagViewModel
			// gets the same parent.
			if(forSetup)
				RootNode = new ProjectViewModel(Session, this, Commands, ((ProjectSession)Session).Project, false);

			// Visibility is checked against the full code list, or against the project's filtered
			// list when the filter model affects codes. A root code missing from that list is
			// still created, but hidden.
			var allTags = ((ProjectSession)Session).Project.Tags.ToList();
			if (FilterModel.AffectsType(typeof(Tag)))
				allTags = ((ProjectSession)Session).Project.FilteredTags.ToList();

			LoadTagViewModels();

			foreach(var model in RootObjects)
			{
				model.IsVisible = allTags.Contains(model.Entity as Tag);
				// Each shown code's link collections are watched, because adding or removing a
				// link can change whether the code is a root. FlushChildList unsubscribes them
				// before the next SetupTree, so handlers are not attached twice.
				RegisterCodeTreeEvents(model.Entity as Tag);
			}			
		}
		public override ObjectExplorerTreeViewModel RootModel
		{
			get { return RootNode; }
		}

		public void RegisterChangedEvents()
		{
			((ProjectSession)Session).Project.Tags.PropertyChanged += TagListChanged;	
		}

		public override void DeRegisterChangedEvents() 
		{
			foreach (var cg in RootObjects)
				DeRegisterCodeTreeEvents(cg.Entity as Tag);
			
			base.DeRegisterChangedEvents();
			((ProjectSession)Session).Project.Tags.PropertyChanged -= TagListChanged;
		}

		private void RegisterCodeTreeEvents(Tag tag)
		{
			if(tag != null)
			{
				tag.IncomingLinks.PropertyChanged += TagListChanged;
				tag.OutgoingLinks.PropertyChanged += TagListChanged;
			}
		}

		private void DeRegisterCodeTreeEvents(Tag tag)
		{
			if(tag != null)
			{
				tag.IncomingLinks.PropertyChanged -= TagListChanged;
				tag.OutgoingLinks.PropertyChanged -= TagListChanged;
			}			
		}

		private void TagListChanged(object sender, PropertyChangedEventArgs args)
		{
			// Change notifications can arrive off the UI thread. Invoke runs the rebuild
			// synchronously on the dispatcher, so the handler returns only after the tree has been
			// rebuilt.
			if(!DispatcherObject.CheckAccess())
			{
				DispatcherObject.Invoke(()=>TagListChanged());
				return;
			}
			else
				TagListChanged();
		}

		private void TagListChanged()
		{
			// Flushing must come first: SetupTree only adds entries, so without it every rebuild
			// would duplicate the root codes.
			FlushChildList();
			SetupTree(false);
		}

		protected override void UpdateGlobalFilters(Dictionary<Type, bool> affected)
		{
			// Only the Tag and Memo keys are acted on; other types in the dictionary are ignored.
			foreach (var type in affected)
			{
				if (type.Key == typeof(Tag))
					UpdateTagFilter(type.Value);

				if (type.Key == typeof(Memo))
					UpdateMemoFilter(type.Value);
			}
		}

		protected override void FilterTreeWithSearchTerm(string filterTerm)
		{
			FilterTerm = filterTerm; //save for when filter is deactivated
			// Both lists combine the global filter state with the search term. Codes also decide
			// top-level visibility, while memos are only passed down to the root and to each
			// entry.
			var filteredTags = GetFilteredTags(TagFilterEnabled, filterTerm);
			var filteredMemos = GetFilteredMemos(MemoFilterEnabled, filterTerm);
            
            var projectModel = RootModel as ProjectViewModel;
            if (projectModel != null)
            {
                projectModel.SetFilteredTags(filteredTags);
		        projectModel.SetFilteredMemos(filteredMemos);                
            }            
			foreach (ObjectExplorerTreeViewModel model in RootObjects)
			{
				model.IsVisible = filteredTags.Contains(model.Entity as Tag);
				model.RefreshTagFilter(filteredTags);
				model.RefreshMemoFilter(filteredMemos);
			}
		}
		protected override void UpdateTagFilter(bool isEnabled)
		{
			// The enabled flag is read from the global filter state for codes. It is then combined
			// with the last saved search term, so a filter change keeps the current search.
			TagFilterEnabled = GlobalFilterEnabled(typeof(Tag));
			var filteredTags = GetFilteredTags(TagFilterEnabled, FilterTerm);

            var projectModel = RootModel as ProjectViewModel;
            if (projectModel != null)
                projectModel.SetFilteredTags(filteredTags);

			foreach (ObjectExplorerTreeViewModel model in RootObjects)
			{
				model.IsVisible = filteredTags.Contains(model.Entity as Tag);
				model.RefreshTagFilter(filteredTags);
			}
		}
		protected override void UpdateMemoFilter(bool isEnabled)
		{
			MemoFilterEnabled = GlobalFilterEnabled(typeof(Memo));
			// Unlike the code filter, memo filtering leaves top-level visibility unchanged and
			// only refreshes memos inside each entry.
			var filteredMemos = GetFilteredMemos(MemoFilterEnabled, FilterTerm);
            var projectModel = RootModel as ProjectViewModel;
            if (projectModel != null)
                projectModel.SetFilteredMemos(filteredMemos);

			foreach (ObjectExplorerTreeViewModel model in RootObjects)
				model.RefreshMemoFilter(filteredMemos);
		}

		private IEnumerable<Tag> DetermineRootTags()
		{
			// Ordered by name before the root test, so top-level entries appear alphabetically.
			return ((ProjectSession)Session).Project.Tags.OrderBy(t=>t.Name).Where(t=>IsRootTag(t));
		}

		/// <summary>
		/// A code is a root when none of its outgoing links has a non-null target of type Tag.
		/// Example: a code whose only outgoing link points to a memo, or has a null target, is a
		/// root; a code linking to another code is left off the top level.
		/// </summary>
		private bool IsRootTag(Tag tag)
		{
			int incomingLinks = tag.OutgoingLinks.Where(l => l.Target != null && l.TargetType == EntityType.Tag).Count();
			return incomingLinks == 0;
		}

		private void FlushChildList()
		{
			// The entries are copied first because RemoveElements removes from RootObjects while
			// iterating this copy.
			var toBeDeleted = new List<ObjectExplorerTreeViewModel>();
			foreach (ObjectExplorerTreeViewModel model in RootObjects)
				toBeDeleted.Add(model);

			if(toBeDeleted.Count > 0)
			{
				if (!DispatcherObject.CheckAccess())
					DispatcherObject.Invoke(()=>RemoveElements(toBeDeleted));
				else
					RemoveElements(toBeDeleted);
			}
		}

		private void RemoveElements(List<ObjectExplorerTreeViewModel> models)
		{
			foreach (ObjectExplorerTreeViewModel model in models)
			{
				DeRegisterCodeTreeEvents(model.Entity as Tag);
				RootObjects.Remove(model);
			}
		}

		private void LoadTagViewModels()
		{			
			foreach (var tag in DetermineRootTags())
			{
				var viewModel = new TagViewModel(RootNode, tag, false);
				RootObjects.Add(viewModel);
			}
		}
	}
}
