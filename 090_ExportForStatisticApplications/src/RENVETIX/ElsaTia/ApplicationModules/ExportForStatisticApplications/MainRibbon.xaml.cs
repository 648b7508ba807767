/*
 * Exports the current project's statistical data to an .xlsx file from a ribbon command. The
 * execute handler builds a default file name from the project name and asks for a target path,
 * starting in the last reporting folder. It saves a new folder choice, then runs the generator in
 * a UI-service work unit that builds a data table, serializes it to XML and converts it to Excel.
 * Afterwards it either offers to open the file or reports the generator's errors. Exceptions go to
 * Export_Error, which shares the ExportFile field.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using RENVETIX.ElsaTia.AsposeExporter;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Ribbons;

namespace RENVETIX.ElsaTia.ApplicationModules.ExportForStatisticApplications;

public partial class MainRibbon
{
    /// <summary>
    /// Set from the save dialog before the work unit starts; Export_Error reads it, so failure
    /// messages name the file chosen for the current export.
    /// </summary>
    private string ExportFile = string.Empty;

    private readonly ProjectUiSession Session;

    public MainRibbon()
    {
        InitializeComponent();
    }

    public MainRibbon(ProjectUiSession session)
        : this()
    {
        Session = session;
    }

    private IUiService UiService => Session.MainWindow.UiService;

    public GenericCommand ExportToExcelCommand
    {
        get => (GenericCommand)GetValue(ExportToExcelCommandProperty);
        set => SetValue(ExportToExcelCommandProperty, value);
    }

    public static readonly DependencyProperty ExportToExcelCommandProperty = DependencyProperty.Register(nameof(ExportToExcelCommand), typeof(GenericCommand), typeof(MainRibbon), new PropertyMetadata(null));

    private void ExportToExcel_Execute(object sender, GenericCommand.ExecuteEventArgs e)
    {
        ITelemetry.TrackEvent("Feature.Export.StatisticalData");

        // The project name is passed through the naming rule to get a file-system-conforming base
        // name; if that comes back empty, a neutral fallback name is proposed instead.
        WindowsFileNamingRule rule = new WindowsFileNamingRule();
        rule.Name = Session.Project.Name;
        string nameWithoutExtension = rule.ConformingName;
        if (nameWithoutExtension.Length == 0)
        {
            nameWithoutExtension = "Export".NlsNeutral();
        }

        string folder = LastUsedFolderUtility.GetLastUsedFolderByDomain(Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_REPORTING);
        SaveFilenNameParameters param = new()
        {
            DialogTitle = (string)UiStrings.MainRibbon__Statistical_Data_Export.UiString(),
            EntityName = nameWithoutExtension,
            DefaultExtension = "xlsx".NlsNeutral(),
            DefaultDirectory = folder,
            MaxPathLength = 218,
            FileTypeFilter = string.Format("{0} ({1})|{1}".NlsNeutral(), UiStrings.Global__Excel_Spreadsheet, "*.xlsx".NlsNeutral())
        };

        // A null or empty path ends the command here without exporting or touching the saved
        // folder.
        ExportFile = UiService.AskForSaveFileName(param);
        if (string.IsNullOrEmpty(ExportFile))
        {
            return;
        }

        string newFolder = Path.GetDirectoryName(ExportFile);
        // The folder is only persisted when it differs ignoring case, so C:\Data and c:\data count
        // as the same and nothing is saved.
        if (!folder.Equals(newFolder, StringComparison.InvariantCultureIgnoreCase))
        {
            LastUsedFolderUtility.SaveLastUsedFolderByDomain(Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_REPORTING, newFolder);
        }

        // Both locals are captured by the work delegate and read once ExecuteWorkTransactionless
        // returns; exportResult stays null if the delegate throws before reading the generator's
        // result.
        bool success = false;
        RENVETIXExcelWriterResult exportResult = null;
        Action<IWorker, Exception> exceptionHandler = (IWorker worker, Exception exception) => Export_Error(worker, exception);
        UiService.ExecuteWorkTransactionless(true, UiStrings.MainRibbon__Statistical_Data_Export.UiString(), UiStrings.MainRibbon__Statistical_Data_Export_Completed.UiString(), UiStrings.MainRibbon__Statistical_Data_Export_Cancelled.UiString(), exceptionHandler, delegate
        {
            Model.BusinessModel.SPSSExport.StatisticalExportGenerator generator = new Model.BusinessModel.SPSSExport.StatisticalExportGenerator(Session.Project, ExportFile);
            generator.CreateDataTable();
            string xml = generator.ExportToXML();
            success = true;
            if (!string.IsNullOrEmpty(xml))
            {
                success = generator.ConvertToExcel(xml);
            }

            exportResult = generator.Result;
            return Model.Core.WorkUnit.WorkOutcome.Completed;
        });
        // Exceptions are reported by Export_Error, so on a non-success path this only shows an
        // error when the generator produced a result flagged HasError.
        if (success)
        {
            UiString message = UiStrings.MainRibbon__Exported_to_〳0〵〳Period〵〳Newline〵Do_you_want_to_open_it_in.UiString();
            message = (UiString)string.Format((string)message, ExportFile);
            MessageResult result = UiService.Ask(message, UiStrings.MainRibbon__Statistical_Data_Export_Completed.UiString());
            if (result == MessageResult.Yes)
            {
                ExcelHelper.OpenExcel(ExportFile, Session);
            }
        }
        else if (exportResult != null && exportResult.HasError)
        {
            ExcelHelper.ReportExportError(exportResult, UiService);
        }
    }

    private void Export_Error(IWorker worker, Exception exception)
    {
        UiString title = UiStrings.MainRibbon__Statistical_Data_Export_Failed.UiString();
        ExceptionInformation info = new()
        {
            DesiredFileOrDirectoryName = ExportFile,
            IsForFile = true,
            DialogTitle = title,
            AccessType = AccessType.Write
        };
        // A false return means the I/O handler did not deal with the exception, so a generic
        // write-failure message naming the target file is shown.
        if (!Session.MainWindow.UiService.HandleIOExceptions(exception, info))
        {
            UiString message = UiStrings.MainRibbon__Writing_to_file_〳0〵_failed〳Period〵.UiString();
            message = (UiString)string.Format((string)message, ExportFile);
            Session.MainWindow.UiService.Error(message, title);
        }
    }
}
