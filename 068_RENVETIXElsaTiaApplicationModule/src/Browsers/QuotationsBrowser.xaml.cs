/*
 * Lists the quotations of one source entity: the whole project, or a code, memo or group passed to
 * the third constructor. The list is filtered by a name search and the project's global quotation
 * filter. SetSource moves the collection-changed subscription to the new entity's query elements.
 * SetQuotations then reloads CachedEntities from that entity and recomputes the Quotations
 * dependency property, whose name the browser reports as ItemsPath. Changes to the source
 * collection or the filter recompute the list, and source changes are run on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.Filters.Standard;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Browsers
{
    /// <summary>
    /// Interaktionslogik für QuotationsBrowser.xaml
    /// </summary>
    public partial class QuotationsBrowser : EntityBrowser, IRemembersLastWindowPosition, IRemembersLastWindowPositionInApplication, IPopoverInfo
    {
        /// <summary>
        /// Last Window-Position of this browser
        /// </summary>
        private static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition = new(
            new SimpleValueDictionarySettingDefinition(new Guid("{EA611E9D-A099-4644-B80E-0885F4F80DB0}".NlsNeutral())));
        /// <summary>
        /// Window position stored at application level, alongside the per-project one above; each
        /// interface's Setting property below returns one of the two.
        /// </summary>
        private static readonly ApplicationSetting<SimpleValueDictionary> LastWindowPositionInApplication =
            new(new SimpleValueDictionarySettingDefinition(new Guid("{4042E356-07AB-46B3-B68F-24C933D4291F}".NlsNeutral())));

        /// <summary>
        /// Quotation-Open-Action 
        /// </summary>
        public static readonly ApplicationSetting<int> ProjectOpenOptionSetting = new(
            new IntegerSettingDefinition(new Guid("{A3E4AC57-5A83-468C-BE7B-0E4F44877BF6}".NlsNeutral()), 1));

        /// <summary>
        /// Automatic opening for quotations
        /// </summary>
        public static readonly ApplicationSetting<int> ProjectAutoOpenOptionSetting = new(
            new IntegerSettingDefinition(new Guid("{9C3268CB-B4C1-4FBE-B326-20A08D517513}".NlsNeutral())));

        /// <summary>
        /// Quotations-Browser Details-View classic layout setting
        /// </summary>
        public static readonly ProjectSetting<SimpleValueDictionary> ItemsListDetailsViewSettings = new UserProjectSetting<SimpleValueDictionary>(
            new SimpleValueDictionarySettingDefinition(new Guid("{B4BE30D8-CA27-4F8B-AC0F-C202E5F7BC95}".NlsNeutral())));

        /// <summary>
        /// Show only comments in simple comment window mode
        /// </summary>
        public static readonly DependencyProperty IsSimplePreviewProperty =
            DependencyProperty.Register(nameof(IsSimplePreview), typeof(bool), typeof(QuotationsBrowser));

        /// <summary>
        /// The filtered list the browser shows; each recompute replaces it with a new List rather
        /// than changing it in place.
        /// </summary>
        public static readonly DependencyProperty QuotationsProperty =
            DependencyProperty.Register(nameof(Quotations), typeof(IEnumerable<Quotation>), typeof(QuotationsBrowser));

        /// <summary>
        /// Set once in InitializeFilters to the hidden name criterion.
        /// </summary>
        public static readonly DependencyProperty SearchNameCriterionProperty =
            DependencyProperty.Register(nameof(SearchNameCriterion), typeof(FilterCriterionViewModel), typeof(QuotationsBrowser));

        /// <summary>
        /// The project, code, memo or group whose quotations the browser lists.
        /// </summary>
        private Entity Project;

        /// <summary>
        /// The kind of entity whose quotations the browser lists; an open browser is reused for
        /// the same kind.
        /// </summary>
        public QuotationBrowserContext SourceContext { get; private set; }

        /// <summary>
        /// The browser's title, as the opening service sets it.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Gives the base browser the name of the Quotations property as its items path.
        /// </summary>
        protected override string ItemsPath => nameof(Quotations);

        /// <summary>
        /// Show only comments in simple comment window mode
        /// </summary>
        public bool IsSimplePreview
        {
            get => (bool)GetValue(IsSimplePreviewProperty);
            set => SetValue(IsSimplePreviewProperty, value);
        }

        public IEnumerable<Quotation> Quotations
        {
            get => (IEnumerable<Quotation>)GetValue(QuotationsProperty);
            set => SetValue(QuotationsProperty, value);
        }

        public FilterCriterionViewModel SearchNameCriterion
        {
            get => (FilterCriterionViewModel)GetValue(SearchNameCriterionProperty);
            set => SetValue(SearchNameCriterionProperty, value);
        }

        /// <summary>
        /// Offset and size that GetFloatingPositionForPopover combines into the rectangle it
        /// positions popovers against.
        /// </summary>
        private Point LastItemOffset = new();
        private Size LastItemArea = new();

        public QuotationsBrowser()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters. The source must be set before SetQuotations reads its query elements,
        /// and that first call runs with no filter model, so it takes all quotations.
        /// InitializeFilters then recomputes the list with the filter in place.
        /// </summary>
        public QuotationsBrowser(ProjectUiSession session)
            : base(session)
        {
            SetSource(session.Project);
            SetQuotations();
            InitializeFilters();

            Session.Closed += Session_Closed;
            CheckEmptyStates();
            InitializeComponent();
        }

        /// <summary>
        /// Lists the quotations of the given entity (the project, a code, a memo or a group) instead
        /// of the whole project's.
        /// </summary>
        public QuotationsBrowser(ProjectUiSession session, Entity source, QuotationBrowserContext context)
            : this(session)
        {
            // With a null source the browser keeps the whole project set by the chained
            // constructor; otherwise it switches source and reloads.
            SourceContext = context;
            if (source != null)
            {
                SetSource(source);
                SetQuotations();
            }
        }

        private void InitializeFilters()
        {
            AdvancedFilterModel = new FilterViewModel();
            // Created hidden (IsVisible = false) but still added to the criteria list.
            SearchNameCriterion = new QuotationNameCriterion(UiStrings.Global__Search_Quotations.UiString())
            {
                IsVisible = false,
            };
            AdvancedFilterModel.Criteria.Add(SearchNameCriterion);
            AdvancedFilterModel.AddGlobalFilterCriteria(Session.Project.QuotationFilter);

            // Every filter refresh recomputes Quotations from the current cache; the cache itself
            // is not reloaded.
            AdvancedFilterModel.Refresh += QuotationFilterChanged;
            // Applies the new filter at once to whatever CachedEntities currently holds.
            SetFilteredQuotations();
        }

        protected override void SetNoContetntText()
        {
            NoContentText = UiStrings.Global__Select_a_quotation_to_show_its_comment.UiString();
        }

        /// <summary>
        /// The cast requires the source entity to implement IQueryContext&lt;Quotation&gt;, or it
        /// throws InvalidCastException. Nothing is registered once the session has closed.
        /// </summary>
        private void RegisterEvents()
        {
            if (Session is null)
            {
                return;
            }

            ((IQueryContext<Quotation>)Project).AllQueryElements.CollectionChanged += SourceQuotations_CollectionChanged;
        }

        /// <summary>
        /// Must run while Project still refers to the old source; SetSource ensures this by calling
        /// it before reassigning.
        /// </summary>
        internal override void UnregisterEvents()
        {
            if (Session is null)
            {
                return;
            }

            ((IQueryContext<Quotation>)Project).AllQueryElements.CollectionChanged -= SourceQuotations_CollectionChanged;
        }

        /// <summary>
        /// Any kind of change reloads the whole cache and the filtered list.
        /// </summary>
        private void SourceQuotations_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Dispatch(() =>
            {
                UpdateQuotationList();
                CheckEmptyStates();
            });
        }

        private void QuotationFilterChanged(object sender, FilterViewModel.RefreshEventArgs e)
        {
            SetFilteredQuotations();
        }

        /// <summary>
        /// Clearing Session makes RegisterEvents, UnregisterEvents and the Loaded handler do
        /// nothing afterwards.
        /// </summary>
        private void Session_Closed(object sender, EventArgs e)
        {
            Session!.Closed -= Session_Closed;
            Session = null;
        }

        /// <summary>
        /// Subscribes to the source collection each time the control is loaded, unless the session
        /// has closed.
        /// </summary>
        private void QuotationsBrowser_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            if (Session is null)
            {
                return;
            }

            RegisterEvents();
        }

        /// <summary>
        /// Without a filter model, as during the constructor's first SetQuotations call, all cached
        /// quotations are taken; a null cache yields an empty list.
        /// </summary>
        private void SetFilteredQuotations()
        {
            // if no filter exists - take all content
            if (AdvancedFilterModel is null)
            {
                if (CachedEntities is null)
                {
                    // Keine Daten
                    Quotations = new List<Quotation>();
                }
                else
                {
                    Quotations = CachedEntities.OfType<Quotation>().ToList();
                }

                return;
            }

            // Gets the filter model's predicate for the Quotation type; a null predicate is
            // treated as no filter.
            var predicate = AdvancedFilterModel.GetPredicateForType(typeof(Quotation));
            var quotations = GetFilteredEntities(predicate);
            Quotations = quotations.OfType<Quotation>().ToList();
        }

        /// <summary>
        /// The cached quotations that pass the filter; all of them for no filter.
        /// </summary>
        private IEnumerable<Entity> GetFilteredEntities(Predicate<object> filter)
        {
            // Without a filter the lazy OfType sequence is returned, and the caller's ToList
            // materialises it.
            if (filter == null)
                return CachedEntities.OfType<Entity>();
            // For example, with five cached quotations of which two pass the predicate, a
            // two-element list is returned.
            return CachedEntities.OfType<Entity>().Where(e => filter.Invoke(e)).ToList();
        }

        internal void SetSource(Entity project)
        {
            // Setting the same entity again does nothing, which avoids a second subscription.
            // Callers must follow SetSource with SetQuotations, because SetSource does not reload
            // the list.
            if (Project == project)
            {
                return;
            }

            // On the first call Project is still null, so there is nothing to unregister.
            if (Project is not null)
            {
                UnregisterEvents();
            }

            Project = project;

            RegisterEvents();
        }

        public void SetQuotations()
        {
            UpdateEntityCache();
            SetFilteredQuotations();
        }

        private void UpdateEntityCache()
        {
            // The cache refers to the same collection object that RegisterEvents subscribes to.
            CachedEntities = ((IQueryContext<Quotation>)Project).AllQueryElements;
        }

        private void UpdateQuotationList()
        {
            SetQuotations();
        }

        /// <summary>
        /// Finds this browser's floating host among the main window's auxiliary items and closes
        /// it; nothing happens when no host is found.
        /// </summary>
        private void Close()
        {
            ((FloatableItem)GetAuxiliaryItem())?.Close();
        }

        private AuxiliaryItem GetAuxiliaryItem()
        {
            // Each auxiliary item is cast to FloatableItem, so every item in the collection must
            // be one.
            return Session!.MainWindow.AuxiliaryContent.Items.FirstOrDefault(ai => ((FloatableItem)ai).Content == this);
        }

        private void Dispatch(Action action)
        {
            Dispatch(action, DispatcherPriority.Background);
        }

        /// <summary>
        /// Runs the action inline on the UI thread. From another thread it queues the action
        /// without waiting, at Background priority by default, so the caller returns before the
        /// list updates.
        /// </summary>
        private void Dispatch(Action action, DispatcherPriority priority)
        {
            if (Dispatcher.CheckAccess())
            {
                action();
            }
            else
            {
                Dispatcher.InvokeAsync(action, priority);
            }
        }
        ProjectSetting<SimpleValueDictionary> IRemembersLastWindowPosition.Setting => LastWindowPosition;

        ApplicationSetting<SimpleValueDictionary> IRemembersLastWindowPositionInApplication.Setting => LastWindowPositionInApplication;

        public FloatingPosition? GetFloatingPositionForPopover(Size desiredSize, Rect relativeToRectangle)
        {
            var targetRelative = new Rect(LastItemOffset, LastItemArea);

            // Any exception from positioning is caught and reported as null, leaving the popover
            // without a computed position.
            try
            {
                return FloatingPosition.GetPositionForRelativeWindow(this, targetRelative, desiredSize, 5);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
