/*
 * Registers the Aspose.Words, Aspose.Cells and Aspose.Imaging licenses from Aspose.Total.lic in a
 * static constructor, which the runtime runs once, on first access to the class. A failure is
 * logged as fatal and swallowed, so the libraries then run unlicensed and no exception reaches the
 * caller.
 */
using System;
using System.Runtime.ExceptionServices;
using NLog;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public static class AssemblyInitializer
    {
        private static readonly Logger Log;

        static AssemblyInitializer()
        {
            Log = LogManager.GetCurrentClassLogger();
            try
            {
                // Set Aspose license
                Aspose.Words.License words = new Aspose.Words.License();
                words.SetLicense("Aspose.Total.lic");
                Aspose.Cells.License cells = new Aspose.Cells.License();
                cells.SetLicense("Aspose.Total.lic");
                Aspose.Imaging.License imaging = new Aspose.Imaging.License();
                imaging.SetLicense("Aspose.Total.lic");
                Log.Info("Enabled Aspose License for " + typeof(AssemblyInitializer).Namespace + ".");
            }
            catch (Exception exception)
            {
                Log.Fatal($"Could not set Aspose license '{"Aspose.Total.lic"}', reason: {exception}");
            }
        }
    }
}
