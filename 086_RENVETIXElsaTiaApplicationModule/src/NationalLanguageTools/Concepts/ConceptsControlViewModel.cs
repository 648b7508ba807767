/*
 * Shows the concepts that ConceptsProcessor finds in the entities picked in a scope list, as a
 * word cloud, a treemap or a list, and lets the user filter, hide, export, copy and search them.
 * UpdateConcepts runs the processor inside a work unit and wraps each result in a
 * ConceptViewModel. It keeps the full set in AllConcepts, and UpdateFilter later rebuilds the
 * visible Concepts, CloudItems and collection view from that set, using the hide list and the
 * relevance threshold, without running the processor again. Selecting concepts fills
 * MatchesForSelectedConcept, and picking a match loads its contexts into an embedded quotation
 * reader that offers suggested codes. ShowEmptyState then decides which view or empty-state
 * message appears and stores the chosen view.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using RENVETIX.ElsaTia.ApplicationModules.Common.Services;
using RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery;
using RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher;
using RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.Internals;
using RENVETIX.ElsaTia.AsposeExporter;
using RENVETIX.ElsaTia.Common.Cloud;
using RENVETIX.ElsaTia.Common.Pdf.Model;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices;
using RENVETIX.ElsaTia.Common.Text.MemoGeneration;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI.Controls.WordCloud.Control;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.Resources;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows;
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.Concepts;
using SecureClipboard = RENVETIX.ElsaTia.UI.DragAndDrop.SecureClipboard;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.Concepts
{
	public class ConceptsControlViewModel : DependencyObject, INotifyPropertyChanged, IQuotationReaderUserInterface, IMatchesParent
	{
		/// <summary>
		/// Project session shared with the quotation reader, the processors, the search engine and
		/// the export actions; most commands dereference it without a null check.
		/// </summary>
		internal ProjectUiSession Session;

		internal IUiService UiService;

		/// <summary>
		/// Host side that does the export-to-bitmap, memo creation and current-cloud-item lookup
		/// this view model cannot do itself.
		/// </summary>
		private IConceptsViewModelInteractionService InteractionProvideService;

		/// <summary>
		/// Entities of the current scope as handed in or as last reported by the scope list. Every
		/// consumer resolves them through FolderEntityHelper.ResolveEntities first, except the
		/// emptiness check in ShowEmptyState.
		/// </summary>
		protected IReadOnlyCollection<Entity> ScopeEntities;

		protected ScopeClassification CurrentScopeClassification;

		/// <summary>
		/// The numeric values are what CurrentViewTypeSetting stores, so renumbering or reordering
		/// the members changes how settings already saved are read back.
		/// </summary>
		private enum ViewType
		{
			Cloud = 0,
			List = 1,
			Treemap = 2
		}

		/// <summary>
		/// Persists the last chosen ViewType as an int. The constructor reads it and ShowEmptyState
		/// writes it.
		/// </summary>
		public static readonly ApplicationSetting<int> CurrentViewTypeSetting = new ApplicationSetting<int>(new IntegerSettingDefinition(new Guid("{16724207-95AF-4F7B-BF80-A1B397DA1AA2}".NlsNeutral())));

		/// <summary>
		/// Each DependencyProperty below backs the CLR property of the same name further down.
		/// Properties registered with a callback (IsCloudVisible, IsTreemapVisible,
		/// CurrentRelevance, SelectedTreemapItemIDs, IsTreemapCreateContextMenu) run logic when
		/// their value changes.
		/// </summary>
		public static readonly DependencyProperty ConceptsProperty = DependencyProperty.Register("Concepts", typeof(ObservableCollection<ConceptViewModel>), typeof(ConceptsControlViewModel), new PropertyMetadata(null));

		public static readonly DependencyProperty SelectedConceptsProperty = DependencyProperty.Register("SelectedConcepts", typeof(List<ConceptViewModel>), typeof(ConceptsControlViewModel), new PropertyMetadata(null));

		public static readonly DependencyProperty CloudItemsProperty = DependencyProperty.Register("CloudItems", typeof(ObservableCollection<ConceptCloudItem>), typeof(ConceptsControlViewModel), new PropertyMetadata(null));

		public static readonly DependencyProperty IsShowOnlyNounsCheckedProperty = DependencyProperty.Register("IsShowOnlyNounsChecked", typeof(bool), typeof(ConceptsControlViewModel), new PropertyMetadata(true));

		public static readonly DependencyProperty IsIncludeArticlesCheckedProperty = DependencyProperty.Register("IsIncludeArticlesChecked", typeof(bool), typeof(ConceptsControlViewModel), new PropertyMetadata(true));

		public static readonly DependencyProperty IsIncludePronounsCheckedProperty = DependencyProperty.Register("IsIncludePronounsChecked", typeof(bool), typeof(ConceptsControlViewModel), new PropertyMetadata(true));

		public static readonly DependencyProperty IsShowBaseFormCheckedProperty = DependencyProperty.Register("IsShowBaseFormChecked", typeof(bool), typeof(ConceptsControlViewModel), new PropertyMetadata(true));

		public static readonly DependencyProperty IsShowLiteralsCheckedProperty = DependencyProperty.Register("IsShowLiteralsChecked", typeof(bool), typeof(ConceptsControlViewModel), new PropertyMetadata(true));

		public static readonly DependencyProperty ConceptsCountProperty = DependencyProperty.Register("ConceptsCount", typeof(int), typeof(ConceptsControlViewModel), new PropertyMetadata(0));

		public static readonly DependencyProperty PhraseCountProperty = DependencyProperty.Register("PhraseCount", typeof(int), typeof(ConceptsControlViewModel), new PropertyMetadata(0));

		public static readonly DependencyProperty ConceptsQuotationReaderViewModelProperty = DependencyProperty.Register("ConceptsQuotationReaderViewModel", typeof(QuotationReaderViewModel), typeof(ConceptsControlViewModel), new PropertyMetadata(null));

		public static readonly DependencyProperty IsListVisibleProperty = DependencyProperty.Register("IsListVisible", typeof(bool), typeof(ConceptsControlViewModel), new PropertyMetadata(false));

		public static readonly DependencyProperty IsCloudVisibleProperty = DependencyProperty.Register("IsCloudVisible", typeof(bool), typeof(ConceptsControlViewModel), new PropertyMetadata(false, IsCloudVisiblePropertyChanged));

		public static readonly DependencyProperty IsTreemapVisibleProperty = DependencyProperty.Register("IsTreemapVisible", typeof(bool), typeof(ConceptsControlViewModel), new PropertyMetadata(false, IsTreemapVisiblePropertyChanged));

		public static readonly DependencyProperty IsImageExportVisibleProperty = DependencyProperty.Register("IsImageExportVisible", typeof(bool), typeof(ConceptsControlViewModel), new PropertyMetadata(null));

		public static readonly DependencyProperty ReaderShowsContentProperty = DependencyProperty.Register("ReaderShowsContent", typeof(bool), typeof(ConceptsControlViewModel), new PropertyMetadata(false));

		public static readonly DependencyProperty NoConceptsDeterminedProperty = DependencyProperty.Register("NoConceptsDetermined", typeof(bool), typeof(ConceptsControlViewModel), new PropertyMetadata(null));

		public static readonly DependencyProperty NoConceptTitleProperty = DependencyProperty.Register("NoConceptTitle", typeof(string), typeof(ConceptsControlViewModel), new PropertyMetadata(string.Empty));

		public static readonly DependencyProperty NoConceptDescriptionProperty = DependencyProperty.Register("NoConceptDescription", typeof(string), typeof(ConceptsControlViewModel), new PropertyMetadata(string.Empty));

		public static readonly DependencyProperty ShowAllConceptsProperty = DependencyProperty.Register("ShowAllConcepts", typeof(bool), typeof(ConceptsControlViewModel), new PropertyMetadata(false));

		public static readonly DependencyProperty MaxRelevanceProperty = DependencyProperty.Register("MaxRelevance", typeof(int), typeof(ConceptsControlViewModel), new PropertyMetadata(1));

		public static readonly DependencyProperty MinRelevanceProperty = DependencyProperty.Register("MinRelevance", typeof(int), typeof(ConceptsControlViewModel), new PropertyMetadata(1));

		/// <summary>
		/// Any change to CurrentRelevance, from the slider or from the clamping in UpdateConcepts
		/// and UpdateFilter, runs CurrentRelevance_Changed, which calls UpdateFilter.
		/// </summary>
		public static readonly DependencyProperty CurrentRelevanceProperty = DependencyProperty.Register("CurrentRelevance", typeof(int), typeof(ConceptsControlViewModel), new PropertyMetadata(1, CurrentRelevance_Changed));

		public static readonly DependencyProperty MatchesForSelectedConceptProperty = DependencyProperty.Register("MatchesForSelectedConcept", typeof(List<IMatchesViewModel>), typeof(ConceptsControlViewModel), new PropertyMetadata(null));

		public static readonly DependencyProperty ShowOnlyNounsCommandProperty = DependencyProperty.Register("ShowOnlyNounsCommand", typeof(GenericCommand), typeof(ConceptsControlViewModel), new PropertyMetadata(null));

		public static readonly DependencyProperty IncludeArticlesCommandProperty = DependencyProperty.Register("IncludeArticlesCommand", typeof(GenericCommand), typeof(ConceptsControlViewModel), new PropertyMetadata(null));

		public static readonly DependencyProperty IncludePronounsCommandProperty = DependencyProperty.Register("IncludePronounsCommand", typeof(GenericCommand), typeof(ConceptsControlViewModel), new PropertyMetadata(null));

		public static readonly DependencyProperty ShowBaseFormCommandProperty = DependencyProperty.Register("ShowBaseFormCommand", typeof(GenericCommand), typeof(ConceptsControlViewModel), new PropertyMetadata(null));

		public static readonly DependencyProperty ShowLiteralsCommandProperty = DependencyProperty.Register("ShowLiteralsCommand", typeof(GenericCommand), typeof(ConceptsControlViewModel), new PropertyMetadata(null));

		public static readonly DependencyProperty CreateMemoCommandProperty = DependencyProperty.Register("CreateMemoCommand", typeof(GenericCommand), typeof(ConceptsControlViewModel), new PropertyMetadata(null));

		public static readonly DependencyProperty ShowCloudCommandProperty = DependencyProperty.Register("ShowCloudCommand", typeof(GenericCommand), typeof(ConceptsControlViewModel), new PropertyMetadata(null));

		public static readonly DependencyProperty ShowTreemapCommandProperty = DependencyProperty.Register("ShowTreemapCommand", typeof(GenericCommand), typeof(ConceptsControlViewModel), new PropertyMetadata(null));

		public static readonly DependencyProperty ShowListCommandProperty = DependencyProperty.Register("ShowListCommand", typeof(GenericCommand), typeof(ConceptsControlViewModel), new PropertyMetadata(null));

		public static readonly DependencyProperty ExportCloudCommandProperty = DependencyProperty.Register("ExportCloudCommand", typeof(GenericCommand), typeof(ConceptsControlViewModel), new PropertyMetadata(null));

		public static readonly DependencyProperty ExportListCommandProperty = DependencyProperty.Register("ExportListCommand", typeof(GenericCommand), typeof(ConceptsControlViewModel), new PropertyMetadata(null));

		public static readonly DependencyProperty ApplyCodesCommandProperty = DependencyProperty.Register("ApplyCodesCommand", typeof(GenericCommand<string>), typeof(ConceptsControlViewModel), new PropertyMetadata(null));

		public static readonly DependencyProperty UnlinkCodesCommandProperty = DependencyProperty.Register("UnlinkCodesCommand", typeof(GenericCommand<string>), typeof(ConceptsControlViewModel), new PropertyMetadata(null));

		public static readonly DependencyProperty HideConceptsCommandProperty = DependencyProperty.Register("HideConceptsCommand", typeof(GenericCommand<List<ConceptViewModel>>), typeof(ConceptsControlViewModel), new PropertyMetadata(null));

		public static readonly DependencyProperty ShowHideAllCommandProperty = DependencyProperty.Register("ShowHideAllCommand", typeof(GenericCommand), typeof(ConceptsControlViewModel), new PropertyMetadata(null));

		public static readonly DependencyProperty ResetHideConceptsCommandProperty = DependencyProperty.Register("ResetHideConceptsCommand", typeof(GenericCommand), typeof(ConceptsControlViewModel), new PropertyMetadata(null));

		public static readonly DependencyProperty CopyToClipboardCommandProperty = DependencyProperty.Register("CopyToClipboardCommand", typeof(GenericCommand<List<ConceptViewModel>>), typeof(ConceptsControlViewModel), new PropertyMetadata(null));

		public static readonly DependencyProperty SeachInContextCommandProperty = DependencyProperty.Register("SeachInContextCommand", typeof(GenericCommand<List<ConceptViewModel>>), typeof(ConceptsControlViewModel), new PropertyMetadata(null));

		public static readonly DependencyProperty ManageModelsCommandProperty = DependencyProperty.Register("ManageModelsCommand", typeof(GenericCommand), typeof(ConceptsControlViewModel), new PropertyMetadata(null));

		/// <summary>
		/// Set both by the treemap and by UpdateTreemapSelectionIds. The change callback turns the
		/// IDs back into selected concepts.
		/// </summary>
		public static readonly DependencyProperty SelectedTreemapItemIDsProperty = DependencyProperty.Register("SelectedTreemapItemIDs", typeof(IReadOnlyList<string>), typeof(ConceptsControlViewModel), new PropertyMetadata(null, SelectedTreemapItemIDsPropertyChanged));

		/// <summary>
		/// Used as a one-shot trigger: when it becomes true, the callback opens a context menu and
		/// resets it to false.
		/// </summary>
		public static readonly DependencyProperty IsTreemapCreateContextMenuProperty = DependencyProperty.Register("IsTreemapCreateContextMenu", typeof(bool), typeof(ConceptsControlViewModel), new PropertyMetadata(false, IsTreemapCreateContextMenuPropertyChanged));

		public static readonly DependencyProperty ConceptsCollectionViewProperty = DependencyProperty.Register("ConceptsCollectionView", typeof(ICollectionView), typeof(ConceptsControlViewModel), new PropertyMetadata(null));

		/// <summary>
		/// View the user last asked for. It takes effect only when ShowEmptyState applies it to the
		/// three visibility flags.
		/// </summary>
		private ViewType ConceptViewType;

		/// <summary>
		/// ContextName values of concepts the user hid. The match is by exact string through
		/// List.Contains, and duplicates are kept out when names are added.
		/// </summary>
		private List<string> HideList;

		/// <summary>
		/// Every concept from the last UpdateConcepts run, hidden ones included, so UpdateFilter
		/// can bring hidden concepts back without reprocessing.
		/// </summary>
		private List<ConceptViewModel> AllConcepts;

		/// <summary>
		/// Set by UpdateConcepts while it runs. Property changes made during the run can then fire
		/// callbacks that call UpdateFilter, and UpdateFilter returns at once instead of rebuilding
		/// half-built state.
		/// </summary>
		private bool UpdateInProcess;

		/// <summary>
		/// Cleared by UpdateTreemapSelectionIds while it pushes IDs to the treemap, so the ID
		/// change callback does not write the selection back a second time.
		/// </summary>
		private bool ChangeSelectedItems = true;

		/// <summary>
		/// The reader and the commands are created before any visibility flag is set, because the
		/// flag callbacks and the bindings may use them. The view type read from the settings is
		/// applied only when ShowEmptyState runs, so the cloud stays visible until the first
		/// update.
		/// </summary>
		public ConceptsControlViewModel(ScopeClassification classification, IConceptsViewModelInteractionService parent, IReadOnlyCollection<Entity> entities, ProjectUiSession session, IUiService service)
		{
			Session = session;
			UiService = service;
			InteractionProvideService = parent;
			ScopeEntities = entities;
			CurrentScopeClassification = classification;
			InitializeQuotationReader();
			CreateCommands();
			ApplicationUiSession applicationSession = Session.ApplicationUiSession;
			if (applicationSession != null && applicationSession.HasSetting<int>(CurrentViewTypeSetting))
			{
				// The stored int is cast without a range check. A value outside 0–2 matches no
				// view in ShowEmptyState, so all three views would stay hidden even when concepts
				// exist.
				ConceptViewType = (ViewType)applicationSession.GetSetting<int>(CurrentViewTypeSetting);
			}
			else
			{
				ConceptViewType = ViewType.Cloud;
			}
			IsCloudVisible = true;
			IsListVisible = false;
			IsTreemapVisible = false;
			NoConceptsDetermined = false;
			HideList = new List<string>();
			AllConcepts = new List<ConceptViewModel>();
			SelectedConcepts = new List<ConceptViewModel>();
		}

		/// <summary>
		/// Wires every command to its handler. Only ShowHideAllCommand has a CanExecute, and
		/// UpdateFilter refreshes it.
		/// </summary>
		private void CreateCommands()
		{
			ShowOnlyNounsCommand = new GenericCommand(ShowOnlyNouns_Execute);
			IncludePronounsCommand = new GenericCommand(IncludePronouns_Execute);
			IncludeArticlesCommand = new GenericCommand(IncludeArticles_Execute);
			ShowBaseFormCommand = new GenericCommand(ShowBaseForm_Execute);
			ShowLiteralsCommand = new GenericCommand(ShowLiterals_Execute);
			ApplyCodesCommand = new GenericCommand<string>(ApplyCodes_Execute);
			UnlinkCodesCommand = new GenericCommand<string>(UnlinkCodes_Execute);
			CreateMemoCommand = new GenericCommand(CreateMemo_Execute);
			ShowCloudCommand = new GenericCommand(ShowCloudView_Execute);
			ShowTreemapCommand = new GenericCommand(ShowTreemapView_Execute);
			ShowListCommand = new GenericCommand(ShowListView_Execute);
			ExportCloudCommand = new GenericCommand(ExportCloud_Execute);
			ExportListCommand = new GenericCommand(ExportList_Execute);
			HideConceptsCommand = new GenericCommand<List<ConceptViewModel>>(HideSelectedConcepts_Execute);
			ShowHideAllCommand = new GenericCommand(ShowHideAll_CanExecute, ShowHideAll_Execute);
			ResetHideConceptsCommand = new GenericCommand(ResetHideConcepts_Execute);
			SeachInContextCommand = new GenericCommand<List<ConceptViewModel>>(SeachInContext_Execute);
			CopyToClipboardCommand = new GenericCommand<List<ConceptViewModel>>(CopyToClipboard_Execute);
			ManageModelsCommand = new GenericCommand(ManageModels_Execute);
		}

		/// <summary>
		/// The quotation reader gets this instance as its IQuotationReaderUserInterface, so
		/// EditComment and Close below are its callbacks. Its layout settings are kept under the
		/// three named keys in the module's settings.
		/// </summary>
		private void InitializeQuotationReader()
		{
			QuotationReaderSettingsMapper settingsMapper = new QuotationReaderSettingsMapper(Properties.Settings.Default, "ConceptsQuotationReaderMargin".NlsNeutral(), "ConceptsQuotationReaderComment".NlsNeutral(), "ConceptsQuotationReaderItemSize".NlsNeutral());
			ConceptsQuotationReaderViewModel = new QuotationReaderViewModel(this, Session, UiService, settingsMapper, true, true, false, false)
			{
				IsResultList = true
			};
			ConceptsQuotationReaderViewModel.ListViewModel.ShowUnresolvedContext = true;
			// Actions taken in the result list, such as realizing suggested codings, are
			// attributed to the AI principal and not to the signed-in user.
			ConceptsQuotationReaderViewModel.ListViewModel.ActingPrincipal = SystemPrincipalKind.Ai;
		}

		public ObservableCollection<ConceptViewModel> Concepts
		{
			get { return (ObservableCollection<ConceptViewModel>)GetValue(ConceptsProperty); }
			set { SetValue(ConceptsProperty, value); }
		}

		public List<ConceptViewModel> SelectedConcepts
		{
			get { return (List<ConceptViewModel>)GetValue(SelectedConceptsProperty); }
			set { SetValue(SelectedConceptsProperty, value); }
		}

		public ObservableCollection<ConceptCloudItem> CloudItems
		{
			get { return (ObservableCollection<ConceptCloudItem>)GetValue(CloudItemsProperty); }
			set { SetValue(CloudItemsProperty, value); }
		}

		public bool IsShowOnlyNounsChecked
		{
			get { return (bool)GetValue(IsShowOnlyNounsCheckedProperty); }
			set { SetValue(IsShowOnlyNounsCheckedProperty, value); }
		}

		public bool IsIncludeArticlesChecked
		{
			get { return (bool)GetValue(IsIncludeArticlesCheckedProperty); }
			set { SetValue(IsIncludeArticlesCheckedProperty, value); }
		}

		public bool IsIncludePronounsChecked
		{
			get { return (bool)GetValue(IsIncludePronounsCheckedProperty); }
			set { SetValue(IsIncludePronounsCheckedProperty, value); }
		}

		public bool IsShowBaseFormChecked
		{
			get { return (bool)GetValue(IsShowBaseFormCheckedProperty); }
			set { SetValue(IsShowBaseFormCheckedProperty, value); }
		}

		public bool IsShowLiteralsChecked
		{
			get { return (bool)GetValue(IsShowLiteralsCheckedProperty); }
			set { SetValue(IsShowLiteralsCheckedProperty, value); }
		}

		public int ConceptsCount
		{
			get { return (int)GetValue(ConceptsCountProperty); }
			set { SetValue(ConceptsCountProperty, value); }
		}

		public int PhraseCount
		{
			get { return (int)GetValue(PhraseCountProperty); }
			set { SetValue(PhraseCountProperty, value); }
		}

		public QuotationReaderViewModel ConceptsQuotationReaderViewModel
		{
			get { return (QuotationReaderViewModel)GetValue(ConceptsQuotationReaderViewModelProperty); }
			set { SetValue(ConceptsQuotationReaderViewModelProperty, value); }
		}

		public bool IsListVisible
		{
			get { return (bool)GetValue(IsListVisibleProperty); }
			set { SetValue(IsListVisibleProperty, value); }
		}

		public bool IsCloudVisible
		{
			get { return (bool)GetValue(IsCloudVisibleProperty); }
			set { SetValue(IsCloudVisibleProperty, value); }
		}

		/// <summary>
		/// Image export is offered whenever either graphical view is shown. This callback and the
		/// treemap one each combine the new value with the other flag, so the result is correct
		/// whichever flag changes last.
		/// </summary>
		private static void IsCloudVisiblePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			ConceptsControlViewModel viewModel = (ConceptsControlViewModel)d;
			viewModel.IsImageExportVisible = (bool)e.NewValue || viewModel.IsTreemapVisible;
		}

		public bool IsTreemapVisible
		{
			get { return (bool)GetValue(IsTreemapVisibleProperty); }
			set { SetValue(IsTreemapVisibleProperty, value); }
		}

		private static void IsTreemapVisiblePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			ConceptsControlViewModel viewModel = (ConceptsControlViewModel)d;
			viewModel.IsImageExportVisible = (bool)e.NewValue || viewModel.IsCloudVisible;
		}

		public bool IsImageExportVisible
		{
			get { return (bool)GetValue(IsImageExportVisibleProperty); }
			set { SetValue(IsImageExportVisibleProperty, value); }
		}

		public bool ReaderShowsContent
		{
			get { return (bool)GetValue(ReaderShowsContentProperty); }
			set { SetValue(ReaderShowsContentProperty, value); }
		}

		public bool NoConceptsDetermined
		{
			get { return (bool)GetValue(NoConceptsDeterminedProperty); }
			set { SetValue(NoConceptsDeterminedProperty, value); }
		}

		public string NoConceptTitle
		{
			get { return (string)GetValue(NoConceptTitleProperty); }
			set { SetValue(NoConceptTitleProperty, value); }
		}

		public string NoConceptDescription
		{
			get { return (string)GetValue(NoConceptDescriptionProperty); }
			set { SetValue(NoConceptDescriptionProperty, value); }
		}

		public bool ShowAllConcepts
		{
			get { return (bool)GetValue(ShowAllConceptsProperty); }
			set { SetValue(ShowAllConceptsProperty, value); }
		}

		public int MaxRelevance
		{
			get { return (int)GetValue(MaxRelevanceProperty); }
			set { SetValue(MaxRelevanceProperty, value); }
		}

		public int MinRelevance
		{
			get { return (int)GetValue(MinRelevanceProperty); }
			set { SetValue(MinRelevanceProperty, value); }
		}

		public int CurrentRelevance
		{
			get { return (int)GetValue(CurrentRelevanceProperty); }
			set { SetValue(CurrentRelevanceProperty, value); }
		}

		public List<IMatchesViewModel> MatchesForSelectedConcept
		{
			get { return (List<IMatchesViewModel>)GetValue(MatchesForSelectedConceptProperty); }
			set { SetValue(MatchesForSelectedConceptProperty, value); }
		}

		public GenericCommand ShowOnlyNounsCommand
		{
			get { return (GenericCommand)GetValue(ShowOnlyNounsCommandProperty); }
			set { SetValue(ShowOnlyNounsCommandProperty, value); }
		}

		public GenericCommand IncludeArticlesCommand
		{
			get { return (GenericCommand)GetValue(IncludeArticlesCommandProperty); }
			set { SetValue(IncludeArticlesCommandProperty, value); }
		}

		public GenericCommand IncludePronounsCommand
		{
			get { return (GenericCommand)GetValue(IncludePronounsCommandProperty); }
			set { SetValue(IncludePronounsCommandProperty, value); }
		}

		public GenericCommand ShowBaseFormCommand
		{
			get { return (GenericCommand)GetValue(ShowBaseFormCommandProperty); }
			set { SetValue(ShowBaseFormCommandProperty, value); }
		}

		public GenericCommand ShowLiteralsCommand
		{
			get { return (GenericCommand)GetValue(ShowLiteralsCommandProperty); }
			set { SetValue(ShowLiteralsCommandProperty, value); }
		}

		public GenericCommand CreateMemoCommand
		{
			get { return (GenericCommand)GetValue(CreateMemoCommandProperty); }
			set { SetValue(CreateMemoCommandProperty, value); }
		}

		public GenericCommand ShowCloudCommand
		{
			get { return (GenericCommand)GetValue(ShowCloudCommandProperty); }
			set { SetValue(ShowCloudCommandProperty, value); }
		}

		public GenericCommand ShowTreemapCommand
		{
			get { return (GenericCommand)GetValue(ShowTreemapCommandProperty); }
			set { SetValue(ShowTreemapCommandProperty, value); }
		}

		public GenericCommand ShowListCommand
		{
			get { return (GenericCommand)GetValue(ShowListCommandProperty); }
			set { SetValue(ShowListCommandProperty, value); }
		}

		public GenericCommand ExportCloudCommand
		{
			get { return (GenericCommand)GetValue(ExportCloudCommandProperty); }
			set { SetValue(ExportCloudCommandProperty, value); }
		}

		public GenericCommand ExportListCommand
		{
			get { return (GenericCommand)GetValue(ExportListCommandProperty); }
			set { SetValue(ExportListCommandProperty, value); }
		}

		public GenericCommand<string> ApplyCodesCommand
		{
			get { return (GenericCommand<string>)GetValue(ApplyCodesCommandProperty); }
			set { SetValue(ApplyCodesCommandProperty, value); }
		}

		public GenericCommand<string> UnlinkCodesCommand
		{
			get { return (GenericCommand<string>)GetValue(UnlinkCodesCommandProperty); }
			set { SetValue(UnlinkCodesCommandProperty, value); }
		}

		public GenericCommand<List<ConceptViewModel>> HideConceptsCommand
		{
			get { return (GenericCommand<List<ConceptViewModel>>)GetValue(HideConceptsCommandProperty); }
			set { SetValue(HideConceptsCommandProperty, value); }
		}

		public GenericCommand ShowHideAllCommand
		{
			get { return (GenericCommand)GetValue(ShowHideAllCommandProperty); }
			set { SetValue(ShowHideAllCommandProperty, value); }
		}

		public GenericCommand ResetHideConceptsCommand
		{
			get { return (GenericCommand)GetValue(ResetHideConceptsCommandProperty); }
			set { SetValue(ResetHideConceptsCommandProperty, value); }
		}

		public GenericCommand<List<ConceptViewModel>> CopyToClipboardCommand
		{
			get { return (GenericCommand<List<ConceptViewModel>>)GetValue(CopyToClipboardCommandProperty); }
			set { SetValue(CopyToClipboardCommandProperty, value); }
		}

		public GenericCommand<List<ConceptViewModel>> SeachInContextCommand
		{
			get { return (GenericCommand<List<ConceptViewModel>>)GetValue(SeachInContextCommandProperty); }
			set { SetValue(SeachInContextCommandProperty, value); }
		}

		public GenericCommand ManageModelsCommand
		{
			get { return (GenericCommand)GetValue(ManageModelsCommandProperty); }
			set { SetValue(ManageModelsCommandProperty, value); }
		}

		/// <summary>
		/// The checked flag of the clicked option is presumably set by its binding. The handler
		/// clears the options that cannot be combined with it, then reruns the whole concept
		/// determination. Here "only nouns" turns off pronouns and articles.
		/// </summary>
		private void ShowOnlyNouns_Execute()
		{
			IsIncludePronounsChecked = false;
			IsIncludeArticlesChecked = false;
			UpdateConcepts();
		}

		/// <summary>
		/// Including pronouns turns off base form and articles, then recomputes.
		/// </summary>
		private void IncludePronouns_Execute()
		{
			IsShowBaseFormChecked = false;
			IsIncludeArticlesChecked = false;
			UpdateConcepts();
		}

		/// <summary>
		/// Including articles turns off base form and pronouns, then recomputes.
		/// </summary>
		private void IncludeArticles_Execute()
		{
			IsShowBaseFormChecked = false;
			IsIncludePronounsChecked = false;
			UpdateConcepts();
		}

		/// <summary>
		/// Base form and literals exclude each other: choosing one clears the other before the
		/// recompute.
		/// </summary>
		private void ShowBaseForm_Execute()
		{
			IsShowLiteralsChecked = false;
			UpdateConcepts();
		}

		private void ShowLiterals_Execute()
		{
			IsShowBaseFormChecked = false;
			UpdateConcepts();
		}

		/// <summary>
		/// Does nothing if the cloud is already shown. Otherwise it records the choice and lets
		/// ShowEmptyState switch the flags and persist the setting. If there are no concepts, the
		/// empty-state message still wins over the chosen view. The treemap and list handlers below
		/// follow the same pattern.
		/// </summary>
		private void ShowCloudView_Execute()
		{
			if (!IsCloudVisible)
			{
				ConceptViewType = ViewType.Cloud;
				ShowEmptyState();
			}
		}

		private void ShowTreemapView_Execute()
		{
			if (!IsTreemapVisible)
			{
				ConceptViewType = ViewType.Treemap;
				ShowEmptyState();
			}
		}

		private void ShowListView_Execute()
		{
			if (!IsListVisible)
			{
				ConceptViewType = ViewType.List;
				ShowEmptyState();
			}
		}

		/// <summary>
		/// One command serves both graphical views. The cloud is checked first, and when the list
		/// is showing nothing is exported.
		/// </summary>
		private void ExportCloud_Execute()
		{
			if (IsCloudVisible)
			{
				ExportCloud();
			}
			else if (IsTreemapVisible)
			{
				ExportTreemap();
			}
		}

		private void ExportCloud()
		{
			InteractionProvideService.ExportCloudToBitmap();
		}

		private void ExportTreemap()
		{
			InteractionProvideService.ExportTreeMapToBitmap();
		}

		/// <summary>
		/// Asks for a target file, writes the current visible Concepts to Excel in a work unit,
		/// then opens the result. Choosing a folder different from the last one (compared
		/// case-insensitively) updates the remembered reporting folder.
		/// </summary>
		private void ExportList_Execute()
		{
			if (Concepts == null)
			{
				return;
			}
			UiString title = UiStrings.ConceptsControlViewModel__Concepts_Export.UiString();
			string lastUsedFolder = LastUsedFolderUtility.GetLastUsedFolderByDomain(Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_REPORTING, false);
			SaveFilenNameParameters parameters = new SaveFilenNameParameters
			{
				DesiredFileName = string.Format("{0}_{1}".NlsNeutral(), Session.Project.Name, UiStrings.ConceptsControlViewModel__Concepts_List.UiString()),
				DefaultExtension = "xlsx".NlsNeutral(),
				FileTypeFilter = string.Format("{0} ({1})|{1};".NlsNeutral(), UiStrings.WordListView__Excel.UiString(), "*.xls;*.xlsx".NlsNeutral()),
				DialogTitle = (string)title,
				DefaultDirectory = lastUsedFolder
			};
			string fileName = UiService.AskForSaveFileName(parameters);
			// An empty name means the user cancelled the dialog, so nothing is written and the
			// last-used folder stays the same.
			if (string.IsNullOrEmpty(fileName))
			{
				return;
			}
			string folder = Path.GetDirectoryName(fileName);
			if (!string.Equals(lastUsedFolder, folder, StringComparison.InvariantCultureIgnoreCase))
			{
				LastUsedFolderUtility.SaveLastUsedFolderByDomain(Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_REPORTING, folder);
			}
			RENVETIXExcelWriterResult result = null;
			// Concepts are ordered by PhraseCount descending, then by name. Their phrases are
			// ordered by MatchCount descending, then by name. For example, concepts (tree, 3),
			// (air, 3), (sun, 5) are exported as sun, air, tree.
			var conceptList = Concepts
				.Select(m => new
				{
					Name = m.ContextName,
					Count = m.PhraseCount,
					Phrases = m.Phrases
						.Select(p => new { Name = p.PhraseName, Count = p.MatchCount })
						.OrderByDescending(p => p.Count)
						.ThenBy(p => p.Name)
						.ToList()
				})
				.OrderByDescending(p => p.Count)
				.ThenBy(p => p.Name)
				.ToList();
			ConceptsListExportAction action = new ConceptsListExportAction(Session, conceptList, fileName);
			UiService.ExecuteWorkTransactionless(false, title, workUnit =>
			{
				result = action.Execute(workUnit);
				return WorkUnit.WorkOutcome.Success;
			});
			// result stays null when the work unit never reaches the assignment, and in that case
			// the method ends quietly with no message.
			if (result == null)
			{
				return;
			}
			if (result.HasError)
			{
				ExcelHelper.ReportExportError(result, UiService);
				return;
			}
			ExcelHelper.OpenExcel(result.ExcelExportFile, Session);
		}

		/// <summary>
		/// The memo's title fragments are the names of the resolved scope entities. Its
		/// classification mirrors the current scope type.
		/// </summary>
		private void CreateMemo_Execute()
		{
			List<string> titleFragments = CreateTitleFragments();
			ScopeEntityClassification classification = DetermineClassification();
			InteractionProvideService.CreateMemo(classification, titleFragments);
		}

		/// <summary>
		/// Turns concept view models into the memo-generation model. Each concept's phrases are
		/// sorted the same way as in the Excel export: most matches first, then by name.
		/// </summary>
		internal List<RENVETIX.ElsaTia.Common.Text.MemoGeneration.Concept> CreateMemoData(List<ConceptViewModel> concepts)
		{
			List<RENVETIX.ElsaTia.Common.Text.MemoGeneration.Concept> memoConcepts = new List<RENVETIX.ElsaTia.Common.Text.MemoGeneration.Concept>();
			foreach (ConceptViewModel concept in concepts)
			{
				List<RENVETIX.ElsaTia.Common.Text.MemoGeneration.Phrase> phrases = new List<RENVETIX.ElsaTia.Common.Text.MemoGeneration.Phrase>();
				foreach (PhraseViewModel phrase in concept.Phrases)
				{
					phrases.Add(new RENVETIX.ElsaTia.Common.Text.MemoGeneration.Phrase(phrase.PhraseName, phrase.MatchCount));
				}
				phrases = phrases.OrderByDescending(p => p.MatchCount).ThenBy(p => p.Name).ToList();
				memoConcepts.Add(new RENVETIX.ElsaTia.Common.Text.MemoGeneration.Concept(concept.ContextName, concept.PhraseCount, phrases));
			}
			return memoConcepts;
		}

		/// <summary>
		/// Turning ShowAllConcepts off makes the new entries take effect at once. Null items are
		/// skipped, and hiding an already hidden name adds nothing.
		/// </summary>
		private void HideSelectedConcepts_Execute(List<ConceptViewModel> concepts)
		{
			if (concepts == null)
			{
				return;
			}
			ShowAllConcepts = false;
			foreach (ConceptViewModel concept in concepts)
			{
				if (concept != null && !HideList.Contains(concept.ContextName))
				{
					HideList.Add(concept.ContextName);
				}
			}
			UpdateFilter();
		}

		/// <summary>
		/// Enabled only while something is hidden. UpdateFilter raises CanExecuteChanged after
		/// every rebuild so the button state follows the hide list.
		/// </summary>
		private bool ShowHideAll_CanExecute()
		{
			return HideList.Any();
		}

		/// <summary>
		/// Rebuilds the visible set. The toggle itself comes from ShowAllConcepts, which
		/// UpdateFilter reads to decide whether the hide list applies.
		/// </summary>
		private void ShowHideAll_Execute()
		{
			UpdateFilter();
		}

		private void ResetHideConcepts_Execute()
		{
			// A new list replaces the old one. References the old list was handed to elsewhere
			// keep their entries.
			HideList = new List<string>();
			UpdateFilter();
		}

		/// <summary>
		/// Each concept name goes on its own line, and each of its phrases follows on a
		/// tab-indented line, e.g. "tree\n\toak\n\tpine". Trim removes the final line break left by
		/// AppendLine.
		/// </summary>
		private void CopyToClipboard_Execute(List<ConceptViewModel> concepts)
		{
			StringBuilder builder = new StringBuilder();
			foreach (ConceptViewModel concept in concepts)
			{
				builder.AppendLine(concept.ContextName);
				foreach (PhraseViewModel phrase in concept.Phrases)
				{
					builder.Append("\t".NlsNeutral());
					builder.AppendLine(phrase.PhraseName);
				}
			}
			string text = builder.ToString().Trim();
			SecureClipboard.Clear();
			SecureClipboard.SetText(text);
			UiService.Notify(UiStrings.Global__Copy_to_Clipboard.UiString(), NotificationDuration.Short);
		}

		/// <summary>
		/// Joins the selected concept names with '|' (e.g. "tree|forest") and runs a word search
		/// over content only. Name and comment fields are not searched.
		/// </summary>
		private void SeachInContext_Execute(List<ConceptViewModel> concepts)
		{
			StringBuilder builder = new StringBuilder();
			bool first = true;
			foreach (ConceptViewModel concept in concepts)
			{
				if (first)
				{
					first = false;
				}
				else
				{
					builder.Append('|');
				}
				builder.Append(concept.ContextName);
			}
			TextSearchConfiguration configuration = new TextSearchConfiguration();
			configuration.SearchTerm = builder.ToString();
			configuration.IsSearchWords = true;
			configuration.SearchName = false;
			configuration.SearchContent = true;
			configuration.SearchComment = false;
			// Document scopes search documents and quotation or code scopes search quotations. Any
			// other classification sets neither target.
			switch (CurrentScopeClassification)
			{
				case ScopeClassification.Documents:
				case ScopeClassification.DocumentGroups:
					configuration.Documents = true;
					break;
				case ScopeClassification.Quotations:
				case ScopeClassification.Codes:
					configuration.Quotations = true;
					break;
			}
			WordCruncherSearchEngine engine = new WordCruncherSearchEngine(Session, configuration, UiService);
			engine.Entities = FolderEntityHelper.ResolveEntities<Entity>(ScopeEntities);
			IEnumerable<Hit> hits = null;
			UiService.ExecuteWorkTransactionless(true, UiStrings.Global__Text_Search.UiString(), workUnit =>
			{
				hits = engine.Search(workUnit);
				return WorkUnit.WorkOutcome.Success;
			});
			// A null hit list, as when the work unit does not complete, is reported the same way
			// as an empty search.
			if (hits == null || !hits.Any())
			{
				UiService.Inform(UiStrings.Global__No_Results.UiString(), UiString.Null);
				return;
			}
			OpenTextSearchHitlistService.Execute(Session, new OpenTextSearchHitlistService.Parameters
			{
				Hits = hits,
				Caption = UiStrings.Global__Text_Search_Result.UiString(),
				Configuration = configuration
			});
		}

		private void ManageModels_Execute()
		{
			ModelDownloadManagerService.OpenModelManager(Session?.ApplicationUiSession, UiService);
		}

		/// <summary>
		/// Rebuilt on every read from the reader's current suggested codings, grouped by title.
		/// Returns null, not an empty list, when there are no suggestions. Code that changes the
		/// reader's contexts raises PropertyChanged for this name so bindings read it again.
		/// </summary>
		public List<object> ProposedCodingMenuItems
		{
			get
			{
				List<object> menuItems = new List<object>();
				IEnumerable<IGrouping<string, CodingItem>> groups = ConceptsQuotationReaderViewModel.FindSuggestedCodingItems().GroupBy(each => each.Title);
				if (!groups.Any())
				{
					return null;
				}
				foreach (IGrouping<string, CodingItem> group in groups)
				{
					string codeName = group.Key;
					MenuItem menuItem = new MenuItem();
					menuItem.Header = codeName;
					// A code counts as applied only if every suggestion with that title is linked.
					// The item is then checked and unlinks the code, and any partially linked code
					// offers to apply instead.
					if (group.All(each => each.IsLinked))
					{
						menuItem.IsChecked = true;
						menuItem.Command = UnlinkCodesCommand;
					}
					else
					{
						menuItem.Command = ApplyCodesCommand;
					}
					menuItem.CommandParameter = codeName;
					menuItems.Add(menuItem);
				}
				return menuItems;
			}
		}

		/// <summary>
		/// A null or empty name applies every distinct suggested code title in one call. Otherwise
		/// only the named code is applied.
		/// </summary>
		private void ApplyCodes_Execute(string codeName)
		{
			if (string.IsNullOrEmpty(codeName))
			{
				string[] codeNames = ConceptsQuotationReaderViewModel.FindSuggestedCodingItems()
					.GroupBy(each => each.Title)
					.Select(each => each.Key)
					.ToArray();
				ConceptsQuotationReaderViewModel.ListViewModel.RealizeSuggestedCodings(codeNames);
				return;
			}
			ConceptsQuotationReaderViewModel.ListViewModel.RealizeSuggestedCoding(codeName);
		}

		/// <summary>
		/// Without a name there is nothing to unlink, so an empty parameter is ignored.
		/// </summary>
		private void UnlinkCodes_Execute(string codeName)
		{
			if (!string.IsNullOrEmpty(codeName))
			{
				ConceptsQuotationReaderViewModel.ListViewModel.UnlinkSuggestedCode(codeName);
			}
		}

		/// <summary>
		/// The hide item targets the single concept of the clicked cloud item when one is given.
		/// Otherwise it targets the SelectedConcepts list instance current when the menu is built,
		/// so later selection changes do not affect an open menu.
		/// </summary>
		public ContextMenu CreateContextMenu(ConceptCloudItem cloudItem = null)
		{
			ContextMenu contextMenu = new ContextMenu();
			MenuItem hideItem = new MenuItem();
			hideItem.Header = UiStrings.ConceptsControl__Hide_Concept.UiString();
			hideItem.Icon = IconLoader.GetImage(RENVETIX.ElsaTia.UI.Resources.Size.Small, "UI/Common/Delete".NlsNeutral(), null);
			hideItem.Command = HideConceptsCommand;
			if (cloudItem != null)
			{
				hideItem.CommandParameter = new List<ConceptViewModel> { cloudItem.Concept };
			}
			else
			{
				hideItem.CommandParameter = SelectedConcepts;
			}
			contextMenu.Items.Add(hideItem);
			return contextMenu;
		}

		/// <summary>
		/// Must be paired with DeRegisterEvents on the same two instances. Otherwise the scope list
		/// and the cloud keep this view model alive and keep calling it.
		/// </summary>
		internal void RegisterEvents(ScopeListControlViewModel scopeControllViewModel, CloudViewControl cloud)
		{
			scopeControllViewModel.SelectionChanged += EntitiesSelectionChanged;
			cloud.CurrentItemChanged += Cloud_CurrentItemChanged;
		}

		internal void DeRegisterEvents(ScopeListControlViewModel scopeControllViewModel, CloudViewControl cloud)
		{
			scopeControllViewModel.SelectionChanged -= EntitiesSelectionChanged;
			cloud.CurrentItemChanged -= Cloud_CurrentItemChanged;
		}

		/// <summary>
		/// A new scope selection replaces both the entities and their classification, then runs a
		/// full recompute.
		/// </summary>
		private void EntitiesSelectionChanged(ScopeClassification scope, List<Entity> selectedEntities)
		{
			ScopeEntities = selectedEntities;
			CurrentScopeClassification = scope;
			UpdateConcepts();
		}

		/// <summary>
		/// A null item or one that is not a concept item clears the selection and the phrase list.
		/// In every case the treemap IDs are resynchronised.
		/// </summary>
		private void Cloud_CurrentItemChanged(CloudItem item)
		{
			ConceptCloudItem conceptItem = item as ConceptCloudItem;
			if (conceptItem == null)
			{
				ShowPhrases(new List<ConceptViewModel>());
				SelectedConcepts = new List<ConceptViewModel>();
			}
			else
			{
				List<ConceptViewModel> selection = new List<ConceptViewModel> { conceptItem.Concept };
				SelectedConcepts = selection;
				ShowPhrases(selection);
			}
			UpdateTreemapSelectionIds();
		}

		/// <summary>
		/// Used by the list view and by UpdateMatches. It keeps the phrase list and the treemap
		/// selection in step with the given concepts.
		/// </summary>
		internal void SelectConcepts(List<ConceptViewModel> concepts)
		{
			SelectedConcepts = concepts;
			ShowPhrases(concepts);
			UpdateTreemapSelectionIds();
		}

		internal void RelevanceChanged(int currentValue)
		{
			CurrentRelevance = currentValue;
		}

		/// <summary>
		/// Static because dependency property callbacks are static. It forwards to the instance's
		/// UpdateFilter, which returns at once while UpdateConcepts is running.
		/// </summary>
		private static void CurrentRelevance_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((ConceptsControlViewModel)d).UpdateFilter();
		}

		/// <summary>
		/// The full refresh. It reruns ConceptsProcessor for the current scope and rebuilds
		/// AllConcepts and the visible collections. Finally ShowEmptyState picks what to display,
		/// even when processing was cancelled or found nothing.
		/// </summary>
		public void UpdateConcepts()
		{
			if (UpdateInProcess)
			{
				return;
			}
			try
			{
				UpdateInProcess = true;
				AllConcepts = new List<ConceptViewModel>();
				IReadOnlyCollection<Entity> entities = FolderEntityHelper.ResolveEntities<Entity>(ScopeEntities);
				ConceptsProcessor processor = new ConceptsProcessor(Session, CurrentScopeClassification, entities);
				ConceptServiceResult result = null;
				// Starting the minimum at int.MaxValue lets the first concept set it. The maximum
				// starts at 1, so it never drops below 1 even when every count is 0.
				int minRelevance = int.MaxValue;
				int maxRelevance = 1;
				UiService.ExecuteWorkTransactionless(true, UiStrings.Global__Determine_Concepts.UiString(), wu =>
				{
					wu.AsyncClient.IsCancelEnabled = true;
					wu.AsyncClient.IsProgressVisible = true;
					result = processor.Process(wu);
					return WorkUnit.WorkOutcome.Success;
				});
				// Cancelling, no result or an empty result all empty the panes. AllConcepts is
				// already a new empty list at this point, so UpdateFilter has nothing to bring
				// back.
				if (processor.Canceled || result == null || !result.Any())
				{
					ClearPanes();
				}
				else
				{
					int phraseCount = 0;
					ObservableCollection<ConceptViewModel> concepts = new ObservableCollection<ConceptViewModel>();
					ObservableCollection<ConceptCloudItem> cloudItems = new ObservableCollection<ConceptCloudItem>();
					Dictionary<Guid, ConceptsParamter> conceptParameters = processor.ConceptParameters;
					foreach (var concept in result)
					{
						ConceptViewModel conceptViewModel = new ConceptViewModel(concept, this, conceptParameters);
						minRelevance = Math.Min(minRelevance, concept.Count);
						maxRelevance = Math.Max(maxRelevance, concept.Count);
						// Hidden concepts still go into AllConcepts so UpdateFilter can show them
						// again. Only the visible ones count toward phraseCount.
						AllConcepts.Add(conceptViewModel);
						if (ShowAllConcepts || !HideList.Contains(conceptViewModel.ContextName))
						{
							concepts.Add(conceptViewModel);
							cloudItems.Add(new ConceptCloudItem(conceptViewModel));
							phraseCount += conceptViewModel.PhraseCount;
						}
					}
					MinRelevance = minRelevance;
					MaxRelevance = maxRelevance;
					// The range comes from each concept's Count. CurrentRelevance is clamped into
					// it: with counts 2, 5 and 9 and a current value of 12, it becomes 9. Setting
					// it runs the change callback, but UpdateFilter returns early because
					// UpdateInProcess is set.
					CurrentRelevance = Math.Min(CurrentRelevance, maxRelevance);
					// Filtering happens only when the maximum is above the threshold. In the 2/5/9
					// example a threshold of 9 keeps every concept here, while a threshold of 5
					// keeps those whose PhraseCount (list) or Weight (cloud) is at least 5.
					if (MaxRelevance > CurrentRelevance)
					{
						concepts = new ObservableCollection<ConceptViewModel>(concepts.Where(vm => vm.PhraseCount >= CurrentRelevance));
						cloudItems = new ObservableCollection<ConceptCloudItem>(cloudItems.Where(vm => vm.Weight >= CurrentRelevance));
					}
					ConceptsCount = concepts.Count;
					// phraseCount was summed before the relevance filter, so it includes concepts
					// that filter removed.
					PhraseCount = phraseCount;
					Concepts = concepts;
					CloudItems = cloudItems;
					ConceptsCollectionView = new CollectionView(cloudItems);
					// Selection re-mapping runs only for the graphical views. With the list
					// showing, the selection keeps pointing at the view models from before the
					// refresh.
					if (IsCloudVisible || IsTreemapVisible)
					{
						UpdateMatches();
					}
				}
				ShowEmptyState();
			}
			finally
			{
				UpdateInProcess = false;
			}
		}

		/// <summary>
		/// Rebuilds the visible collections from AllConcepts without calling the processor. It
		/// applies the hide list (unless ShowAllConcepts is set) and then the relevance threshold,
		/// this time measured by PhraseCount.
		/// </summary>
		private void UpdateFilter()
		{
			if (UpdateInProcess)
			{
				return;
			}
			try
			{
				ObservableCollection<ConceptCloudItem> cloudItems = new ObservableCollection<ConceptCloudItem>();
				List<ConceptViewModel> concepts;
				if (ShowAllConcepts)
				{
					concepts = AllConcepts;
				}
				else
				{
					concepts = AllConcepts.Where(vm => !HideList.Contains(vm.ContextName)).ToList();
				}
				// If every concept is hidden, the loop never runs: MinRelevance stays
				// int.MaxValue, MaxRelevance becomes 1 and CurrentRelevance is clamped to at most
				// 1.
				int minRelevance = int.MaxValue;
				int maxRelevance = 1;
				foreach (ConceptViewModel concept in concepts)
				{
					minRelevance = Math.Min(minRelevance, concept.PhraseCount);
					maxRelevance = Math.Max(maxRelevance, concept.PhraseCount);
				}
				MinRelevance = minRelevance;
				MaxRelevance = maxRelevance;
				CurrentRelevance = Math.Min(CurrentRelevance, maxRelevance);
				// Unlike UpdateConcepts this test uses >=, so a threshold equal to the maximum
				// also filters. With phrase counts 2, 5 and 9 and a threshold of 9, only the
				// concept with 9 stays.
				if (MaxRelevance >= CurrentRelevance)
				{
					concepts = concepts.Where(vm => vm.PhraseCount >= CurrentRelevance).ToList();
				}
				ConceptsCount = concepts.Count;
				// Here phraseCount is summed after the threshold, so it counts only the phrases of
				// concepts still shown.
				int phraseCount = 0;
				foreach (ConceptViewModel concept in concepts)
				{
					cloudItems.Add(new ConceptCloudItem(concept));
					phraseCount += concept.PhraseCount;
				}
				PhraseCount = phraseCount;
				Concepts = new ObservableCollection<ConceptViewModel>(concepts);
				CloudItems = cloudItems;
				ConceptsCollectionView = new CollectionView(cloudItems);
				UpdateMatches();
				// The hide list may have changed, so the Show/Hide All command re-queries whether
				// it is enabled.
				ShowHideAllCommand.OnCanExecuteChanged();
			}
			finally
			{
				UpdateInProcess = false;
			}
		}

		/// <summary>
		/// Empties every pane and the reader, and resets both counters. It also tells the UI to
		/// re-read the suggested-code menu, which now has no source contexts.
		/// </summary>
		private void ClearPanes()
		{
			Concepts = new ObservableCollection<ConceptViewModel>();
			CloudItems = new ObservableCollection<ConceptCloudItem>();
			ConceptsCollectionView = new CollectionView(new List<ConceptCloudItem>());
			ConceptsQuotationReaderViewModel.ContextList = new List<LocationContext>();
			MatchesForSelectedConcept = new List<IMatchesViewModel>();
			ConceptsCount = 0;
			PhraseCount = 0;
			ReaderShowsContent = false;
			OnPropertyChanged("ProposedCodingMenuItems");
		}

		/// <summary>
		/// Fresh caches for text and PDF documents are passed to CreateMatches on each call, so no
		/// document is reused between selections. A null result leaves the reader as it was.
		/// </summary>
		public void MatchesSelected(IMatchesViewModel selected)
		{
			if (selected == null)
			{
				return;
			}
			Dictionary<Guid, RENVETIX.ElsaTia.Common.Text.Analytics.Document> documents = new Dictionary<Guid, RENVETIX.ElsaTia.Common.Text.Analytics.Document>();
			Dictionary<Guid, CompactPdfDocument> pdfDocuments = new Dictionary<Guid, CompactPdfDocument>();
			List<LocationContext> matches = selected.CreateMatches(Session, documents, pdfDocuments);
			if (matches != null)
			{
				ConceptsQuotationReaderViewModel.ContextList = matches;
				// The caption shows the number of contexts, e.g. "Results: 12" for twelve matches.
				// ReaderShowsContent is false when the list is empty.
				ConceptsQuotationReaderViewModel.Caption = (UiString)string.Format((string)UiStrings.Global__Results〳Colon〵_〳0〵.UiString(), matches.Count);
				ReaderShowsContent = matches.Any();
				OnPropertyChanged("ProposedCodingMenuItems");
			}
		}

		/// <summary>
		/// After a rebuild, Concepts holds new view model instances. Each selected concept is
		/// looked up by ContextName, ignoring case under the current culture. Concepts that are no
		/// longer visible drop out, and the survivors are reselected so the phrases and treemap
		/// follow.
		/// </summary>
		private void UpdateMatches()
		{
			if (SelectedConcepts.Any() && Concepts != null)
			{
				List<ConceptViewModel> selection = new List<ConceptViewModel>();
				foreach (ConceptViewModel concept in SelectedConcepts)
				{
					ConceptViewModel match = Concepts.FirstOrDefault(c => c.ContextName.Equals(concept.ContextName, StringComparison.CurrentCultureIgnoreCase));
					if (match != null)
					{
						selection.Add(match);
					}
				}
				SelectedConcepts = selection;
				SelectConcepts(selection);
			}
		}

		private List<string> CreateTitleFragments()
		{
			List<string> titleFragments = new List<string>();
			foreach (Entity entity in FolderEntityHelper.ResolveEntities<Entity>(ScopeEntities))
			{
				titleFragments.Add(entity.Name);
			}
			return titleFragments;
		}

		/// <summary>
		/// Maps the scope type onto the memo's classification one to one. Any classification not
		/// listed falls back to Documents.
		/// </summary>
		private ScopeEntityClassification DetermineClassification()
		{
			ScopeEntityClassification classification = ScopeEntityClassification.Documents;
			switch (CurrentScopeClassification)
			{
				case ScopeClassification.Documents:
					classification = ScopeEntityClassification.Documents;
					break;
				case ScopeClassification.DocumentGroups:
					classification = ScopeEntityClassification.DocumentGroups;
					break;
				case ScopeClassification.Quotations:
					classification = ScopeEntityClassification.Quotations;
					break;
				case ScopeClassification.Codes:
					classification = ScopeEntityClassification.Codes;
					break;
			}
			return classification;
		}

		/// <summary>
		/// Stores the current view choice before deciding anything. A view is shown only when both
		/// Concepts and CloudItems have entries. Otherwise all three views are hidden and the
		/// empty-state text explains why.
		/// </summary>
		private void ShowEmptyState()
		{
			ApplicationUiSession applicationSession = Session.ApplicationUiSession;
			if (applicationSession != null)
			{
				applicationSession.SetSetting<int>(CurrentViewTypeSetting, (int)ConceptViewType);
			}
			bool hasConcepts = Concepts != null && Concepts.Any();
			bool hasCloudItems = CloudItems != null && CloudItems.Any();
			if (hasConcepts && hasCloudItems)
			{
				IsCloudVisible = ConceptViewType == ViewType.Cloud;
				IsListVisible = ConceptViewType == ViewType.List;
				IsTreemapVisible = ConceptViewType == ViewType.Treemap;
				NoConceptsDetermined = false;
				return;
			}
			IsCloudVisible = IsListVisible = IsTreemapVisible = false;
			NoConceptsDetermined = true;
			// With no scope entities the text asks the user to pick something. With entities but
			// no concepts it reports that nothing could be identified.
			if (ScopeEntities == null || !ScopeEntities.Any())
			{
				NoConceptTitle = (string)UiStrings.PDFDocumentToolbarTemplates__Concepts_〳ParenOpen〵AI〳ParenClose〵.UiString();
				NoConceptDescription = (string)UiStrings.Global__Select_an_item_on_the_left〳Period〵.UiString();
				return;
			}
			NoConceptTitle = (string)UiStrings.ConceptsControl__No_matches_found.UiString();
			NoConceptDescription = (string)UiStrings.ConceptsControlViewModel__No_concepts_could_be_identified〳Period〵.UiString();
		}

		/// <summary>
		/// Builds the match list for the given concepts. Phrases shared by several concepts are
		/// kept once, using Equals. One summary entry is built from one "All" entry per phrase, and
		/// each phrase also gets its own entry.
		/// </summary>
		private void ShowPhrases(List<ConceptViewModel> concepts)
		{
			if (concepts == null)
			{
				MatchesForSelectedConcept = new List<IMatchesViewModel>();
				return;
			}
			List<IPhraseViewModel> phrases = new List<IPhraseViewModel>();
			foreach (ConceptViewModel concept in concepts)
			{
				foreach (IPhraseViewModel phrase in concept.Phrases)
				{
					if (phrases.FirstOrDefault(p => phrase.Equals(p)) == null)
					{
						phrases.Add(phrase);
					}
				}
			}
			// An empty concept list still yields one summary entry with no parts, so the match
			// pane is never empty unless concepts is null.
			List<IMatchesViewModel> summaryMatches = new List<IMatchesViewModel>();
			List<IMatchesViewModel> allMatches = new List<IMatchesViewModel>();
			foreach (IPhraseViewModel phrase in phrases)
			{
				summaryMatches.Add(new MatchesViewModel((string)UiStrings.Global__All_1.UiString(), new List<string> { phrase.ConceptName }, phrase.Matches));
			}
			allMatches.Add(new SummaryMatchesViewModel(summaryMatches));
			foreach (IPhraseViewModel phrase in phrases)
			{
				allMatches.Add(new MatchesViewModel(phrase.ConceptName, phrase.PhraseName, phrase.PhraseName, phrase.Matches));
			}
			// Most matches first, ties ordered by display name. For example, phrases with 7, 3 and
			// 3 matches come after the summary entry if the summary's total is higher.
			MatchesForSelectedConcept = allMatches.OrderByDescending(m => m.MatchCount).ThenBy(m => m.DisplayName).ToList();
		}

		public IReadOnlyList<string> SelectedTreemapItemIDs
		{
			get { return (IReadOnlyList<string>)GetValue(SelectedTreemapItemIDsProperty); }
			set { SetValue(SelectedTreemapItemIDsProperty, value); }
		}

		/// <summary>
		/// Ignores updates that carry the same IDs. Each ID is looked up among the current cloud
		/// items by Text, and unknown IDs are skipped. The selection changes only when the treemap
		/// itself made the change, not when UpdateTreemapSelectionIds pushed it.
		/// </summary>
		private static void SelectedTreemapItemIDsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			ConceptsControlViewModel viewModel = (ConceptsControlViewModel)d;
			IReadOnlyList<string> oldIds = (IReadOnlyList<string>)e.OldValue;
			IReadOnlyList<string> newIds = (IReadOnlyList<string>)e.NewValue;
			if (!ViewModelUtilities.HasArrayChanged(oldIds, newIds))
			{
				return;
			}
			List<ConceptViewModel> selection = new List<ConceptViewModel>();
			if (newIds != null && viewModel.ConceptsCollectionView != null)
			{
				foreach (string id in newIds)
				{
					ConceptViewModel concept = viewModel.ConceptsCollectionView.Cast<ConceptCloudItem>().FirstOrDefault(item => item.Text == id)?.Concept;
					if (concept != null)
					{
						selection.Add(concept);
					}
				}
			}
			if (viewModel.ChangeSelectedItems)
			{
				viewModel.SelectedConcepts = selection;
				viewModel.ShowPhrases(selection);
			}
		}

		/// <summary>
		/// Sends the selected ContextNames to the treemap with feedback turned off; a null
		/// selection sends an empty array. The flag is restored right after, because the change
		/// callback runs synchronously inside the setter.
		/// </summary>
		private void UpdateTreemapSelectionIds()
		{
			ChangeSelectedItems = false;
			SelectedTreemapItemIDs = SelectedConcepts?.Select(m => m.ContextName.ToString()).ToArray() ?? Array.Empty<string>();
			ChangeSelectedItems = true;
		}

		public bool IsTreemapCreateContextMenu
		{
			get { return (bool)GetValue(IsTreemapCreateContextMenuProperty); }
			set { SetValue(IsTreemapCreateContextMenuProperty, value); }
		}

		/// <summary>
		/// The treemap sets this to true to ask for a menu. The menu targets the item the host
		/// reports as current, and the flag is reset at once so the next request is again a change
		/// that fires this callback.
		/// </summary>
		private static void IsTreemapCreateContextMenuPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			ConceptsControlViewModel viewModel = (ConceptsControlViewModel)d;
			if ((bool)e.NewValue)
			{
				ConceptCloudItem cloudItem = viewModel.InteractionProvideService.GetCurrentCloudItem(viewModel.ConceptsCollectionView);
				viewModel.CreateContextMenu(cloudItem).IsOpen = true;
				viewModel.IsTreemapCreateContextMenu = false;
			}
		}

		public ICollectionView ConceptsCollectionView
		{
			get { return (ICollectionView)GetValue(ConceptsCollectionViewProperty); }
			set { SetValue(ConceptsCollectionViewProperty, value); }
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises standard change notifications for plain CLR properties such as
		/// ProposedCodingMenuItems, which has no dependency property to notify bindings.
		/// </summary>
		internal virtual void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Comment editing from the reader goes to the shared commentary dialog for the given
		/// entity.
		/// </summary>
		void IQuotationReaderUserInterface.EditComment(Entity entity)
		{
			CommentaryControl.EditComment(entity, Session, UiService, true, null);
		}

		void IQuotationReaderUserInterface.Close()
		{
		}
	}
}
