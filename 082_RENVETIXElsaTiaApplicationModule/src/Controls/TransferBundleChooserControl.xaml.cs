/*
 * Lets the user pick a transfer bundle file, opens it as a TransferBundleProject and checks
 * whether it can be imported under a chosen project name. The picker handlers (bundle file, linked
 * folder, missing content folder or single missing file) update state and then call Validate.
 * Validate reloads or reuses the project, resolves or reports absent and linkable document
 * content, and sets an error text that drives IsComplete. ValidateMaintainanceState runs last, and
 * again whenever the name, the overwrite flag or the name checker changes, to add the project-name
 * and name-clash checks. The control owns the current project and disposes it when it is replaced,
 * until HandOverBundleProjectInfo passes it to the caller.
 */
using Microsoft.Win32;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.TransferBundle;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;
using RENVETIX.ElsaTia.ProjectTransfer.TransferBundleArchive;
using RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Import.ModelProcessing;
using RENVETIX.ElsaTia.TransferBundle;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.FileSystemDialogs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls
{
    /// <summary>
    /// Interaction logic for TransferBundleChooserControl.xaml
    /// </summary>
    public partial class TransferBundleChooserControl : UserControl, INotifyPropertyChanged
    {
        #region DependencyProperties

        /// <summary>
        /// Read-only to outsiders because its setter is private. SetErrorText sets it to true
        /// exactly when the error text is empty. ValidateMaintainanceState can then lower it to the
        /// value of OverwriteExistingProject.
        /// </summary>
        public static readonly DependencyProperty IsCompleteProperty =
            DependencyProperty.Register("IsComplete", typeof(bool), typeof(TransferBundleChooserControl),
            new PropertyMetadata(false));

        /// <summary>
        /// The change callback rebuilds UnresolvedContentIssueDescription. The callback only fires
        /// when the value actually changes, so while the count stays at the default 0 the
        /// description keeps its null default.
        /// </summary>
        public static readonly DependencyProperty AmountOfUnresolvedContentIssuesProperty =
            DependencyProperty.Register("AmountOfUnresolvedContentIssues", typeof(int), typeof(TransferBundleChooserControl),
            new PropertyMetadata(0, OnAmountOfUnresolvedContentIssuesChanged));

        public static readonly DependencyProperty UnresolvedContentIssueDescriptionProperty =
            DependencyProperty.Register("UnresolvedContentIssueDescription", typeof(string), typeof(TransferBundleChooserControl),
            new PropertyMetadata(null));

        /// <summary>
        /// Every change to the name re-runs ValidateMaintainanceState, so the name and clash checks
        /// follow the entered text.
        /// </summary>
        public static readonly DependencyProperty DesiredProjectNameProperty =
            DependencyProperty.Register("DesiredProjectName", typeof(string), typeof(TransferBundleChooserControl),
            new PropertyMetadata(null, OnDesiredProjectNameChanged));

        /// <summary>
        /// Replaced with a new collection on each successful validation rather than cleared, so
        /// bindings receive a fresh instance each time.
        /// </summary>
        public static readonly DependencyProperty MissingContentEntriesProperty =
            DependencyProperty.Register("MissingContentEntries", typeof(System.Collections.ObjectModel.ObservableCollection<MissingContentEntryViewModel>), typeof(TransferBundleChooserControl),
            new PropertyMetadata(null));

        /// <summary>
        /// Toggling this re-runs ValidateMaintainanceState. When the name clashes, this value
        /// becomes IsComplete.
        /// </summary>
        public static readonly DependencyProperty OverwriteExistingProjectProperty =
            DependencyProperty.Register("OverwriteExistingProject", typeof(bool), typeof(TransferBundleChooserControl),
            new PropertyMetadata(false, OnOverwriteExistingProjectChanged));

        #endregion

        #region Fields

        /// <summary>
        /// Path of the chosen bundle file, set by SetFilename and by the bundle dialog and read by
        /// Validate. Assigning the field directly does not revalidate.
        /// </summary>
        public string TransferBundlePath;

        #endregion

        #region Members

        /// <summary>
        /// Maps a Windows Forms dialog result to the nullable bool convention of WPF dialogs: OK
        /// and Yes give true, No gives false, and every other result (Cancel, Abort, None, and so
        /// on) gives null.
        /// </summary>
        private static bool? TranslateResult(System.Windows.Forms.DialogResult result)
        {
            switch (result)
            {
                case System.Windows.Forms.DialogResult.OK:
                case System.Windows.Forms.DialogResult.Yes:
                    return true;

                case System.Windows.Forms.DialogResult.No:
                    return false;

                default:
                    return null;
            }
        }

        /// <summary>
        /// Backing field of BundleProjectInfo. HandOverBundleProjectInfo and
        /// ReleaseBundleProjectInfo write it directly, so that they skip the setter's
        /// dispose-and-notify logic.
        /// </summary>
        private TransferBundleProject _BundleProjectInfo;

        #endregion

        #region Methods

        /// <summary>
        /// Opens the bundle file dialog exactly as the button does. The event arguments are null
        /// because the handler does not read them.
        /// </summary>
        internal void BrowseBundlePath()
        {
            ButtonPickTransferBundle_Click(this, null);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Asked by ValidateMaintainanceState whether the desired name is already taken for the
        /// given project. Assigning a new checker revalidates at once.
        /// </summary>
        public Func<TransferBundleProject, string, bool> NameChecker
        {
            get { return _NameChecker; }
            set
            {
                _NameChecker = value;
                ValidateMaintainanceState();
            }
        }

        public RENVETIX.ElsaTia.UI.ApplicationUiSession AppUiSession { get; set; }

        public string DefaultBundleDirectoryPath { get; set; }

        /// <summary>
        /// The setter disposes the previous project before storing a new, different instance.
        /// Assigning the same instance again does nothing, so it raises no notification and runs no
        /// validation.
        /// </summary>
        public TransferBundleProject BundleProjectInfo
        {
            get => _BundleProjectInfo;
            private set
            {
                if (_BundleProjectInfo != value)
                {
                    if (_BundleProjectInfo != null)
                    {
                        ReleaseBundleProjectInfo();
                    }

                    _BundleProjectInfo = value;

                    OnBundleProjectInfoChanged();
                }
            }
        }

        /// <summary>
        /// The maintenance check runs before the notification, so listeners already see the updated
        /// error text and IsComplete.
        /// </summary>
        private void OnBundleProjectInfoChanged()
        {
            ValidateMaintainanceState();
            OnPropertyChanged(nameof(BundleProjectInfo));
        }

        #region DesiredLinkingRule

        /// <summary>
        /// Created once in the constructor and never replaced. Only its LinkedDocumentsFolder is
        /// changed, by the linked-folder picker.
        /// </summary>
        public LinkedMediaSupportRule DesiredLinkingRule { get; }

        #endregion

        #region IsComplete

        public bool IsComplete
        {
            get { return (bool)GetValue(IsCompleteProperty); }
            private set { SetValue(IsCompleteProperty, value); }
        }

        #endregion

        #region AmountOfUnresolvedContentIssues

        public int AmountOfUnresolvedContentIssues
        {
            get { return (int)GetValue(AmountOfUnresolvedContentIssuesProperty); }
            set { SetValue(AmountOfUnresolvedContentIssuesProperty, value); }
        }

        private static void OnAmountOfUnresolvedContentIssuesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((TransferBundleChooserControl)d).OnAmountOfUnresolvedContentIssuesChanged();
        }

        /// <summary>
        /// Chooses the text by count. For example, 0 gives the "all documents available" text, 1
        /// gives the singular format and 3 gives the plural format filled with 3.
        /// </summary>
        private void OnAmountOfUnresolvedContentIssuesChanged()
        {
            int amount = AmountOfUnresolvedContentIssues;
            string entryMsg = amount switch
            {
                0 => (string)UiStrings.TransferBundleChooserControl__All_documents_are_available〳Period〵.UiString(),
                1 => string.Format(UiStrings.TransferBundleChooserControl__〳0〵_document_is_not_linked〳Period〵, amount),
                _ => string.Format(UiStrings.TransferBundleChooserControl__〳0〵_documents_are_not_linked〳Period〵, amount),
            };

            UnresolvedContentIssueDescription = entryMsg;
        }

        #endregion

        #region UnresolvedContentIssueDescription

        public string UnresolvedContentIssueDescription
        {
            get { return (string)GetValue(UnresolvedContentIssueDescriptionProperty); }
            set { SetValue(UnresolvedContentIssueDescriptionProperty, value); }
        }

        #endregion

        #region DesiredProjectName

        public string DesiredProjectName
        {
            get { return (string)GetValue(DesiredProjectNameProperty); }
            set { SetValue(DesiredProjectNameProperty, value); }
        }

        private static void OnDesiredProjectNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((TransferBundleChooserControl)d).OnDesiredProjectNameChanged();
        }

        private void OnDesiredProjectNameChanged()
        {
            ValidateMaintainanceState();
        }

        #endregion

        #region MissingContentEntries

        public System.Collections.ObjectModel.ObservableCollection<MissingContentEntryViewModel> MissingContentEntries
        {
            get { return (System.Collections.ObjectModel.ObservableCollection<MissingContentEntryViewModel>)GetValue(MissingContentEntriesProperty); }
            set { SetValue(MissingContentEntriesProperty, value); }
        }

        #endregion

        #region OverwriteExistingProject

        public bool OverwriteExistingProject
        {
            get { return (bool)GetValue(OverwriteExistingProjectProperty); }
            set { SetValue(OverwriteExistingProjectProperty, value); }
        }

        private static void OnOverwriteExistingProjectChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((TransferBundleChooserControl)d).OnOverwriteExistingProjectChanged();
        }

        /// <summary>
        /// Turning overwrite on while the name clashes makes IsComplete true without a full
        /// revalidation of the bundle.
        /// </summary>
        private void OnOverwriteExistingProjectChanged()
        {
            ValidateMaintainanceState();
        }

        #endregion
        #endregion

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the plain property-change event that the XAML can bind to alongside the
        /// dependency properties.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
        //--------------------------------------------------
        // DependentPropertyChanged
        //--------------------------------------------------

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            // Every dependency property change on the control is forwarded as a PropertyChanged
            // event under the property's registered name. That includes inherited properties such
            // as Visibility.
            base.OnPropertyChanged(e);

            OnPropertyChanged(e.Property.Name);
        }

        /// <summary>
        /// Fixed at false here. Subclasses may override it.
        /// </summary>
        public virtual bool SupportsRename
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Indirection for showing Win32 common dialogs. The default simply calls ShowDialog and
        /// returns its nullable result.
        /// </summary>
        private Func<CommonDialog, bool?> ShowWin32CommonDialogFunction = (window) => window.ShowDialog();

        /// <summary>
        /// Supplies the UI service used for the folder and file pickers and for messages. The
        /// default returns null, so the host is expected to assign it.
        /// </summary>
        public System.Func<IUiService> GetUiServiceFunction = () => null;

        /// <summary>
        /// Default checker reports no clash for any name, which leaves the overwrite option hidden.
        /// </summary>
        private Func<TransferBundleProject, string, bool> _NameChecker = (RENVETIX.ElsaTia.TransferBundle.TransferBundleProject tbp, string name) => false;

        /// <summary>
        /// Folders where missing content was found in this session, in the order they were first
        /// added. The last entry is the starting folder for the next folder search.
        /// </summary>
        private System.Collections.Generic.List<string> RecentContentFolderPaths = new();

        public TransferBundleChooserControl()
        {
            // Binds the XAML to the control's own properties.
            DataContext = this;
            DesiredLinkingRule = LinkedMediaSupportRule.DefaultForMigrateToLinkedDocumentsFolder(null);

            // Subscribing before InitializeComponent is fine, because Loaded fires only once the
            // control enters the visual tree.
            Loaded += OnLoaded;

            InitializeComponent();
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Selecting the prefilled name means the user's first keystrokes replace it.
            NewProjectNameBox.SelectAll();
            NewProjectNameBox.Focus();
        }

        /// <summary>
        /// Sets the bundle path without a dialog. The start folder for later browsing follows the
        /// file's folder only if that folder exists. Unlike the dialog path, this does not save it
        /// as the last used folder.
        /// </summary>
        public void SetFilename(string filename)
        {
            TransferBundlePath = filename;

            string newBundleDirectoryPath = null;
            if (!string.IsNullOrEmpty(TransferBundlePath))
            {
                newBundleDirectoryPath = System.IO.Path.GetDirectoryName(TransferBundlePath);
            }

            if (!string.IsNullOrEmpty(newBundleDirectoryPath) && System.IO.Directory.Exists(newBundleDirectoryPath))
            {
                DefaultBundleDirectoryPath = newBundleDirectoryPath;
            }

            Validate();
        }

        private void ButtonPickTransferBundle_Click(object sender, RoutedEventArgs e)
        {
            // The default extension and filter come from the bundle naming rule, so only bundle
            // files are offered by default.
            var dialog = new OpenFileDialog
            {
                DefaultExt = ".atlpac",
                Title = TransferBundleNamingRule.OpenFileDialogTitle,
                Filter = TransferBundleNamingRule.OpenFileDialogFilterEntry,
            };

            if (!string.IsNullOrEmpty(DefaultBundleDirectoryPath))
            {
                dialog.InitialDirectory = DefaultBundleDirectoryPath;
            }

            bool? result = ShowWin32CommonDialogFunction.Invoke(dialog);

            // Only an accepted dialog changes the path. Cancelling clears it, so Validate then
            // shows the "please select" error and disposes the current project.
            if (result == true)
            {
                TransferBundlePath = dialog.FileName;

                string newBundleDirectoryPath = null;
                if (!string.IsNullOrEmpty(TransferBundlePath))
                {
                    newBundleDirectoryPath = System.IO.Path.GetDirectoryName(TransferBundlePath);
                }

                // The folder is saved for the import/export domain only when it exists and
                // differs, ignoring case, from the current default. Re-picking from the same
                // folder does not write it again.
                if (!string.IsNullOrEmpty(newBundleDirectoryPath) && System.IO.Directory.Exists(newBundleDirectoryPath)
                    && !string.Equals(DefaultBundleDirectoryPath, newBundleDirectoryPath, StringComparison.InvariantCultureIgnoreCase))
                {
                    DefaultBundleDirectoryPath = newBundleDirectoryPath;
                    LastUsedFolderUtility.SaveLastUsedFolderByDomain(AppUiSession, LastUsedFolderUtility.DOMAIN_PROJECTIMPORTEXPORT,
                        DefaultBundleDirectoryPath);
                }
            }
            else
            {
                TransferBundlePath = null;
            }

            Validate();
        }

        /// <summary>
        /// Also sets a tooltip, which appears only when the path is wider than the text field.
        /// </summary>
        private void UpdateTrandferBundleFilenameField()
        {
            TextTransferBundleFilename.Text = TransferBundlePath;
            SetToolTip(TextTransferBundleFilename, TransferBundlePath);
        }

        /// <summary>
        /// An empty choice becomes null. Validate then re-checks the linked folder against the
        /// linkable issues.
        /// </summary>
        private void ButtonPickLinkedFolder_Click(object sender, RoutedEventArgs e)
        {
            string currentPath = DesiredLinkingRule.LinkedDocumentsFolder;
            string chosenDirectory = FileDialogHelper.BrowseLinkedMediaContentFolder(GetUiServiceFunction.Invoke(), currentPath);
            DesiredLinkingRule.LinkedDocumentsFolder = string.IsNullOrEmpty(chosenDirectory) ? null : chosenDirectory;

            Validate();
        }

        private void ButtonPickMissingContentFolder_Click(object sender, RoutedEventArgs e)
        {
            // The most recent folder of this session takes precedence. The stored last used folder
            // is only a fallback, and only in that case is the new choice saved back.
            string directoryPathToBrowse = GetMostRecentMissingContentFolderPath();

            bool shouldRememberChoosenFolder = false;
            if (string.IsNullOrEmpty(directoryPathToBrowse))
            {
                shouldRememberChoosenFolder = true;
                directoryPathToBrowse = LastUsedFolderUtility.GetLastUsedFolderByDomain(AppUiSession, LastUsedFolderUtility.DOMAIN_LINKEDDOCUMENTS);
            }

            string choosenDirectory = FileDialogHelper.BrowseMissingMediaContentFolder(GetUiServiceFunction.Invoke(), directoryPathToBrowse);

            if (string.IsNullOrEmpty(choosenDirectory))
            {
                // user escaped dialog ...
                return;
            }

            if (shouldRememberChoosenFolder && !directoryPathToBrowse.Equals(choosenDirectory, StringComparison.InvariantCultureIgnoreCase))
            {
                LastUsedFolderUtility.SaveLastUsedFolderByDomain(AppUiSession, LastUsedFolderUtility.DOMAIN_LINKEDDOCUMENTS, choosenDirectory);
            }

            // Searches the chosen folder for absent content. The returned issues are the ones
            // solved by this search and drive both the message and whether the folder is
            // remembered.
            var newlyResolvedContent = BundleProjectInfo.ContentValidator.FindContentInFolder(choosenDirectory, true, true);

            NotifyMissingEntriesHaveBeenSolved(newlyResolvedContent);

            // Only folders that resolved at least one document become the start folder for the
            // next search.
            if (newlyResolvedContent.Any())
            {
                RememberMissingContentFolderPath(choosenDirectory);
            }

            Validate();
        }

        /// <summary>
        /// Tells the user how many documents the folder search resolved. For example, 0 gives "no
        /// additional content", 1 gives the singular text and 4 gives the plural format filled with
        /// 4.
        /// </summary>
        private void NotifyMissingEntriesHaveBeenSolved(IEnumerable<TransferBundleContentValidatonIssue> solvedIssues)
        {
            string message;
            int entryAmount = solvedIssues.Count();

            if (entryAmount == 0)
            {
                message = string.Format(UiStrings.TransferBundleChooserControl__No_additional_document_content_found〳Period〵);
            }
            else if (entryAmount == 1)
            {
                message = string.Format(UiStrings.TransferBundleChooserControl__One_document_content_found〳Period〵);
            }
            else
            {
                message = string.Format(UiStrings.TransferBundleChooserControl__〳0〵_additional_document_contents_found〳Period〵, entryAmount);
            }

            GetUiServiceFunction.Invoke().Inform((UiString)message, UiStrings.TransferBundleChooserControl__Find_Missing_Document_Content.UiString());
        }

        private string GetMostRecentMissingContentFolderPath()
        {
            return RecentContentFolderPaths.LastOrDefault();
        }

        /// <summary>
        /// Duplicates are detected ignoring case, and a known folder is not moved to the end. For
        /// example, with [A, B] and a re-chosen a, the list stays [A, B] and the next search starts
        /// in B.
        /// </summary>
        private void RememberMissingContentFolderPath(string choosenPath)
        {
            if (RecentContentFolderPaths.Any((p) => choosenPath.Equals(p, StringComparison.OrdinalIgnoreCase)))
            {
                // known folder path
                return;
            }

            RecentContentFolderPaths.Add(choosenPath);
        }

        /// <summary>
        /// Single entry point used by all pickers after they change state.
        /// </summary>
        private void Validate()
        {
            ValidateTransferBundleFilename();
        }

        /// <summary>
        /// Runs the full check of the chosen bundle and leaves the control in one consistent state:
        /// an error text, the visible groups, DesiredProjectName, the content issue lists and
        /// BundleProjectInfo. Each run resets DesiredProjectName to the name stored in the bundle.
        /// </summary>
        protected virtual void ValidateTransferBundleFilename()
        {
            UpdateTrandferBundleFilenameField();

            // File.Exists is false for a null or empty path as well, so a cancelled dialog also
            // ends here. Assigning null disposes any previous project.
            if (!System.IO.File.Exists(TransferBundlePath))
            {
                SetErrorText((string)UiStrings.TransferBundleChooserControl__Please_select_an_ATLASti_Project_Bundle〳Period〵.UiString());
                BundleProjectInfo = null;
                ProjectNameRenameGroup.Visibility = Visibility.Collapsed;
                return;
            }

            // Returns the current project when the path is unchanged. That keeps content already
            // resolved by earlier searches.
            var newBundleProjectInfo = GetProjectInfo();

            if (newBundleProjectInfo is { IsValid: true } && TransferBundleProjectProcessor.IsVersionSupported(newBundleProjectInfo))
            {
                string currentProjectName = newBundleProjectInfo.Info.ProjectName;
                // When the name changes, its callback runs ValidateMaintainanceState against the
                // project still stored from before. The final check happens after the new project
                // is assigned.
                DesiredProjectName = currentProjectName;

                ShowRenameControls();

                var validator = newBundleProjectInfo.ContentValidator;
                bool contentIsSafe = validator.IsAllContentValid();
                var validationIssues = validator.GetValidationIssues();

                // With a session, missing content is first looked up in the local library. Without
                // a session, linkable documents with missing content are accepted as they are.
                if (!contentIsSafe && AppUiSession != null)
                {
                    validator.FindContentOnProvider(AppUiSession.LocalLibrary);
                }
                else if (!contentIsSafe)
                {
                    // UI without library
                    validator.AcceptLinkableDocumentsWithMissingContent();
                }

                // The issue list is taken before the library lookup, and the IsSolved flags read
                // below reflect that lookup.
                var linkableIssues = validationIssues.OfType<TransferBundleContentShouldBeLinkedIssue>().ToArray();
                var contentAbsentIssues = validationIssues.OfType<TransferBundleContentContentAbsentIssue>().ToArray();

                // linked folder issues

                bool hasLinkableIssues = linkableIssues.Any();

                // The linked folder is validated and shown only when some content should be
                // linked.
                if (hasLinkableIssues)
                {
                    DesiredLinkingRule.ValidateLinkedDocumentsFolder();
                    LinkedFolderText.Text = DesiredLinkingRule.LinkedDocumentsFolder;
                    LinkedFolderText.ToolTip = LinkedFolderText.Text;
                }

                var linkedFolderVisibility = hasLinkableIssues ? Visibility.Visible : Visibility.Collapsed;
                LinkedFolderGroup.Visibility = linkedFolderVisibility;

                if (hasLinkableIssues)
                {
                    if (!DesiredLinkingRule.HasValidLinkedDocumentsFolder)
                    {
                        // The error text is set after the project is assigned because the
                        // assignment runs ValidateMaintainanceState, which can rewrite the error
                        // text and IsComplete. Returning here skips registering the folder and
                        // counting absent content. The project is still kept so later picks reuse
                        // it.
                        BundleProjectInfo = newBundleProjectInfo;
                        SetErrorText((string)UiStrings.TransferBundleChooserControl__Choose_a_valid_folder_to_store_your_linked_documents〳Period〵.UiString());

                        return;
                    }

                    // Every linkable issue is registered with the same desired folder.
                    string desiredLinkedDocumentsFolder = DesiredLinkingRule.LinkedDocumentsFolder;

                    foreach (var item in linkableIssues)
                    {
                        item.RegisterLinkedFolderPath(desiredLinkedDocumentsFolder);
                    }

                }

                // absent content issues

                AmountOfUnresolvedContentIssues = contentAbsentIssues.Where((mcc) => !mcc.IsSolved).Count();

                // Counts only absent issues that are still unsolved. For example, 5 absent issues
                // with 2 found in the library give 3, which shows the group and the plural
                // description.
                bool hasAbsentContentIssues = AmountOfUnresolvedContentIssues > 0;

                var absentContentIssueVisibility = hasAbsentContentIssues ? Visibility.Visible : Visibility.Collapsed;
                AbsentContentGroup.Visibility = absentContentIssueVisibility;

                // When the group is shown, the list holds all absent issues, solved ones included,
                // ordered by document number. Otherwise the list stays empty.
                MissingContentEntries = new System.Collections.ObjectModel.ObservableCollection<MissingContentEntryViewModel>();
                if (hasAbsentContentIssues)
                {

                    MissingContentEntries.AddRange(contentAbsentIssues.OrderBy((d) => d.DocumentNumber)
                        .Select((mcc) => new MissingContentEntryViewModel(mcc)));
                }

                // done
                SetErrorText(string.Empty);
                // The project-name and clash checks in ValidateMaintainanceState run last, also for
                // a reused project, and decide the final IsComplete.
                BundleProjectInfo = newBundleProjectInfo;
                ValidateMaintainanceState();
            }
            else
            {
                // Reached for an invalid project, or for a valid one whose bundle version is not
                // supported. The integrity cases are checked before the version.
                string errorMessage = null;

                if (newBundleProjectInfo != null)
                {
                    if (newBundleProjectInfo.Integrity == BundleIntegrity.NotABundle_WrongDsm)
                    {
                        errorMessage = (string)global::RENVETIX.ElsaTia.I18N.UiStrings.TransferBundleChooserControl__The_file_is_not_a_valid_ElsaTia_transfer_bundle.UiString();
                    }
                    else if (newBundleProjectInfo.Integrity == BundleIntegrity.NotABundle_OpenArchiveFailed)
                    {
                        errorMessage = (string)UiStrings.TransferBundleChooserControl__This_archive_appears_to_be_broken_or_corrupted〳Period〵.UiString();
                    }
                    else if (newBundleProjectInfo.Integrity == BundleIntegrity.NotABundle_NoModelPartFound)
                    {
                        errorMessage = (string)UiStrings.TransferBundleChooserControl__The_model_component_cannot_be_found〳Period〵_The_version_may.UiString();
                    }
                    else if (newBundleProjectInfo.Integrity == BundleIntegrity.NotABundle_NoDsmXmlPartFound)
                    {
                        errorMessage = (string)UiStrings.TransferBundleChooserControl__This_bundle_appears_to_be_broken_or_corrupted〳Period〵.UiString();
                    }
                    else if (!TransferBundleProjectProcessor.IsVersionSupported(newBundleProjectInfo))
                    {
                        // The version type is read before the project is marked as unsupported,
                        // and it selects the specific message.
                        var bundleVersionType = TransferBundleProjectProcessor.GetBundleVersionType(newBundleProjectInfo);
                        newBundleProjectInfo.SetIntegrityToUnsupprtedVersion();
                        switch (bundleVersionType)
                        {
                            case BundleVersionType.CurrentMacWithAHtml1:
                                errorMessage = (string)UiStrings.TransferBundleChooserControl__This_Mac_bundle_contains_unsupported_contents〳Period〵.UiString();
                                break;
                            case BundleVersionType.A7WithAHtml2:
                                errorMessage = (string)UiStrings.TransferBundleChooserControl__To_import_this_bundle〳Comma〵_you_will_need_to_update.UiString();
                                break;
                            case BundleVersionType.OlderMacVersion:
                                errorMessage = (string)UiStrings.TransferBundleChooserControl__The_version_of_this_Mac_bundle_is_too_old.UiString();
                                break;
                            default:
                                errorMessage = (string)UiStrings.TransferBundleChooserControl__This_bundle_version_is_not_supported〳Period〵.UiString();
                                break;
                        }
                    }
                }

                // Falls back to the generic "select a valid bundle" text when no specific
                // integrity or version case matched.
                if (errorMessage == null)
                {
                    errorMessage = (string)UiStrings.TransferBundleChooserControl__Select_a_valid_ATLASti_Project_Bundle〳Period〵.UiString();
                }

                // The error is set before the project is assigned. For a project whose IsValid is
                // false, the check run by that assignment returns early and leaves this text in
                // place.
                SetErrorText(errorMessage);
                BundleProjectInfo = newBundleProjectInfo;
                ProjectNameRenameGroup.Visibility = Visibility.Collapsed;
                ProjectNameGroup.Visibility = Visibility.Collapsed;
            }
        }

        protected virtual void ShowRenameControls()
        {
            ProjectNameGroup.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Shows the full text as a tooltip only when it is cut off. For example, a desired width
        /// of 420 against an actual width of 300 sets the tooltip, and 250 against 300 clears it.
        /// </summary>
        private void SetToolTip(FrameworkElement element, string desiredTipText)
        {
            var dependencyObject = element as DependencyObject;

            if (dependencyObject == null)
            {
                return;
            }

            string actualTipText = null;

            if (!string.IsNullOrEmpty(desiredTipText))
            {
                element.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                actualTipText = element.DesiredSize.Width > element.ActualWidth ? desiredTipText : null;
            }

            ToolTipService.SetToolTip(dependencyObject, actualTipText);
        }

        /// <summary>
        /// A null text counts as no error. An empty text hides the message and sets IsComplete to
        /// true.
        /// </summary>
        private void SetErrorText(string text)
        {
            ValidationErrorText.Text = text ?? string.Empty;
            bool hasError = !string.IsNullOrEmpty(text);
            ValidationErrorText.Visibility = hasError ? Visibility.Visible : Visibility.Collapsed;
            IsComplete = !hasError;
        }

        private bool HasError()
        {
            return ValidationErrorText.Visibility == Visibility.Visible;
        }

        /// <summary>
        /// Takes the project out without the setter, so it is neither disposed nor announced. The
        /// caller becomes its owner, and a later Validate on the same path opens a new project.
        /// </summary>
        internal TransferBundleProject HandOverBundleProjectInfo()
        {
            var project = _BundleProjectInfo;
            _BundleProjectInfo = null;
            return project;
        }

        /// <summary>
        /// Forwards to the current project's content validator and does nothing when there is no
        /// project or validator.
        /// </summary>
        internal void AcceptLinkableDocumentsWithMissingContent()
        {
            _BundleProjectInfo?.ContentValidator?.AcceptLinkableDocumentsWithMissingContent();
        }

        /// <summary>
        /// The path comparison ignores case, so the same file written with different casing reuses
        /// the open project instead of opening the archive again.
        /// </summary>
        private TransferBundleProject GetProjectInfo()
        {
            if (string.IsNullOrEmpty(TransferBundlePath))
            {
                return null;
            }

            if (BundleProjectInfo?.ArchiveFilePathName?.Equals(TransferBundlePath, StringComparison.OrdinalIgnoreCase) == true)
            {
                return BundleProjectInfo;
            }

            return new TransferBundleProject(TransferBundlePath);
        }

        /// <summary>
        /// The field is cleared before Dispose, so it never holds a disposed project.
        /// </summary>
        private void ReleaseBundleProjectInfo()
        {
            var info = _BundleProjectInfo;

            if (info == null)
            {
                return;
            }

            _BundleProjectInfo = null;
            info.Dispose();
        }

        /// <summary>
        /// The clicked button's DataContext is the row's entry. Clicks from anything else are
        /// ignored.
        /// </summary>
        private void BrowseMissingContentButton_Click(object sender, RoutedEventArgs e)
        {
            var visualModule = sender as FrameworkElement;
            var missingContentEntry = visualModule.DataContext as MissingContentEntryViewModel;
            if (missingContentEntry == null)
            {
                return;
            }

            BrowseMissingContent(missingContentEntry);
        }

        /// <summary>
        /// Lets the user pick the file for one absent document. The search then runs over the whole
        /// folder of that file.
        /// </summary>
        private void BrowseMissingContent(MissingContentEntryViewModel currentEntry)
        {
            var currentAbsentIssue = currentEntry.ContentAbsentIssue;

            string currentDirectoryPath = null;
            string currentFileName = null;
            bool shouldRememberChoosenFolder = false;

            // A solved entry with a path-based replacement reopens at that file, preselected.
            // Otherwise the dialog starts in the linked folder if that folder exists.
            if (currentAbsentIssue.IsSolved)
            {
                var handle = currentAbsentIssue.ReplacementReadAccessor.Handle;
                if (handle.LocationType == MediaContentLocationType.Path)
                {
                    currentDirectoryPath = Path.GetDirectoryName(handle.ContentLocation);
                    currentFileName = Path.GetFileName(handle.ContentLocation);
                }
            }
            else if (DesiredLinkingRule.LinkedDocumentsFolderExists)
            {
                currentDirectoryPath = DesiredLinkingRule.LinkedDocumentsFolder;
            }

            // Only when falling back to the stored last used folder is a different chosen folder
            // saved back.
            if (string.IsNullOrEmpty(currentDirectoryPath))
            {
                shouldRememberChoosenFolder = true;
                currentDirectoryPath = LastUsedFolderUtility.GetLastUsedFolderByDomain(AppUiSession, LastUsedFolderUtility.DOMAIN_LINKEDDOCUMENTS);
            }

            var uiService = GetUiServiceFunction.Invoke();
            string chosenFilename = uiService.AskForOpenFileName(new OpenFilennameParameters
            {
                DialogTitle = string.Format(UiStrings.TransferBundleChooserControl__Browse_Missing_Content_〳ParenOpen〵〳0〵〳ParenClose〵, currentAbsentIssue.ContentLabel),
                DefaultDirectory = currentDirectoryPath,
                DesiredFileName = currentFileName,
            });

            if (string.IsNullOrEmpty(chosenFilename))
            {
                return;
            }

            string chosenPath = Path.GetDirectoryName(chosenFilename);

            if (shouldRememberChoosenFolder && !currentDirectoryPath.Equals(chosenPath, StringComparison.InvariantCultureIgnoreCase))
            {
                LastUsedFolderUtility.SaveLastUsedFolderByDomain(AppUiSession, LastUsedFolderUtility.DOMAIN_LINKEDDOCUMENTS, chosenPath);
            }

            // Searches the chosen file's folder, then revalidates so that the counts and list
            // reflect what was found.
            BundleProjectInfo.ContentValidator.FindContentInFolder(chosenPath, true, false);

            Validate();
        }

        /// <summary>
        /// Adds the project-name and name-clash checks on top of Validate's result and can set the
        /// error text and IsComplete.
        /// </summary>
        private void ValidateMaintainanceState()
        {
            // For a project that is not valid, the error from Validate stays.
            if (BundleProjectInfo != null && !BundleProjectInfo.IsValid)
            {
                return;
            }

            // Hidden first, so the overwrite option is shown only when a clash is found below.
            ProjectMaintainanceGroup.Visibility = Visibility.Collapsed;

            // Without a project the error from Validate stays as well; only the overwrite option
            // is hidden.
            if (BundleProjectInfo == null)
            {
                return;
            }

            if (IsValidProjectName(DesiredProjectName))
            {
                SetErrorText(string.Empty);
            }
            else
            {
                SetErrorText((string)UiStrings.TransferBundleChooserControl__The_entered_project_name_is_not_valid〳Period〵.UiString());
                return;
            }

            // A true result means the name is taken. The overwrite option is shown, and completion
            // then depends on OverwriteExistingProject: with overwrite off, IsComplete becomes
            // false.
            if (NameChecker(BundleProjectInfo, DesiredProjectName))
            {
                IsComplete = OverwriteExistingProject;
                ProjectMaintainanceGroup.Visibility = Visibility.Visible;
            }

        }

        /// <summary>
        /// A name is valid when it has at least one non-whitespace character. Null, "" and "   "
        /// are all rejected.
        /// </summary>
        private bool IsValidProjectName(string enteredProjectName)
        {
            return !string.IsNullOrEmpty(enteredProjectName?.Trim());
        }

    }

}
