using System;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Word_Count.StopGoList;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher.StopGoLists
{
    /// <summary>
    /// Keeps the user's folder of stop and go list workbooks complete: the default lists that are
    /// missing there are copied from the application data word lists, or else from the lists the
    /// program carries.
    /// </summary>
    public class StopWordListUpdater
    {
        private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

        private string UserFolder;

        private string FallbackFolder;

        private bool ListsMissing;

        /// <summary>
        /// True when the user's folder holds a workbook of every default list.
        /// </summary>
        public bool CheckStopWordLists(ProjectSession session)
        {
            UserFolder = FolderManager.Current.SpecialFolderATLASUserWordLists();
            FallbackFolder = FolderManager.Current.SpecialFolderATLASAppDataWordLists();
            ListsMissing = !Directory.Exists(UserFolder)
                           || !ImportExportStoppGoLists.DefaultStopListsNames.All(name => File.Exists(Path.Combine(UserFolder, name + ".xlsx")));
            return !ListsMissing;
        }

        /// <summary>
        /// True when the last check found default lists missing in the user's folder.
        /// </summary>
        public bool StopwordListsNeedToBeCopied()
        {
            return ListsMissing && !string.IsNullOrEmpty(UserFolder);
        }

        /// <summary>
        /// Copies the missing default lists into the user's folder.
        /// </summary>
        public void CheckIfWordsListsArePresentAndInstallMissing()
        {
            try
            {
                Directory.CreateDirectory(UserFolder);
                new ImportExportStoppGoLists().CheckIfWordsListsArePresentAndInstallMissing(FallbackFolder, UserFolder);
            }
            catch (Exception ex)
            {
                // A missing list only means the user has fewer lists to choose from.
                Log.Warn(ex, "Stop and go lists could not be installed");
            }
        }
    }
}
