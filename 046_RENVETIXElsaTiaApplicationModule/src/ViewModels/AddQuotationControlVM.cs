/*
 * Supplies a list of quotations that are not yet nodes in the network view, narrowed by a search
 * box and the project's global quotation filters. With no active predicate, the list is the
 * project's AllQueryElements minus NetworkEntities.GetEntities(). With one, it is the set last
 * passed to AddQuotations, tested by each item's Filter. A double-click hands the clicked
 * quotation to NodeVM and reloads the list without the view's current entities, while Return adds
 * whatever NodeVM's scope list has checked. NetworkEntities must be set before any rebuild.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.Common.Filters.Global;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.Filters.Global;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
	public class AddQuotationControlVM : DependencyObject,IDoubleClickBehaviour, IKeyboardClickBehaviour
	{
		/// <summary>
		/// Each rebuild assigns a new collection instead of editing the old one, so bindings see
		/// the property change.
		/// </summary>
		public static readonly DependencyProperty QuotationModelsProperty = DependencyProperty.Register(nameof(QuotationModels), typeof(ObservableCollection<QuotationViewModel>), typeof(AddQuotationControlVM), new PropertyMetadata(null));

		public static readonly DependencyProperty PreviewItemProperty = DependencyProperty.Register(nameof(PreviewItem), typeof(Quotation), typeof(AddQuotationControlVM), new PropertyMetadata(null));



		public ObservableCollection<QuotationViewModel> QuotationModels {
			get => (ObservableCollection<QuotationViewModel>)GetValue(QuotationModelsProperty);
	        set => SetValue(QuotationModelsProperty, value);
		}

		public Quotation PreviewItem {
			get => (Quotation)GetValue(PreviewItemProperty);
			set => SetValue(PreviewItemProperty, value);
		}

        /// <summary>
        /// Replaced on every double-click, so it holds at most one quotation.
        /// </summary>
        public List<Quotation> SelectedQuotations { get; set; }

        public AddNodeVM NodeVM { get; set; }

        public IGetNetworkEntities NetworkEntities { get; set; }

        public ProjectSession Session { get; set; }

        /// <summary>
        /// Read only by the filtered branch of UpdateQuotationListViewModelsWorker, so
        /// AddQuotations must run before a filter becomes active.
        /// </summary>
        private IEnumerable<Quotation> Quotations { get; set; }

        public ProjectUiSession UiSession => Session as ProjectUiSession;

		/// <summary>
		/// Filters are built before the list exists; a null session passes a null global filter to
		/// AddGlobalFilterCriteria.
		/// </summary>
		public AddQuotationControlVM(ProjectSession session)
		{
			Session = session;

			InitializeGlobalFilters();
			
			SelectedQuotations = new List<Quotation>();
		}
		
		 /// <summary>
		 /// Stores the set and rebuilds at once, so NetworkEntities must already be assigned.
		 /// </summary>
		 public void AddQuotations(IEnumerable<Quotation> quotation)
         {
		    
	         Quotations = quotation;

	         UpdateQuotationListViewModelsWorker();
         }

        #region ListSelection

        private void SetEntityAsSelectedDocument(IEntityViewModel model)
        {
            SelectedQuotations = new List<Quotation>();
            if (model.Entity is Quotation selectedQuotation)
            {
                SelectedQuotations.Add(selectedQuotation);
            }
        }
        /// <summary>
        /// Selects the quotation, hands it over, and then reloads the list so it is compared with
        /// the view's current entities.
        /// </summary>
        public void DoubleClick(IEntityViewModel model)
		{
			SetEntityAsSelectedDocument(model);
			
            NodeVM?.AddQuotations( SelectedQuotations );

            // remove from current list
            AddQuotations(GetQuotations());
		}
        
        /// <summary>
        /// Ignores the model and adds the entities checked in NodeVM's scope list.
        /// </summary>
        public void ReturnPressed(IEntityViewModel model)
        {
	        NodeVM?.AddEntitiys();
        }

		/// <summary>
		/// Starts from FilteredQuotations rather than AllQueryElements. For example, five filtered
		/// quotations with two already in the view give three.
		/// </summary>
		private IEnumerable<Quotation> GetQuotations()
		{
	        var quotations = new List<Quotation>(Session.Project.FilteredQuotations);
	        
	        var currentEntities = NetworkEntities.GetEntities();
	        
	        var filtered = quotations.Where(en => !currentEntities.Contains(en)).ToArray();
	        
	        return filtered;
		}

		#endregion

		#region Filters (SearchBox)

		public FilterViewModel FilterViewModel { get; private set; }
		
		private void InitializeGlobalFilters()
		{
			FilterViewModel = new FilterViewModel();

			// Case-insensitive substring test, so "VIEW" matches content containing "interview". A
			// non-quotation entity or null content is treated as an empty string.
			var searchTextCriterion = new GenericSimpleTextCriterion<QuotationViewModel>(UiStrings.Global__Search_Quotations.UiString(), (vm, txt) => ((vm.Entity as Quotation)?.SearchCriteriaContent ?? string.Empty).IndexOf(txt, System.StringComparison.InvariantCultureIgnoreCase) != -1 );
			
			if ( searchTextCriterion != null )  FilterViewModel.Criteria.Add(searchTextCriterion);

			FilterViewModel.AddGlobalFilterCriteria<Quotation>(Session?.Project.QuotationFilter, CreateQuotationCriterionFilterViewModel);

			FilterViewModel.Refresh += FilterViewModel_Refresh;
		}

		/// <summary>
		/// Maps three criterion kinds; a null criterion or any other kind yields null.
		/// </summary>
		private FilterCriterionViewModel CreateQuotationCriterionFilterViewModel(Filter<Quotation> filter)
		{
			if (filter.Criterion == null) return null;
			if ( filter.Criterion is SingleItemCriterion<Quotation> sic )  return new GlobalQuotationSingleItemCriterion(sic);
			if ( filter.Criterion is MultipleItemsCriterion<Quotation> mic )  return new GlobalQuotationMultipleItemsCriterion(mic);
			if ( filter.Criterion is EmptySetCriterion<Quotation> emc )  return new GlobalEmptyCriterion<Quotation>(emc);

			return null;
		}
		
		/// <summary>
		/// Rebuilds only for refreshes that concern Quotation.
		/// </summary>
		private void FilterViewModel_Refresh(object sender, FilterViewModel.RefreshEventArgs e)
		{
			if (e.AffectsType(typeof(Quotation)))
			{
            	UpdateQuotationListViewModelsWorker();
            }
		}
		
		/// <summary>
		/// The presence of a quotation predicate decides which source feeds the list.
		/// </summary>
		private void UpdateQuotationListViewModelsWorker()
		{
			var quotationFilter = FilterViewModel.GetPredicateForType(typeof(Quotation));

			if ( quotationFilter == null )
			{
                QuotationModels = new ObservableCollection<QuotationViewModel>();
                
				// The cast throws if the project does not implement IQueryContext<Quotation>.
				var quotations = ((IQueryContext<Quotation>)Session.Project).AllQueryElements;
				
				var currentEntities = NetworkEntities.GetEntities();
				
				// For example, four query elements with one already in the view produce three
				// models.
				var filtered = quotations.Where(en => !currentEntities.Contains(en)).ToArray();

				
				foreach (var quotationModel in filtered)
				{
					QuotationModels.Add(new QuotationViewModel(Session, quotationModel));
				}
				return;
			}

			// With a filter, the list is rebuilt from the set passed to AddQuotations and then
			// narrowed, so a later looser filter brings back items removed earlier.
			QuotationModels = new ObservableCollection<QuotationViewModel>(Quotations.Select(q => new QuotationViewModel(Session, q)).Where(each => each.Filter(quotationFilter)));
			

		}

		#endregion
	}
}
