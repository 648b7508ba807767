/*
 * Provides an editor control for a project's stop and go word lists. It shows a grouped list of
 * all lists and a data grid of the selected list's words. Selecting a list through CurrentWordList
 * rebuilds the word rows, subscribes to that list's contents and refreshes the command states.
 * Create, duplicate, import, export, delete and enable or disable operations each run as model
 * actions inside Service work calls. Changes to the project's list collection and to the selected
 * list's contents are handled later on the dispatcher, where the shown view models are reconciled
 * with the model. The constructor must create the commands before the first list is shown, and the
 * closing handler removes the list and project subscriptions the editor added.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher.StopGoLists;
using RENVETIX.ElsaTia.AsposeExporter;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Collections;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Word_Count.StopGoList;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.QuickAccess;
using UiStrings = RENVETIX.ElsaTia.I18N.UiStrings;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher
{
    /// <summary>
    /// Interaction logic for StopwordListEditor.xaml
    /// </summary>
    public partial class StopwordListEditor : PrimaryContentUserControl, IRemembersLastWindowPosition, IItemWithHelp
    {
        /// <summary>
        /// A lists of all Stop/Go lists
        /// </summary>
        public static readonly DependencyProperty WordListsProperty =
            DependencyProperty.Register("WordLists", typeof(ObservableCollection<StopGoLists.WordListViewModel>), typeof(StopwordListEditor),
                                        new PropertyMetadata(new ObservableCollection<StopGoLists.WordListViewModel>()));
        /// <summary>
        /// The currently selected stop or go list
        /// </summary>
        public static readonly DependencyProperty CurrentWordListProperty =
            DependencyProperty.Register("CurrentWordList", typeof(StopGoLists.WordListViewModel), typeof(StopwordListEditor),
                                        new PropertyMetadata(null, WordListChanged));
        /// <summary>
        /// A list of the words in the current slected stop/go list
        /// </summary>
        public static readonly DependencyProperty WordViewModelsProperty =
            DependencyProperty.Register("WordViewModels", typeof(ObservableCollection<WordViewModel>), typeof(StopwordListEditor),
                                        new PropertyMetadata(new ObservableCollection<WordViewModel>()));
        /// <summary>
        /// Bound selection of word rows. Any change re-evaluates whether DeleteWordsCommand can
        /// run; the default is an empty list until a value is assigned.
        /// </summary>
        public static readonly DependencyProperty SelectedWordViewModelsProperty =
            DependencyProperty.Register("SelectedWordViewModels", typeof(IEnumerable<WordViewModel>),
                                        typeof(StopwordListEditor), new PropertyMetadata(new List<WordViewModel>(),
                                                                                         SelectedWordViewModels_Changed));
        public static readonly DependencyProperty StopWordLanguageProperty =
            DependencyProperty.Register("StopWordLanguage", typeof(string),
                                        typeof(StopwordListEditor), new PropertyMetadata(string.Empty));
        /// <summary>
        /// Becomes true after WordListChanged finishes showing a selected list, and after the
        /// create command when a list is current. It is set to false whenever CurrentWordList
        /// becomes null.
        /// </summary>
        public static readonly DependencyProperty WordListAvailableProperty =
            DependencyProperty.Register("WordListAvailable", typeof(bool),
                                        typeof(StopwordListEditor), new PropertyMetadata(false));
        /// <summary>
        /// Mirrors whether the selected list is a stop list; it is set to false when nothing is
        /// selected.
        /// </summary>
        public static readonly DependencyProperty IsStopListSelectedProperty =
            DependencyProperty.Register("IsStopListSelected", typeof(bool),
                                        typeof(StopwordListEditor), new PropertyMetadata(false));
        /// <summary>
        /// Text of the name box. Its change callback renames the selected list when the naming rule
        /// accepts the name, except while WordListChanged is filling it in with InProppertySetting
        /// set.
        /// </summary>
        public static readonly DependencyProperty CurrentWordListNameProperty =
            DependencyProperty.Register("CurrentWordListName", typeof(string),
                                        typeof(StopwordListEditor), new PropertyMetadata(string.Empty, WordListNameChanged));

        /// <summary>
        /// Message shown for a rejected rename. It is reset to UiString.Empty on every name change
        /// that gets past the InProppertySetting guard.
        /// </summary>
        public static readonly DependencyProperty NameErrorTextProperty =
            DependencyProperty.Register("NameErrorText", typeof(UiString),
                                        typeof(StopwordListEditor), new PropertyMetadata(UiString.Empty));

        /// <summary>
        /// The command properties start as null and receive their GenericCommand instances in
        /// CreateCommands. The constructor runs CreateCommands before any list is selected because
        /// TriggerRibbonButtons calls into several of them.
        /// </summary>
        public static readonly DependencyProperty CreateNewWordListCommandProperty =
            DependencyProperty.Register("CreateNewWordListCommand", typeof(GenericCommand),
                                        typeof(StopwordListEditor), new PropertyMetadata(null));

        public static readonly DependencyProperty DuplicateWordListCommandProperty =
            DependencyProperty.Register("DuplicateWordListCommand", typeof(GenericCommand),
                                        typeof(StopwordListEditor), new PropertyMetadata(null));

        public static readonly DependencyProperty ExportWordListCommandProperty =
            DependencyProperty.Register("ExportWordListCommand", typeof(GenericCommand),
                                        typeof(StopwordListEditor), new PropertyMetadata(null));

        public static readonly DependencyProperty ImportWordListsCommandProperty =
            DependencyProperty.Register("ImportWordListsCommand", typeof(GenericCommand),
                                        typeof(StopwordListEditor), new PropertyMetadata(null));

        public static readonly DependencyProperty DeleteWordListCommandProperty =
            DependencyProperty.Register("DeleteWordListCommand", typeof(GenericCommand),
                                        typeof(StopwordListEditor), new PropertyMetadata(null));

        public static readonly DependencyProperty NewWordCommandProperty =
            DependencyProperty.Register("NewWordCommand", typeof(GenericCommand),
                                        typeof(StopwordListEditor), new PropertyMetadata(null));

        public static readonly DependencyProperty DeleteWordsCommandProperty =
            DependencyProperty.Register("DeleteWordsCommand", typeof(GenericCommand),
                                        typeof(StopwordListEditor), new PropertyMetadata(null));

        /// <summary>
        /// Grid row height. It is 26.0 only until InitializeLineSpacing copies the current theme
        /// value, and later theme changes overwrite it.
        /// </summary>
        public static readonly DependencyProperty LineHeightProperty =
            DependencyProperty.Register("LineHeight", typeof(double), typeof(StopwordListEditor), new PropertyMetadata(26.0));

        /// <summary>
        /// Row spacing taken from the color theme. It is registered without default metadata, so it
        /// holds the Thickness default until InitializeLineSpacing runs.
        /// </summary>
        public static readonly DependencyProperty LineSpacingProperty =
            DependencyProperty.Register("LineSpacing", typeof(Thickness), typeof(StopwordListEditor));

        /// <summary>
        /// UI service used for dialogs and for running model actions as work units. Only the
        /// session constructor sets it.
        /// </summary>
        private IUiService Service;
        /// <summary>
        /// Index of the last word row. Every rebuild, delete and contents sync sets it to
        /// WordViewModels.Count - 1, and AddNewRow increments it. Key handling compares the current
        /// row with it to decide when to append a row.
        /// </summary>
        private int LastRowIndex = 0;
        /// <summary>
        /// Column index at which Tab on the last row appends a new row.
        /// </summary>
        private int LastColumnIndex = 3;
        /// <summary>
        /// Set while WordListChanged writes CurrentWordListName, so the name callback does not
        /// treat that programmatic update as a rename by the user.
        /// </summary>
        private bool InProppertySetting = false;
        /// <summary>
        /// Per-project user setting holding the window position. It is exposed through
        /// IRemembersLastWindowPosition.Setting.
        /// </summary>
        private static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{3EB56E7F-F3D9-4F98-AA24-6FC6C1831BAE}")));

        /// <summary>
        /// Only builds the visual tree. No session, service, commands or lists are set up for an
        /// instance created this way.
        /// </summary>
        public StopwordListEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the editor for a session and optionally preselects a list, and the order of the
        /// steps matters. The stop word lists are checked before anything is enumerated.
        /// InitializeComponent must run before SetupWordLists, because selecting a list touches the
        /// radio buttons and the name box. CreateCommands must also come before SetupWordLists,
        /// because selection refreshes command states. ResetGroupDescriptions needs the
        /// WordListList element created by InitializeComponent.
        /// </summary>
        public StopwordListEditor(ProjectUiSession session, IUiService service, WordList list)
            : base(session)
        {
            Service = service;

            // Runs before SetupWordLists, so anything it installs is done before the project's
            // lists are read.
            UpdateStopWordLists();

            DataContext = this;

            InitializeLineSpacing();

            InitializeComponent();

            DataContext = this;

            CreateCommands();
            SetupWordLists(list);
            // Keeps WordLists in step with lists added to or removed from the project elsewhere.
            // EditorClosing removes this handler.
            Session.Project.WordLists.CollectionChanged += WordLists_CollectionChanged;

            ResetGroupDescriptions();
        }

        /// <summary>
        /// View model whose contents the editor is currently subscribed to. WordListChanged uses it
        /// to unsubscribe from the previous list before switching.
        /// </summary>
        private StopGoLists.WordListViewModel _CurrentViewModel;
        /// <summary>
        /// Naming rule over the project's lists. SetupWordLists creates it, and WordListNameChanged
        /// reuses it to validate renames.
        /// </summary>
        private WordListNamingRule WordListRule;

        /// <summary>
        /// Creates the naming rule and wraps each project list in a view model. It subscribes to
        /// each list's PropertyChanged so list type changes regroup the side list. It then
        /// publishes the lists sorted by Name and selects selectedList; a null selectedList leaves
        /// CurrentWordList as it was.
        /// </summary>
        private void SetupWordLists(WordList selectedList)
        {
            WordListRule = new WordListNamingRule(() => Session.Project.WordLists);

            var allWordLists = new ObservableCollection<StopGoLists.WordListViewModel>();

            foreach (var list in Session.Project.WordLists)
            {
                var wordListViewModel = new StopGoLists.WordListViewModel(Service, list);
                list.PropertyChanged += WordList_PropertyChanged;
                allWordLists.Add(wordListViewModel);
            }

            WordLists = new ObservableCollection<StopGoLists.WordListViewModel>(allWordLists.OrderBy(l => l.Name));
            ShowList(selectedList);
        }

        /// <summary>
        /// Only a ListType change affects grouping. Regrouping is posted to the dispatcher instead
        /// of running inside the model's notification.
        /// </summary>
        private void WordList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ListType")
            {
                Dispatcher.InvokeAsync(ResetGroupDescriptions);
            }
        }

        /// <summary>
        /// Selects the view model whose Name equals the list's name exactly. If none matches,
        /// CurrentWordList becomes null; a null list argument changes nothing.
        /// </summary>
        public void ShowList(WordList list)
        {
            if (list != null)
            {
                CurrentWordList = WordLists.FirstOrDefault(wlm => wlm.Name == list.Name);
            }
        }

        /// <summary>
        /// Hooks the editor's cleanup to the hosting item's Closed event, so the handlers on the
        /// project and its lists are released when the item closes.
        /// </summary>
        public void RegisterClose(PrimaryItem item)
        {
            item.Closed += EditorClosing;
        }

        public ObservableCollection<StopGoLists.WordListViewModel> WordLists
        {
            get { return (ObservableCollection<StopGoLists.WordListViewModel>)GetValue(WordListsProperty); }
            set { SetValue(WordListsProperty, value); }
        }

        public StopGoLists.WordListViewModel CurrentWordList
        {
            get { return (StopGoLists.WordListViewModel)GetValue(CurrentWordListProperty); }
            set { SetValue(CurrentWordListProperty, value); }
        }

        private static void WordListChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((StopwordListEditor)d).WordListChanged();
        }

        /// <summary>
        /// Rebuilds the word grid for the new selection. It first detaches from the previous list's
        /// contents. With no selection it clears the rows and name and disables the commands.
        /// Otherwise it copies the visible words, attaches to the new contents and checks the
        /// matching radio button. Setting IsChecked raises the Checked handlers, which write the
        /// same list type back to the selected list.
        /// </summary>
        private void WordListChanged()
        {
            // Keeps the rename logic out while CurrentWordListName is filled in below. The flag is
            // cleared at the end of the path where a list is selected.
            InProppertySetting = true;

            if (_CurrentViewModel != null)
                _CurrentViewModel.WordList.Contents.CollectionChanged -= Contents_CollectionChanged;

            LastRowIndex = 0;
            _CurrentViewModel = CurrentWordList;

            if (CurrentWordList == null)
            {
                WordViewModels = new ObservableCollection<WordViewModel>();
                IsStopListSelected = false;
                TriggerRibbonButtons();
                CurrentWordListName = string.Empty;
                WordListAvailable = false;
                return;
            }

            CurrentWordListName = CurrentWordList.Name;

            var activeWordsList = new ObservableCollection<WordViewModel>();
            // Only words whose IsVisible is true become rows; CurrentWordList.Words itself still
            // holds every view model.
            activeWordsList.AddRange(CurrentWordList.Words.Where(w => w.IsVisible));

            WordViewModels = activeWordsList;
            // Subscribed after the rows are built. The next call of this method removes the
            // handler again through _CurrentViewModel.
            CurrentWordList.WordList.Contents.CollectionChanged += Contents_CollectionChanged;

            if (CurrentWordList.ListType == WordListType.Stoplist)
                StopListRadioButton.IsChecked = true;
            else
                GoListRadioButton.IsChecked = true;

            // For example, five visible words give LastRowIndex 4, and an empty list gives -1.
            LastRowIndex = WordViewModels.Count - 1;
            IsStopListSelected = CurrentWordList.ListType == WordListType.Stoplist;
            TriggerRibbonButtons();

            InProppertySetting = false;
            WordListAvailable = CurrentWordList != null;
        }

        public ObservableCollection<WordViewModel> WordViewModels
        {
            get { return (ObservableCollection<WordViewModel>)GetValue(WordViewModelsProperty); }
            set { SetValue(WordViewModelsProperty, value); }
        }

        public IEnumerable<WordViewModel> SelectedWordViewModels
        {
            get { return (IEnumerable<WordViewModel>)GetValue(SelectedWordViewModelsProperty); }
            set { SetValue(SelectedWordViewModelsProperty, value); }
        }

        private static void SelectedWordViewModels_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((StopwordListEditor)d).SelectedWordViewModelsChanged();
        }

        /// <summary>
        /// Keeps the delete button in step with the bound selection, alongside
        /// DataGrid_SelectionChanged.
        /// </summary>
        private void SelectedWordViewModelsChanged()
        {
            DeleteWordsCommand.OnCanExecuteChanged();
        }

        public string StopWordLanguage
        {
            get { return (string)GetValue(StopWordLanguageProperty); }
            set { SetValue(StopWordLanguageProperty, value); }
        }

        public bool WordListAvailable
        {
            get { return (bool)GetValue(WordListAvailableProperty); }
            set { SetValue(WordListAvailableProperty, value); }
        }

        public bool IsStopListSelected
        {
            get { return (bool)GetValue(IsStopListSelectedProperty); }
            set { SetValue(IsStopListSelectedProperty, value); }
        }


        public string CurrentWordListName
        {
            get { return (string)GetValue(CurrentWordListNameProperty); }
            set { SetValue(CurrentWordListNameProperty, value); }
        }

        private static void WordListNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((StopwordListEditor)d).WordListNameChanged();
        }

        /// <summary>
        /// Applies an edited name to the selected list. An unchanged name only restores the normal
        /// border, and a name the rule accepts is written to the list. If the rule reports the name
        /// as taken, a name differing from the list's own name only in letter case is still
        /// accepted; for example, "Basic" can become "BASIC". Any other taken name turns the border
        /// red and sets the error text. Other rule errors leave the name and border as they were.
        /// </summary>
        private void WordListNameChanged()
        {
            if (InProppertySetting)
                return;

            // The rule reads the project's lists through its delegate each time it validates, so
            // lists created after SetupWordLists are included.
            WordListRule.Name = CurrentWordListName;

            NameErrorText = UiString.Empty;

            if (CurrentWordList.Name == CurrentWordListName)
            {
                NameTextBox.BorderBrush = new SolidColorBrush(Colors.DimGray);
                return;
            }

            if (WordListRule.IsNameValid() && CurrentWordList != null)
            {
                CurrentWordList.Name = CurrentWordListName;
                NameTextBox.BorderBrush = new SolidColorBrush(Colors.DimGray);
            }
            else
            {
                if (WordListRule.ErrorType == NameErrorType.Taken)
                {
                    if (CurrentWordList.Name.ToLower().Equals(CurrentWordListName.ToLower()))
                    {
                        CurrentWordList.Name = CurrentWordListName;
                        NameTextBox.BorderBrush = new SolidColorBrush(Colors.DimGray);
                    }
                    else
                    {
                        NameTextBox.BorderBrush = new SolidColorBrush(Colors.Red);
                        if (WordListRule.ErrorType == NameErrorType.Taken)
                        {
                            NameErrorText = UiStrings.Global__A_list_with_this_name_already_exists〳Period〵_Please_choose.UiString();
                        }
                        else
                        {
                            NameErrorText = UiStrings.Global__The_name_you_entered_is_invalid〳Period〵_Please_choose_another.UiString();
                        }
                    }
                }
            }
        }

        public UiString NameErrorText
        {
            get { return (UiString)GetValue(NameErrorTextProperty); }
            set { SetValue(NameErrorTextProperty, value); }
        }

        /// <summary>
        /// Create and import are built without a CanExecute delegate. The others check for a
        /// selected list, and deleting words also checks the grid selection.
        /// </summary>
        private void CreateCommands()
        {
            CreateNewWordListCommand = new GenericCommand(CreateNewWordList_Execute);
            DuplicateWordListCommand = new GenericCommand(DuplicateWordList_CanExecute, DuplicateWordList_Execute);
            ExportWordListCommand = new GenericCommand(ExportWordList_CanExecute, ExportWordList_Execute);
            ImportWordListsCommand = new GenericCommand(ImportWordLists_Execute);
            DeleteWordListCommand = new GenericCommand(DeleteWordList_CanExecute, DeleteWordList_Execute);
            NewWordCommand = new GenericCommand(NewWord_CanExecute, NewWord_Execute);
            DeleteWordsCommand = new GenericCommand(DeleteWords_CanExecute, DeleteWords_Execute);
        }

        public GenericCommand CreateNewWordListCommand
        {
            get { return (GenericCommand)GetValue(CreateNewWordListCommandProperty); }
            set { SetValue(CreateNewWordListCommandProperty, value); }
        }

        /// <summary>
        /// Shows the create dialog with a naming rule over the project's lists. On OK,
        /// CreateWordListAction runs in a work unit with the entered name, type and comment, and
        /// the new list is selected and watched for type changes. On cancel no action runs, but
        /// WordListAvailable is still refreshed from the current selection.
        /// </summary>
        private void CreateNewWordList_Execute()
        {
            var dialog = new CreateWordListDialog(new WordListNamingRule(() => Session.Project.WordLists));
            var buttonsViewModel = new ButtonsViewModel(new ButtonsConfiguration { IsModal = true, ButtonsType = MessageButtons.OkCancel, OKButtonContent = UiStrings.Global__Create.UiString(), CancelButtonContent = UiStrings.Global__Cancel.UiString() });
            var dlg = AtlasDialog.ModalDialog(dialog, UiStrings.StopwordListEditor__Create_New_List.UiString(), buttonsViewModel);

            if (Service.ShowDialog(dlg) == true)
            {
                WordList newList = null;
                // The dialog values are read into locals before the work starts, so the work
                // lambda captures plain values instead of the dialog.
                var name = dialog.WordListName;
                var type = dialog.WordListType;
                var comment = dialog.WordListComment;

                Service.ExecuteWork(false, UiStrings.Global__Create_New_Stop_or_Go_List.UiString(), UiStrings.Global__Create_New_Stop_or_Go_List.UiString(), UiStrings.StopwordListEditor__New_Stop_or_Go_List_Created.UiString(),
                                     workUnit =>
                                     {
                                         var action = new CreateWordListAction(Session, name, type, comment);

                                         newList = action.Execute(workUnit);
                                         return WorkUnit.WorkOutcome.Committed;
                                     });

                ShowList(newList);
                newList.PropertyChanged += WordList_PropertyChanged;
            }

            WordListAvailable = CurrentWordList != null;
        }

        public GenericCommand DuplicateWordListCommand
        {
            get { return (GenericCommand)GetValue(DuplicateWordListCommandProperty); }
            set { SetValue(DuplicateWordListCommandProperty, value); }
        }

        private bool DuplicateWordList_CanExecute()
        {
            return CurrentWordList != null;
        }

        /// <summary>
        /// Copies the selected list through DuplicateWordListAction. The stop or go wording for the
        /// progress texts is chosen from the list type. If the action returned a copy, the editor
        /// subscribes to it and selects it.
        /// </summary>
        private void DuplicateWordList_Execute()
        {
            if (CurrentWordList == null)
                return;

            var displayString = UiStrings.StopwordListEditor__Duplicate_Stop_List.UiString();
            var displayStringCompleted = UiStrings.StopwordListEditor__Stop_List_Duplicated.UiString();

            if (CurrentWordList.ListType == WordListType.Golist)
            {
                displayString = UiStrings.StopwordListEditor__Duplicate_Go_List.UiString();
                displayStringCompleted = UiStrings.StopwordListEditor__Go_List_Duplicated.UiString();
            }

            // The model list is captured first, so the lambda works on the list that was selected
            // when the command was invoked.
            var wl = CurrentWordList.WordList;
            WordList newList = null;
            Service.ExecuteWork(false, displayString, displayString, displayStringCompleted,
            workUnit =>
            {
                var action = new DuplicateWordListAction(Session, wl);
                newList = action.Execute(workUnit);
                return WorkUnit.WorkOutcome.Committed;
            });

            if (newList != null)
            {
                newList.PropertyChanged += WordList_PropertyChanged;
                ShowList(newList);
            }
        }

        public GenericCommand ExportWordListCommand
        {
            get { return (GenericCommand)GetValue(ExportWordListCommandProperty); }
            set { SetValue(ExportWordListCommandProperty, value); }
        }

        private bool ExportWordList_CanExecute()
        {
            return CurrentWordList != null;
        }

        /// <summary>
        /// Exports the selected list to an Excel workbook. The save dialog starts in the stop list
        /// folder and proposes a file name not yet taken there; a cancelled or empty answer ends
        /// the command. The chosen folder is remembered when it differs from the start folder. The
        /// export then runs without a transaction, and a result flagged HasError is shown through
        /// ExcelHelper.
        /// </summary>
        private void ExportWordList_Execute()
        {
            if (CurrentWordList == null)
                return;

            var dialogTitle = UiStrings.StopwordListEditor__Stop_List_Export.UiString();
            var dialogResultString = UiStrings.StopwordListEditor__Stop_List_Export_Completed.UiString();


            if (CurrentWordList.ListType == WordListType.Golist)
            {
                dialogTitle = UiStrings.StopwordListEditor__Go_List_Export.UiString();
                dialogResultString = UiStrings.StopwordListEditor__Go_List_Export_Completed.UiString();
            }

            var defaultFolder = GetStopListFolder();

            // The filter offers .xls and .xlsx together, .xlsx is the default extension, and the
            // dialog limits paths to 218 characters.
            var parameters = new SaveFilenNameParameters
            {
                DesiredFileName = CreateExportFileName(defaultFolder),
                DefaultExtension = "xlsx",
                DefaultDirectory = defaultFolder,
                MaxPathLength = 218,
                FileTypeFilter = $"{UiStrings.Global__Stop_or_Go_List_File} ({"*.xls;*.xlsx"})|{"*.xls;*.xlsx"};",
                DialogTitle = dialogTitle,
            };

            var saveFileName = UiService.AskForSaveFileName(parameters);
                        
            if(string.IsNullOrEmpty(saveFileName))
                return;

            //remember folder
            var newFolder = Path.GetDirectoryName(saveFileName);
            // The comparison ignores case, so a folder named Lists and one named LISTS count as
            // the same, and nothing is saved.
            if (!defaultFolder.Equals(newFolder, StringComparison.InvariantCultureIgnoreCase))
            {
                LastUsedFolderUtility.SaveLastUsedFolderByDomain(Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_MODELIMPORTEXPORT, newFolder);
            }

            var wordsList = CurrentWordList.WordList;

            RENVETIXExcelWriterResult result = null;
            Service.ExecuteWorkTransactionless(false, dialogTitle, dialogResultString, UiString.Null, UiString.Null,
            workUnit =>
            {
                var action = new StopGoListExportAction(Session, wordsList, saveFileName);
                result = action.Execute(workUnit);
                return WorkUnit.WorkOutcome.Committed;
            });

            // A null result, or one without errors, ends the command without further messages.
            if (result != null && result.HasError)
                ExcelHelper.ReportExportError(result, UiService);
        }

        public GenericCommand ImportWordListsCommand
        {
            get { return (GenericCommand)GetValue(ImportWordListsCommandProperty); }
            set { SetValue(ImportWordListsCommandProperty, value); }
        }

        /// <summary>
        /// Imports lists from one or more Excel or text files. A read list with a new name goes to
        /// wordListsToAdd. A list whose name exists goes to existingLists only when IsNotIdentical
        /// finds a difference, so identical lists are silently dropped. When conflicts remain, the
        /// user picks how to resolve them, and choosing to skip passes no existing lists to the
        /// import. Files that could not be read are reported at the end.
        /// </summary>
        private void ImportWordLists_Execute()
        {
            var wordListsToAdd = new List<WordListData>();
            var existingLists = new List<WordListData>();

            var startFolder = GetStopListFolder();

            var parameters = new OpenFilennameParameters
            {
                DialogTitle = UiStrings.StopwordListEditor__Stop_and_Go_Lists_Import.UiString(),
                DefaultExtension = "xlsx",
                DefaultDirectory = startFolder,
                FileTypeFilter = $"{UiStrings.Global__Stop_or_Go_List_File} ({"*.xls;*.xlsx"})|{"*.xls;*.xlsx"}|{UiStrings.StopwordListEditor__Text_file_with_stop_list} ({"*.txt"})|{"*.txt"};",
            };

            var filenames = UiService.AskForOpenFileNames(parameters);
            // With no file chosen, nothing is read, imported or remembered.
            if (filenames.Any())
            {
                //remember folder
                var newFolder = Path.GetDirectoryName(filenames.FirstOrDefault());
                if (!startFolder.Equals(newFolder, StringComparison.InvariantCultureIgnoreCase))
                {
                    LastUsedFolderUtility.SaveLastUsedFolderByDomain(Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_STOPLISTIMPORT, newFolder);
                }

                var wordListsFromExcellSheets = ReadStopGoListsHelper.ReadWordListDescriptions(filenames, out var notImported);

                foreach (var listData in wordListsFromExcellSheets)
                {
                    // Names are matched exactly and case-sensitively, so an imported "basic" does
                    // not conflict with a project list named "Basic" and is added as a new list.
                    var foundList = Session.Project.WordLists.FirstOrDefault(wl => wl.Name == listData.Name);
                    if (foundList == null)
                    {
                        wordListsToAdd.Add(listData);
                    }
                    else
                    {
                        if (IsNotIdentical(foundList, listData))
                            existingLists.Add(listData);
                    }
                }

                if (existingLists.Count > 0)
                {
                    var mergeType = AskForResolveConflict(existingLists);

                    if (mergeType == MergeWordListResolveType.SkipExisting)
                        AddWordLists(wordListsToAdd, Array.Empty<WordListData>(), mergeType);
                    else
                        AddWordLists(wordListsToAdd, existingLists, mergeType);

                }
                else
                {
                    // Without conflicts only the new lists are imported; SkipExisting is passed
                    // because there is nothing to resolve.
                    AddWordLists(wordListsToAdd, Array.Empty<WordListData>(), MergeWordListResolveType.SkipExisting);
                }

                if (notImported.Any())
                {
                    ReportNotImportedFiles(notImported);
                }
            }
        }

        public GenericCommand DeleteWordListCommand
        {
            get { return (GenericCommand)GetValue(DeleteWordListCommandProperty); }
            set { SetValue(DeleteWordListCommandProperty, value); }
        }

        private bool DeleteWordList_CanExecute()
        {
            return CurrentWordList != null;
        }

        /// <summary>
        /// Deletes the selected list through DeleteWordListAction after unsubscribing from its
        /// PropertyChanged. Setting CurrentWordList to null afterwards clears the grid and the name
        /// box. Removing the side list entry is left to UpdateWordList, which drops view models
        /// whose list is no longer in the project.
        /// </summary>
        private void DeleteWordList_Execute()
        {
            if (CurrentWordList == null)
                return;

            var displayString = UiStrings.StopwordListEditor__Delete_Stop_List.UiString();
            var displayStringCompleted = UiStrings.StopwordListEditor__Stop_List_Deleted.UiString();

            if (CurrentWordList.ListType == WordListType.Golist)
            {
                displayString = UiStrings.StopwordListEditor__Delete_Go_List.UiString();
                displayStringCompleted = UiStrings.StopwordListEditor__Go_List_Deleted.UiString();
            }

            var wl = CurrentWordList.WordList;
            wl.PropertyChanged -= WordList_PropertyChanged;
            Service.ExecuteWork(false, displayString, displayString, displayStringCompleted,
                workUnit =>
                {
                    var action = new DeleteWordListAction(Session, wl);
                    action.Execute(workUnit);
                    return WorkUnit.WorkOutcome.Committed;
                });

            CurrentWordList = null;
        }

        public GenericCommand NewWordCommand
        {
            get { return (GenericCommand)GetValue(NewWordCommandProperty); }
            set { SetValue(NewWordCommandProperty, value); }
        }

        private bool NewWord_CanExecute()
        {
            return CurrentWordList != null;
        }

        /// <summary>
        /// Appends an empty row to the Words grid and opens it for editing, provided a list is
        /// selected.
        /// </summary>
        private void NewWord_Execute()
        {
            AddNewRow(Words);
        }

        public GenericCommand DeleteWordsCommand
        {
            get { return (GenericCommand)GetValue(DeleteWordsCommandProperty); }
            set { SetValue(DeleteWordsCommandProperty, value); }
        }

        /// <summary>
        /// Reads the grid's own SelectedItems, so it is true only while at least one row is
        /// selected in a selected list.
        /// </summary>
        private bool DeleteWords_CanExecute()
        {
            return CurrentWordList != null && Words.SelectedItems.Count > 0;
        }

        /// <summary>
        /// Deletes the selected rows. The selection is copied first because removing rows changes
        /// Words.SelectedItems. The model words are deleted in one DeleteWordsAction. The same view
        /// models are then removed from the list's Words and from the grid rows, and LastRowIndex
        /// is recomputed; with three rows and two deleted it becomes 0.
        /// </summary>
        private void DeleteWords_Execute()
        {
            if (CurrentWordList == null)
                return;

            var selectedItemsList = new List<WordViewModel>();
            selectedItemsList.AddRange(Words.SelectedItems);
            var words = selectedItemsList.Select(wvm => wvm.Word).ToList();

            if (selectedItemsList.Count > 0)
            {
                var wordsList = CurrentWordList.WordList;

                Service.ExecuteWork(false, UiStrings.Global__Delete_Selected_Words.UiString(), UiStrings.Global__Delete_Selected_Words.UiString(), UiStrings.StopwordListEditor__Selected_Words_Deleted.UiString(),
                                     workUnit =>
                                     {
                                         var action = new DeleteWordsAction(Session, wordsList, words);
                                         action.Execute(workUnit);
                                         return WorkUnit.WorkOutcome.Committed;
                                     });
            }

            CurrentWordList.Words.RemoveRange(selectedItemsList);
            WordViewModels.RemoveRange(selectedItemsList);
            LastRowIndex = WordViewModels.Count - 1;
        }

        /// <summary>
        /// A single click starts editing the clicked cell. With Shift or Ctrl held, the click is
        /// left to the grid's own multi-selection handling.
        /// </summary>
        private void DataGridCell_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!(sender is DataGridCell dataGridCell))
                return;

            if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift) || Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                return;

            EditCell(dataGridCell, e);
        }

        /// <summary>
        /// Keyboard handling for the word grid; pressed keys are read with Keyboard.IsKeyDown
        /// rather than from the event. Space with several rows selected enables or disables all of
        /// them through EnableDisableWords. With one row selected, Space in column 0 toggles
        /// IsEnabled and in column 2 toggles IsRegularExpression, and the key is marked handled. On
        /// the last row, Tab in column LastColumnIndex, or Ctrl with Enter or Down, appends a new
        /// row.
        /// </summary>
        private void DataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            var dataGrid = (DataGrid)sender;
            var columnIndex = dataGrid.Columns.IndexOf(dataGrid.CurrentColumn);
            var rowIndex = dataGrid.Items.IndexOf(dataGrid.CurrentItem);

            if (Keyboard.IsKeyDown(Key.Space))
            {
                if (Words.SelectedItems.Count > 1)
                {
                    EnableDisableWords();
                }
                else
                {
                    if (columnIndex == 0 || columnIndex == 2)
                    {
                        if (dataGrid.SelectedItem is WordViewModel item)
                        {
                            if (columnIndex == 0)
                            {
                                item.IsEnabled = !item.IsEnabled;
                            }
                            else
                            {
                                item.IsRegularExpression = !item.IsRegularExpression;
                            }
                        }

                        e.Handled = true;
                    }
                }
            }
            else
            {
                //last row
                if (rowIndex == LastRowIndex)
                {
                    if (Keyboard.IsKeyDown(Key.Tab) && columnIndex == LastColumnIndex)
                        AddNewRow(dataGrid);

                    if (Keyboard.IsKeyDown(Key.Enter) || Keyboard.IsKeyDown(Key.Down))
                    {
                        if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                            AddNewRow(dataGrid);
                    }
                }
            }
        }

        /// <summary>
        /// Writes Stoplist to the selected list when its radio button becomes checked. It also runs
        /// when WordListChanged checks the button, and then writes back the value the list already
        /// has.
        /// </summary>
        private void StopListChecked(object sender, RoutedEventArgs e)
        {
            if (sender is RadioButton saybutton)
            {
                if (saybutton.IsChecked.GetValueOrDefault() && CurrentWordList != null)
                {
                    CurrentWordList.ListType = WordListType.Stoplist;
                }
            }
        }

        /// <summary>
        /// Counterpart for go lists, writing Golist under the same conditions.
        /// </summary>
        private void GoListChecked(object sender, RoutedEventArgs e)
        {
            if (sender is RadioButton saybutton)
            {
                if (saybutton.IsChecked.GetValueOrDefault() && CurrentWordList != null)
                {
                    CurrentWordList.ListType = WordListType.Golist;
                }
            }
        }

        /// <summary>
        /// Clears each list view model's bindings and removes the handlers added in SetupWordLists
        /// and the constructor, so the project and its lists stop referencing this editor.
        /// </summary>
        private void EditorClosing(object sender, FloatableItem.CloseEventArgs e)
        {
            foreach (var viewModel in WordLists)
            {
                viewModel.ClearBindings();
                viewModel.WordList.PropertyChanged -= WordList_PropertyChanged;
            }

            Session.Project.WordLists.CollectionChanged -= WordLists_CollectionChanged;
        }

        /// <summary>
        /// Asks how to treat imported lists whose names already exist. The names are listed one per
        /// line with a five-space indent, and Trim then strips the first line's indent and the
        /// trailing newline. The task dialog result maps to a resolve type in the order the options
        /// are listed. 1 or no result skips, 2 adds with a new name, 3 overrides, and any other
        /// value, such as 4, merges.
        /// </summary>
        private MergeWordListResolveType AskForResolveConflict(List<WordListData> wordLists)
        {
            string existingWordFilesFilenamesString = string.Empty;
            if (wordLists.Count == 1)
            {
                existingWordFilesFilenamesString = "     " + wordLists.First().Name;
            }
            else
            {
                using var writer = new StringWriter();
                foreach (var filename in wordLists)
                {
                    writer.Write("     ");
                    writer.WriteLine(filename.Name);
                }
                existingWordFilesFilenamesString = writer.ToString().Trim();
            }

            var mainInstructionText = UiStrings.StopwordListEditor__Stop_or_go_list_already_exists.UiString();
            var contentText = (UiString)string.Format(UiStrings.StopwordListEditor__The_stop_or_go_list〳Colon〵〳Newline〵〳0〵〳Newline〵already_exists_in_the_project, existingWordFilesFilenamesString);
            var instructionText = UiStrings.StopwordListEditor__Specify_operations_for_the_stop_or_go_lists.UiString();
            var doNotImportLists = UiStrings.StopwordListEditor__Do_not_import_lists.UiString();
            var addWithNewName = UiStrings.StopwordListEditor__Add_with_new_name.UiString();
            var overrideExisting = UiStrings.StopwordListEditor__Override_existing_lists.UiString();
            var mergeExisting = UiStrings.StopwordListEditor__Merge_list_contents.UiString();

            int? result = UiService.ShowTaskDialog(mainInstructionText, contentText, instructionText,
                                    new List<UiString>
                                    {
                                        doNotImportLists,
                                        addWithNewName,
                                        overrideExisting,
                                        mergeExisting,
                                    }, 350);

            if (!result.HasValue || result.GetValueOrDefault() == 1)
                return MergeWordListResolveType.SkipExisting;

            if(result.GetValueOrDefault() == 2)
                return MergeWordListResolveType.AddWithNewName;

            if(result.GetValueOrDefault() == 3)
                return MergeWordListResolveType.OverrideExisting;

            return MergeWordListResolveType.MergeContents;
        }

        /// <summary>
        /// Refreshes the delete-words command on every grid selection change, since its CanExecute
        /// reads Words.SelectedItems.
        /// </summary>
        private void DataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            DeleteWordsCommand.OnCanExecuteChanged();
        }

        /// <summary>
        /// Copies the theme's line spacing and height and follows later changes.
        /// PropertyChangedEventManager subscribes weakly, so these handlers do not make the theme
        /// keep the editor alive.
        /// </summary>
        public void InitializeLineSpacing()
        {
            var colorTheme = ColorThemeManager.Current;
            LineSpacing = colorTheme.LineSpacing;
            LineHeight = colorTheme.LineHeight;

            PropertyChangedEventManager.AddHandler(colorTheme, LineHeightChanged, "LineHeight");
            PropertyChangedEventManager.AddHandler(colorTheme, LineSpacingChanged, "LineSpacing");
        }

        private void LineSpacingChanged(object sender, PropertyChangedEventArgs e)
        {
            LineSpacing = ColorThemeManager.Current.LineSpacing;
        }

        private void LineHeightChanged(object sender, PropertyChangedEventArgs e)
        {
            LineHeight = ColorThemeManager.Current.LineHeight;
        }

        public double LineHeight
        {
            get => (double)GetValue(LineHeightProperty);
            set => SetValue(LineHeightProperty, value);
        }

        public Thickness LineSpacing
        {
            get => (Thickness)GetValue(LineSpacingProperty);
            set => SetValue(LineSpacingProperty, value);
        }


        #region EventHandlers
        /// <summary>
        /// Project list changes are handled later on the dispatcher, where UpdateWordList
        /// reconciles the view models.
        /// </summary>
        private void WordLists_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            Dispatcher.InvokeAsync(UpdateWordList);
        }

        /// <summary>
        /// Reconciles WordLists with the project's lists. View models whose list is gone are
        /// removed, and lists without a view model get a new one appended at the end, not in sorted
        /// position. Grouping by ListType is then reapplied. Matching uses WrappsWordList, and the
        /// project's lists are copied first so both scans work on one snapshot.
        /// </summary>
        private void UpdateWordList()
        {
            var wordListInproject = new List<WordList>();
            wordListInproject.AddRange(Session.Project.WordLists);

            var removeWordLists = new List<StopGoLists.WordListViewModel>();

            var addWordLists = new List<WordList>();

            foreach (var model in WordLists)
            {
                if (!wordListInproject.Any(wl => model.WrappsWordList(wl)))
                {
                    removeWordLists.Add(model);
                }
            }

            foreach (var wordList in wordListInproject)
            {
                if (!WordLists.Any(wl => wl.WrappsWordList(wordList)))
                {
                    addWordLists.Add(wordList);
                }
            }

            foreach (var wordListViewModel in removeWordLists)
            {
                WordLists.Remove(wordListViewModel);
            }

            foreach (var wordList in addWordLists)
            {
                WordLists.Add(new StopGoLists.WordListViewModel(Service, wordList));
            }

            ResetGroupDescriptions();
        }

        /// <summary>
        /// Contents changes of the shown list are queued on the dispatcher and handled by the
        /// parameterless overload.
        /// </summary>
        private void Contents_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            Dispatcher.InvokeAsync(Contents_CollectionChanged);
        }

        /// <summary>
        /// Brings the rows in line with the selected list's contents. Each word not wrapped by any
        /// row gets a new view model, which is added both to the grid rows and to
        /// CurrentWordList.Words. Rows whose Word is no longer in the contents are removed from the
        /// grid rows. Rows with a null Word, such as the blank rows from AddNewRow, are kept. Each
        /// check scans the other collection, so the cost grows with rows times words.
        /// </summary>
        private void Contents_CollectionChanged()
        {
            if (CurrentWordList == null)
                return;

            //calculate number of rows to avoid UI delay on Command Execution
            var wordList = CurrentWordList.WordList;

            var contentWords = new List<Word>();
            contentWords.AddRange(wordList.Contents);

            var newWords = new List<Word>();
            var removeWords = new List<WordViewModel>();

            //words not in viewModel
            foreach (var word in contentWords)
            {
                if (!WordViewModels.Any(wvm => wvm.Word == word))
                {
                    newWords.Add(word);
                }
            }

            //not in words
            foreach (var model in WordViewModels)
            {
                if (model.Word != null && !contentWords.Any(w => w == model.Word))
                {
                    removeWords.Add(model);
                }
            }

            WordViewModels.RemoveRange(removeWords);

            foreach (var word in newWords)
            {
                var wvm = new WordViewModel(Service, CurrentWordList, word);
                WordViewModels.Add(wvm);
                CurrentWordList.Words.Add(wvm);
            }

            LastRowIndex = WordViewModels.Count - 1;
        }

        /// <summary>
        /// Enables the selected words in the model through one EnableDisableWordsAction, then calls
        /// SetEnabled on each selected row so the grid shows the new state. Rows without a Word are
        /// left out of the action by GetWordList but still get SetEnabled.
        /// </summary>
        private void EnableSelectedWords(object sender, RoutedEventArgs e)
        {
            if (CurrentWordList == null)
                return;

            var selectedItemsList = new List<WordViewModel>();
            selectedItemsList.AddRange(Words.SelectedItems);

            var words = GetWordList(selectedItemsList);

            EnableDisableWords(words, true);
            foreach (var wordViewModel in selectedItemsList)
            {
                wordViewModel.SetEnabled(true);
            }
        }

        /// <summary>
        /// Same steps as EnableSelectedWords, with false.
        /// </summary>
        private void DisableSelectedWords(object sender, RoutedEventArgs e)
        {
            if (CurrentWordList == null)
                return;

            var selectedItemsList = new List<WordViewModel>();
            selectedItemsList.AddRange(Words.SelectedItems);

            var words = GetWordList(selectedItemsList);

            EnableDisableWords(words, false);
            foreach (var wordViewModel in selectedItemsList)
            {
                wordViewModel.SetEnabled(false);
            }
        }

        /// <summary>
        /// Enables every word in the model list, including words without a visible row, then
        /// updates each shown row.
        /// </summary>
        private void EnableAllWords(object sender, RoutedEventArgs e)
        {
            if (CurrentWordList == null)
                return;

            var words = CurrentWordList.WordList.Contents.ToList();
            EnableDisableWords(words, true);
            foreach (var wordViewModel in WordViewModels)
            {
                wordViewModel.SetEnabled(true);
            }
        }

        /// <summary>
        /// Disable counterpart of EnableAllWords.
        /// </summary>
        private void DisableAllWords(object sender, RoutedEventArgs e)
        {
            if (CurrentWordList == null)
                return;

            var words = CurrentWordList.WordList.Contents.ToList();
            EnableDisableWords(words, false);
            foreach (var wordViewModel in WordViewModels)
            {
                wordViewModel.SetEnabled(false);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Runs StopGoListImportAction in one work unit. addData holds lists with new names,
        /// additionalData holds the conflicting lists, and resolve says how those are applied.
        /// </summary>
        private void AddWordLists(IReadOnlyCollection<WordListData> addData, IReadOnlyCollection<WordListData> additionalData, MergeWordListResolveType resolve)
        {
            Service.ExecuteWork(false, UiStrings.StopwordListEditor__Stop_and_Go_Lists_Import.UiString(), UiStrings.StopwordListEditor__Stop_and_Go_Lists_Import.UiString(), UiStrings.StopwordListEditor__Stop_and_Go_Lists_Imported.UiString(),
                                 workUnit =>
                                 {
                                     var action = new StopGoListImportAction(Session, addData, additionalData, resolve);
                                     action.Execute(workUnit);
                                     return WorkUnit.WorkOutcome.Committed;
                                 });
        }

        /// <summary>
        /// Reports whether an imported list differs from the project list with the same name. List
        /// type, comment and word count are compared first. Then each imported word is looked up by
        /// exact Text and compared on enabled flag, regular expression flag and comment. Word order
        /// is not compared, so the same words in reverse order count as identical.
        /// </summary>
        private bool IsNotIdentical(WordList foundList, WordListData listData)
        {
            if (foundList.ListType != listData.ListType || foundList.Comment != listData.Comment)
            {
                return true;
            }

            if (foundList.Contents.Count != listData.Words.Count)
            {
                return true;
            }

            foreach (var wordData in listData.Words)
            {
                // Takes the first project word with this text; a missing text means the lists
                // differ.
                var foundWord = foundList.Contents.FirstOrDefault(w => w.Text == wordData.Text);
                if (foundWord == null)
                {
                    return true;
                }
                if (wordData.IsEnabled != foundWord.IsEnabled || wordData.IsRegex != foundWord.IsRegularExpression || wordData.Comment != foundWord.Comment)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the last folder used for stop list import. When none is stored, it falls back to
        /// the Stopwords folder under the user documents folder if that folder exists. A failure to
        /// resolve the documents folder is ignored, so the result can still be empty.
        /// </summary>
        private string GetStopListFolder()
        {
            var startFolder = LastUsedFolderUtility.GetLastUsedFolder(Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_STOPLISTIMPORT, false);

            if (string.IsNullOrEmpty(startFolder))
            {
                try
                {
                    var path = FolderManager.Current.SpecialFolderATLASUserDocuments();
                    path = Path.Combine(path, "Stopwords");
                    if (Directory.Exists(path))
                    {
                        startFolder = path;
                    }
                }
                catch (Exception)
                {
                    // ignore if Documents folder can't be retrieved
                }
            }

            return startFolder;
        }

        /// <summary>
        /// Runs the base setup first, then replaces the quick access templates with the standard
        /// set for this session.
        /// </summary>
        protected override void InstallQuickAccess()
        {
            base.InstallQuickAccess();
            StandardQuickAccessTemplates = new StandardQuickAccessTemplates(Session);
        }

        #endregion

        #region IItemWithHelp Members

        public string GetHelpTopic()
        {
            return HelpIdHelper.StopListId;
        }

        #endregion

        #region Private Helpers

        /// <summary>
        /// Puts a clicked cell into edit mode. Read-only cells and cells already editing are
        /// ignored. The cell is focused before BeginEdit receives the mouse event. The empty Invoke
        /// at Background priority returns only after queued dispatcher work of higher priority has
        /// run.
        /// </summary>
        private void EditCell(DataGridCell cell, RoutedEventArgs e)
        {
            if (cell == null || cell.IsEditing || cell.IsReadOnly)
                return;

            if (!cell.IsFocused)
            {
                cell.Focus();
            }
            Words.BeginEdit(e);

            cell.Dispatcher.Invoke(DispatcherPriority.Background, new Action(delegate
            {
            }));
        }

        /// <summary>
        /// Adds an empty word row to the selected list and to the grid and advances LastRowIndex,
        /// for example from 4 to 5. Focusing is deferred to Background priority so the grid can
        /// generate the new row first. It then makes the new row's second column by display order
        /// current and starts editing.
        /// </summary>
        private void AddNewRow(DataGrid dataGrid)
        {
            if (CurrentWordList == null)
                return;

            var model = new WordViewModel(Service, CurrentWordList);
            CurrentWordList.Words.Add(model);
            WordViewModels.Add(model);
            LastRowIndex++;

            dataGrid.ScrollIntoView(model);

            Dispatcher.InvokeAsync(() =>
            {
                var columns = dataGrid.Columns.OrderBy(c => c.DisplayIndex).ToArray();
                dataGrid.CurrentCell = new DataGridCellInfo(dataGrid.Items[LastRowIndex], columns[1]);
                dataGrid.BeginEdit();
            }, DispatcherPriority.Background);
        }

        /// <summary>
        /// A true result from CheckStopWordLists ends the check. Otherwise missing lists are
        /// installed only when StopwordListsNeedToBeCopied reports true.
        /// </summary>
        private void UpdateStopWordLists()
        {
            var checker = new StopWordListUpdater();

            if (checker.CheckStopWordLists(Session))
                return;

            if (checker.StopwordListsNeedToBeCopied())
            {
                checker.CheckIfWordsListsArePresentAndInstallMissing();
            }
        }

        /// <summary>
        /// Runs EnableDisableWordsAction for the given model words in one work unit, with progress
        /// texts chosen by direction. Callers update the row view models afterwards.
        /// </summary>
        private void EnableDisableWords(List<Word> words, bool isEnabled)
        {
            var displayString = UiStrings.StopwordListEditor__Disable_Words.UiString();
            var displayStringCompleted = UiStrings.StopwordListEditor__Words_Disabled.UiString();

            if (isEnabled)
            {
                displayString = UiStrings.StopwordListEditor__Enable_Words.UiString();
                displayStringCompleted = UiStrings.StopwordListEditor__Words_Enabled.UiString();
            }

            Service.ExecuteWork(false, displayString, displayString, displayStringCompleted,
                                 workUnit =>
                                 {
                                     var action = new EnableDisableWordsAction(Session, words, isEnabled);
                                     action.Execute(workUnit);
                                     return WorkUnit.WorkOutcome.Committed;
                                 });
        }

        /// <summary>
        /// Sets all selected rows to one common state, the opposite of the first selected row. If
        /// the first row is enabled, every selected row is disabled, including rows that were
        /// already disabled.
        /// </summary>
        private void EnableDisableWords()
        {
            var selectedItemsList = new List<WordViewModel>();

            selectedItemsList.AddRange(Words.SelectedItems);

            var listItem = selectedItemsList.FirstOrDefault();
            if (listItem == null)
                return;

            var newStateIsEnable = !listItem.IsEnabled;

            var words = GetWordList(selectedItemsList);

            EnableDisableWords(words, newStateIsEnable);

            foreach (var wordViewModel in selectedItemsList)
            {
                wordViewModel.SetEnabled(newStateIsEnable);
            }
        }

        /// <summary>
        /// Re-evaluates the commands whose availability depends on CurrentWordList.
        /// DeleteWordsCommand is refreshed by selection changes instead.
        /// </summary>
        private void TriggerRibbonButtons()
        {
            DeleteWordListCommand.OnCanExecuteChanged();
            DuplicateWordListCommand.OnCanExecuteChanged();
            ExportWordListCommand.OnCanExecuteChanged();
            NewWordCommand.OnCanExecuteChanged();
        }

        /// <summary>
        /// Clearing and re-adding the ListType grouping makes the side list regroup items whose
        /// type changed, since a plain collection view does not regroup on property changes.
        /// </summary>
        private void ResetGroupDescriptions()
        {
            var view = (CollectionView)CollectionViewSource.GetDefaultView(WordListList.ItemsSource);
            view.GroupDescriptions.Clear();

            //add grouping again
            var groupDescription = new PropertyGroupDescription("ListType");
            view.GroupDescriptions.Add(groupDescription);
        }

        /// <summary>
        /// Proposes an export file name, based on the list name, that does not yet exist in the
        /// folder. The name is passed to TruncateAtWord with 240 minus the folder length, for
        /// example 200 for a 40-character folder. If Basic.xlsx exists, Basic (2).xlsx is tried
        /// next, then Basic (3).xlsx, and so on. Only the file name is returned, not the full path.
        /// </summary>
        private string CreateExportFileName(string defaultFolder)
        {
            var maxPathLength = 240 - defaultFolder.Length;
            var name = CurrentWordList.Name.TruncateAtWord(maxPathLength);

            var fileName = name + ".xlsx";
            var targetFile = Path.Combine(defaultFolder, fileName);

            var count = 2;
            while (File.Exists(targetFile))
            {
                fileName = $"{name} ({count}).xlsx";
                targetFile = Path.Combine(defaultFolder, fileName);
                count++;
            }

            return fileName;
        }

        /// <summary>
        /// Maps rows to their model words, leaving out rows that have no Word yet.
        /// </summary>
        private List<Word> GetWordList(List<WordViewModel> models)
        {
            return models.Where(m => m.Word != null).Select(w => w.Word).ToList();
        }

        /// <summary>
        /// Tells the user which files were not imported. Paths are reduced to file names, and empty
        /// results are dropped. Exactly one name uses the single-file message; any other count uses
        /// a header, a blank line and one indented name per line.
        /// </summary>
        private void ReportNotImportedFiles(IReadOnlyCollection<string> notImported)
        {
            var caption = UiStrings.StopwordListEditor__Stop_Go_List_cannot_be_imported.UiString();

            var filenames = notImported.Select(s => GetFileName(s)).Where(s => !string.IsNullOrEmpty(s)).ToArray();

            UiString message = UiString.Empty;

            if (filenames.Length == 1)
            {
                message = (UiString)string.Format(UiStrings.StopwordListEditor__The_file_〳QuotOpen〵〳0〵〳QuotClose〵_cannot_be_imported_as_it_does, filenames.First());
            }
            else
            {
                var sw = new StringWriter();
                sw.WriteLine((string)UiStrings.StopwordListEditor__The_following_files_cannot_be_imported_as_they_do.UiString());
                sw.WriteLine(" ");

                foreach (var filename in filenames)
                {                    
                    sw.Write("   ");
                    sw.WriteLine(filename);
                }

                message = (UiString)sw.ToString().Trim();
            }

            UiService.Inform(message, caption);
        }

        /// <summary>
        /// FileInfo throws for malformed paths. Such paths yield an empty string, which
        /// ReportNotImportedFiles filters out.
        /// </summary>
        private string GetFileName(string path)
        {
            try
            {
                var fileInfofile = new FileInfo(path);
                return fileInfofile.Name;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        #endregion
        /// <summary>
        /// Explicit interface member that gives the host the per-project window position setting.
        /// </summary>
        ProjectSetting<SimpleValueDictionary> IRemembersLastWindowPosition.Setting => LastWindowPosition;
    }
}
