/*
 * Tree node at level 3 that lists every project tag as a CooccurrenceTagTagTreeViewModel and
 * exposes the current co-occurrence analyzer through CooccurrenceAnalyer. LoadTagModels rebuilds
 * that analyzer from the parent's quotation filter predicate and syncs the retained TagModels with
 * project.Tags. LoadTags then pushes the filtered models into Children and raises ItemCount. A
 * weak collection-changed handler on project.Tags reruns LoadTags on the dispatcher thread. The
 * filter refresh methods rebuild the analyzer and then pass the new filter to the children.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Cooccurrence;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer
{
    public class CooccurrenceTagsTreeViewModel : ObjectExplorerTreeViewModel
    {

        /// <summary>
        /// Kept across reloads, so existing tag model instances survive a tag change and only added
        /// or removed tags alter the collection.
        /// </summary>
        private ObservableCollection<ObjectExplorerTreeViewModel> TagModels;
        /// <summary>
        /// Rebuilt from the current quotation predicate on each tag load and each filter refresh.
        /// </summary>
        private ICooccurrenceAnalysis Analyzer;

        public CooccurrenceTagsTreeViewModel(ObjectExplorerTreeViewModel parent) : base(parent, UiStrings.CooccurrenceTagsTreeViewModel.UiString())
        {
            Level = 3;
            // RefreshQuotationFilter returns early while Loaded is false, so this node counts as
            // loaded from construction on.
            Loaded = true;
            LoadTags();
            RegisterChangedEvents();
        }

        private void LoadTags()
        {
            LoadTagModels();
            PopulateChildren(FilteredTagModels());
            OnPropertyChanged("ItemCount");
        }

        internal override TitledContextMenu CreateContextMenu()
        {
            var menu = new TitledContextMenu();
            menu.Title = UiStrings.CooccurrenceTagsTreeViewModel__CreateContextMenu__menu_Title;

            AddExpandMenu(menu, UiStrings.CooccurrenceTagsTreeViewModel__CreateContextMenu.UiString(), UiStrings.CooccurrenceTagsTreeViewModel__CreateContextMenu2.UiString(), UiStrings.CooccurrenceTagsTreeViewModel__CreateContextMenu3.UiString());

            return menu;
        }

        /// <summary>
        /// Counts only visible children, so a tag filter that hides tags lowers it. Each reload or
        /// filter change raises ItemCount so bindings pick up the new value.
        /// </summary>
        public int ItemCount => Children.Where(m=>m.IsVisible).Count();

        public override bool HasReferencesForChildren => Children.Any(c => c.IsVisible);

        public override List<string> CreateExpandMenu()
        {
            return new List<string>()
            {
                UiStrings.CooccurrenceTagsTreeViewModel__CreateExpandMenu.UiString(),
                UiStrings.CooccurrenceTagsTreeViewModel__CreateExpandMenu2.UiString(),
                UiStrings.CooccurrenceTagsTreeViewModel__CreateExpandMenu3.UiString()
            };
        }

        public override void PerformDoubleClickAction()
        {
            ManagerHelper.OpenTagsManager(GetSession(), null);
        }

        private void RegisterChangedEvents()
        {
            var project = Project;
            if (project == null) return;

            // CollectionChangedEventManager holds the handler weakly, so the tag collection does
            // not keep this node alive. With no project, no handler is attached.
            CollectionChangedEventManager.AddHandler(project.Tags, TagListChanged);
        }

        internal override void UnregisterChangedEvents()
        {
            base.UnregisterChangedEvents();

            var project = Project;
            if (project == null) return;

            CollectionChangedEventManager.RemoveHandler(project.Tags, TagListChanged);
        }

        private void TagListChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsLeaf) return;

            if (Project != null)
            {
                // Tag changes may arrive off the UI thread; InvokeAsync queues the reload on the
                // dispatcher instead of changing Children from another thread.
                if (!DispatcherObject.CheckAccess())
                {
                    DispatcherObject.InvokeAsync(() => {
                        LoadTags();
                    });
                }
                else
                {
                    LoadTags();
                }
            }
        }

        private void UpdateTagList()
        {

            LoadTagModels();
            UpdateModels(FilteredTagModels());

            OnPropertyChanged("ItemCount");
        }

        public override ICooccurrenceAnalysis CooccurrenceAnalyer => Analyzer;
        public override void RefreshQuotationFilter(IEnumerable<Quotation> quotations)
        {
            if (IsLeaf || !Loaded) return;

            Predicate<Quotation> predicate = Parent.FilterModel.GetPredicateForType(typeof(Quotation));

            // The analyzer is replaced before the filter is passed down to the children.
            Analyzer = GetSession().Project.AnalyzeCooccurringTags(predicate);

            foreach (var model in Children) model.RefreshQuotationFilter(quotations);
        }

        public override void RefreshTagFilter(IEnumerable<Tag> tags)
        {
            if (IsLeaf) return;

            // A tag filter change rebuilds the analyzer with the current quotation predicate.
            Predicate<Quotation> predicate = Parent.FilterModel.GetPredicateForType(typeof(Quotation));
            Analyzer = GetSession().Project.AnalyzeCooccurringTags(predicate);

            if (Loaded)
            {
                // A child stays visible only if its tag is in the given set. For tags {T1, T2} and
                // children T1 and T3, only T1 stays and HasVisibleChildren is true.
                foreach (var model in Children) model.IsVisible = tags.Contains(model.Entity as Tag);

                HasVisibleChildren = Children.Any(m => m.IsVisible);

                foreach (var model in Children) model.RefreshTagFilter(tags);
            }
            else
            {
                // HasReferencesForChildren tests child visibility, so this keeps whatever
                // visibility the existing children already have.
                HasVisibleChildren = HasReferencesForChildren;
            }

            OnPropertyChanged("ItemCount");
        }

        private void LoadTagModels()
        {
            if (TagModels == null) TagModels = new ObservableCollection<ObjectExplorerTreeViewModel>();

            var project = GetSession().Project;

            Predicate<Quotation> predicate = Parent.FilterModel.GetPredicateForType(typeof(Quotation));
            Analyzer = project.AnalyzeCooccurringTags(predicate);

            var models = project.Tags.ToList();

            var toAdd = new List<Tag>();
            var toRemove = new List<ObjectExplorerTreeViewModel>();

            // Diffs the project tags against the current models: tags with no model get one,
            // models whose tag has left the project are removed, and unchanged models are reused.
            foreach (var tag in models)
            {
                if (!TagModels.Any(t => (t.Entity as Tag) == tag)) toAdd.Add(tag);
            }

            foreach (var model in TagModels)
            {
                if (!models.Any(t => (model.Entity as Tag) == t)) toRemove.Add(model);
            }


            foreach (var item in toRemove)
            {
                TagModels.Remove(item);
            }

            foreach (var tag in toAdd)
            {
                TagModels.Add(new CooccurrenceTagTagTreeViewModel(this, tag));
            }

            
            Loaded = true;

            OnPropertyChanged("ItemCount");
        }
        private ObservableCollection<ObjectExplorerTreeViewModel> FilteredTagModels()
        {
            // Filtering is applied to each retained model before a copy of the collection goes to
            // PopulateChildren.
            foreach (var tagModel in TagModels) ApplyFilter(tagModel, VisibleTags);
            return new ObservableCollection<ObjectExplorerTreeViewModel>(TagModels);
        }

    }
}
