/*
 * Hosts a dialog page where the user picks a reference export file (.xml or .bib) and ticks which
 * bibliographic fields to import. The constructor loads the user's earlier choices from the
 * project session into dependency properties, creates the file-pick command, and then builds the
 * XAML, with the control itself as DataContext so bindings target these properties. Picking a file
 * stores its path and enables the accept button; cancelling the picker disables it. On Ok,
 * ButtonPresssed copies every property into a new EndnoteImportConfiguration and writes the
 * choices back to the session; any other result leaves Configuration null.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.ApplicationModules.EndnoteImport
{
    public partial class EndnoteImportControl : DialogContentUserControl, IItemWithHelp
    {
        /// <summary>
        /// Project session used to read and write the per-user settings below and, through its
        /// ApplicationSession, the last-used folder for the file picker.
        /// </summary>
        ProjectUiSession Session;
        /// <summary>
        /// UI service that shows the open-file dialog in EndnoteExportFilenameCommand_Execute.
        /// </summary>
        IUiService Service;

        /// <summary>
        /// Each static setting pairs a fixed GUID key with a boolean definition and is shared by
        /// all instances. ReadSettings and SaveSettings look values up by this key, so a different
        /// GUID would not find values stored under the old one and the matching checkbox would
        /// start at its default of false.
        /// </summary>
        private static readonly UserProjectSetting<bool> CachedImportAbstractAsDocument = new UserProjectSetting<bool>(
         new BooleanSettingDefinition(new Guid(StringExtensions.NlsNeutral("{B553A730-8F4A-429D-878B-C5CD5E1C0432}"))));

        private static readonly UserProjectSetting<bool> CachedAuthorForDoucmentName = new UserProjectSetting<bool>(
          new BooleanSettingDefinition(new Guid(StringExtensions.NlsNeutral("{292E5C65-B14A-419C-9DC2-F18F23541636}"))));

        private static readonly UserProjectSetting<bool> CachedYearForDoucmentName = new UserProjectSetting<bool>(
          new BooleanSettingDefinition(new Guid(StringExtensions.NlsNeutral("{8A23583A-B990-43C7-8E3F-F382F9D6AA7D}"))));

        private static readonly UserProjectSetting<bool> CachedImportFirstAuthor = new UserProjectSetting<bool>(
                      new BooleanSettingDefinition(new Guid(StringExtensions.NlsNeutral("{C3692479-B94A-406E-AD4D-31C33687F382}"))));

        private static readonly UserProjectSetting<bool> CachedImportCoAuthors = new UserProjectSetting<bool>(
                      new BooleanSettingDefinition(new Guid(StringExtensions.NlsNeutral("{6097E86A-F4CB-491D-9DB0-7C3BCBE914AF}"))));

        private static readonly UserProjectSetting<bool> CachedImportWorkType = new UserProjectSetting<bool>(
                      new BooleanSettingDefinition(new Guid(StringExtensions.NlsNeutral("{585BEFD0-67D2-438F-AAB4-7CF2C1E2FAFF}"))));

        private static readonly UserProjectSetting<bool> CachedImportLanguage = new UserProjectSetting<bool>(
                      new BooleanSettingDefinition(new Guid(StringExtensions.NlsNeutral("{41827A14-44F9-4C98-94AA-646D89E08E5C}"))));

        private static readonly UserProjectSetting<bool> CachedImportApplication = new UserProjectSetting<bool>(
                      new BooleanSettingDefinition(new Guid(StringExtensions.NlsNeutral("{8185B5AF-82B4-495A-BA01-4AC1FE183CBD}"))));

        private static readonly UserProjectSetting<bool> CachedImportPeriodical = new UserProjectSetting<bool>(
                      new BooleanSettingDefinition(new Guid(StringExtensions.NlsNeutral("{44F4DE41-5FD9-4776-AEF8-1924A9FB794A}"))));

        private static readonly UserProjectSetting<bool> CachedImportYear = new UserProjectSetting<bool>(
                      new BooleanSettingDefinition(new Guid(StringExtensions.NlsNeutral("{30A21A06-11E8-4EE0-89AA-E841DF55069A}"))));

        private static readonly UserProjectSetting<bool> CachedImportVolume = new UserProjectSetting<bool>(
                      new BooleanSettingDefinition(new Guid(StringExtensions.NlsNeutral("{DFCB99DB-4C1F-4F92-AD8E-3891D3398D23}"))));

        private static readonly UserProjectSetting<bool> CachedImportIssue = new UserProjectSetting<bool>(
                      new BooleanSettingDefinition(new Guid(StringExtensions.NlsNeutral("{0DAB1A42-BF18-409D-9409-F8F078A0D296}"))));

        private static readonly UserProjectSetting<bool> CachedImportEdition = new UserProjectSetting<bool>(
                      new BooleanSettingDefinition(new Guid(StringExtensions.NlsNeutral("{C25F4814-111A-43F6-B38E-38C2567A4D4B}"))));

        private static readonly UserProjectSetting<bool> CachedImportPublisher = new UserProjectSetting<bool>(
                      new BooleanSettingDefinition(new Guid(StringExtensions.NlsNeutral("{875AA255-DF14-41E9-8564-FB150FE2E029}"))));




        /// <summary>
        /// Overwrites a property only when the session already holds a stored value; otherwise the
        /// property keeps its registered default of false. It runs in the constructor before
        /// InitializeComponent, so the bound controls show the restored values when they are
        /// created.
        /// </summary>
        private void ReadSettings()
        {
            if (Session.HasSetting(CachedImportAbstractAsDocument))
            {
                this.ImportAbstractAsDocument = (this.Session.GetSetting(CachedImportAbstractAsDocument));
            }
            if (Session.HasSetting(CachedAuthorForDoucmentName))
            {
                this.AuthorForDoucmentName = (this.Session.GetSetting(CachedAuthorForDoucmentName));
            }
            if (Session.HasSetting(CachedYearForDoucmentName))
            {
                this.YearForDoucmentName = (this.Session.GetSetting(CachedYearForDoucmentName));
            }
            if (Session.HasSetting(CachedImportFirstAuthor))
            {
                this.ImportFirstAuthor = (this.Session.GetSetting(CachedImportFirstAuthor));
            }
            if (Session.HasSetting(CachedImportCoAuthors))
            {
                this.ImportCoAuthors = (this.Session.GetSetting(CachedImportCoAuthors));
            }
            if (Session.HasSetting(CachedImportWorkType))
            {
                this.ImportWorkType = (this.Session.GetSetting(CachedImportWorkType));
            }
            if (Session.HasSetting(CachedImportLanguage))
            {
                this.ImportLanguage = (this.Session.GetSetting(CachedImportLanguage));
            }
            if (Session.HasSetting(CachedImportApplication))
            {
                this.ImportApplication = (this.Session.GetSetting(CachedImportApplication));
            }
            if (Session.HasSetting(CachedImportPeriodical))
            {
                this.ImportPeriodical = (this.Session.GetSetting(CachedImportPeriodical));
            }
            if (Session.HasSetting(CachedImportYear))
            {
                this.ImportYear = (this.Session.GetSetting(CachedImportYear));
            }
            if (Session.HasSetting(CachedImportVolume))
            {
                this.ImportVolume = (this.Session.GetSetting(CachedImportVolume));
            }
            if (Session.HasSetting(CachedImportIssue))
            {
                this.ImportIssue = (this.Session.GetSetting(CachedImportIssue));
            }
            if (Session.HasSetting(CachedImportEdition))
            {
                this.ImportEdition = (this.Session.GetSetting(CachedImportEdition));
            }
            if (Session.HasSetting(CachedImportPublisher))
            {
                this.ImportPublisher = (this.Session.GetSetting(CachedImportPublisher));
            }

        }
        /// <summary>
        /// Writes all fourteen flags unconditionally, whether or not they changed. It is called
        /// only on Ok, so a cancelled dialog leaves the stored choices as they were.
        /// DocumentNameFormat and the chosen file name are not persisted.
        /// </summary>
        private void SaveSettings()
        {
            Session.SetSetting(CachedImportAbstractAsDocument, this.ImportAbstractAsDocument);
            Session.SetSetting(CachedAuthorForDoucmentName, this.AuthorForDoucmentName);
            Session.SetSetting(CachedYearForDoucmentName, this.YearForDoucmentName);
            Session.SetSetting(CachedImportFirstAuthor, this.ImportFirstAuthor);
            Session.SetSetting(CachedImportCoAuthors, this.ImportCoAuthors);
            Session.SetSetting(CachedImportWorkType, this.ImportWorkType);
            Session.SetSetting(CachedImportLanguage, this.ImportLanguage);
            Session.SetSetting(CachedImportApplication, this.ImportApplication);
            Session.SetSetting(CachedImportPeriodical, this.ImportPeriodical);
            Session.SetSetting(CachedImportYear, this.ImportYear);
            Session.SetSetting(CachedImportVolume, this.ImportVolume);
            Session.SetSetting(CachedImportIssue, this.ImportIssue);
            Session.SetSetting(CachedImportEdition, this.ImportEdition);
            Session.SetSetting(CachedImportPublisher, this.ImportPublisher);
        }

        /// <summary>
        /// Holds the import settings the dialog produces: a fresh object after Ok, null after any
        /// other button, and null before any button is pressed.
        /// </summary>
        public EndnoteImportConfiguration Configuration { get; private set; }

        /// <summary>
        /// Each flag is registered under the same name as its CLR wrapper, owned by this control
        /// and defaulting to false. The XAML binds to these names through DataContext = this, so a
        /// renamed registration would break the binding even though the wrapper would still
        /// compile.
        /// </summary>
        public static readonly DependencyProperty ImportFirstAuthorProperty = DependencyProperty.Register("ImportFirstAuthor", typeof(bool), typeof(EndnoteImportControl), new PropertyMetadata(false));

        public static readonly DependencyProperty ImportCoAuthorsProperty = DependencyProperty.Register("ImportCoAuthors", typeof(bool), typeof(EndnoteImportControl), new PropertyMetadata(false));

        public static readonly DependencyProperty ImportWorkTypeProperty = DependencyProperty.Register("ImportWorkType", typeof(bool), typeof(EndnoteImportControl), new PropertyMetadata(false));

        public static readonly DependencyProperty ImportLanguageProperty = DependencyProperty.Register("ImportLanguage", typeof(bool), typeof(EndnoteImportControl), new PropertyMetadata(false));

        public static readonly DependencyProperty ImportApplicationProperty = DependencyProperty.Register("ImportApplication", typeof(bool), typeof(EndnoteImportControl), new PropertyMetadata(false));

        public static readonly DependencyProperty ImportPeriodicalProperty = DependencyProperty.Register("ImportPeriodical", typeof(bool), typeof(EndnoteImportControl), new PropertyMetadata(false));

        public static readonly DependencyProperty ImportYearProperty = DependencyProperty.Register("ImportYear", typeof(bool), typeof(EndnoteImportControl), new PropertyMetadata(false));

        public static readonly DependencyProperty ImportVolumeProperty = DependencyProperty.Register("ImportVolume", typeof(bool), typeof(EndnoteImportControl), new PropertyMetadata(false));

        public static readonly DependencyProperty ImportIssueProperty = DependencyProperty.Register("ImportIssue", typeof(bool), typeof(EndnoteImportControl), new PropertyMetadata(false));

        public static readonly DependencyProperty ImportEditionProperty = DependencyProperty.Register("ImportEdition", typeof(bool), typeof(EndnoteImportControl), new PropertyMetadata(false));

        public static readonly DependencyProperty ImportPublisherProperty = DependencyProperty.Register("ImportPublisher", typeof(bool), typeof(EndnoteImportControl), new PropertyMetadata(false));


        public static readonly DependencyProperty ImportAbstractAsDocumentProperty = DependencyProperty.Register("ImportAbstractAsDocument", typeof(bool), typeof(EndnoteImportControl), new PropertyMetadata(false));

        /// <summary>
        /// Defaults to UiString.Empty; in the shown code only BuildDocumentFormatString assigns it.
        /// </summary>
        public static readonly DependencyProperty DocumentNameFormatProperty = DependencyProperty.Register("DocumentNameFormat", typeof(UiString), typeof(EndnoteImportControl), new PropertyMetadata(UiString.Empty));

        public static readonly DependencyProperty AuthorForDoucmentNameProperty = DependencyProperty.Register("AuthorForDoucmentName", typeof(bool), typeof(EndnoteImportControl), new PropertyMetadata(false));

        public static readonly DependencyProperty YearForDoucmentNameProperty = DependencyProperty.Register("YearForDoucmentName", typeof(bool), typeof(EndnoteImportControl), new PropertyMetadata(false));

        /// <summary>
        /// Like the other wrappers, this only forwards to GetValue/SetValue. WPF bindings update
        /// the dependency property directly and skip the wrapper, so logic added to a setter would
        /// not run when a checkbox changes.
        /// </summary>
        public bool ImportFirstAuthor
        {
            get { return (bool)this.GetValue(ImportFirstAuthorProperty); }
            set { this.SetValue(ImportFirstAuthorProperty, value); }
        }

        public bool ImportCoAuthors
        {
            get { return (bool)this.GetValue(ImportCoAuthorsProperty); }
            set { this.SetValue(ImportCoAuthorsProperty, value); }
        }

        public bool ImportWorkType
        {
            get { return (bool)this.GetValue(ImportWorkTypeProperty); }
            set { this.SetValue(ImportWorkTypeProperty, value); }
        }

        public bool ImportLanguage
        {
            get { return (bool)this.GetValue(ImportLanguageProperty); }
            set { this.SetValue(ImportLanguageProperty, value); }
        }

        public bool ImportApplication
        {
            get { return (bool)this.GetValue(ImportApplicationProperty); }
            set { this.SetValue(ImportApplicationProperty, value); }
        }

        public bool ImportPeriodical
        {
            get { return (bool)this.GetValue(ImportPeriodicalProperty); }
            set { this.SetValue(ImportPeriodicalProperty, value); }
        }

        public bool ImportYear
        {
            get { return (bool)this.GetValue(ImportYearProperty); }
            set { this.SetValue(ImportYearProperty, value); }
        }

        public bool ImportVolume
        {
            get { return (bool)this.GetValue(ImportVolumeProperty); }
            set { this.SetValue(ImportVolumeProperty, value); }
        }

        public bool ImportIssue
        {
            get { return (bool)this.GetValue(ImportIssueProperty); }
            set { this.SetValue(ImportIssueProperty, value); }
        }

        public bool ImportEdition
        {
            get { return (bool)this.GetValue(ImportEditionProperty); }
            set { this.SetValue(ImportEditionProperty, value); }
        }

        public bool ImportPublisher
        {
            get { return (bool)this.GetValue(ImportPublisherProperty); }
            set { this.SetValue(ImportPublisherProperty, value); }
        }

        public bool ImportAbstractAsDocument
        {
            get { return (bool)this.GetValue(ImportAbstractAsDocumentProperty); }
            set { this.SetValue(ImportAbstractAsDocumentProperty, value); }
        }

        public UiString DocumentNameFormat
        {
            get { return (UiString)this.GetValue(DocumentNameFormatProperty); }
            set { this.SetValue(DocumentNameFormatProperty, value); }
        }

        public bool AuthorForDoucmentName
        {
            get { return (bool)this.GetValue(AuthorForDoucmentNameProperty); }
            set { this.SetValue(AuthorForDoucmentNameProperty, value); }
        }

        public bool YearForDoucmentName
        {
            get { return (bool)this.GetValue(YearForDoucmentNameProperty); }
            set { this.SetValue(YearForDoucmentNameProperty, value); }
        }
        /// <summary>
        /// Builds the format from localized label words, not from real author or year values.
        /// Traces: author and year on gives "Author (Year) - Title"; only year on gives " (Year) -
        /// Title" with a leading space; only author on gives "Author - Title"; both off gives just
        /// the title word.
        /// </summary>
        private void BuildDocumentFormatString()
        {
            string docFormatString = (string)UiString.Empty;
            if (this.AuthorForDoucmentName)
            {
                docFormatString += UiStrings.Global__Author.UiString();
            }

            // Labels are looked up once here so both branches below can reuse them.
            string yearString = UiStrings.Global__Year.UiString();
            string endnote = UiStrings.EndnoteImportViewModel__Title.UiString();

            if (YearForDoucmentName)
            {
                // When the author flag is off, docFormatString is still empty here, so the result
                // begins with the space before the parenthesis.
                docFormatString += String.Format(StringExtensions.NlsNeutral(" ({0}) - {1}"), yearString, endnote);
            }
            else if (string.IsNullOrEmpty(docFormatString))
            {
                docFormatString = endnote;
            }
            else
            {
                // Only the author label is present, so it is joined to the title with a dash and
                // no year part.
                docFormatString = String.Format(StringExtensions.NlsNeutral("{0} - {1}"), docFormatString, endnote);
            }
            //if authorForDoc and/or yearForDoc are true we will have a string here
            if (string.IsNullOrEmpty(docFormatString)) docFormatString = endnote;
            // The assembled string is cast back to UiString to match the dependency property's
            // registered type.
            this.DocumentNameFormat = (UiString)docFormatString;
        }


        /// <summary>
        /// Full path of the file chosen in the picker, empty until a choice is made. It is only set
        /// when the picker returns a non-empty path and is copied to Configuration.Filename on Ok.
        /// </summary>
        public static readonly DependencyProperty EndnoteExportFilenameProperty = DependencyProperty.Register("EndnoteExportFilename", typeof(string), typeof(EndnoteImportControl), new PropertyMetadata(String.Empty));
        public string EndnoteExportFilename
        {
            get { return (string)this.GetValue(EndnoteExportFilenameProperty); }
            set { this.SetValue(EndnoteExportFilenameProperty, value); }
        }

        /// <summary>
        /// Explicit interface implementation, so the help topic is reachable only through
        /// IItemWithHelp; it always returns the same fixed help id.
        /// </summary>
        string IItemWithHelp.GetHelpTopic()
        {
            return HelpIdHelper.EndnoteImportId;
        }

        /// <summary>
        /// The order matters: DataContext and the restored settings and command must all exist
        /// before InitializeComponent creates the bindings. EndnoteExportFilenameCommand is a plain
        /// auto-property that raises no change notification here, so a command assigned after
        /// InitializeComponent would not reach a binding that had already read null.
        /// </summary>
        public EndnoteImportControl(ProjectUiSession session, IUiService service):base()
        {
            this.Session = session;
            this.Service = service;
            // Fixes the dialog page width at 440 before the content is built.
            this.DialogWidth = 440;

            this.DataContext = this;

            ReadSettings();
            CreateCommands();
          
            InitializeComponent();
        }

        /// <summary>
        /// Wraps the execute method in a GenericCommand; no can-execute delegate is passed in this
        /// call.
        /// </summary>
        private void CreateCommands() {

            this.EndnoteExportFilenameCommand = new GenericCommand(this.EndnoteExportFilenameCommand_Execute);
        }
        public GenericCommand EndnoteExportFilenameCommand { get; set; }
        /// <summary>
        /// Opens the file picker, records the chosen path and remembered folder, and toggles the
        /// accept button to match whether a file was chosen.
        /// </summary>
        private void EndnoteExportFilenameCommand_Execute()
        {
            string referenceManagerFiles = UiStrings.EndnoteImportViewModel__Reference_Manager_Files.UiString();
            // Each filter entry has the form "label (patterns)|patterns;", for example "label
            // (*.xml; *.bib)|*.xml; *.bib;" for this first, combined entry.
            string endnoteXMLFilter = String.Format(StringExtensions.NlsNeutral("{0} ({1})|{1};"), referenceManagerFiles,StringExtensions.NlsNeutral("*.xml; *.bib"));

            string endnoteXMLString = UiStrings.EndnoteImportViewModel__EndNote_XML_Export_File.UiString();
            string endnoteFilter = String.Format(StringExtensions.NlsNeutral("{0} ({1})|{1};"), endnoteXMLString, StringExtensions.NlsNeutral("*.xml"));

            string endnoteBibTeXString = UiStrings.EndnoteImportViewModel__BibTeX_Format.UiString();
            string endnoteBibTeXFilter = String.Format(StringExtensions.NlsNeutral("{0} ({1})|{1};"), endnoteBibTeXString, StringExtensions.NlsNeutral("*.bib"));

            // Joins the three entries with '|', so the picker offers the combined .xml/.bib filter
            // first, followed by the .xml-only filter and then the .bib-only filter.
            string FiletypeFilter = String.Format(StringExtensions.NlsNeutral("{0}|{1}|{2}"), endnoteXMLFilter, endnoteFilter, endnoteBibTeXFilter);
           

            // Starts the picker in the folder last used for this import domain, so repeated
            // imports return to the same place.
            string lastUsedFolder = LastUsedFolderUtility.GetLastUsedFolderByDomain(Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_STRUCTUREDDOCUMENTIMPORT, false);
            var arguments = new OpenFilennameParameters
            {
                DialogTitle = UiStrings.EndnoteImportViewModel__Select_EndNote_XML_Export_File.UiString(),
                DefaultExtension = StringExtensions.NlsNeutral("xml"),
                DefaultDirectory = lastUsedFolder,
                FileTypeFilter = FiletypeFilter,
                FilterIndex = 0,

            };

            
            // An empty or null result means the picker was cancelled or closed without a file.
            string result = Service.AskForOpenFileName(arguments);
            if (string.IsNullOrEmpty(result))
            {
                // Accept is disabled even if an earlier pick already set EndnoteExportFilename;
                // that earlier path stays in the property but cannot be confirmed until a file is
                // picked again.
                this.EnableDisableAcceptButton(false);
            }
            else
            {
                this.EndnoteExportFilename = result;
                var dir = Path.GetDirectoryName(result);
                // The folder is saved only when it differs from the remembered one, compared
                // case-insensitively, so picking again from the same folder does not rewrite the
                // setting.
                if (!lastUsedFolder.Equals(dir, StringComparison.InvariantCultureIgnoreCase))
                {
                    LastUsedFolderUtility.SaveLastUsedFolderByDomain(Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_STRUCTUREDDOCUMENTIMPORT, dir);
                }
                this.EnableDisableAcceptButton(true);
            }
            // Called on both the picked and the cancelled path, after the picker has closed.
            this.ActivateDialog();
        }

        /// <summary>
        /// Keeps the accept button disabled whenever the base class refreshes the buttons; only a
        /// successful file pick enables it again.
        /// </summary>
        public override void EnableDisableButtons()
        {
            this.EnableDisableAcceptButton(false);
        }

        /// <summary>
        /// Only Ok creates a configuration and saves settings. Every other result sets
        /// Configuration to null, so a configuration from an earlier Ok on this same instance does
        /// not remain.
        /// </summary>
        public override void ButtonPresssed(MessageResult result)
        {
            if (result == MessageResult.Ok)
            {
                // A new object is built on each Ok, so changes made to the control afterwards do
                // not flow into a configuration that was already returned.
                this.Configuration = new EndnoteImportConfiguration();
                this.Configuration.Filename = EndnoteExportFilename;
                this.Configuration.ImportAbstractAsDocument = ImportAbstractAsDocument;
                this.Configuration.AuthorInDocumentName = AuthorForDoucmentName;
                this.Configuration.YearInDocumentName = YearForDoucmentName;
                this.Configuration.ImportFirstAuthor = ImportFirstAuthor;
                this.Configuration.ImportCoAuthors = ImportCoAuthors;
                this.Configuration.ImportWorkType = ImportWorkType;
                this.Configuration.ImportLanguage = ImportLanguage;
                this.Configuration.ImportApplication = ImportApplication;
                this.Configuration.ImportPeriodical = ImportPeriodical;
                this.Configuration.ImportYear = ImportYear;
                this.Configuration.ImportVolume = ImportVolume;
                this.Configuration.ImportIssue = ImportIssue;
                this.Configuration.ImportEdition = ImportEdition;
                this.Configuration.ImportPublisher = ImportPublisher;

                // Settings are saved after the configuration is filled, and only on Ok, so the
                // stored choices always match a confirmed configuration.
                SaveSettings();
            }
            else
            {
                this.Configuration = null;
            }
        }

        /// <summary>
        /// Focuses the file-select button once the dialog has loaded, so the file pick, the only
        /// step that enables accept, is the first control the keyboard reaches.
        /// </summary>
        public override void DialogLoaded()
        {
            this.FileSelectButton.Focus();
            // Focus() sets logical focus and Keyboard.Focus sets keyboard focus; calling both
            // moves the keyboard to the button even when logical focus alone would not.
            Keyboard.Focus(this.FileSelectButton);
        }
    }
}
