//--------------------------------------------------------------------------
// <summary>
//   Interaction logic for RENVETIX.ATLASti.ApplicationModules.Tools.NationalLanguageTools.Concepts.xaml
/// </summary>
//--------------------------------------------------------------------------

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Imaging;

using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.MemoGeneration;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;
using RENVETIX.ElsaTia.Model.BusinessModel.Memos;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using static RENVETIX.ElsaTia.Model.Core.WorkUnit;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.Model.Text;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.WordCloud.Control;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.ViewModels;
using Cydavio.Api.Schema.Client.Configuration;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.Concepts
{
    /// <summary>
    /// Interaction logic for ConceptsControl.xaml
    /// </summary>
    public partial class ConceptsControl : PrimaryContentUserControl, IConceptsViewModelInteractionService, IItemWithHelp, IRemembersLastWindowPosition
    {
        /// <summary>
        /// Stores and reflects the given concept list sorting.
        /// </summary>
        public static readonly ApplicationSetting<int> OpenOptionSetting =
            new ApplicationSetting<int>(
                new IntegerSettingDefinition(
                    new Guid("{FF8179E6-FAD2-45C9-80C3-1A74AABD5438}".NlsNeutral())));
        
        /// <summary>
        /// Defines the setting key to store the Layout Views Details Settings in.
        /// </summary>
        public static readonly ProjectSetting<SimpleValueDictionary> ItemsListDetailsViewSettings =
            new UserProjectSetting<SimpleValueDictionary>(
                new SimpleValueDictionarySettingDefinition(
                    new Guid("{FC5D9C67-47C0-46F9-8E2F-8AD7A475E5C4}".NlsNeutral())));

        /// <summary>
        /// Defines the setting key to store the last window position in.
        /// </summary>
        private static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition =
            new UserProjectSetting<SimpleValueDictionary>(
                new SimpleValueDictionarySettingDefinition(
                    new Guid("{7C76FE5A-1E8F-4653-8B38-BE9DFB2083DE}".NlsNeutral())));

        /// <summary>
        /// Both fields are stored by the constructor and only used later, when
        /// OnPrimaryClientInitialize builds the view models.
        /// </summary>
        private readonly ScopeClassification Classification;
        private readonly IReadOnlyCollection<Entity> Entities;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConceptsControl"/> class.
        /// </summary>
        public ConceptsControl(ScopeClassification classification, IReadOnlyCollection<Entity> entities, ProjectUiSession session)
            : base(session)
        {
            // The fields are assigned before InitializeComponent so they are already set if
            // anything during XAML loading reaches them.
            Classification = classification;
            Entities = entities;
            InitializeComponent();
        }

        /// <summary>
        /// Called when the primary client has been attached and detached.
        /// </summary>
        /// <param name="primaryItem">The primary item.</param>
        protected override void OnPrimaryClientInitialize(PrimaryItem primaryItem)
        {
            // A null primary item means the client is being detached, so the method returns
            // without calling the base class and without building any view model.
            if (primaryItem == null)
            {
                return;
            }

            base.OnPrimaryClientInitialize(primaryItem);
            // The control passes itself as the interaction service, so the view model calls back
            // into this class for file dialogs, image exports, memo creation and the selected
            // treemap item.
            ConceptsViewModel = new ConceptsControlViewModel(Classification, this, Entities, Session, UiService);

            // The scope list gets its own copy of the entity collection, so changes it makes to
            // that list do not touch the Entities field.
            ScopeViewModel = new ScopeListControlViewModel(Classification, Session, new List<Entity>(Entities), ScopeListParentType.Concepts, UiService, true, Scope, false);
            Scope.DataContext = ScopeViewModel;

            // Links the concepts view model to the scope list and the cloud; PrimaryItem_Closed
            // undoes this with DeRegisterEvents when the primary item closes.
            ConceptsViewModel.RegisterEvents(ScopeViewModel, Cloud);
            DataContext = ConceptsViewModel;
            primaryItem.Closed += PrimaryItem_Closed;

            // Restoring the scope selection waits for Loaded because the scope list control has to
            // be in the visual tree before selection and focus can be applied.
            Loaded += ConceptsControl_Loaded;
        }

        private void ConceptsControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribes first so the restore runs only once, even if the control is loaded
            // again later, for example after being re-parented.
            Loaded -= ConceptsControl_Loaded;
            List<IEntityViewModel> checkedItems = ScopeViewModel.CheckedItems;

            // When nothing is checked, the scope list keeps its default selection and focus is not
            // moved.
            if (checkedItems.Any())
            {
                Scope.SetSelectedScopeItems(checkedItems);
                Scope.SetFocus();
            }
        }

        /// <summary>
        /// Gets the scope view model.
        /// </summary>
        /// <value>
        /// The scope view model.
        /// </value>
        public ScopeListControlViewModel ScopeViewModel { get; private set; }

        /// <summary>
        /// Gets the concepts view model.
        /// </summary>
        /// <value>
        /// The concepts view model.
        /// </value>
        public ConceptsControlViewModel ConceptsViewModel { get; private set; }

        /// <summary>
        /// Loads the concepts.
        /// </summary>
        public void LoadConcepts()
        {
            // Delegates to the view model, which rebuilds the concept list.
            ConceptsViewModel.UpdateConcepts();
        }

        /// <summary>
        /// Sets the focus to the scope list control
        /// </summary>
        internal void SetScopeListFocus()
        {
            Scope.SetFocus();
        }

        private void ConceptsSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Copies the list view's untyped SelectedItems into a typed list for the view model;
            // the typed foreach casts each item and would throw if an item were not a
            // ConceptViewModel.
            List<ConceptViewModel> conceptViewModels = new List<ConceptViewModel>();
            foreach (ConceptViewModel viewModel in ConceptListView.SelectedItems)
            {
                conceptViewModels.Add(viewModel);
            }

            ConceptsViewModel.SelectConcepts(conceptViewModels);
        }


        private void PrimaryItem_Closed(object sender, FloatableItem.CloseEventArgs e)
        {
            if (sender is PrimaryItem primaryItem)
            {
                // Removes the handler from the item that raised the event, so a closed item does
                // not keep this control alive.
                primaryItem.Closed -= PrimaryItem_Closed;
            }
            // Runs whatever the sender is, pairing the RegisterEvents call made during
            // initialization.
            ConceptsViewModel.DeRegisterEvents(ScopeViewModel, Cloud);
        }

        private void MouseRightButton_Up(object sender, MouseButtonEventArgs e)
        {
            // A new context menu is built on each right click and opened at once; marking the
            // event handled stops it from routing further to parent elements.
            ConceptsViewModel.CreateContextMenu(null).IsOpen = true;
            e.Handled = true;
        }

        private void MouseWeel_Changed(object sender, MouseWheelEventArgs e)
        {
        }

        private void Cloud_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The cloud is refreshed on every size change so its layout matches the new available
            // area.
            Cloud.Refresh();
        }

        private void CurrentRelevanceChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Changes coming from an old value of 0 are ignored, so the first assignment from 0 to
            // a starting value does not trigger a relevance update.
            if (e.OldValue == 0)
            {
                return;
            }

            // The slider value is rounded to the nearest whole number before being passed on; for
            // example 12.6 becomes 13 and 12.4 becomes 12.
            double value = (double)e.NewValue;
            ConceptsViewModel.RelevanceChanged((int)Math.Round(value));
        }

        private void NumberValidationTextBox(object sender, TextCompositionEventArgs e)
        {
            // The pattern matches any run of characters that are not digits; if the typed text
            // contains one, the input is marked handled and rejected, so "7" is accepted while "a"
            // or "-" is blocked.
            Regex regex = new Regex("[^0-9]+".NlsNeutral());
            e.Handled = regex.IsMatch(e.Text);
        }

        private void ToolbarToggleButton_Click(object sender, RoutedEventArgs e)
        {
            // Makes a toggle button behave like a radio option: a click that would uncheck it
            // checks it again, so it never ends up unchecked by a click; a null (indeterminate)
            // state is left as it is.
            ToggleButton button = (ToggleButton)sender;

            if (button.IsChecked != null)
            {
                bool buttonState = button.IsChecked.Value;

                if (!buttonState)
                {
                    button.IsChecked = true;
                }
            }
          
        }

        string IItemWithHelp.GetHelpTopic()
        {
            // Supplies the help topic identifier for the concepts view.
            return HelpIdHelper.ConceptsId;
        }

        /// <summary>
        /// Provide/install quick access commands and templates.
        /// </summary>
        protected override void InstallQuickAccess()
        {
            // The base quick access setup runs first, then the concepts-specific templates replace
            // StandardQuickAccessTemplates.
            base.InstallQuickAccess();
            StandardQuickAccessTemplates = new StandardQuickAccessTemplates(Session);
        }

        void IConceptsViewModelInteractionService.ExportCloudToBitmap()
        {
            // The suggested file name joins the project name and the localized cloud caption with
            // an underscore, for example "MyProject_<caption>".
            string filename = PromptToSaveFile(string.Format("{0}_{1}".NlsNeutral(), Session.Project.Name, UiStrings.ConceptsControlViewModel__Concepts_Cloud.UiString()), (string)UiStrings.ConceptsControlViewModel__Save_Concepts_Cloud.UiString());

            // PromptToSaveFile returns an empty string when the dialog is cancelled, which ends
            // the export here.
            if (string.IsNullOrWhiteSpace(filename))
            {
                return;
            }

            // The bitmap is rendered before the try block, so a failure while rendering is not
            // handled by the catch below.
            BitmapSource bitmapSource = Cloud.CreateBitmap();

            try
            {
                // FileMode.Create overwrites an existing file of the same name.
                using (FileStream fileStream = new FileStream(filename, FileMode.Create))
                {
                    PngBitmapEncoder encoder = new PngBitmapEncoder();
                    encoder.Frames.Add(BitmapFrame.Create(bitmapSource));
                    encoder.Save(fileStream);
                }

                // The saved image is opened only after encoding has completed without an
                // exception.
                StartExternalApplication.OpenFileOrUrl(filename, true);
            }
            catch (Exception ex)
            {
                UiString dialogTitle = UiStrings.Global__Export_Failed.UiString();
                var ifi = new ExceptionInformation
                {
                    DesiredFileOrDirectoryName = filename,
                    IsForFile = true,
                    DialogTitle = dialogTitle,
                    AccessType = AccessType.Write
                };

                // When HandleIOExceptions does not recognize and report the exception, a generic
                // export error message is shown instead.
                if (!UiService.HandleIOExceptions(ex, ifi))
                {
                    UiService.Error(UiStrings.TEMP__An_error_occurred_while_exporting_the_concepts_cloud.UiString(), dialogTitle);
                }
            }
        }

        void IConceptsViewModelInteractionService.ExportTreeMapToBitmap()
        {
            // The telemetry event is recorded before the save dialog, so it is counted even when
            // the user cancels.
            ITelemetry.TrackEvent("Feature.Export.Image.WordTreeMap", null, null);

            var fileName = PromptToSaveFile(string.Format("{0}_{1}".NlsNeutral(), Session.Project.Name, UiStrings.ConceptsControlViewModel__Concepts_Treemap.UiString()), (string)UiStrings.ConceptsControlViewModel__Save_Concepts_Treemap.UiString());

            if (string.IsNullOrWhiteSpace(fileName))
            {
                return;
            }

            // A local copy of UiService is captured by the work delegate below, which uses it to
            // report failures.
            var uiService = UiService;
            uiService.ExecuteWorkTransactionless(
                false, 
                UiStrings.ConceptsControlViewModel__Concepts_Treemap_Export.UiString(),
                UiStrings.ConceptsControlViewModel__Concepts_Treemap_Export_Completed.UiString(),
                UiStrings.ConceptsControlViewModel__Concepts_Treemap_Export_Cancelled.UiString(),
                UiStrings.ConceptsControlViewModel__Concepts_Treemap_Export_Failed.UiString(),
                _ => 
                {
                    try
                    {
                        // The image export touches the treemap control, which belongs to the UI
                        // thread, so it runs on the dispatcher at background priority. The work
                        // unit waits for the export to finish, so a failure inside it is caught by
                        // the handler below.
                        Dispatcher.Invoke(() =>
                        {
                            return tmvControl.ExportToImageAsync(fileName);
                        }, System.Windows.Threading.DispatcherPriority.Background).GetAwaiter().GetResult();

                        // Reached only after the dispatcher export has finished without throwing.
                        return WorkUnit.WorkOutcome.Success;
                    }
                    catch (Exception ex)
                    {
                        UiString dialogTitle = UiStrings.ConceptsControlViewModel__Concepts_Treemap_Export_Failed.UiString();
                        var ifi = new ExceptionInformation
                        {
                            DesiredFileOrDirectoryName = fileName,
                            IsForFile = true,
                            DialogTitle = dialogTitle,
                            AccessType = AccessType.Write
                        };


                        if (!uiService.HandleIOExceptions(ex, ifi))
                        {
                            uiService.Error(UiStrings.TEMP__An_error_occurred_while_exporting_the_concepts_treemap.UiString(), dialogTitle);
                        }

                        // The failure outcome is returned after the error has already been shown
                        // to the user.
                        return WorkUnit.WorkOutcome.Failure;
                    }
                });
        }

        void IConceptsViewModelInteractionService.CreateMemo(ScopeEntityClassification classification, List<string> titleFragments)
        {
            // capture the internal state to memo as thread-safe as possible
            List<ConceptViewModel> conceptViewModelsToToMemo = new List<ConceptViewModel>();
            ((IList)conceptViewModelsToToMemo).AddRange(ConceptListView.Items);

            // The memo data is built from every concept currently in the list view, not only the
            // selected ones.
            List<Concept> concepts = ConceptsViewModel.CreateMemoData(conceptViewModelsToToMemo);

            var source = new ConceptsMemoSource(classification, concepts, titleFragments);
            MemoType type = Session.Project.DefaultMemoType;
            // The memo contents are produced from the source through FromThreadBoundSource.
            var content = SourceBasedTextContents.FromThreadBoundSource(source);
            // The rule reads the project's memo collection through a delegate, so the collection
            // is fetched when uniqueness is checked rather than when the rule is created.
            MemoNamingRule rule = new MemoNamingRule(() => Session.Project.Memos);
            rule.Name = source.MemoTitle;
            // The unique memo name is fixed before the work runs, so the work unit always creates
            // a memo under this name.
            string memoName = rule.EnsureNameToBeUnique(true);

            Memo? memo = null;
            // The memo variable is assigned inside the work delegate and read again after
            // ExecuteWork returns; it stays null if the delegate did not get as far as creating
            // the memo.
            UiService.ExecuteWork(
                false, 
                UiStrings.Global__Create_Memo.UiString(), 
                UiStrings.Global__Create_Memo.UiString(), 
                UiStrings.ConceptsControlViewModel__Memo_Created.UiString(),
                                        workUnit =>
                    {
                        // The memo is created while acting as an administrator; the using block
                        // ends that scope as soon as the action has executed.
                        using (Session.ActingAs(SystemPrincipalKind.Admin))
                        {
                            var action = new CreateMemoAction(memoName, Session, type, content);
                            memo = action.Execute(workUnit);
                        }
                        return WorkUnit.WorkOutcome.Success;
                    });

            // The memo editor opens only when a memo was actually created.
            if (memo != null)
            {
                EditMemoService.Execute(Session, new EditMemoService.Parameters {Memo = memo, UiService = UiService, WasMouseInitiated = true} );
            }
        }

        private string PromptToSaveFile(string filename, string title)
        {
            // The dialog starts in the last folder used for reporting exports.
            var folder = LastUsedFolderUtility.GetLastUsedFolderByDomain(Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_REPORTING);

            SaveFilenNameParameters parameters = new SaveFilenNameParameters
            {
                DesiredFileName = filename, // the file name without extension
                DefaultExtension = "png".NlsNeutral(),
                FileTypeFilter = (string)UiStrings.Global__PNG_〳ParenOpen〵〳Asterisk〵〳Period〵png〳ParenClose〵_〳Asterisk〵〳Period〵png.UiString(),
                DialogTitle = title,
                DefaultDirectory = folder,
            };

            var fileName = UiService.AskForSaveFileName(parameters);

            // A cancelled dialog yields null or empty, and callers test for that to stop the
            // export.
            if (string.IsNullOrEmpty(fileName))
            {
                return string.Empty;
            }

            var directory = Path.GetDirectoryName(fileName);

            // The remembered folder is updated only when the user picked a different one; the
            // comparison ignores case, so "C:\Out" and "c:\out" count as the same folder.
            if (!folder.Equals(directory, StringComparison.InvariantCultureIgnoreCase))
            {
                LastUsedFolderUtility.SaveLastUsedFolderByDomain(Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_REPORTING, directory);
            }

            return fileName;
        }

        ConceptCloudItem IConceptsViewModelInteractionService.GetCurrentCloudItem(ICollectionView conceptsCollectionView)
        {
            // Only the first selected treemap item identifier is used; a null selection collection
            // gives a null word.
            string? word = tmvControl.SelectedItemIDs?.FirstOrDefault();
            // Returns the cloud item whose Text equals the selected treemap identifier, or null
            // when nothing is selected, the view is empty, or no item matches.
            return word != null && conceptsCollectionView.Cast<ConceptCloudItem>().Any()
                   ? conceptsCollectionView.Cast<ConceptCloudItem>().FirstOrDefault(m => m.Text == tmvControl.SelectedItemIDs.FirstOrDefault())
                   : null;
        }

        /// <summary>
        /// Window position is stored in and restored from the per-user project setting declared
        /// above.
        /// </summary>
        ProjectSetting<SimpleValueDictionary> IRemembersLastWindowPosition.Setting => LastWindowPosition;
    }
}
