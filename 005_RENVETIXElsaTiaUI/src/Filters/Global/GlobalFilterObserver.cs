/*
 * Keeps one row in a FilterViewModel's Criteria list in step with a model filter's current
 * criterion. The constructor subscribes to changes of the filter's Criterion property and builds
 * the first row. Each later change removes the old row and builds a new one through a callback. By
 * default the callback maps single-item, multiple-items and empty-set criteria to their global
 * view models. While a row exists, changes to the filter's query elements ask it to refresh.
 * Events raised off the owning dispatcher's thread are queued onto it, and Remove takes out the
 * row and both subscriptions.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.Model.Query;
using System.Windows;

namespace RENVETIX.ElsaTia.UI.Filters.Global
{
    /// <summary>
    /// A non-generic base, so observers with different T can be held, removed and asked for their
    /// filter through one type.
    /// </summary>
    internal abstract class GlobalFilterObserver : DependencyObject
    {
        internal abstract void Remove();
        internal abstract object FilterObject { get; }
    }

    internal class GlobalFilterObserver<T> : GlobalFilterObserver where T : ProjectLibraryObject
    {
        private readonly Filter<T> Filter;
        private QueryCollection<T> Elements;
        public readonly FilterViewModel FilterViewModel;
        private FilterCriterionViewModel Criterion;
        private readonly Func<Filter<T>, FilterCriterionViewModel> CreateCriterionViewModelCallback;

        internal override object FilterObject => Filter;

        public GlobalFilterObserver(FilterViewModel filterViewModel, Filter<T> filter, Func<Filter<T>, FilterCriterionViewModel> createCriterionViewModelCallback)
        {
            Contract.RequiresNotNull(filterViewModel, nameof(filterViewModel));
            Contract.RequiresNotNull(filter, nameof(filter));

            FilterViewModel = filterViewModel;
            Filter = filter;

            // A null callback falls back to the built-in type mapping below. Any callback may
            // return null to show no row.
            CreateCriterionViewModelCallback = createCriterionViewModelCallback ?? CreateCriterionViewModel;

            // Weak event managers keep the filter from holding the observer alive, and only
            // changes to Criterion are delivered.
            PropertyChangedEventManager.AddHandler(filter, OnFilterCriterionChanged, nameof(Filter<T>.Criterion));

            SetCriterion();
        }

        /// <summary>
        /// Refreshes directly when already on the observer's dispatcher thread. Otherwise it queues
        /// the refresh there asynchronously, so the raising thread is not blocked.
        /// </summary>
        private void OnFilterCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (CheckAccess())
            {
                RequestRefresh();
            }
            else
            {
                Dispatcher.InvokeAsync(RequestRefresh);
            }
        }

        private void OnFilterCriterionChanged(object sender, PropertyChangedEventArgs e)
        {
            if (CheckAccess())
            {
                SetCriterion();
            }
            else
            {
                Dispatcher.InvokeAsync(SetCriterion);
            }
        }

        /// <summary>
        /// VerifyAccess throws off the dispatcher thread, which is why both handlers marshal first.
        /// The old row and its element subscription are dropped before the new row is built, so the
        /// observer never leaves two of its rows in Criteria.
        /// </summary>
        private void SetCriterion()
        {
            VerifyAccess();

            if (Criterion is not null)
            {
                FilterViewModel.Criteria.Remove(Criterion);
            }
            Criterion = null;

            if (Elements is not null)
                CollectionChangedEventManager.RemoveHandler(Elements, OnFilterCollectionChanged);

            var criterionViewModel = CreateCriterionViewModelCallback(Filter);
            if (criterionViewModel is null) return;

            Criterion = criterionViewModel;

            if (Criterion is not null)
            {
                // Rows for derived filters get a remove button and an enable/disable toggle.
                if (Filter.IsDerived)
                {
                    Criterion.ShowRemoveButton = true;
                    Criterion.CanEnableOrDisable = true;
                }

                FilterViewModel.Criteria.Add(Criterion);


                // AllQueryElements is read again on every rebuild and watched, so element changes
                // refresh the current row.
                Elements = Filter.AllQueryElements;
                CollectionChangedEventManager.AddHandler(Elements, OnFilterCollectionChanged);
            }
        }

        /// <summary>
        /// Null or unmatched criteria give null, so the filter shows no row. For example, a filter
        /// whose Criterion is an EmptySetCriterion&lt;T&gt; gets a hidden
        /// GlobalEmptyCriterion&lt;T&gt;.
        /// </summary>
        private static FilterCriterionViewModel CreateCriterionViewModel(Filter<T> filter)
        {
            if (filter.Criterion is null)
            {
                return null;
            }

            if (filter.Criterion is SingleItemCriterion<T> singleItemCriterion)
            {
                return new GlobalSingleItemCriterion<T>(singleItemCriterion);
            }

            if (filter.Criterion is MultipleItemsCriterion<T> multipleItemsCriterion)
            {
                return new GlobalMultipleItemsCriterion<T>(multipleItemsCriterion);
            }

            if (filter.Criterion is EmptySetCriterion<T> emptySetCriterion)
            {
                return new GlobalEmptyCriterion<T>(emptySetCriterion);
            }

            return null;
        }

        private void RequestRefresh()
        {
            Criterion?.RequestRefresh();
        }

        /// <summary>
        /// Removes the row and both weak subscriptions. After this, Criterion changes on the filter
        /// no longer rebuild anything.
        /// </summary>
        internal override void Remove()
        {
            if (Criterion is not null)
            {
                FilterViewModel.Criteria.Remove(Criterion);
            }
            Criterion = null;

            PropertyChangedEventManager.RemoveHandler(Filter, OnFilterCriterionChanged, nameof(Filter<T>.Criterion));

            if (Elements is not null)
            {
                CollectionChangedEventManager.RemoveHandler(Elements, OnFilterCollectionChanged);
            }
        }
    }
}
