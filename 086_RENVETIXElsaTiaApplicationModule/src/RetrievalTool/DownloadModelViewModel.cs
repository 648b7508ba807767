/*
 * Holds the bindable state for one language's advanced model (title, size text, button visibility,
 * progress) and drives installing and uninstalling it. The constructor copies ModelInfo fields,
 * then InitializeProperties picks the initial state from ModelType, server availability, free
 * space and whether a file already exists at LocalPath. Installing downloads to a timestamped temp
 * file through HttpClientDownloadWithProgress, and the completion handler moves that file to
 * LocalPath. Cancelling, failing or uninstalling deletes the file at LocalPath. Each outcome
 * resets the buttons and size text, and is reported to telemetry.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Web;
using RENVETIX.ElsaTia.UI.Services;
using static RENVETIX.ElsaTia.I18N.UiStrings;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool
{
    /// <summary>
    /// Because this derives from DependencyObject, GetValue/SetValue must run on the thread that
    /// created it, so the download's progress and completion events must be raised on that thread.
    /// </summary>
    public class DownloadModelViewModel : DependencyObject
    {
        // Properties
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof (string), typeof (DownloadModelViewModel), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty SizeInformationProperty =
            DependencyProperty.Register("SizeInformation", typeof (string), typeof (DownloadModelViewModel), new PropertyMetadata(string.Empty));

        /// <summary>
        /// True only between StartDownload_Execute and the completion handler, while the progress
        /// view is shown.
        /// </summary>
        public static readonly DependencyProperty DownLoadStartedProperty =
            DependencyProperty.Register("DownLoadStarted", typeof (Boolean), typeof (DownloadModelViewModel), new PropertyMetadata(false));

        public static readonly DependencyProperty ShowSizeInformationProperty =
            DependencyProperty.Register("ShowSizeInformation", typeof (Boolean), typeof (DownloadModelViewModel), new PropertyMetadata(false));

        public static readonly DependencyProperty ShowInstallButtonProperty =
            DependencyProperty.Register("ShowInstallButton", typeof (Boolean), typeof (DownloadModelViewModel), new PropertyMetadata(false));

        public static readonly DependencyProperty CanDownloadProperty =
            DependencyProperty.Register("CanDownload", typeof (Boolean), typeof (DownloadModelViewModel), new PropertyMetadata(false));

        public static readonly DependencyProperty HasNotEnoughSpaceProperty =
            DependencyProperty.Register("HasNotEnoughSpace", typeof (Boolean), typeof (DownloadModelViewModel), new PropertyMetadata(false));

        public static readonly DependencyProperty ShowUninstallButtonProperty =
            DependencyProperty.Register("ShowUninstallButton", typeof (Boolean), typeof (DownloadModelViewModel), new PropertyMetadata(false));

        /// <summary>
        /// Set from the download's progress percentage, so it stays at 0 until the first progress
        /// event.
        /// </summary>
        public static readonly DependencyProperty PercentDownloadedProperty =
            DependencyProperty.Register("PercentDownloaded", typeof (int), typeof (DownloadModelViewModel), new PropertyMetadata(0));

        public static readonly DependencyProperty StartDownloadCommandProperty =
            DependencyProperty.Register("StartDownloadCommand", typeof (GenericCommand), typeof (DownloadModelViewModel), new PropertyMetadata(null));

        public static readonly DependencyProperty StopDownloadCommandProperty =
            DependencyProperty.Register("StopDownloadCommand", typeof (GenericCommand), typeof (DownloadModelViewModel), new PropertyMetadata(null));

        public static readonly DependencyProperty UninstallModelCommandProperty =
            DependencyProperty.Register("UninstallModelCommand", typeof (GenericCommand), typeof (DownloadModelViewModel), new PropertyMetadata(null));

        /// <summary>
        /// Parsed as an absolute Uri in InitializeProperties, so a malformed or relative value
        /// makes the constructor throw.
        /// </summary>
        private string DownloadURL;

        /// <summary>
        /// Fixed once during construction, so repeated downloads by the same instance write to the
        /// same temp file.
        /// </summary>
        private string TempPath;
        /// <summary>
        /// A byte count, shown through ToHumanReadableByteSize in the size and title texts.
        /// </summary>
        private long ModelSize;

        /// <summary>
        /// Switched to Advanced after an install succeeds or an existing file is found, and to
        /// Normal on cancel or failure; GetModelTerm reads it for the title.
        /// </summary>
        private ModelType ModelType;

        public bool CanBeDownloaded;

        private CultureInfo Language;

        /// <summary>
        /// Final location of the model file; whether a file exists here is what marks the model as
        /// installed.
        /// </summary>
        private string DownloadPath;

        private bool IsModelOnServer;

        /// <summary>
        /// Non-null only from DownloadModel until the completion handler runs, so stop and close
        /// requests do nothing otherwise.
        /// </summary>
        private HttpClientDownloadWithProgress DownloadClient;

        private IUiService UiService;

        /// <summary>
        ///     Gets or sets the title
        /// </summary>
        public string Title
        {
            get { return (string) GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        /// <summary>
        ///     Gets or sets the Size Information
        /// </summary>
        public string SizeInformation
        {
            get { return (string) GetValue(SizeInformationProperty); }
            set { SetValue(SizeInformationProperty, value); }
        }

        /// <summary>
        ///     Gets or sets the DownLoadStarted
        /// </summary>
        public bool DownLoadStarted
        {
            get { return (bool) GetValue(DownLoadStartedProperty); }
            set { SetValue(DownLoadStartedProperty, value); }
        }

        /// <summary>
        ///     Gets or sets the ShowSizeInformation
        /// </summary>
        public bool ShowSizeInformation
        {
            get { return (bool) GetValue(ShowSizeInformationProperty); }
            set { SetValue(ShowSizeInformationProperty, value); }
        }

        /// <summary>
        ///     Gets or sets the ShowIntallButton
        /// </summary>
        public bool ShowInstallButton
        {
            get { return (bool) GetValue(ShowInstallButtonProperty); }
            set { SetValue(ShowInstallButtonProperty, value); }
        }

        /// <summary>
        ///     Gets or sets the CanDownload
        /// </summary>
        public bool CanDownload
        {
            get { return (bool) GetValue(CanDownloadProperty); }
            set { SetValue(CanDownloadProperty, value); }
        }

        /// <summary>
        ///     Gets or sets the HasNotEnoughSpace
        /// </summary>
        public bool HasNotEnoughSpace
        {
            get { return (bool) GetValue(HasNotEnoughSpaceProperty); }
            set { SetValue(HasNotEnoughSpaceProperty, value); }
        }

        /// <summary>
        ///     Gets or sets the ShowUninstallButton
        /// </summary>
        public bool ShowUninstallButton
        {
            get { return (bool) GetValue(ShowUninstallButtonProperty); }
            set { SetValue(ShowUninstallButtonProperty, value); }
        }

        /// <summary>
        ///     Gets or sets the percentage of the already downloaded Model (between 0 and 100)
        /// </summary>
        public int PercentDownloaded
        {
            get { return (int)GetValue(PercentDownloadedProperty); }
            set { SetValue(PercentDownloadedProperty, value); }
        }

        /// <summary>
        ///     Gets or sets the StartDownloand command
        /// </summary>
        public GenericCommand StartDownloadCommand
        {
            get { return (GenericCommand)GetValue(StartDownloadCommandProperty); }
            set { SetValue(StartDownloadCommandProperty, value); }
        }

        /// <summary>
        ///     Gets or sets the StopDownload command
        /// </summary>
        public GenericCommand StopDownloadCommand
        {
            get { return (GenericCommand)GetValue(StopDownloadCommandProperty); }
            set { SetValue(StopDownloadCommandProperty, value); }
        }

        /// <summary>
        ///     Gets or sets the UninstallModel command
        /// </summary>
        public GenericCommand UninstallModelCommand
        {
            get { return (GenericCommand)GetValue(UninstallModelCommandProperty); }
            set { SetValue(UninstallModelCommandProperty, value); }
        }

        /// <summary>
        /// canDownload sets both CanDownload and its inverse HasNotEnoughSpace; only the second is
        /// later read to choose a branch.
        /// </summary>
        public DownloadModelViewModel(IUiService service, ModelInfo model, bool canDownload)
        {
            UiService = service;
            Language = model.Language;
            DownloadURL = model.DownloadURL;
            ModelSize = model.ModelSize;
            CanDownload = canDownload;
            DownloadPath = model.LocalPath;
            HasNotEnoughSpace = !canDownload;
            IsModelOnServer = model.IsAvailableOnServer;
            if (model.IsAdvanced)
            {
                ModelType = ModelType.Advanced;
            }
            else
            {
                ModelType = ModelType.Normal;
            }
            // Must follow the field assignments, because it reads DownloadURL, ModelType,
            // IsModelOnServer and DownloadPath.
            InitializeProperties();
            CreateCommands();
        }


        private void InitializeProperties()
    {
        // titlePattern first formats the title, then is reused to hold the size-information
        // pattern chosen below.
        var titlePattern = "{0}: {1}".NlsNeutral();
        Title = string.Format(titlePattern, GetLanguage(), GetModelTerm());

        var url = new Uri(DownloadURL);
        var modelFileName = Path.GetFileName(url.LocalPath);

        // Temp downloads go to the MachineLearningModels folder under the user text-analysis data
        // folder.
        var AppDataModelsPath = Path.Combine(FolderManager.Current.SpecialFolderATLASUserTextAnalysisData(), "MachineLearningModels".NlsNeutral());

        ShowSizeInformation = true;
        DownLoadStarted = false;

        // Advanced shows uninstall. Otherwise install is shown, but CanDownload is cleared when
        // the model is not on the server or space is short, so only the last case leaves it as the
        // constructor set it.
        if (ModelType == ModelType.Advanced)
        {
            ShowUninstallButton = true;
            ShowInstallButton = false;
          titlePattern = Global__Uninstalling_the_advanced_model_will_free_up_〳0〵_of.UiString();
        }
        else
        {
            // if model is not on server
            if (!IsModelOnServer)
            {
                ShowInstallButton = true;
                ShowUninstallButton = false;
              titlePattern = DownloadModelViewModel__No_advanced_model_available〳Period〵.UiString();
                CanDownload = false;
            }
            else if (HasNotEnoughSpace)
            {
                ShowInstallButton = true;
                ShowUninstallButton = false;
              titlePattern = DownloadModelViewModel__Advanced_models_require_at_least_8_GB_of_memory〳Period〵.UiString();
                CanDownload = false;
            }
            else
            {
                ShowInstallButton = true;
                ShowUninstallButton = false;
              titlePattern = Global__The_advanced_model_requires_〳0〵_of_disk_space〳Period〵.UiString();
            }
        }

        // Safety measure: If we were not able to delete the advanced model while we were in the uninstalation process, we will try
        // verify again if the advanced models exist.
        // if advanced model exist
        if (File.Exists(DownloadPath) && ModelType == ModelType.Normal)
        {
            // A Normal model whose file is already on disk is switched to the uninstall state. The
            // title is rebuilt because GetModelTerm now returns the advanced term.
            ModelType = ModelType.Advanced;
            Title = string.Format("{0}: {1}".NlsNeutral(), GetLanguage(), GetModelTerm());
            ShowUninstallButton = true;
            ShowInstallButton = false;
            titlePattern = Global__Uninstalling_the_advanced_model_will_free_up_〳0〵_of.UiString();
            SizeInformation = string.Format(titlePattern, ModelSize);
        }

        // Fills {0} of whichever pattern the branches above chose with the formatted model size.
        SizeInformation = string.Format(titlePattern, ModelSize.ToHumanReadableByteSize());
        // The name is "temp_", then 14 digits of local time from year to second, then ".zip".
        modelFileName = "temp_".NlsNeutral() + DateTime.Now.ToString("yyyyMMddHHmmss".NlsNeutral()) + ".zip".NlsNeutral();
        TempPath = Path.Combine(AppDataModelsPath, modelFileName);
    }

        private void CreateCommands()
        {
            // Each command wraps a private handler, and the view binds to these properties.
            StartDownloadCommand = new GenericCommand(StartDownload_Execute);
            StopDownloadCommand = new GenericCommand(StopDownload_Execute);
            UninstallModelCommand = new GenericCommand(UninstallModel_Execute);
        }

        /// <summary>
        /// Switches the view to Progress information. Starts download.
        /// </summary>
        private void StartDownload_Execute()
        {
            // Hides both buttons and the size text so the progress view replaces them. The title
            // then shows the language and the model size.
            DownLoadStarted = true;
            ShowInstallButton = false;
            ShowUninstallButton = false;
            ShowSizeInformation = false;
          var titlePattern = DownloadModelViewModel__〳0〵〳Colon〵_Downloading_Advanced_Model_〳ParenOpen〵〳1〵〳ParenClose〵.UiString();
            Title = string.Format(titlePattern, GetLanguage(), ModelSize.ToHumanReadableByteSize());

            // DownloadModel is async void and returns at its first await; the rest of the flow
            // runs from the client's events.
            DownloadModel();
        }

        private void StopDownload_Execute()
        {
            // Does nothing when no download is in progress.
            if (DownloadClient != null)
            {
                DownloadClient.CancelDownload();
            }
        }

        private void UninstallModel_Execute()
        {
            // Deletion errors are swallowed, so the file may remain; the File.Exists check in
            // InitializeProperties then restores the uninstall state next time.
            DeleteAdvancedModel();
            DownLoadStarted = false;
          var titlePattern = Global__The_advanced_model_requires_〳0〵_of_disk_space〳Period〵.UiString();
            SizeInformation = string.Format(titlePattern, ModelSize.ToHumanReadableByteSize());
            ShowSizeInformation = true;
            ShowUninstallButton = false;
            ShowInstallButton = true;
            ReportDeleteMetric();
        }

        /// <summary>
        /// Same cancellation as the stop command, so closing the window does not leave a download
        /// running.
        /// </summary>
        public void NotifyWindowClose()
        {
            if (DownloadClient != null)
            {
                DownloadClient.CancelDownload();
            }
        }

        private string CreateDownloadUrl(string url)
        {
          // Replaces every occurrence, e.g. "/small/en.zip" becomes "/large/en.zip".
          return url.Replace("small".NlsNeutral(), "large".NlsNeutral());
        }

        private async void DownloadModel()
        {
            try
            {
                var downloadUrl = new Uri(DownloadURL);
                DownloadClient = new HttpClientDownloadWithProgress(DownloadURL, TempPath);

                // Handlers are attached before StartDownload so no progress or completion event is
                // missed.
                DownloadClient.ProgressChanged += DownloadClient_ProgressChanged;
                DownloadClient.DownloadFileCompleted += Client_DownloadFileCompleted;

                await DownloadClient.StartDownload();
            }
            catch (Exception) { }
        }
        /// <summary> Updates the progress bar </summary>
        /// <param name="totalFileSize"></param>
        /// <param name="totalBytesDownloaded"></param>
        /// <param name="progressPercentage"></param>
        private void DownloadClient_ProgressChanged(long? totalFileSize, long totalBytesDownloaded, double? progressPercentage)
        {
            // A null percentage converts to 0. Non-null values round to even, e.g. 42.5 gives 42
            // and 43.5 gives 44.
            PercentDownloaded = Convert.ToInt32(progressPercentage);
        }

        /// <summary>
        /// Fires once, when the download is complete. This method performs the following steps:
        /// 1. Updates the UI.
        /// 2. Handles cancellation or errors
        /// </summary>
        private void Client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
    {
        // update the title to show the size information again
        ShowSizeInformation = true;
        // Every branch below returns to the size view and picks the size-text pattern to match its
        // outcome.
        DownLoadStarted = false;

        var titlePattern = String.Empty;

        if (e.Cancelled)
        {
            // Cancelling removes any file at DownloadPath and returns to the install state.
            DeleteAdvancedModel();

            ModelType = ModelType.Normal;
            ShowUninstallButton = false;
            ShowInstallButton = true;
          titlePattern = Global__The_advanced_model_requires_〳0〵_of_disk_space〳Period〵.UiString();
            ReportDownMetric("Canceled".NlsNeutral());
        }
        else if (e.Error != null)
        {
            // Shows an error naming the language, then resets to the install state like a cancel.
            var errorTitle = Global__Download_failed.UiString();
            var errorMessage = DownloadModelViewModel__Downloading_the_large_〳0〵_Model_failed〳Period〵_Please_check_your.UiString();
            errorMessage = string.Format(errorMessage, GetLanguage()).UiString();
            UiService.Error(errorMessage, errorTitle);

            DeleteAdvancedModel();

            ModelType = ModelType.Normal;
            ShowUninstallButton = false;
            ShowInstallButton = true;
          titlePattern = Global__The_advanced_model_requires_〳0〵_of_disk_space〳Period〵.UiString();
            ReportDownMetric("Failed".NlsNeutral());
        }
        else if (RenameTempFile())
        {
            // Download successful
            ModelType = ModelType.Advanced;
            ShowUninstallButton = true;
            ShowInstallButton = false;
          titlePattern = Global__Uninstalling_the_advanced_model_will_free_up_〳0〵_of.UiString();
            ReportDownMetric("Success".NlsNeutral());
        }
        else
        {
            // The message includes TempPath and DownloadPath; the temp file is not deleted here.
            var errorTitle = Global__Download_failed.UiString();
            var errorMessage = DownloadModelViewModel__Renaming_the_downloaded_file_to_the_model_file_failed〳Period〵〳Newline〵You.UiString();
            errorMessage = string.Format(errorMessage, TempPath, DownloadPath).UiString();
            UiService.Error(errorMessage, errorTitle);

            ModelType = ModelType.Normal;
            ShowUninstallButton = false;
            ShowInstallButton = true;
            titlePattern = Global__The_advanced_model_requires_〳0〵_of_disk_space〳Period〵.UiString();
            ReportDownMetric("Failed".NlsNeutral());
        }

        SizeInformation = string.Format(titlePattern, ModelSize.ToHumanReadableByteSize());

        titlePattern = "{0}: {1}".NlsNeutral();
        // Rebuilt after ModelType changes so the title shows the regular or advanced term.
        Title = string.Format(titlePattern, GetLanguage(), GetModelTerm());

        // Clearing the client turns later stop and close requests into no-ops.
        DownloadClient = null;
    }

    /// <summary>
    /// Maps the two-letter ISO code to a localized name, and any code not listed falls back to
    /// English, e.g. "it" gives English. Language must not be null.
    /// </summary>
    private string GetLanguage()
    {
            string language = Global__English.UiString();

        switch (Language.TwoLetterISOLanguageName)
        {
            case "en":
                    language = Global__English.UiString();
                break;
            case "de":
                    language = Global__German.UiString();
                break;
            case "es":
                    language = Global__Spanish.UiString();
                break;
            case "pt":
                    language = Global__Portuguese.UiString();
                break;
            case "ru":
                    language = Global__Russian.UiString();
                break;
            case "zh":
                    language = Global__Chinese.UiString();
                break;
            case "nl":
                    language = Global__Dutch.UiString();
                break;
            case "fr":
                    language = Global__French.UiString();
                break;
            default:
                    language = Global__English.UiString();
                break;
        }

        return language;
    }

    private string GetModelTerm()
    {
            // The "No Model Available" text is returned only if ModelType is neither Normal nor
            // Advanced.
            string modelType = DownloadModelViewModel__No_Model_Available.UiString();
        switch(ModelType)
        {
            case ModelType.Normal:
                    modelType = DownloadModelViewModel__Regular_Model.UiString();
                break;
            case ModelType.Advanced:
                    modelType = DownloadModelViewModel__Advanced_Model.UiString();
                break;
        }

        return modelType;
    }

    /// <summary>
    /// A missing file is skipped, and delete errors are ignored.
    /// </summary>
    private void DeleteAdvancedModel()
    {
        if (File.Exists(DownloadPath))
        {
            try
            {
                File.Delete(DownloadPath);
            }
            catch (Exception)
            {
                // Safety measure
            }
        }
    }

    /// <summary>
    /// Makes up to four move attempts, sleeping 0, 5, 50 and 500 ms after each failure, so the
    /// calling thread can block for about 555 ms. File.Move throws if a file already exists at
    /// DownloadPath, so that case fails on every attempt.
    /// </summary>
    private bool RenameTempFile()
    {
            int[] wait = { 0, 5, 50, 500 };
        for (int i = 0; i < 4; i++)
        {
            try
            {
                File.Move(TempPath, DownloadPath);
                return true;
            }
            catch (Exception)
            {
                Thread.Sleep(wait[i]);
                }
            }

        return false;
    }

    /// <summary>
    /// Status is "Canceled", "Failed" or "Success". Language is the localized display name, so its
    /// value depends on the UI language.
    /// </summary>
    private void ReportDownMetric(string status)
    {
        ITelemetry.TrackEvent(
            "Retrieval Tool - Download Model",
                ("Language".NlsNeutral(), GetLanguage()),
                ("Status".NlsNeutral(), status)
        );
    }

    /// <summary>
    /// Always reports "Success", whatever DeleteAdvancedModel managed to do.
    /// </summary>
    private void ReportDeleteMetric()
    {
        ITelemetry.TrackEvent(
            "Retrieval Tool - Uninstall Model",
            ("Language".NlsNeutral(), GetLanguage()),
            ("Status".NlsNeutral(), "Success".NlsNeutral())
        );
    }
}
}
