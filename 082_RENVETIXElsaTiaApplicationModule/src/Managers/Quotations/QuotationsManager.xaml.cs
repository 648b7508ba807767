/*
 * Provides the quotations manager window, which builds a QuotationsManagerViewModel and serves as
 * that view model's interaction service. The view model calls back through the explicit interface
 * members to show dialogs (picking or entering codes, merge options, coding, smart codes), to run
 * a merge as a work unit, to open word clouds and word lists in the main window's active region,
 * and to report tags that were not deleted. Static settings hold the remembered window position
 * and two application-wide integer options. OnRibbonCreated casts ViewModel to
 * QuotationsManagerViewModel, so it relies on CreateViewModel having produced that type.
 */
using RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Quotations
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Windows;
	using System.Windows.Input;

	using Fluent;

	using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
	using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
	using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Tags;
	using RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher;
	using RENVETIX.ElsaTia.Common;
	using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
	using RENVETIX.ElsaTia.Model.Core;
	using RENVETIX.ElsaTia.Model.CoreModel;
	using RENVETIX.ElsaTia.Model.CoreModel.Groups;
	using RENVETIX.ElsaTia.Model.Settings;
	using RENVETIX.ElsaTia.UI;
	using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;

	using Tag = RENVETIX.ElsaTia.Model.CoreModel.Tag;

	public partial class QuotationsManager : Manager, IQuotationsManagerViewModelInteractionService, IRemembersLastWindowPosition {
		/// <summary>
		/// User project setting that stores the window position;
		/// IRemembersLastWindowPosition.Setting returns this one static instance, so every manager
		/// instance shares it.
		/// </summary>
		private static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition =
			new UserProjectSetting<SimpleValueDictionary>(
				new SimpleValueDictionarySettingDefinition(new Guid("{E543F139-5432-4E23-88E9-F3D32EABE75A}".NlsNeutral()))
			);

		/// <summary>
		/// Public application-wide integer setting, shared by all instances.
		/// </summary>
		public static readonly ApplicationSetting<int> OpenOptionSetting = new ApplicationSetting<int>(
			new IntegerSettingDefinition(new Guid("{5D517F3F-06B6-4D9C-9895-EB44560D1B64}".NlsNeutral()))
		);

		public static readonly ApplicationSetting<int> AutoOpenOptionSetting = new ApplicationSetting<int>(
			new IntegerSettingDefinition(new Guid("{45F83571-07C0-4A81-9FF0-E258B36A6AC0}".NlsNeutral()))
		);

		/// <summary>
		/// Only loads the XAML; unlike the session constructor, it passes no session to the base
		/// and sets no report title.
		/// </summary>
		public QuotationsManager() {
			this.InitializeComponent();
		}
	
		public QuotationsManager(ProjectUiSession session) : base(session) {
			this.InitializeComponent();

			// Sets the localized report title, keyed by the enum value's string name.
			this.ReportTexts.ReportTitle[ElraVan.ReportType.SimpleList.ToString()] = UiStrings.QuotationsManager__this_ReportTexts_ReportTitle_ReportType_SimpleList_ToString___.UiString();
		}

		#region Overrides of Manager

		/// <summary>
		/// Passes this manager to the view model, which then reaches the explicit interface members
		/// below.
		/// </summary>
		protected override IManagerViewModel CreateViewModel() {
			return new QuotationsManagerViewModel(this.Session, this);
		}

		#endregion

		#region Implementation of IQuotationsManagerViewModelInteractionService

		List<Tag> IQuotationsManagerViewModelInteractionService.PromptPickCodes(List<Tag> availableTags) {
			return CreateListCodesDialog.PromptCodes(Session, this.UiService, availableTags);
		}

		string[] IQuotationsManagerViewModelInteractionService.PromptEnterCodes(CreateOpenCodesValidationService validationService) {
			return CreateFreeCodesDialog.PromptCodes(this.UiService, validationService, null, UiStrings.QuotationsManager__PromptEnterCodes.UiString(), UiStrings.QuotationsManager__PromptEnterCodes2.UiString());
		}

		MergeQuotationsParameters IQuotationsManagerViewModelInteractionService.PromptForMergeStrategy(IEnumerable<Entity> selectedQuotations) {
			// Each entity is cast with "as", so any selected entity that is not a Quotation
			// becomes a null entry. Only a dialog result of true returns the parameters; false or
			// null (cancel) returns null, which ExecuteMerge treats as nothing to do.
			var dialog = new MergeQuotationOptionDialog(selectedQuotations.Select(e => e as Quotation));
			if (UiService.ShowDialog(dialog) == true) {
				return dialog.Parameters;
			} else {
				return null;
			}
		}

		void IQuotationsManagerViewModelInteractionService.ExecuteMerge(MergeQuotationsParameters parameters) {
			// Returns without any message when the parameters, target or sources are missing, or
			// when the strategy is None. For example, a cancelled merge dialog yields null and
			// ends here.
			if (!(parameters != null && parameters.TargetQuotation != null && parameters.SourceQuotations != null) || parameters.MergeStrategy == LocationMergeMode.None) {
				return;
			}

			// ToArray reads the source quotations once, before the work unit starts.
			var mergeAction = new MergeQuotationsAction(this.Session, parameters.TargetQuotation, parameters.SourceQuotations.ToArray(), parameters.MergeStrategy);
			// Always reports Done once Execute returns; exceptions are not caught here.
			UiService.ExecuteWork(false, UiStrings.QuotationsManager__ExecuteMerge.UiString(), wu => {
				mergeAction.Execute(wu);
				return WorkUnit.WorkOutcome.Done;
			});
		}

		void IQuotationsManagerViewModelInteractionService.OpenWordCloud(IEnumerable<Quotation> quotations) {
			// Without an active region in the primary content, the call does nothing and shows no
			// message.
			var primaryWell = this.Session.MainWindow.PrimaryContent.ActiveRegion;

			if (primaryWell != null) {
				const ScopeClassification scopeClassification = ScopeClassification.Quotation;

				List<Entity> entities = new List<Entity>(quotations);

				WordCloudCoordinator.OpenWordCloud(this.Session, this.UiService, primaryWell, scopeClassification, entities);
			}
		}

		/// <summary>
		/// Same steps as the quotation overload, but with the Tag scope classification.
		/// </summary>
		void IQuotationsManagerViewModelInteractionService.OpenWordCloud(IEnumerable<Tag> tags) {
			var primaryWell = this.Session.MainWindow.PrimaryContent.ActiveRegion;

			if (primaryWell != null) {
				const ScopeClassification scopeClassification = ScopeClassification.Tag;

				List<Entity> entities = new List<Entity>(tags);

				WordCloudCoordinator.OpenWordCloud(this.Session, this.UiService, primaryWell, scopeClassification, entities);
			}
		}

		void IQuotationsManagerViewModelInteractionService.OpenWordList(IEnumerable<Quotation> quotations) {
			var primaryWell = this.Session.MainWindow.PrimaryContent.ActiveRegion;
			// The word list uses the main window's UiService, while the word cloud uses this
			// manager's UiService.
			var uiService = this.Session.MainWindow.UiService;

			if (primaryWell != null) {
				var entities = new List<Entity>(quotations);

				const ScopeClassification scopeClassification = ScopeClassification.Quotation;

				WordListViewCoordinator.OpenListView(this.Session, uiService, primaryWell, scopeClassification, entities);
			}
		}

		void IQuotationsManagerViewModelInteractionService.OpenWordList(IEnumerable<Tag> tags) {
			var primaryWell = this.Session.MainWindow.PrimaryContent.ActiveRegion;
			var uiService = this.Session.MainWindow.UiService;

			if (primaryWell != null) {
				var entities = new List<Entity>(tags);

				const ScopeClassification scopeClassification = ScopeClassification.Tag;

				WordListViewCoordinator.OpenListView(this.Session, uiService, primaryWell, scopeClassification, entities);
			}
		}

		void IQuotationsManagerViewModelInteractionService.OpenCodingDialog(List<Quotation> quotations) {
			var codingsControlClient = new CreateCodingsControlClient(this.Session, this.UiService, quotations);
			var dialog = new CreateCodingsDialog(codingsControlClient);
			// The dialog result is ignored; any effect comes from the codings client.
			UiService.ShowDialog(dialog);
		}

		FrameworkElement IQuotationsManagerViewModelInteractionService.GetCodingDialogPlacementTargetForRibbon() {
			// hack because secondary popup host in document explorer is at the back
			return this.ItemsList;
		}

		void IQuotationsManagerViewModelInteractionService.ReportEntityGroupNotDeletedCodes(List<Tag> notDeletedTags) {
			string textResource;
			UiString header;
			// Exactly one tag puts its name into the single-tag message. Any other count,
			// including zero, takes the list branch, so First is never called on an empty list.
			if (notDeletedTags.Count == 1) {
				textResource = string.Format(UiStrings.TagsManager__ReportEntityGroupNotDeletedCodes__reason, notDeletedTags.First().Name);
				header = UiStrings.TagsManager__ReportEntityGroupNotDeletedCodes__title.UiString();
			}  else {
				string nameList;

				using (StringWriter sw = new StringWriter()) {
					foreach (Tag each in notDeletedTags) {
						// Each name goes on its own tab-indented line; for tags A and B the list
						// is "\tA", a newline, "\tB" and a newline.
						sw.WriteLine("\t{0}".NlsNeutral(), each.Name);
					}
					nameList = sw.ToString();
				}

				textResource = string.Format(UiStrings.TagsManager__ReportEntityGroupNotDeletedCodes__reason2, nameList);
				header = UiStrings.TagsManager__ReportEntityGroupNotDeletedCodes__title2.UiString();
			}
			
			this.UiService.Inform(textResource, header);
		}

		Tag IQuotationsManagerViewModelInteractionService.CreateSmartTag(CreateSmartCodeDialogClient client) {
			var createDialog = new RENVETIX.ElsaTia.UI.Controls.Dialogs.CreateDialog(client);
			// Returns the client's SmartCode only when the dialog is confirmed; otherwise it
			// returns null.
			if (UiService.ShowDialog(createDialog) == true) {
				return client.SmartCode;
			}

			return null;
		}

		#endregion Implementation of IQuotationsManagerViewModelInteractionService

		#region Implementation of IManagerViewModelInteractionService

		Group IManagerViewModelInteractionService.CreateGroup(IEnumerable<Entity> entities) {
			// Create groups only for the Entities of type Document
			var documents = entities
				.ExceptNulls()
				.OfType<Quotation>()
				.Select(each => each.Document)
				.Distinct()
				.ExceptNulls();
			return CreateGroup<DocumentGroup, Document>(documents);
		}
		#endregion Implementation of IManagerViewModelInteractionService

		#region Implementation of IRemembersLastWindowPosition

		Model.Settings.ProjectSetting<Model.Settings.SimpleValueDictionary> IRemembersLastWindowPosition.Setting => LastWindowPosition;

		#endregion Implementation of IRemembersLastWindowPosition

		protected override void OnRibbonCreated(Ribbon ribbon) {
			base.OnRibbonCreated(ribbon);

			// This cast throws if ViewModel is not a QuotationsManagerViewModel.
			var viewModel = (QuotationsManagerViewModel)this.ViewModel;

			// WPF input bindings on the ribbon fire only while keyboard focus is inside it. Ctrl+L
			// and Ctrl+Shift+L do not clash because the key gesture must match the modifiers
			// exactly.
			ribbon.InputBindings.Add(new KeyBinding(viewModel.OpenCodingCommand, Key.J, ModifierKeys.Control));
			ribbon.InputBindings.Add(new KeyBinding(viewModel.QuickCodingCommand, Key.L, ModifierKeys.Control));
			ribbon.InputBindings.Add(new KeyBinding(viewModel.ListCodingCommand, Key.L, ModifierKeys.Control | ModifierKeys.Shift));
		}
	}
}
