using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.ElraVan;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Filters;
using AtlasDialog = RENVETIX.ElsaTia.UI.Controls.AtlasDialog;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Reports
{
	/// <summary>
	/// The settings the user chose for a report, with the filters that decided its items.
	/// </summary>
	public class ReportGetSettingsServiceResult
	{
		/// <summary>
		/// The report settings, with the items of the chosen scope.
		/// </summary>
		public AsposeReportSettings Settings { get; set; }

		/// <summary>
		/// The local filter of the list when the filtered items were chosen; otherwise null.
		/// </summary>
		public FilterViewModel ScopeItemsFilter { get; set; }

		/// <summary>
		/// The project's global filters at the time the settings were chosen.
		/// </summary>
		public FilterViewModel GlobalFilter { get; set; }
	}

	/// <summary>
	/// Asks the user for the settings of a report on the items of a list (scope: selected,
	/// filtered or all items; options; grouping). Returns null when the user cancels or the list's
	/// entity type has no report of the requested kind.
	/// </summary>
	public class ReportGetSettingsService : ServiceBase<ReportGetSettingsService.Parameters, ReportGetSettingsServiceResult>
	{
		public ProjectUiSession Session { get; }

		public ReportGetSettingsService(ProjectUiSession session)
		{
			Contract.RequiresNotNull(session, nameof(session));
			Session = session;
		}

		/// <summary>
		/// The list to report on and the kind of report.
		/// </summary>
		public class Parameters
		{
			public IUiService UiService { get; set; }

			public IReportableEntityCollection ReportableEntityCollection { get; set; }

			public ReportType ReportType { get; set; }

			public FilterViewModel GlobalFilter { get; set; }
		}

		/// <summary>
		/// Asks for the report settings.
		/// </summary>
		public static ServiceResult<ReportGetSettingsService, ReportGetSettingsServiceResult> Execute(ProjectSession session, Parameters parameters)
		{
			Contract.RequiresNotNull(session, nameof(session));
			return session.ExecuteService<ReportGetSettingsService, Parameters, ReportGetSettingsServiceResult>(parameters);
		}

		protected override void CheckParameters(Parameters parameters)
		{
			Contract.RequiresNotNull(parameters, nameof(parameters));
			Contract.RequiresNotNull(parameters.UiService, nameof(parameters.UiService));
			Contract.RequiresNotNull(parameters.ReportableEntityCollection, nameof(parameters.ReportableEntityCollection));
		}

		protected override ServiceMerit InternalQueryMerit(Parameters parameters)
		{
			return new ServiceMerit(ServiceMerit.MeritEnum.Normal);
		}

		protected override ReportGetSettingsServiceResult InternalExecute(Parameters parameters)
		{
			IReportableEntityCollection collection = parameters.ReportableEntityCollection;

			AsposeReportSettings settings = AsposeReportSettings.Default(collection.GetEntityType(), parameters.ReportType, collection.ReportTexts ?? new AsposeReportTexts());
			if (settings == null)
				return null;

			settings.AllItemsCount = collection.AllItemsCount();
			settings.Selected = collection.SelectedItemsCount();
			settings.Filtered = collection.FilteredItemsCount();

			var dialogContent = new ReportSettingsDialog(settings);
			var buttons = new ButtonsViewModel(new ButtonsConfiguration
			{
				IsModal = true,
				ButtonsType = MessageButtons.OKCancel,
				OKButtonContent = UiStrings.Global__Create_Report.UiString(),
				CancelButtonContent = UiStrings.Global__Cancel.UiString()
			});
			var dialog = AtlasDialog.ModalDialog(dialogContent, settings.ReportTitle ?? UiStrings.Global__Create_Report.UiString(), buttons);

			if (parameters.UiService.ShowDialog(dialog) != true)
				return null;

			// The dialog marks a scope that was not chosen with -1.
			FilterViewModel scopeItemsFilter = null;
			if (settings.HasSelection)
			{
				settings.Items = collection.GetSelectedItemsSorted();
			}
			else if (settings.HasFiltered)
			{
				settings.Items = collection.GetFilteredItemsSorted();
				scopeItemsFilter = collection.ScopeItemsFilter;
			}
			else
			{
				settings.Items = collection.GetAllItemsSorted();
			}

			settings.FilterDescriptions = GetFilterDescriptions(parameters.GlobalFilter, scopeItemsFilter, settings.Items.Count);

			return new ReportGetSettingsServiceResult
			{
				Settings = settings,
				ScopeItemsFilter = scopeItemsFilter,
				GlobalFilter = parameters.GlobalFilter
			};
		}

		/// <summary>
		/// Describes the global filters and, for a filtered scope, the list's own filter with the
		/// number of items it matched.
		/// </summary>
		private static IReadOnlyCollection<FilterDescription> GetFilterDescriptions(FilterViewModel globalFilter, FilterViewModel scopeItemsFilter, int matches)
		{
			var descriptions = new List<FilterDescription>();

			if (globalFilter != null && globalFilter.Criteria.Any())
			{
				var description = new FilterDescription(UiStrings.ReportGetSettingsService__Global_filters〳Colon〵);
				foreach (var criterion in globalFilter.Criteria)
					description.AddSubDescription(criterion.GetDescriptionText());
				descriptions.Add(description);
			}

			if (scopeItemsFilter != null && scopeItemsFilter.Criteria.Any())
			{
				var description = new FilterDescription(UiStrings.ReportGetSettingsService__Local_filters〳Colon〵);
				foreach (var criterion in scopeItemsFilter.Criteria)
					description.AddSubDescription(criterion.GetDescriptionText());
				description.AddSubDescription(string.Format(UiStrings.ReportGetSettingsService__Matches〳Colon〵_〳0〵, matches));
				descriptions.Add(description);
			}

			return descriptions;
		}
	}
}
