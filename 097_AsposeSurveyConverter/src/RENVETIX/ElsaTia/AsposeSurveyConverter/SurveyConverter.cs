/*
 * Wraps the survey importer: each Convert call ensures the output directory exists, runs the
 * import with a fresh collecting callback, and returns the URLs reported during that run.
 */
using RENVETIX.ElsaTia.AsposeExtensions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace RENVETIX.ElsaTia.AsposeSurveyConverter
{
    public class SurveyConverter
    {
        private string OutDirectory;
        private char Separator;
        

        public SurveyConverter(string directoryName, char separator)
        {
            OutDirectory = directoryName;
            Separator = separator;

            // Sets the static logger verbosity, which is shared, on every construction.
            RENVETIX.ElsaTia.AsposeExtensions.Logger.VerbosityLevel = RENVETIXVerbosityLevel.FILENAMESANDMETHODS;
        }

        public List<string> Convert(string filename)
        {
            // CreateDirectory also creates any missing parent folders.
            if(!Directory.Exists(OutDirectory)) Directory.CreateDirectory(OutDirectory);
            // A new callback per call keeps each returned list separate from earlier conversions.
            DummyCallback callback = new DummyCallback();
            RENVETIXSurveyImporter importer = new RENVETIXSurveyImporter(callback);

            importer.Convert(filename, OutDirectory, Separator);

            return callback.URLs;
        }

    }
}
