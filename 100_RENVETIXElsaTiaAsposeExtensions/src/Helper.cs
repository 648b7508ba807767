/*
 * Static diagnostics helpers. One traces the font folders that Aspose.Words searches by default.
 * The other appends a plain-text exception report to a log file, but only when a log path is
 * given. Neither keeps any state beyond the class logger.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using NLog;
using Aspose.Words.Fonts;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public static class Helper
    {
        private static readonly NLog.Logger Log;
        
        static Helper()
        {
            Log = LogManager.GetCurrentClassLogger();
        }

        /// <summary>
        /// A fresh FontSettings shows the library's default sources. Only folder sources are traced
        /// and other source types are skipped, so nothing after the header line means no font
        /// folder is configured.
        /// </summary>
        public static void PrintFontDirs()
        {
            FontSettings fontSettings = new FontSettings();

            ArrayList fontsources = new ArrayList(fontSettings.GetFontsSources());
            Log.Trace("I am looking for fonts at: ");

            foreach (FontSourceBase source in fontsources)
            {
                if (source.Type == FontSourceType.FontsFolder)
                {
                    FolderFontSource temp = (FolderFontSource)source;
                    Log.Trace(temp.FolderPath);
                }
            }
        }

        public static void WriteExceptionData(Exception e, String infile, String outdir, String logpath)
        {
            // A log path of zero or one character writes nothing. A longer path gets the report
            // appended to AtlasTiRTFConverterException.log inside it, and AppendAllText creates
            // that file if it is absent.
            if (logpath.Length > 1)
            {
                // exception message logging
                StringBuilder sb = new StringBuilder();
                sb.Append("----------- exception occured ---------------\n");
                sb.Append("Filename: ");
                sb.Append(infile);
                sb.Append("\n");
                sb.Append(System.DateTime.Now.ToString());
                sb.Append("\n");
                sb.Append("type: ");
                sb.Append(e.GetType());
                sb.Append("\n");
                sb.Append("saying:");
                sb.Append(e.Message);
                sb.Append("\n");
                sb.Append("source:");
                sb.Append(e.Source);
                sb.Append("\n");
                sb.Append("innerexception:[");
                sb.Append(e.InnerException);
                sb.Append("]\n\n");
                sb.Append("stacktrace:[");
                sb.Append(e.StackTrace);
                sb.Append("]\n");
                sb.Append("throwing method:");
                sb.Append(e.TargetSite);
                sb.Append("\n");
                sb.Append("data [");
                // Appending the Data dictionary itself writes only its type name. The two loops
                // below list its keys first and then its values, each on its own line, with no
                // pairing between them.
                sb.Append(e.Data);
                sb.Append("]\n");
                foreach (var key in e.Data.Keys)
                {
                    sb.Append("data key of the Dictionary Item is:");
                    sb.Append(key.ToString());
                    sb.Append("\n");
                }
                foreach (var value in e.Data.Values)
                {
                    sb.Append("data Value of the Dictionary Item is:");
                    sb.Append(value.ToString());
                    sb.Append("\n");
                }
                System.IO.File.AppendAllText(logpath + "/AtlasTiRTFConverterException.log", sb.ToString());
                // The builder is local, so clearing it only frees its text before the method
                // returns.
                sb.Clear();
            }
        }
    }
}
