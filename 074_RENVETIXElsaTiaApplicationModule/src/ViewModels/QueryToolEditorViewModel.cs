/*
 * Coordinates a query editor with a side scope editor. It holds the query and scope child view
 * models, passes scope term changes into the query's context, and keeps the query's Results list
 * filtered through an optional advanced filter. When a result list update arrives, Results is
 * copied into CachedEntities, and SetFilteredQuotations then rebuilds Results from that cache, so
 * the cache holds the unfiltered set and Results holds what is shown. The scope panel width is a
 * dependency property, so storyboards can animate it over 300 ms between 0 and the last remembered
 * open width, and selecting a ribbon tab follows once the animation completes. Dispose saves the
 * result list settings, disposes both children and detaches the scope and property-change
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using RENVETIX.ElsaTia.ApplicationModules.QueryEditors.Services;
using System.Linq;
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Windows;
using System.Windows.Media.Animation;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.Filters.Standard;

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels
{
    /// <summary>
    /// ViewModel that models the <see cref="QueryToolEditor"/>.
    /// </summary>
    public partial class QueryToolEditorViewModel : ViewModelBase, IDisposable
    {
        #region <Properties>

        private QueryToolViewModel _QueryViewModel;
        private ScopeToolViewModel _ScopeViewModel;
        private bool _IsScopeEditingEnabled;
        private QueryToolEditMode _EditMode;
        /// <summary>
        /// Width the scope editor reopens to; it is updated only when the panel closes from a
        /// positive width. For example, closing at 240 stores 240, and the next opening animates
        /// from 0 to 240.
        /// </summary>
        private double LastScopeWidth;

        /// <summary>
        /// Kept in a dependency property so a Storyboard can animate it; the constructor starts it
        /// at 0, which leaves the scope panel closed.
        /// </summary>
        public double ScopeEditorWidth
        {
            get
            {
                return (double)base.GetValue(ScopeEditorWidthProperty);
            }
            set
            {
                base.SetValue(ScopeEditorWidthProperty, value);
            }
        }

        /// <summary>
        /// Defaults to 1 in the constructor; nothing else in this class writes it.
        /// </summary>
        public double QueryEditorWidth
        {
            get
            {
                return (double)base.GetValue(QueryEditorWidthProperty);
            }
            set
            {
                base.SetValue(QueryEditorWidthProperty, value);
            }
        }

        public QueryToolViewModel QueryViewModel
        {
            get
            {
                return _QueryViewModel;
            }

            // Raises the change notification only when a different reference is assigned.
            private set
            {
                bool changed = _QueryViewModel != value;
                _QueryViewModel = value;
                if (changed)
                {
                    OnPropertyChanged(nameof(QueryViewModel));
                }
            }
        }

        public ScopeToolViewModel ScopeViewModel
        {
            get
            {
                return _ScopeViewModel;
            }

            private set
            {
                bool changed = _ScopeViewModel != value;
                _ScopeViewModel = value;
                if (changed)
                {
                    OnPropertyChanged(nameof(ScopeViewModel));
                }
            }
        }

        /// <summary>
        /// Acts only on a real change: after notifying, it animates the scope panel open or closed.
        /// Assigning the current value does nothing, so a running animation is not restarted.
        /// </summary>
        public bool IsScopeEditingEnabled
        {
            get
            {
                return _IsScopeEditingEnabled;
            }

            set
            {
                bool changed = _IsScopeEditingEnabled != value;
                _IsScopeEditingEnabled = value;
                if (changed)
                {
                    OnPropertyChanged(nameof(IsScopeEditingEnabled));
                    if (_IsScopeEditingEnabled)
                    {
                        ShowScopeEditor();
                    }
                    else
                    {
                        HideScopeEditor();
                    }
                }
            }
        }

        /// <summary>
        /// Switched between Query and Scope by EnableScopeEditingCommand; notifies only when the
        /// value differs.
        /// </summary>
        public QueryToolEditMode EditMode
        {
            get
            {
                return _EditMode;
            }

            set
            {
                bool changed = _EditMode != value;
                _EditMode = value;
                if (changed)
                {
                    OnPropertyChanged(nameof(EditMode));
                }
            }
        }

        public ProjectUiSession Session { get; }

        public IUserInterfaceAbstraction UserInterfaceLayer { get; }

        #endregion </Properties>

        #region <Dependency Properties>

        /// <summary>
        /// All five registrations use this class as owner; the two widths default to 0 and the
        /// reference-typed properties default to null.
        /// </summary>
        public static readonly DependencyProperty ScopeEditorWidthProperty = DependencyProperty.Register(nameof(ScopeEditorWidth), typeof(double), typeof(QueryToolEditorViewModel), new PropertyMetadata(default(double)));

        public static readonly DependencyProperty QueryEditorWidthProperty = DependencyProperty.Register(nameof(QueryEditorWidth), typeof(double), typeof(QueryToolEditorViewModel), new PropertyMetadata(default(double)));

        public static readonly DependencyProperty HelpLinkExecuteCommandProperty = DependencyProperty.Register(nameof(HelpLinkExecuteCommand), typeof(GenericCommand<object[]>), typeof(QueryToolEditorViewModel), new PropertyMetadata(null));

        public static readonly DependencyProperty SearchNameCriterionProperty = DependencyProperty.Register(nameof(SearchNameCriterion), typeof(FilterCriterionViewModel), typeof(QueryToolEditorViewModel), new PropertyMetadata(null));

        public static readonly DependencyProperty AdvancedFilterModelProperty = DependencyProperty.Register(nameof(AdvancedFilterModel), typeof(FilterViewModel), typeof(QueryToolEditorViewModel), new PropertyMetadata(null));

        #endregion </Dependency Properties>

        #region <CtorMembers>

        /// <summary>
        /// Chained by the main constructor through this(). Because LastScopeWidth starts at 1, the
        /// first opening animates the scope panel from 0 to 1 unless a wider width was stored by
        /// closing it first.
        /// </summary>
        public QueryToolEditorViewModel()
        {
            //Defaults
            ScopeEditorWidth = 0;
            QueryEditorWidth = 1;
            LastScopeWidth = 1;
        }

        /// <summary>
        /// Both view models must be non-null, since the event subscriptions dereference them.
        /// </summary>
        public QueryToolEditorViewModel(ProjectUiSession session, QueryToolViewModel queryViewModel, ScopeToolViewModel scopeViewModel, IUserInterfaceAbstraction uiInterface) : this()
        {
            this.Session = session;
            this.UserInterfaceLayer = uiInterface;
            this.QueryViewModel = queryViewModel;
            this.ScopeViewModel = scopeViewModel;
            // The field already defaults to false, so this assignment raises no change and starts
            // no animation during construction.
            this.IsScopeEditingEnabled = false;
            // Three feeds drive the refiltering and context logic: scope term changes, replacement
            // of the query's Results property, and result list updates.
            this.ScopeViewModel.QueryTermChanged += ScopeViewModel_QueryTermChanged;
            this.QueryViewModel.PropertyChanged += QueryViewModel_PropertyChanged;
            this.QueryViewModel.ResultListUpdated += QueryViewModel_ResultListUpdated;

            CreateCommands();
        }

        /// <summary>
        /// The order matters: the fresh results are snapshotted into the cache first, and the
        /// filter then rebuilds Results from that cache. Filtering first would work on the previous
        /// cache.
        /// </summary>
        private void QueryViewModel_ResultListUpdated(object sender, EventArgs e)
        {
            this.QueryViewModel.CachedEntities.Clear();
            this.QueryViewModel.CachedEntities.AddRange(this.QueryViewModel.Results);
            this.SetFilteredQuotations();
            this.QueryViewModel.UpdateResultViewModel();
            // The empty-state check runs on the unfiltered cache, so it reports an empty query and
            // not a filter that hides every item.
            CheckEmptyStatesControlVisibility();
        }

        /// <summary>
        /// Sets IsEmptyStatesControlVisible to true exactly when the cache holds no entities.
        /// </summary>
        private void CheckEmptyStatesControlVisibility()
        {
            if (QueryViewModel.CachedEntities.Count == 0)
            {
                IsEmptyStatesControlVisible = true;
            }
            else
            {
                IsEmptyStatesControlVisible = false;
            }
        }

        /// <summary>
        /// Reacts only when the Results property itself is replaced: the result list settings are
        /// remembered, and then the new list is filtered.
        /// </summary>
        private void QueryViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals(nameof(QueryViewModel.Results)))
            {
                this.QueryViewModel.ResultListViewModel.RememberSettings();
                this.SetFilteredQuotations();
            }
        }

        /// <summary>
        /// An empty term clears the query context; otherwise the scope's context and term are
        /// passed to the query.
        /// </summary>
        private void ScopeViewModel_QueryTermChanged(object sender, ViewModel<Quotation>.TermChangedEventArgs<Quotation> e)
        {
            if (e.HasEmptyTerm)
            {
                QueryViewModel.ClearContext();
            }
            else
            {
                QueryViewModel.SetContext(e.Context, e.Term);
            }
        }

        private void CreateCommands()
        {
            EnableScopeEditingCommand = new GenericCommand(EnableScopeEditingCommand_Execute);
            HelpLinkExecuteCommand = new GenericCommand<object[]>(EmptyStatesHelp_Execute);
        }

        /// <summary>
        /// Opens the help page of an empty state; the first parameter names the page.
        /// </summary>
        private void EmptyStatesHelp_Execute(object[] parameters)
        {
            // HelpIdHelper interprets the parameters; the callback requests help for the main and
            // sub topic it yields, within the current Session.
            HelpIdHelper.PerformRequestHelpWith(parameters, (mainTopic, subTopic) => ContextHelpHelper.RequestHelp(Session, mainTopic, subTopic));
        }
        #endregion </CtorMembers>

        #region <Commands>
        /// <summary>
        /// Toggles the query editing mode between Query and Scope edits.
        /// </summary>
        public GenericCommand EnableScopeEditingCommand { get; private set; }
        public GenericCommand<object[]> HelpLinkExecuteCommand
        {
            get
            {
                return (GenericCommand<object[]>)base.GetValue(HelpLinkExecuteCommandProperty);
            }
            set
            {
                base.SetValue(HelpLinkExecuteCommandProperty, value);
            }
        }

        /// <summary>
        /// Both branches animate from the current width over 300 ms with a quadratic ease in and
        /// out, so a toggle during a running animation starts from wherever the width is. Unlike
        /// ShowScopeEditor and HideScopeEditor, this does not change IsScopeEditingEnabled and
        /// selects no ribbon tab.
        /// </summary>
        private void EnableScopeEditingCommand_Execute()
        {

            Duration duration = new Duration(TimeSpan.FromMilliseconds(300));
            var easingFunction = new QuadraticEase() { EasingMode = EasingMode.EaseInOut };

            switch (EditMode)
            {
                case QueryToolEditMode.Query:
                    EditMode = QueryToolEditMode.Scope;

                    DoubleAnimation scopeWidthAnimation = new DoubleAnimation(this.ScopeEditorWidth, LastScopeWidth, duration)
                    {
                        EasingFunction = easingFunction
                    };

                    Storyboard storyboard = new Storyboard();
                    // The animation targets this view model itself, through
                    // ScopeEditorWidthProperty.
                    Storyboard.SetTarget(scopeWidthAnimation, this);
                    Storyboard.SetTargetProperty(scopeWidthAnimation, new PropertyPath(ScopeEditorWidthProperty));
                    storyboard.Children.Add(scopeWidthAnimation);
                    storyboard.Begin();

                    break;

                case QueryToolEditMode.Scope:
                    EditMode = QueryToolEditMode.Query;

                    // Only a positive width is stored, so closing a panel that is already at 0
                    // keeps the earlier width, such as 240, for the next opening.
                    if (this.ScopeEditorWidth > 0)
                    {
                        LastScopeWidth = this.ScopeEditorWidth;
                    }
                    scopeWidthAnimation = new DoubleAnimation(this.ScopeEditorWidth, 0, duration)
                    {
                        EasingFunction = easingFunction
                    };

                    storyboard = new Storyboard();
                    Storyboard.SetTarget(scopeWidthAnimation, this);
                    Storyboard.SetTargetProperty(scopeWidthAnimation, new PropertyPath(ScopeEditorWidthProperty));
                    storyboard.Children.Add(scopeWidthAnimation);
                    storyboard.Begin();

                    break;
            }
        }

        /// <summary>
        /// Same closing animation as the command. It also switches to the query ribbon tab once the
        /// panel has shrunk.
        /// </summary>
        private void HideScopeEditor()
        {
            Duration duration = new Duration(TimeSpan.FromMilliseconds(300));
            var easingFunction = new QuadraticEase() { EasingMode = EasingMode.EaseInOut };

            // Skipping a width of 0 keeps the previously stored opening width.
            if (this.ScopeEditorWidth > 0)
            {
                this.LastScopeWidth = this.ScopeEditorWidth;
            }

            var scopeWidthAnimation = new DoubleAnimation(this.ScopeEditorWidth, 0, duration)
            {
                EasingFunction = easingFunction
            };

            var storyboard = new Storyboard();
            Storyboard.SetTarget(scopeWidthAnimation, this);
            Storyboard.SetTargetProperty(scopeWidthAnimation, new PropertyPath(ScopeEditorWidthProperty));
            storyboard.Children.Add(scopeWidthAnimation);
            // Subscribed before Begin so the completion callback cannot be missed.
            storyboard.Completed += HideScopeEditorStory_Completed;
            storyboard.Begin();
        }

        private void HideScopeEditorStory_Completed(object sender, EventArgs e)
        {
            UserInterfaceLayer.SelectQueryRibbonTabItem();
        }

        /// <summary>
        /// Grows the panel from its current width to LastScopeWidth, then selects the scope ribbon
        /// tab once the animation completes.
        /// </summary>
        private void ShowScopeEditor()
        {
            Duration duration = new Duration(TimeSpan.FromMilliseconds(300));
            var easingFunction = new QuadraticEase() { EasingMode = EasingMode.EaseInOut };

            var scopeWidthAnimation = new DoubleAnimation(this.ScopeEditorWidth, LastScopeWidth, duration)
            {
                EasingFunction = easingFunction
            };

            Storyboard storyboard = new Storyboard();
            Storyboard.SetTarget(scopeWidthAnimation, this);
            Storyboard.SetTargetProperty(scopeWidthAnimation, new PropertyPath(ScopeEditorWidthProperty));
            storyboard.Children.Add(scopeWidthAnimation);
            storyboard.Completed += ShowScopeEditorStory_Completed;
            storyboard.Begin();
        }

        private void ShowScopeEditorStory_Completed(object sender, EventArgs e)
        {
            UserInterfaceLayer.SelectScopeRibbonTabItem();
        }
        #endregion </Commands>

        #region <FilterMembers>

        /// <summary>
        /// Holds the name search criterion for this control.
        /// </summary>
        public FilterCriterionViewModel SearchNameCriterion
        {
            get
            {
                return (FilterCriterionViewModel)GetValue(SearchNameCriterionProperty);
            }
            set
            {
                SetValue(SearchNameCriterionProperty, value);
            }
        }

        public FilterViewModel AdvancedFilterModel
        {
            get
            {
                return (FilterViewModel)GetValue(AdvancedFilterModelProperty);
            }
            set
            {
                SetValue(AdvancedFilterModelProperty, value);
            }
        }

        /// <summary>
        /// Initializes the advanced filter for this control.
        /// </summary>
        public void InitializeFilter()
        {
            // Each call replaces the filter with a new one. The name criterion is added to it but
            // hidden (IsVisible is false), and every later Refresh reruns the filtering.
            AdvancedFilterModel = new FilterViewModel();
            SearchNameCriterion = new QuotationNameCriterion(UiStrings.Global__Search_Quotations.UiString());
            SearchNameCriterion.IsVisible = false;
            AdvancedFilterModel.Criteria.Add(SearchNameCriterion);
            AdvancedFilterModel.Refresh += QuotationFilterChanged;

            // Applies the new filter once right away, so Results matches it without waiting for a
            // Refresh.
            SetFilteredQuotations();
        }

        /// <summary>
        /// Applies the active filter to the query results.
        /// </summary>
        private void SetFilteredQuotations()
        {
            // Without a Results list there is nothing to rebuild.
            if (QueryViewModel.Results == null)
            {
                return;
            }

            // Without a filter, Results becomes the cached entities that are Quotation instances,
            // or becomes empty if there is no cache.
            if (AdvancedFilterModel == null)
            {
                if (QueryViewModel.CachedEntities == null)
                {
                    // Results is emptied in place, so no Results property change is raised and
                    // QueryViewModel_PropertyChanged does not call back into this method.
                    QueryViewModel.Results.Clear();
                }
                else
                {
                    QueryViewModel.Results.Clear();
                    QueryViewModel.Results.AddRange(QueryViewModel.CachedEntities.OfType<Quotation>().ToList());
                }
            }
            else
            {
                // A missing cache is replaced by an empty collection, so GetFilteredEntities
                // always has a collection to enumerate.
                if (QueryViewModel.CachedEntities == null)
                {
                    QueryViewModel.CachedEntities = new ObservableCollection<Quotation>();
                }
                // GetPredicateForType supplies the predicate for Quotation. Example: with five
                // cached quotations and a predicate matching two, Results is cleared and refilled
                // in place with those two.
                var filteredQuotations = GetFilteredEntities(AdvancedFilterModel.GetPredicateForType(typeof(Quotation)));
                if (filteredQuotations != null)
                {
                    QueryViewModel.Results.Clear();
                    QueryViewModel.Results.AddRange(filteredQuotations.OfType<Quotation>());
                }
            }
        }

        private void QuotationFilterChanged(object sender, FilterViewModel.RefreshEventArgs e)
        {
            SetFilteredQuotations();
        }

        /// <summary>
        /// A null filter returns the cache collection itself; otherwise a new list of the matching
        /// entities is built.
        /// </summary>
        protected IEnumerable<Entity> GetFilteredEntities(Predicate<object> filter)
        {
            if (filter == null)
                return QueryViewModel.CachedEntities;
            return QueryViewModel.CachedEntities.Where(e => filter.Invoke(e)).ToList();
        }

        #endregion

        #region IDisposable Support
        private bool disposedValue = false;

        /// <summary>
        /// disposedValue makes repeated calls no-ops. Settings are remembered before the query view
        /// model is disposed, because they are read through it.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    this.QueryViewModel?.ResultListViewModel.RememberSettings();
                    this.QueryViewModel?.Dispose();

                    if (ScopeViewModel != null)
                    {
                        this.ScopeViewModel.QueryTermChanged -= ScopeViewModel_QueryTermChanged;
                        this.ScopeViewModel.Dispose();
                    }

                    // PropertyChanged is detached from the query view model, so a later Results
                    // replacement no longer reaches this object.
                    if (this.QueryViewModel != null)
                    {
                        this.QueryViewModel.PropertyChanged -= QueryViewModel_PropertyChanged;
                    }
                    
                }
                // The flag is set even when disposing is false.
                this.disposedValue = true;
            }
        }

        /// <summary>
        /// Runs the managed cleanup path once.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }
}
