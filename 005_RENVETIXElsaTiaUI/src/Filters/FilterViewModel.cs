using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.UI.Filters.Global;

namespace RENVETIX.ElsaTia.UI.Filters
{
    /// <summary>
    /// A set of criteria that together filter lists: an item passes when it passes every enabled
    /// criterion that affects its type. Adding, removing or changing a criterion raises
    /// <see cref="Refresh"/> with the criteria concerned. Project-wide filters are taken in
    /// through <see cref="AddGlobalFilterCriteria{T}"/>, which keeps a criterion in step with the
    /// filter's current term.
    /// </summary>
    public class FilterViewModel
    {
        private readonly List<GlobalFilterObserver> GlobalFilterObservers = new List<GlobalFilterObserver>();
        private readonly HashSet<FilterCriterionViewModel> SubscribedCriteria = new HashSet<FilterCriterionViewModel>();

        public FilterViewModel()
        {
            Criteria = new ObservableCollection<FilterCriterionViewModel>();
            Criteria.CollectionChanged += Criteria_CollectionChanged;
        }

        /// <summary>
        /// The criteria of this filter.
        /// </summary>
        public ObservableCollection<FilterCriterionViewModel> Criteria { get; }

        /// <summary>
        /// The criteria that are shown (<see cref="FilterCriterionViewModel.IsVisible"/>), in the order of <see cref="Criteria"/>.
        /// </summary>
        public ObservableCollection<FilterCriterionViewModel> VisibleCriteria { get; } = new ObservableCollection<FilterCriterionViewModel>();

        /// <summary>
        /// Raised when criteria were added, removed or changed.
        /// </summary>
        public event EventHandler<RefreshEventArgs> Refresh;

        /// <summary>
        /// Data of <see cref="Refresh"/>: the criteria that changed.
        /// </summary>
        public class RefreshEventArgs : EventArgs
        {
            public RefreshEventArgs(IReadOnlyList<FilterCriterionViewModel> changedCriteria)
            {
                ChangedCriteria = changedCriteria ?? Array.Empty<FilterCriterionViewModel>();
            }

            public IReadOnlyList<FilterCriterionViewModel> ChangedCriteria { get; }

            /// <summary>
            /// Whether a changed criterion affects items of <paramref name="type"/>.
            /// </summary>
            public bool AffectsType(Type type)
            {
                return ChangedCriteria.Any(criterion => criterion.AffectsType(type));
            }
        }

        /// <summary>
        /// Whether any criterion affects items of <paramref name="type"/>.
        /// </summary>
        public bool AffectsType(Type type)
        {
            return Criteria.Any(criterion => criterion.AffectsType(type));
        }

        /// <summary>
        /// The combined test of the enabled criteria that affect <paramref name="type"/>; null when
        /// none restricts it.
        /// </summary>
        public Predicate<object> GetPredicateForType(Type type)
        {
            return Combine(Criteria.Where(criterion => criterion.AffectsType(type)));
        }

        /// <summary>
        /// Like <see cref="GetPredicateForType"/>, but only with the global criteria.
        /// </summary>
        public Predicate<object> GetGloableFilterPredicateForType(Type type)
        {
            return Combine(Criteria.Where(criterion => criterion.IsGlobal && criterion.AffectsType(type)));
        }

        /// <summary>
        /// The combined test of all enabled criteria; null when none restricts anything.
        /// </summary>
        public Predicate<object> GetPredicate()
        {
            return Combine(Criteria);
        }

        private static Predicate<object> Combine(IEnumerable<FilterCriterionViewModel> criteria)
        {
            Predicate<object>[] predicates = criteria
                .Where(criterion => criterion.IsEnabled)
                .Select(criterion => criterion.GetPredicate())
                .Where(predicate => predicate != null)
                .ToArray();

            if (predicates.Length == 0)
                return null;
            if (predicates.Length == 1)
                return predicates[0];
            return item => predicates.All(predicate => predicate(item));
        }

        /// <summary>
        /// Raises <see cref="Refresh"/> for all criteria.
        /// </summary>
        public void RequestRefresh()
        {
            OnRefresh(Criteria.ToArray());
        }

        /// <summary>
        /// Shows the project-wide <paramref name="filter"/> as a criterion of this filter and keeps
        /// it in step; <paramref name="createCriterionViewModel"/> makes the criterion (a default
        /// is used when null).
        /// </summary>
        public void AddGlobalFilterCriteria<T>(Filter<T> filter, Func<Filter<T>, FilterCriterionViewModel> createCriterionViewModel = null)
            where T : ProjectLibraryObject
        {
            if (filter == null || GlobalFilterObservers.Any(observer => ReferenceEquals(observer.FilterObject, filter)))
                return;

            GlobalFilterObservers.Add(new GlobalFilterObserver<T>(this, filter, createCriterionViewModel));
        }

        /// <summary>
        /// Removes the criterion of <paramref name="filter"/> added by
        /// <see cref="AddGlobalFilterCriteria{T}"/>.
        /// </summary>
        public void RemoveGlobalFilterCriteria<T>(Filter<T> filter)
            where T : ProjectLibraryObject
        {
            foreach (GlobalFilterObserver observer in GlobalFilterObservers.Where(o => ReferenceEquals(o.FilterObject, filter)).ToArray())
            {
                observer.Remove();
                GlobalFilterObservers.Remove(observer);
            }
        }

        /// <summary>
        /// A filter holding the criteria of the project's global filters for documents,
        /// quotations, codes, memos and networks.
        /// </summary>
        public static FilterViewModel CreateGlobalFilterModel(Project project)
        {
            var filterViewModel = new FilterViewModel();
            if (project == null)
                return filterViewModel;

            filterViewModel.AddGlobalFilterCriteria(project.DocumentFilter);
            filterViewModel.AddGlobalFilterCriteria(project.QuotationFilter);
            filterViewModel.AddGlobalFilterCriteria(project.TagFilter);
            filterViewModel.AddGlobalFilterCriteria(project.MemoFilter);
            filterViewModel.AddGlobalFilterCriteria(project.NetworkViewFilter);
            return filterViewModel;
        }

        private void Criteria_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Compared with the subscribed set rather than e.OldItems, because Clear reports a
            // reset without the removed items.
            var changed = new List<FilterCriterionViewModel>();

            foreach (FilterCriterionViewModel criterion in SubscribedCriteria.Where(c => !Criteria.Contains(c)).ToArray())
            {
                criterion.RefreshRequested -= Criterion_RefreshRequested;
                criterion.RemoveRequested -= Criterion_RemoveRequested;
                criterion.PropertyChanged -= Criterion_PropertyChanged;
                SubscribedCriteria.Remove(criterion);
                changed.Add(criterion);
            }

            foreach (FilterCriterionViewModel criterion in Criteria.Where(c => c != null && !SubscribedCriteria.Contains(c)).ToArray())
            {
                criterion.RefreshRequested += Criterion_RefreshRequested;
                criterion.RemoveRequested += Criterion_RemoveRequested;
                criterion.PropertyChanged += Criterion_PropertyChanged;
                SubscribedCriteria.Add(criterion);
                changed.Add(criterion);
            }

            UpdateVisibleCriteria();

            if (changed.Count > 0)
                OnRefresh(changed);
        }

        private void Criterion_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(FilterCriterionViewModel.IsVisible))
                UpdateVisibleCriteria();
        }

        private void UpdateVisibleCriteria()
        {
            var visible = Criteria.Where(c => c != null && c.IsVisible).ToList();
            if (visible.SequenceEqual(VisibleCriteria))
                return;

            VisibleCriteria.Clear();
            foreach (var criterion in visible)
                VisibleCriteria.Add(criterion);
        }

        private void Criterion_RefreshRequested(object sender, EventArgs e)
        {
            OnRefresh(new[] { (FilterCriterionViewModel)sender });
        }

        private void Criterion_RemoveRequested(object sender, EventArgs e)
        {
            Criteria.Remove((FilterCriterionViewModel)sender);
        }

        private void OnRefresh(IReadOnlyList<FilterCriterionViewModel> changedCriteria)
        {
            Refresh?.Invoke(this, new RefreshEventArgs(changedCriteria));
        }
    }
}
