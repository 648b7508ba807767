/*
 * Dialog content that gathers the options for an SPSS export and remembers them for each user and
 * project. The constructor builds the UI, ReadSettings loads each stored value into a dependency
 * property, and the dialog then binds to itself. Property-changed callbacks keep dependent state
 * in step: choosing a separate data file decides whether a fresh data file can be chosen, and a
 * change of export mode or file name decides again whether the accept button is enabled. When the
 * user answers Yes, the current values are copied into ExportSettings and written back through
 * SaveSettings. Select_ExportFile lets the user pick the output file and records its folder as the
 * last used reporting folder.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.ApplicationModules.SPSSExport.Properties;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.Model.BusinessModel.SPSSExport;

namespace RENVETIX.ElsaTia.ApplicationModules.SPSSExport
{
    /// <summary>
    /// Interaction logic for SPSSExportDialog.xaml
    /// </summary>
    public partial class SPSSExportDialog : DialogContentUserControl, IItemWithHelp
    {
        /// <summary>
        /// Each option is stored in the project session under the fixed GUID of its setting
        /// definition. ReadSettings and SaveSettings use these same static instances, so a GUID
        /// must not change if earlier stored values are to be found again.
        /// </summary>
        private static readonly UserProjectSetting<bool> CachedUseSeperateDataFile
            = new UserProjectSetting<bool>(new BooleanSettingDefinition(new Guid("{1512CA37-93CD-4842-9024-D40B08505F03}".NlsNeutral())));

        private static readonly UserProjectSetting<bool> CachedCreateFreshDataFile
            = new UserProjectSetting<bool>(new BooleanSettingDefinition(new Guid("{52B53CE1-3317-4608-9662-6A2332442732}".NlsNeutral())));

        private static readonly UserProjectSetting<bool> CachedIsCreateFreshDataFileEnabled
            = new UserProjectSetting<bool>(new BooleanSettingDefinition(new Guid("{DEEA7535-8A7E-4EA9-95B3-4DEE7A436B9C}".NlsNeutral())));

        private static readonly UserProjectSetting<bool> CachedIncludeQuotationsAuthor
            = new UserProjectSetting<bool>(new BooleanSettingDefinition(new Guid("{D61CDE20-E630-46FA-9461-EBB9F607D6F8}".NlsNeutral())));

        private static readonly UserProjectSetting<bool> CachedCreateTaskSection
            = new UserProjectSetting<bool>(new BooleanSettingDefinition(new Guid("{CAC3BA8F-F98E-4FF6-A7DD-179EF12293FF}".NlsNeutral())));

        private static readonly UserProjectSetting<bool> CachedCreateSaveOutFile
            = new UserProjectSetting<bool>(new BooleanSettingDefinition(new Guid("{EA7EF964-BC8B-443D-BDFE-940C53C4E95C}".NlsNeutral())));

        private static readonly UserProjectSetting<string> CachedDataListFile
            = new UserProjectSetting<string>(new StringSettingDefinition(new Guid("{37641E8B-CC8D-442E-8035-D76BF143CFA4}".NlsNeutral())));

        private static readonly UserProjectSetting<string> CachedValueSeperator
            = new UserProjectSetting<string>(new StringSettingDefinition(new Guid("{3395DC4A-49D6-4868-A235-B7B9D5F5456B}".NlsNeutral())));

        private static readonly UserProjectSetting<string> CachedSPSSFile
            = new UserProjectSetting<string>(new StringSettingDefinition(new Guid("{271D5EFA-AEAF-49A6-BD61-BC2DDF0C28CC}".NlsNeutral())));

        private static readonly UserProjectSetting<int> CachedSelectedExportMode
            = new UserProjectSetting<int>(new IntegerSettingDefinition(new Guid("{64972F28-A540-483D-9E25-2FEF62E34DFE}".NlsNeutral())));

        /// <summary>
        /// Project UI session that holds the stored settings and gives access to the application
        /// session and the project.
        /// </summary>
        private ProjectUiSession Session;

        /// <summary>
        /// UI service, used only to show the save-file prompt.
        /// </summary>
        private IBasicUiService Service;

        /// <summary>
        /// Folder of the last chosen output file. ReadSettings loads it from the reporting domain,
        /// the file prompt starts in it, and it is passed on as the SPSS output folder.
        /// </summary>
        private string LastUsedSSPSPath = string.Empty;

        
        #region Settings

        /// <summary>
        /// Copies every stored setting into its property and falls back to a fixed value when the
        /// session has none. Assigning a property fires its change callback, so the controls those
        /// callbacks reach must already exist; that is why the constructor calls this after
        /// InitializeComponent.
        /// </summary>
        private void ReadSettings()
        {

            #region general settings

            if (Session.HasSetting(CachedUseSeperateDataFile))
            {
                UseSeperateDataFile = Session.GetSetting(CachedUseSeperateDataFile);
            }
            else
            {
                UseSeperateDataFile = false;
            }

            if (Session.HasSetting(CachedCreateFreshDataFile))
            {
                CreateFreshDataFile = Session.GetSetting(CachedCreateFreshDataFile);
            }
            else
            {
                CreateFreshDataFile = false;
            }

            // Because this is read after UseSeperateDataFile, the stored value here overrides
            // whatever that property's change callback just set. For example, a stored true for
            // the separate file and a stored false here leave the fresh-file option disabled.
            if (Session.HasSetting(CachedIsCreateFreshDataFileEnabled))
            {
                IsCreateFreshDataFileEnabled = Session.GetSetting(CachedIsCreateFreshDataFileEnabled);
            }
            else
            {
                IsCreateFreshDataFileEnabled = false;
            }

            if (Session.HasSetting(CachedIncludeQuotationsAuthor))
            {
                IncludeQuotationsAuthor = Session.GetSetting(CachedIncludeQuotationsAuthor);
            }
            else
            {
                IncludeQuotationsAuthor = false;
            }

            if (Session.HasSetting(CachedCreateTaskSection))
            {
                CreateTaskSection = Session.GetSetting(CachedCreateTaskSection);
            }
            else
            {
                CreateTaskSection = false;
            }

            if (Session.HasSetting(CachedCreateSaveOutFile))
            {
                CreateSaveOutFile = Session.GetSetting(CachedCreateSaveOutFile);
            }
            else
            {
                CreateSaveOutFile = false;
            }

            if (Session.HasSetting(CachedDataListFile))
            {
                DataListFile = Session.GetSetting(CachedDataListFile);
            }
            else
            {
                DataListFile = string.Empty;
            }

            // A stored empty string is kept as it is; the percent sign default applies only when
            // nothing has been stored under this key.
            if (Session.HasSetting(CachedValueSeperator))
            {
                ValueSeperator = Session.GetSetting(CachedValueSeperator);
            }
            else
            {
                ValueSeperator = "%".NlsNeutral();
            }

            #endregion general settings

            #region econtext

            // The starting folder is the reporting domain's last used folder, which
            // Select_ExportFile updates when the user picks a file in another folder.
            LastUsedSSPSPath = LastUsedFolderUtility.GetLastUsedFolderByDomain(Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_REPORTING, false);

            if (Session.HasSetting(CachedSPSSFile))
            {
                string aTemp = Session.GetSetting(CachedSPSSFile);

                // Only a non-empty stored name is applied. Assigning it fires
                // ExportFileNameChanged, which decides again whether the accept button is enabled.
                if (!string.IsNullOrEmpty(aTemp))
                {
                    ExportFileName = aTemp;
                }
            }

            if (Session.HasSetting(CachedSelectedExportMode))
            {
                int aTemp = Session.GetSetting(CachedSelectedExportMode);

                // security measure - protect against unknown values
                if (aTemp < 0 || aTemp > Enum.GetValues(typeof(ExportModes)).Cast<int>().Max())
                {
                    SelectedExportMode = ExportModes.ExportNone;
                }
                else
                {
                    SelectedExportMode = (ExportModes)aTemp;
                }
            }
            else
            {
                SelectedExportMode = ExportModes.ExportNone;
            }

            #endregion econtext
        }

        /// <summary>
        /// Writes every option back under its key, including an empty ExportFileName. Null text
        /// values are stored as empty strings, so the next ReadSettings finds an empty separator
        /// rather than the percent default.
        /// </summary>
        private void SaveSettings()
        {
            #region general settings

            Session.SetSetting(CachedUseSeperateDataFile, UseSeperateDataFile);
            Session.SetSetting(CachedCreateFreshDataFile, CreateFreshDataFile);
            Session.SetSetting(CachedIsCreateFreshDataFileEnabled, IsCreateFreshDataFileEnabled);
            Session.SetSetting(CachedIncludeQuotationsAuthor, IncludeQuotationsAuthor);
            Session.SetSetting(CachedCreateTaskSection, CreateTaskSection);
            Session.SetSetting(CachedCreateSaveOutFile, CreateSaveOutFile);

            Session.SetSetting(CachedSPSSFile, ExportFileName);
            // Stored as its integer value, which ReadSettings range-checks before casting it back.
            Session.SetSetting(CachedSelectedExportMode, (int)SelectedExportMode);

            if (string.IsNullOrEmpty(DataListFile))
            {
                Session.SetSetting(CachedDataListFile, string.Empty);
            }
            else
            {
                Session.SetSetting(CachedDataListFile, DataListFile);
            }

            if (string.IsNullOrEmpty(ValueSeperator))
            {
                Session.SetSetting(CachedValueSeperator, string.Empty);
            }
            else
            {
                Session.SetSetting(CachedValueSeperator, ValueSeperator);
            }

            #endregion general settings
        }

        #endregion Settings


        /// <summary>
        /// Null until the dialog is accepted with Yes; at that point CreateExportSettings assigns a
        /// new instance.
        /// </summary>
        public SPSSExportSettings ExportSettings { get; private set; }

        public SPSSExportDialog(ProjectUiSession session, IBasicUiService service)
        {
            Session = session;
            Service = service;

            // InitializeComponent must come before ReadSettings, because the change callbacks that
            // ReadSettings raises reach named controls such as SelectExportFileButton.
            InitializeComponent();

            ReadSettings();

            this.DataContext = this;
            // These two boxes also get the dialog as their DataContext explicitly, so their
            // bindings resolve against it whatever context they would otherwise inherit.
            DataListFileBox.DataContext = this;
            ValueSeperatorBox.DataContext = this;
        }

        #region UseSeperateDataFile property

        public bool UseSeperateDataFile
        {
            get { return (bool)GetValue(UseSeperateDataFileProperty); }
            set { SetValue(UseSeperateDataFileProperty, value); }
        }

        public static readonly DependencyProperty UseSeperateDataFileProperty = DependencyProperty.Register(
            "UseSeperateDataFile", typeof(bool), typeof(SPSSExportDialog),
            new PropertyMetadata(false, UseSeperateDataFileChanged));

        private static void UseSeperateDataFileChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((SPSSExportDialog)d).UseSeperateDataFileChanged();
        }

        internal void UseSeperateDataFileChanged()
        {
            // Enables the fresh data file option only while a separate data file is used.
            // CreateFreshDataFile keeps its value when the option becomes disabled.
            IsCreateFreshDataFileEnabled = UseSeperateDataFile;
        }

        #endregion UseSeperateDataFile property

        #region CreateFreshDataFile property

        public bool CreateFreshDataFile
        {
            get { return (bool)GetValue(CreateFreshDataFileProperty); }
            set { SetValue(CreateFreshDataFileProperty, value); }
        }

        /// <summary>
        /// When nothing is stored, ReadSettings replaces this default of true with false, so a
        /// first-time dialog shows the option unchecked. The same holds for the other flags
        /// registered here with true.
        /// </summary>
        public static readonly DependencyProperty CreateFreshDataFileProperty = DependencyProperty.Register(
            "CreateFreshDataFile", typeof(bool), typeof(SPSSExportDialog), new PropertyMetadata(true));

        #endregion CreateFreshDataFile property

        #region IsCreateFreshDataFileEnabled property

        public bool IsCreateFreshDataFileEnabled
        {
            get { return (bool)GetValue(IsCreateFreshDataFileEnabledProperty); }
            set { SetValue(IsCreateFreshDataFileEnabledProperty, value); }
        }

        public static readonly DependencyProperty IsCreateFreshDataFileEnabledProperty = DependencyProperty.Register(
            "IsCreateFreshDataFileEnabled", typeof(bool), typeof(SPSSExportDialog), new PropertyMetadata(true));

        #endregion IsCreateFreshDataFileEnabled property

        #region IncludeQuotationsAuthor property

        public bool IncludeQuotationsAuthor
        {
            get { return (bool)GetValue(IncludeQuotationsAuthorProperty); }
            set { SetValue(IncludeQuotationsAuthorProperty, value); }
        }

        public static readonly DependencyProperty IncludeQuotationsAuthorProperty = DependencyProperty.Register(
            "IncludeQuotationsAuthor", typeof(bool), typeof(SPSSExportDialog), new PropertyMetadata(true));

        #endregion IncludeQuotationsAuthor property

        #region CreateTaskSection property

        public bool CreateTaskSection
        {
            get { return (bool)GetValue(CreateTaskSectionProperty); }
            set { SetValue(CreateTaskSectionProperty, value); }
        }

        public static readonly DependencyProperty CreateTaskSectionProperty = DependencyProperty.Register(
            "CreateTaskSection", typeof(bool), typeof(SPSSExportDialog), new PropertyMetadata(true));

        #endregion CreateTaskSection property

        #region CreateSaveOutFile property

        public bool CreateSaveOutFile
        {
            get { return (bool)GetValue(CreateSaveOutFileProperty); }
            set { SetValue(CreateSaveOutFileProperty, value); }
        }

        public static readonly DependencyProperty CreateSaveOutFileProperty = DependencyProperty.Register(
            "CreateSaveOutFile", typeof(bool), typeof(SPSSExportDialog), new PropertyMetadata(true));

        #endregion CreateSaveOutFile property

        #region DataListFile property

        public string DataListFile
        {
            get { return (string)GetValue(DataListFileProperty); }
            set { SetValue(DataListFileProperty, value); }
        }

        public static readonly DependencyProperty DataListFileProperty = DependencyProperty.Register(
            "DataListFile", typeof(string), typeof(SPSSExportDialog), new PropertyMetadata(string.Empty));

        #endregion DataListFile property

        #region ValueSeperator property

        public string ValueSeperator
        {
            get { return (string)GetValue(ValueSeperatorProperty); }
            set { SetValue(ValueSeperatorProperty, value); }
        }

        /// <summary>
        /// Registered as empty; ReadSettings supplies the percent sign when no separator has been
        /// stored.
        /// </summary>
        public static readonly DependencyProperty ValueSeperatorProperty = DependencyProperty.Register(
            "ValueSeperator", typeof(string), typeof(SPSSExportDialog), new PropertyMetadata(string.Empty));

        #endregion ValueSeperator property

        #region SelectedExportMode property

        public ExportModes SelectedExportMode
        {
            get { return (ExportModes)GetValue(SelectedExportModeProperty); }
            set { SetValue(SelectedExportModeProperty, value); }
        }

        /// <summary>
        /// Because the default is ExportNone, the callback does not fire when the stored mode is
        /// ExportNone. IsExportFileButtonEnabled then stays at its default of false, which is also
        /// what the callback would set.
        /// </summary>
        public static readonly DependencyProperty SelectedExportModeProperty = DependencyProperty.Register(
            "SelectedExportMode", typeof(ExportModes), typeof(SPSSExportDialog), new PropertyMetadata(ExportModes.ExportNone, ExportModeChanged));

        private static void ExportModeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SPSSExportDialog sender = d as SPSSExportDialog;
            sender.ExportModeChanged();
        }

        internal void ExportModeChanged()
        {
            // The file button is enabled only for the copy and move modes, since only those need
            // an output file name. It then takes focus so the user can pick the file.
            IsExportFileButtonEnabled = (SelectedExportMode == ExportModes.ExportCopy || SelectedExportMode == ExportModes.ExportMove);
            if (IsExportFileButtonEnabled)
            {
                SelectExportFileButton.Focus();
            }

            EnableDisableExportDialogButton();
        }

        #endregion SelectedExportMode property

        #region IsExportFileButtonEnabled property

        public bool IsExportFileButtonEnabled
        {
            get { return (bool)GetValue(IsExportFileButtonEnabledProperty); }
            set { SetValue(IsExportFileButtonEnabledProperty, value); }
        }

        public static readonly DependencyProperty IsExportFileButtonEnabledProperty = DependencyProperty.Register(
            "IsExportFileButtonEnabled", typeof(bool), typeof(SPSSExportDialog), new PropertyMetadata(false));

        #endregion IsExportFileButtonEnabled property

        #region ExportFileName property

        public string ExportFileName
        {
            get { return (string)GetValue(ExportFileNameProperty); }
            set { SetValue(ExportFileNameProperty, value); }
        }

        public static readonly DependencyProperty ExportFileNameProperty = DependencyProperty.Register(
            "ExportFileName", typeof(string), typeof(SPSSExportDialog), new PropertyMetadata(string.Empty, ExportFileNameChanged));

        private static void ExportFileNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SPSSExportDialog sender = d as SPSSExportDialog;
            sender.ExportFileNameChanged();
        }

        internal void ExportFileNameChanged()
        {
            // Any change to the name, whether from the file prompt or from ReadSettings, decides
            // again whether the accept button is enabled.
            EnableDisableExportDialogButton();
        }

        #endregion ExportFileName property

        public override void EnableDisableButtons()
        {          
            // Override hook from the dialog base class; it applies the same rule that the property
            // callbacks use.
            EnableDisableExportDialogButton();
        }

        /// <summary>
        /// Accept is disabled only when copy or move is selected and the file name is null, empty
        /// or whitespace. For example, ExportMove with a name of "  " disables it, while ExportNone
        /// with an empty name leaves it enabled.
        /// </summary>
        private void EnableDisableExportDialogButton()
        {
            if (SelectedExportMode == ExportModes.ExportCopy || SelectedExportMode == ExportModes.ExportMove)
            {
                if (string.IsNullOrWhiteSpace(ExportFileName))
                {
                    EnableDisableAcceptButton(false);
                    return;
                }
            }

            EnableDisableAcceptButton(true);
        }

        /// <summary>
        /// Only Yes builds ExportSettings and stores the options. Any other result leaves both the
        /// stored settings and ExportSettings unchanged.
        /// </summary>
        public override void ButtonPresssed(MessageResult result)
        {
            if (result == MessageResult.Yes)
            {
                CreateExportSettings();
                SaveSettings();
            }
        }

        private void SPSSExportDialog_Loaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribes so that focus is set only on the first Loaded event, not each time the
            // control is loaded again.
            Loaded -= SPSSExportDialog_Loaded;

            SeperateDataFileCheckbox.Focus();
            // Sets keyboard focus explicitly as well as the element focus above, so keystrokes go
            // straight to the checkbox.
            Keyboard.Focus(SeperateDataFileCheckbox);
        }

        public string GetHelpTopic()
        {
            return HelpIdHelper.SPSSExportId;
        }

        /// <summary>
        /// Copies the current property values into a new settings object. A null separator becomes
        /// the percent sign, but an empty one is passed through as empty.
        /// </summary>
        private void CreateExportSettings()
        {
            ExportSettings = new SPSSExportSettings();

            ExportSettings.CreateFreshDataFile = CreateFreshDataFile;
            ExportSettings.CreateSaveOutFile = CreateSaveOutFile;
            ExportSettings.CreateTaskSection = CreateTaskSection;
            ExportSettings.IncludeQuotationsAuthor = IncludeQuotationsAuthor;
            ExportSettings.UseSeperateDataFile = UseSeperateDataFile;

            ExportSettings.DataListFile = DataListFile;
            ExportSettings.ValueSeperator = ValueSeperator ?? "%".NlsNeutral();

            ExportSettings.Mode = SelectedExportMode;
            ExportSettings.ExportFilename = ExportFileName;
            // SPSSOutputFolder is the reporting domain's last used folder and is not taken from
            // ExportFileName. The two agree after a file is picked in this dialog, because
            // Select_ExportFile then updates the folder.
            ExportSettings.SPSSOutputFolder = LastUsedSSPSPath;
        }

        /// <summary>
        /// Prompts for the .sps output file, starting in the last used folder. A non-empty answer
        /// becomes ExportFileName, and its folder is saved as the reporting domain's last used
        /// folder when it differs.
        /// </summary>
        private void Select_ExportFile(object sender, RoutedEventArgs e)
        {
            SaveFilenNameParameters param = new SaveFilenNameParameters();
            param.DialogTitle = UiStrings.SPSSExportDialog__SPSS_Output_File_Name.UiString();
            param.DefaultDirectory = LastUsedSSPSPath;
            param.EntityName =  Session.Project.Name;
            param.DefaultExtension = "sps".NlsNeutral();
            param.FileTypeFilter = UiStrings.SPSSExportDialog__SPSS_Job_File_〳ParenOpen〵〳Asterisk〵〳Period〵sps〳ParenClose〵_〳Asterisk〵〳Period〵sps_All_files_〳ParenOpen〵〳Asterisk〵〳Period〵〳Asterisk〵〳ParenClose〵_〳Asterisk〵〳Period〵〳Asterisk〵.UiString();
            string aFileName = Service.AskForSaveFileName(param);
            if (!string.IsNullOrEmpty(aFileName))
            {
                ExportFileName = aFileName;

                string aPath = System.IO.Path.GetDirectoryName(aFileName);
                // Because the comparison ignores case, a folder that differs only in letter case
                // is not written back.
                if (!LastUsedSSPSPath.Equals(aPath, StringComparison.InvariantCultureIgnoreCase))
                {
                    LastUsedSSPSPath = aPath;
                    LastUsedFolderUtility.SaveLastUsedFolderByDomain(Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_REPORTING, aPath);
                }
            }
            // Runs after both a chosen and a cancelled prompt, so the dialog is activated again
            // once the file prompt has closed.
            ActivateDialog();
        }
    }
}
