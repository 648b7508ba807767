using NLog;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool
{
    public class DownloadManagerViewModel : DependencyObject
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        public static readonly DependencyProperty ItemsProperty = DependencyProperty.Register(nameof(Items), typeof(List<DownloadModelViewModel>), typeof(DownloadManagerViewModel), new PropertyMetadata(null));

        /// <summary>
        /// For opening the hyperlinks (Model size, license).
        /// </summary>
        public static readonly DependencyProperty OpenHyperLinkCommandProperty = DependencyProperty.Register(nameof(OpenHyperLinkCommand), typeof(GenericCommand<Uri>), typeof(DownloadManagerViewModel), new PropertyMetadata(null));

        private IUiService UiService;

        public DownloadManagerViewModel(IUiService service, Dictionary<CultureInfo, ModelInfo> models, List<CultureInfo> usedLanguages)
        {
            // The cleanup runs before the items are created, so leftover temporary zip files are
            // removed before any new download can start.
            UiService = service;

            // remove temporary files that could not be deleted because they were still in use 
            Cleanup();
            CreateItems(models, usedLanguages);
            OpenHyperLinkCommand = new GenericCommand<Uri>(OpenHyperLink_Execute);
        }


        /// <summary>
        /// Creates a collection of download models for the UI.
        /// </summary>
        /// <param name="models">All available culture models from the model index</param>
        /// <param name="usedLanguages">The languages in use</param>
        private void CreateItems(Dictionary<CultureInfo, ModelInfo> models, List<CultureInfo> usedLanguages)
        {
            // Determine total memory, Llama is only allowed with at least 7 GB
            //https://learn.microsoft.com/en-us/dotnet/api/microsoft.visualbasic.devices.computerinfo?view=net-9.0
            var memoryBytes = new Microsoft.VisualBasic.Devices.ComputerInfo().TotalPhysicalMemory;
            // Threshold is 7 * 1024^3 = 7,516,192,064 bytes; machines with exactly this much
            // memory are allowed the Llama model.
            var allowLlama = memoryBytes >= (ulong)(7 * Math.Pow(1024, 3)); //7 GB

            var items = new List<DownloadModelViewModel>();

            foreach (ModelInfo model in models.Values)
            {
                DownloadModelViewModel vm = new DownloadModelViewModel(UiService, model, allowLlama);
                items.Add(vm);
            }

            // The list is sorted by title for display; the order of the models dictionary is
            // ignored.
            Items = items.OrderBy(m => m.Title).ToList();
        }

        private void Cleanup()
        {
            // Cleanup aborted downloads, where a temp file was stored.
            string mlFolder = Path.Combine(FolderManager.Current.SpecialFolderATLASUserTextAnalysisData(), "MachineLearningModels");

            var mlDir = new DirectoryInfo(mlFolder);
            // A missing folder is only logged; there is nothing to clean up in that case.
            if (!mlDir.Exists)
            {
                Log.Warn("MachineLearningModels directory \"" + mlFolder + "\" does not exist.");
                return;
            }

            // Only files matching temp_*.zip are deleted. A file that is still locked is logged
            // and skipped so that the others are still removed.
            foreach (var tempFile in mlDir.GetFiles("temp_*.zip"))
            {
                try
                {
                    tempFile.Delete();
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "Could not delete temp file \"" + tempFile.FullName + "\"");
                }
            }
        }

        public List<DownloadModelViewModel> Items
        {
            get { return (List<DownloadModelViewModel>) GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
        }

        /// <summary>
        /// Commands for the Hyperlinks (Model size and license)
        /// </summary>
        public GenericCommand<Uri> OpenHyperLinkCommand
        {
            get { return (GenericCommand<Uri>) GetValue(OpenHyperLinkCommandProperty); }
            set { SetValue(OpenHyperLinkCommandProperty, value); }
        }

        private void OpenHyperLink_Execute(Uri uri)
        {
            // Throws if uri is null.
            StartExternalApplication.OpenFileOrUrl(uri.ToString(), false);
        }

        /// <summary>
        /// Notifies every model item that the window is closing; this assumes Items was set, which
        /// the constructor always does.
        /// </summary>
        public void OnClosed()
        {
            foreach (var model in Items)
            {
                model.NotifyWindowClose();
            }
        }
    }
}
