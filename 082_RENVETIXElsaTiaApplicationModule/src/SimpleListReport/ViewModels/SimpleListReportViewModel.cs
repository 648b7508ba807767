/*
 * View model for a simple list report dialog. The parameter constructor copies title, description,
 * suggested filename, save flag and session from SimpleListReportService.Parameters and wraps the
 * entries, sorted by severity. Property setters raise PropertyChanged only when a value really
 * changes. Save asks the UI abstraction for a file, remembers its folder for error reports, and
 * writes a plain text file. It closes the dialog on success and hands IO failures to the UI
 * abstraction's exception handler or an error message.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Security.Permissions;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.SimpleListReport.ViewModels
{
	public class SimpleListReportViewModel : INotifyPropertyChanged
	{
		#region Private implementation

        private string _Title;
        private string _Description;        
        private bool _IsSaveAvailable;
        /// <summary>
        /// Used by Save to read and store the last used folder for error reports.
        /// </summary>
        private ApplicationUiSession AppUiSession;
	    /// <summary>
	    /// Assigned by the parameter constructor; Save uses it to get the filename, close the
	    /// dialog and report errors.
	    /// </summary>
	    private IInterfaceAbstraction UiAbstraction { get; }
        #endregion

        #region INotifyPropertyChanged implementation

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Public interfce

        public ObservableCollection<ReportEntryViewModel> Entries { get; }

        public string Title
        {
            get => _Title;
            set
            {
                var isDirty = _Title != value;
                _Title = value;
                if (isDirty)
                {
                    OnPropertyChanged("Title");
                }
            }
        }

        public string Description
        {
            get => _Description;
            set
            {
                var isDirty = _Description != value;
                _Description = value;
                if (isDirty)
                {
                    OnPropertyChanged("Description");
                }
            }
        }

        public string SuggestedFilename { get; private set; }

        public bool IsSaveAvailable
        {
            get => _IsSaveAvailable;
            set
            {
                var isDirty = _IsSaveAvailable != value;
                _IsSaveAvailable = value;
                if (isDirty)
                {
                    OnPropertyChanged("IsSaveAvailable");
                }
            }
        }

        #endregion

		/// <summary>
		/// Chained from the parameter constructor, so the default title stays when parameters.Title
		/// is blank.
		/// </summary>
		public SimpleListReportViewModel()
		{
            IsSaveAvailable = false;
		    Title = "Report".NlsNeutral();
		}

        public SimpleListReportViewModel(IInterfaceAbstraction uiAbstraction, SimpleListReportService.Parameters parameters) : this()
		{
		    UiAbstraction = uiAbstraction;

		    // A null, empty or whitespace title keeps the default set by this().
		    if (!string.IsNullOrWhiteSpace(parameters.Title))
		    {
		        Title = parameters.Title;
		    }
		    Description = parameters.Description;
		    SuggestedFilename = parameters.SuggestedFilename;
		    IsSaveAvailable = parameters.CanBeSaved;
		    AppUiSession = parameters.AppUiSession;

            // The later OrderByDescending is the primary key and the stable sort keeps title order
            // within equal severity, so severities 2,1,2 with titles B,A,A become
            // (A,2),(B,2),(A,1).
            Entries = new ObservableCollection<ReportEntryViewModel>(
                from e in parameters.ReportEntries.OrderBy(e => e.Title).OrderByDescending(e => e.Severity) select new ReportEntryViewModel(e));

		}


        internal void Save()
        {
            // An empty report is not saved and no file dialog appears.
            if (!Entries.Any())
            {
                return;
            }

            var parameters = new SaveFilenNameParameters();
            // Both branches use the txt extension; only the desired name falls back to Title.
            if (string.IsNullOrEmpty(SuggestedFilename))
            {
                parameters.DesiredFileName = Title;
                parameters.DefaultExtension = "txt".NlsNeutral();
            }
            else
            {
                parameters.DesiredFileName = SuggestedFilename;
                parameters.DefaultExtension = "txt".NlsNeutral();
            }
            var defaultDirectory = LastUsedFolderUtility.GetLastUsedFolderByDomain(AppUiSession, LastUsedFolderUtility.DOMAIN_ERRORREPORTS);

            parameters.DefaultDirectory = defaultDirectory;
            
            var filename = UiAbstraction.GetReportFilename(parameters);
            // A cancelled file dialog returns a blank name and leaves the report dialog open.
            if (string.IsNullOrWhiteSpace(filename))
			{
				return;
			}

            var newDirectory = Path.GetDirectoryName(filename);
            // The folder is stored only when it differs, ignoring case, from the remembered one.
            if (!defaultDirectory.Equals(newDirectory, StringComparison.InvariantCultureIgnoreCase))
            {
                LastUsedFolderUtility.SaveLastUsedFolderByDomain(AppUiSession, LastUsedFolderUtility.DOMAIN_ERRORREPORTS, newDirectory);
            }
            

		    try
            {
                // The file is overwritten; it holds the title, the suggested filename and a blank
                // line, then each entry's title, text and a blank line.
                using (var output = new StreamWriter(filename))
                {
                    output.WriteLine(Title);
                    output.WriteLine(SuggestedFilename);
                    output.WriteLine();
                    foreach (var entryVM in Entries)
                    {
                        output.WriteLine(entryVM.Title);
                        output.WriteLine(entryVM.Text);
                        output.WriteLine();
                    }
                }
                // The dialog closes only after the whole file was written.
                UiAbstraction.CloseDialog(true);
            }
            catch (Exception ex)
		    {
		        var dialogTitle = UiStrings.Global__Export_Failed.UiString();
                // When the handler reports the exception as handled nothing more is shown;
                // otherwise a generic export error follows, and the dialog stays open.
                if (UiAbstraction.HandleIOExceptions(ex, new ExceptionInformation
                    {
                        DesiredFileOrDirectoryName = filename,
                        IsForFile = true,
                        DialogTitle = dialogTitle,
                        AccessType = AccessType.Saving
                    })) { return;}
                UiAbstraction.Error( UiStrings.TEMP__An_error_occurred_while_exporting_the_report.UiString(), dialogTitle);
            }
            
		}
	}
}
