/*
 * Lets the user pick a project file and import it. The button handler first asks the application
 * session which import formats are supported. It then opens a file dialog filtered to those
 * formats, starting in the folder last used for project import and export. Afterwards it closes
 * the backstage and runs the import for a file that exists, storing its folder when it differs
 * from the remembered one. Session and its MainWindow must be set before the button is clicked.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls
{
    using System.IO;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;

    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.I18N;
    using RENVETIX.ElsaTia.UI;
    using RENVETIX.ElsaTia.UI.Services;

    public partial class ImportProjectControl
        : UserControl
    {
        public ImportProjectControl()
        {
            this.InitializeComponent();
            this.DataContext = this;
        }

        /// <summary>
        /// There is no change callback, so setting Session builds nothing; it is only read when the
        /// button is clicked.
        /// </summary>
        public static readonly DependencyProperty SessionProperty =
            DependencyProperty.Register("Session", typeof(ProjectUiSession), typeof(ImportProjectControl), new PropertyMetadata(null));

        public ProjectUiSession Session
        {
            get { return (ProjectUiSession)this.GetValue(SessionProperty); }
            set { this.SetValue(SessionProperty, value); }
        }

        private void ButtonPickImportFile_Click(object sender, RoutedEventArgs e)
        {
	        QueryProjectImportFormatServiceResult result = QueryProjectImportFormatService.Execute(this.Session.ApplicationSession);
	        ProjectImportFormat format = result.GetSupportedFormats().FirstOrDefault();

	        // The filter comes from the same query result, so the dialog offers the formats the
	        // session reports as supported.
	        string sFilter = result.GetFilter();
	        // Remembered folder for the project import/export domain; the same domain key is used
	        // below to save the new choice.
	        string folder = Dialogs.LastUsedFolderUtility.GetLastUsedFolderByDomain(this.Session.ApplicationUiSession, Dialogs.LastUsedFolderUtility.DOMAIN_PROJECTIMPORTEXPORT, true); 
            OpenFilennameParameters param = new OpenFilennameParameters()
                                            {
	                                            DialogTitle= UiStrings.Global__Project_Import.UiString(), 
	                                            FileTypeFilter = sFilter, 
	                                            FilterIndex = 1,
	                                            DefaultDirectory = folder
                                            };
	        

			// The result is checked below for being empty or not existing on disk before anything
			// is imported.
			string sFileName = this.UiService.AskForOpenFileName(param);

			// Runs before the file check, so the backstage closes even when no usable file was
			// chosen.
			this.CloseBackstage();

			if (!string.IsNullOrEmpty(sFileName) && File.Exists(sFileName))
			{
				// Example: picking C:\Data\Projects\a.xml gives C:\Data\Projects. That folder is
				// saved only if it differs from the remembered one, ignoring case.
				string lastused = Path.GetDirectoryName(sFileName); 
				if (!folder.Equals(lastused, System.StringComparison.InvariantCultureIgnoreCase ))
					Dialogs.LastUsedFolderUtility.SaveLastUsedFolderByDomain(this.Session.ApplicationSession, Dialogs.LastUsedFolderUtility.DOMAIN_PROJECTIMPORTEXPORT, lastused);
					
				// Runs the import with the application UI session and the window's UI service,
				// passing true as the third argument.
				ProjectImportService.Execute(this.Session.ApplicationUiSession, sFileName, true, this.UiService);
            }
        }

        public IUiService UiService
        {
            get
            {
                if (this.Session == null || this.Session.MainWindow == null)
                {
                    throw new System.InvalidOperationException("The UiService is currently not available. ".NlsNeutral());
                }
                return this.Session.MainWindow.UiService;
            }
        }

        /// <summary>
        /// Without an enclosing backstage, the main window is brought into view instead.
        /// </summary>
        private void CloseBackstage()
        {
            var backstage = this.GetBackstage();
            if (backstage != null)
            {
                backstage.IsOpen = false;
            }
            else
            {
                this.Session.MainWindow.EnsureVisible();
            }
        }

        /// <summary>
        /// Returns the nearest Backstage at or above this control, or null. The logical tree is
        /// searched first, then the visual tree.
        /// </summary>
        private Fluent.Backstage GetBackstage()
        {
            DependencyObject parentObject = this;
            while (parentObject != null)
            {
                Fluent.Backstage parent = parentObject as Fluent.Backstage;
                if (parent != null)
                {
                    return parent;
                }
                parentObject = LogicalTreeHelper.GetParent(parentObject);
            }

            parentObject = this;
            while (parentObject != null)
            {
                Fluent.Backstage parent = parentObject as Fluent.Backstage;
                if (parent != null)
                {
                    return parent;
                }
                parentObject = System.Windows.Media.VisualTreeHelper.GetParent(parentObject);
            }
            return null;
        }
    }
}
