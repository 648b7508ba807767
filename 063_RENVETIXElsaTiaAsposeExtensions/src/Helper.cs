/*
 * Reports font folders to the maintenance service and appends exception details to a text log
 * file. CheckFontDirs reads the font sources of a new FontSettings object and adds a FontDir
 * property for each folder source; other source types are skipped. WriteExceptionData builds one
 * text block per exception and appends it to a fixed file name under the given log path.
 */
using Aspose.Words.Fonts;
using System;
using System.IO;
using System.Text;
using RENVETIX.ElsaTia.Common.CrossCutting.Logging;
using RENVETIX.ElsaTia.Common.Diagnostics.Maintenance;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public static class Helper
    {
        private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();
        
        //https://forum.aspose.com/t/changing-disk-font-folder-location/118960
        public static void CheckFontDirs()
        {
            // The sources are copied into an ArrayList, and each entry's Type is checked before it
            // is cast to FolderFontSource.
            System.Collections.ArrayList strFontDirs = new System.Collections.ArrayList(new FontSettings().GetFontsSources());

            if (Log.IsTraceEnabled)
            {
                // Only this header line is traced. The folders themselves go to the maintenance
                // node group, and only when a global service exists.
                Log.Trace("I am looking for fonts at: ");
            }

            INodeGroup maintenanceNodeGroup = IMaintenanceService.Global?.GetOrAddNodeGroup("📷Aspose");
            
            foreach (FontSourceBase t in strFontDirs)
            {
                if (t.Type == FontSourceType.FontsFolder)
                {
                    FolderFontSource dir = (FolderFontSource)t;
                    // dir is declared inside the loop, so each lambda keeps its own folder.
                    maintenanceNodeGroup?.AddProperty("FontDir", () => dir.FolderPath);
                }
            }
        }
        
        /// <summary>
        /// Appends one block per exception to ElsaTiaRTFConverterException.log inside logpath;
        /// outdir is not used.
        /// </summary>
        public static void WriteExceptionData(Exception e, string infile, string outdir, string logpath)
        {
            // don't need a log file where nothing will be written
            if(logpath.Length > 1)
            {
                // The length check above skips paths of length 0 or 1, such as ".", and throws
                // NullReferenceException when logpath is null.
                StringBuilder log = new StringBuilder();
                log.Append("----------- exception occured ---------------\n");
                log.Append("Filename: ");
                log.Append(infile);
                log.Append("\n");
                // The timestamp uses local time and the current culture's default format.
                log.Append(DateTime.Now.ToString());
                log.Append("\n");
                log.Append("type: ");
                log.Append(e.GetType());
                log.Append("\n");
                log.Append("saying:");
                log.Append(e.Message);
                log.Append("\n");
                log.Append("source:");
                log.Append(e.Source);
                log.Append("\n");
                log.Append("innerexception:[");
                // InnerException and TargetSite are appended through their ToString; a null one
                // adds nothing.
                log.Append(e.InnerException);
                log.Append("]\n\n");

                log.Append("stacktrace:[");
                log.Append(e.StackTrace);
                log.Append("]\n");
                log.Append("throwing method:");
                log.Append(e.TargetSite);
                log.Append("\n");
                log.Append("data [");
                // Appending e.Data itself writes the dictionary's ToString. Keys and values are
                // then listed in two separate loops, not as pairs.
                log.Append(e.Data);
                log.Append("]\n");

                foreach (var key in e.Data.Keys)
                {
                    log.Append("data key of the Dictionary Item is:");
                    log.Append(key.ToString());
                    log.Append("\n");
                }

                foreach (var value in e.Data.Values)
                {
                    log.Append("data Value of the Dictionary Item is:");
                    // Each value must be non-null, since ToString is called on it directly.
                    log.Append(value.ToString());
                    log.Append("\n");
                }
                // The path is joined with '/', and the file is created if it is missing; the
                // directory must already exist.
                File.AppendAllText(logpath + "/ElsaTiaRTFConverterException.log", log.ToString());
                log.Clear();
            }
        }
    }
}
