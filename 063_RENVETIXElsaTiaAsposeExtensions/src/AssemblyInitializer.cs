/*
 * Applies one embedded license file to six product libraries once per process, from the static
 * constructor, and then registers the converter extensions. Load is the trigger: its first call
 * runs the static constructor, and after that it only reports the flag. The flag is set before any
 * licensing work starts, so Load returns true even when the resource is missing or a license call
 * throws.
 */
using System;
using System.IO;
using System.Reflection;
using RENVETIX.ElsaTia.Common.Diagnostics.Maintenance;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public static class AssemblyInitializer
    {
        private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();
        private static readonly bool Initialized;

        public static bool Load()
        {
            return Initialized;
        }

        private static void SetLicense<T>(Stream licenseStream) where T : new()
        {
            dynamic license = new T();
            license.SetLicense(licenseStream);
            // Rewinding is needed because all six calls share one stream; without it, the second
            // product would start reading at the end of the stream.
            licenseStream.Position = 0;
        }

        static AssemblyInitializer()
        {
            if (Initialized)
            {
                return;
            }

            Initialized = true;

            INodeGroup maintenanceNodeGroup = IMaintenanceService.Global?.GetOrAddNodeGroup("📷Aspose");
            try
            {
                using Stream licenseStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("RENVETIX.ElsaTia.AsposeExtensions.Aspose.Total.lic");
                if (licenseStream == null)
                {
                    maintenanceNodeGroup?.AddProperty("License", () => "Not found");
                    Log.Fatal("Could not find embedded resource {EmbeddedResourceName}", "RENVETIX.ElsaTia.AsposeExtensions.Aspose.Total.lic");
                    // Returning here also skips RegisterExtensions at the end of the constructor.
                    // A SetLicense call that throws instead lands in the catch block, and the
                    // extensions are still registered.
                    return;
                }

                // The calls run in this order. If one throws, the later ones are skipped and no
                // License property is added to the node group.
                SetLicense<Aspose.Words.License>(licenseStream);
                SetLicense<Aspose.Cells.License>(licenseStream);
                SetLicense<Aspose.Pdf.License>(licenseStream);
                SetLicense<Aspose.Slides.License>(licenseStream);
                SetLicense<Aspose.Imaging.License>(licenseStream);
                SetLicense<Aspose.Diagram.License>(licenseStream);
                
                maintenanceNodeGroup?.AddProperty("License", () => "Ok");
                Log.Info("Enabled Aspose License for {AssemblyInitializerNamespace}.", typeof(AssemblyInitializer).Namespace);
            }
            catch (Exception e)
            {
                Log.Fatal(e, "Could not set Aspose license");
            }

            RENVETIXDocumentToPDFConverter.RegisterExtensions();
        }
    }
}
