/*
 * Two static helpers for diagnostics. One prints the folders that Aspose.Words searches for fonts.
 * The other appends a detailed exception report, tied to the input file that failed, to a log file
 * inside a given directory.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Aspose.Words;
using Aspose.Cells;
using Aspose.Words.Fonts;
namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public static class Helper {
        public static void PrintFontDirs()
        {
            FontSettings fs = new FontSettings();
            // Copies the font sources of a new FontSettings into a list. Only folder-type sources
            // have a path, so the loop prints those and skips every other kind.
            ArrayList fonts = new ArrayList(fs.GetFontsSources());

            Console.WriteLine("I am looking for fonts at: ");
            foreach (FontSourceBase f in fonts)
            {
                if (f.Type == FontSourceType.FontsFolder)
                {
                    FolderFontSource ffs = (FolderFontSource)f;
                    Console.WriteLine(ffs.FolderPath);
                }
            }
        }

        public static void WriteExceptionData(Exception e, string infile, string outdir, string logpath) {
            // Nothing is logged unless logpath has at least two characters, so an empty or
            // one-character path writes no report.
            if (logpath.Length > 1)
            {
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
                // This appends the Data dictionary object itself. The two loops below then list
                // every key and afterwards every value, so keys and values are not printed as
                // pairs.
                sb.Append(e.Data);
                sb.Append("]\n");
                foreach (object key in e.Data.Keys)
                {
                    sb.Append("data key of the Dictionary Item is:");
                    sb.Append(key.ToString()); sb.Append("\n");
                }
                foreach (object val in e.Data.Values)
                {
                    sb.Append("data Value of the Dictionary Item is:");
                    sb.Append(val.ToString()); sb.Append("\n");
                }
                // Appends to a fixed file name inside logpath, creating the file when it does not
                // exist, so reports from successive failures collect in one log.
                File.AppendAllText(logpath + @"/ElsaTiaRTFConverterException.log", sb.ToString());
                sb.Clear();
            }
        }
    }
}
