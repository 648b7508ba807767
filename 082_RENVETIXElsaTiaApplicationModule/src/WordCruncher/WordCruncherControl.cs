/*
 * Hosts the word-cruncher screen: it joins a scope list of selected project entities with a
 * word-count view model and routes UI events to them. Once the primary item is initialized, a
 * scope view model is built first, then the word-cruncher view model that takes it. When the
 * control first loads, the two are linked by registering events, and closing the item deregisters
 * them. Mouse presses decide whether copy commands come from the scope list or from the word list
 * that was clicked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.ViewModels;
using RENVETIX.ElsaTia.UI.Controls.EmptyStates;
using RENVETIX.ElsaTia.UI.QuickAccess;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.BusinessModel.Entities;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher;

/// <summary>
/// Interaction logic for WordCruncherControl.xaml
/// </summary>
public partial class WordCruncherControl : PrimaryContentUserControl, IRemembersLastWindowPosition, IItemWithHelp
{
    #region Fields

    public ScopeListControlViewModel ScopeViewModel { get; private set; }

    public WordCruncherControlViewModel ViewModel { get; private set; }

    /// <summary>
    /// Classification and Entities are set only by the session constructor and stay null when the
    /// XAML-preview constructor is used.
    /// </summary>
    private readonly ScopeClassification Classification;
    private readonly List<Entity> Entities;
    /// <summary>
    /// The word list whose copy command is currently installed, so a repeated click on the same
    /// list does not re-register commands.
    /// </summary>
    private WordListView CopyWordListView;

    #endregion Fields

    #region Setting

    /// <summary>
    /// Application-wide integer setting, shared across projects, unlike the per-user, per-project
    /// window position below.
    /// </summary>
    public static readonly ApplicationSetting<int> OpenOptionSetting = new(
        new IntegerSettingDefinition(new Guid("{99260ED7-8F56-4B17-B793-78D87BA1F224}".NlsNeutral())));

    private static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition = new(
        new SimpleValueDictionarySettingDefinition(new Guid("{3711101C-F5AA-497B-BB9B-4DE7674525D5}".NlsNeutral())));

    /// <summary>
    /// Explicit interface implementation: the position store is reached only through
    /// IRemembersLastWindowPosition.
    /// </summary>
    ProjectSetting<SimpleValueDictionary> IRemembersLastWindowPosition.Setting => LastWindowPosition;

    #endregion Setting

    #region Constructos

    /// <summary>
    /// needed for XAML preview
    /// </summary>
    public WordCruncherControl()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Constructos for using wordcruncher from project
    /// </summary>
    /// <param name="classification">What is the scope classification of the selected items </param>
    /// <param name="entities">selected items for the Scope list</param>
    /// <param name="session">Session for project persistance </param>
    public WordCruncherControl(ScopeClassification classification, List<Entity> entities, ProjectUiSession session)
        : base(session)
    {
        this.Classification = classification;
        this.Entities = entities;
        InitializeComponent();
    }

    #endregion Constructors

    #region Methods

    #region IItemWithHelp

    /// <summary>
    /// Delegates to the view model, so it throws if called before a non-null primary item has
    /// initialized the control.
    /// </summary>
    public string GetHelpTopic() => this.ViewModel.GetHelpTopic();

    #endregion IItemWithHelp

    protected override void OnPrimaryClientInitialize(PrimaryItem primaryItem)
    {
        // A null item returns before the view models are created, leaving ViewModel and
        // ScopeViewModel null.
        if (primaryItem == null)
            return;

        base.OnPrimaryClientInitialize(primaryItem);

        this.ScopeViewModel = new ScopeListControlViewModel(Classification, Session, Entities, ScopeListParentType.WordCruncher, this.UiService, true,
           this.Scope, false);

        // Must follow the scope view model's creation because the word-cruncher view model
        // receives it.
        this.ViewModel = new WordCruncherControlViewModel(this.Classification, this.Entities, this.Session, this.UiService, ScopeViewModel);

        this.Scope.DataContext = this.ScopeViewModel;
        this.DataContext = this.ViewModel;

        // Linking is deferred to Loaded so it runs once the visual tree, including Scope, is
        // ready.
        Loaded += this.WordCruncherControl_Loaded;
    }

    private void WordCruncherControl_Loaded(object sender, RoutedEventArgs e)
    {
        // Unsubscribes first, so linking runs only once even if Loaded fires again after the
        // control is re-attached.
        Loaded -= this.WordCruncherControl_Loaded;

        this.ViewModel.RegisterEvents(this.ScopeViewModel);

        this.ViewModel.SetupControlWidth();

        this.Scope.SetFocus();

        var checkedItems = ScopeViewModel.CheckedItems;

        if (checkedItems.Any())
        {
            // Entities already checked in the scope list are shown as selected, so the first view
            // matches the incoming choice.
            this.Scope.SetSelectedScopeItems(checkedItems);
        }
    }

    private void PrimaryItem_Closed(object sender, FloatableItem.CloseEventArgs e)
    {
        if (sender is PrimaryItem primaryItem)
            primaryItem.Closed -= this.PrimaryItem_Closed;

        // Counterpart to RegisterEvents in the Loaded handler.
        this.ViewModel.DeRegisterEvents(this.ScopeViewModel);
    }

    protected override ICopyProvider GetCopyProvider => this.ScopeViewModel;

    private void WordCruncher_SizeChanged(object sender, SizeChangedEventArgs e) => this.ViewModel.SizeChanged(this.ActualWidth);

    private void WordWeight_Changed(object sender, RoutedPropertyChangedEventArgs<double> e)
    {
        {
            // A zero old value is treated as the slider's initial set-up, which is skipped so no
            // recount runs at start-up.
            if (e.OldValue == 0)  //To avoid recalculation on start-up.
                return;
        }

        // Rounds the slider value to a whole weight: 2.6 becomes 3, and under default rounding 2.5
        // becomes 2.
        this.ViewModel.WordWeightChanged((int)Math.Round(e.NewValue));
    }

    private void PartsOfSpeechSelectionButton_Closed(object sender, EventArgs e) => this.ViewModel.FilterPartOfSpeech();

    private void SpecialCharacters_Changed(object sender, TextChangedEventArgs e)
    {
        var textBox = (TextBox)sender;

        this.ViewModel.SpecialCharactersChanged(textBox.Text);
    }

    public void ProcessWordCount()
    {
        try
        {
            // Processing runs with IsInitializing raised, and the finally block lowers it even if
            // Process throws.
            ViewModel.IsInitializing = true;
            this.ViewModel.Process(ProcessingType.Execute);
        }
        finally
        {
            ViewModel.IsInitializing = false;
        }
    }

    protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
    {
        if (this.Session == null)
            return;

        base.OnPreviewMouseDown(e);

        if (e.OriginalSource is not UIElement originalSource)
            return;

        // A click inside the scope list switches copy to the scope view model's command, but only
        // when that is not already the provider, then returns so the word-list check is skipped.
        if (originalSource.GetParentByType(typeof(GenericListView)) is GenericListView && CopyProviderType != CutCopyPasteProviderType.ViewModel)
        {
            CopyProviderType = CutCopyPasteProviderType.ViewModel;
            Session.CutCopyPasteManager.UpdateCommands(this, new DefaultCutCopyPasteCommand(), ScopeViewModel.CopyCommand, new DefaultCutCopyPasteCommand(), new List<MenuItem>());
            return;
        }

        if (originalSource.GetParentByType(typeof(WordListView)) is WordListView wordListView)
        {
            // Commands are re-registered when the provider type changes or a different word list
            // is clicked; cut and paste stay default, with no extra menu items.
            if (CopyProviderType != CutCopyPasteProviderType.VisualDataContext || wordListView != this.CopyWordListView)
            {
                CopyProviderType = CutCopyPasteProviderType.VisualDataContext;
                this.CopyWordListView = wordListView;
                // The list is recorded even when its data context is not a WordListViewModel, in
                // which case the commands are left unchanged.
                if (wordListView.DataContext is WordListViewModel wordListViewModel)
                {
                    Session.CutCopyPasteManager.UpdateCommands(this, new DefaultCutCopyPasteCommand(), wordListViewModel.CopyCommand, new DefaultCutCopyPasteCommand(), new List<MenuItem>());
                }
            }
        }
    }

    protected override void InstallQuickAccess()
    {
        base.InstallQuickAccess();

        // Replaces the templates only after base set-up has run.
        this.StandardQuickAccessTemplates = new StandardQuickAccessTemplates(this.Session);
    }

    #endregion Methods
}
