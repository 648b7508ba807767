/*
 * Applies a license, embedded as a manifest resource, to the Aspose Words and Cells libraries once
 * per process from the static constructor. Load only forces that constructor to run and returns
 * the flag it set.
 */
using System;
using System.IO;
using System.Reflection;
using NLog;

namespace RENVETIX.ElsaTia.BusinessFramework.Text
{
    public static class AssemblyInitializer
    {
        private static readonly Logger Log;
        private static readonly bool Initialized;

        public static bool Load()
        {
            return Initialized;
        }

        static AssemblyInitializer()
        {
            Log = LogManager.GetCurrentClassLogger();

            Initialized = false;
            if (Initialized)
            {
                return;
            }
            // The flag is set before the license is applied, so Load returns true even when the
            // resource is missing or SetLicense throws.
            Initialized = true;

            // The resource name is built from this class's namespace, so the embedded file must
            // sit under that namespace prefix.
            string licenseRef = $"{typeof(AssemblyInitializer).Namespace}.Aspose.Total.lic";
            try
            {
                using Stream asposeTotalLicenseStream = Assembly.GetExecutingAssembly()
                    .GetManifestResourceStream(licenseRef);

                if (asposeTotalLicenseStream == null)
                {
                    Log.Fatal("Could not find embedded resource {0}", licenseRef);
                    return;
                }

                new Aspose.Words.License().SetLicense(asposeTotalLicenseStream);

                // Reading the license for Words advances the stream, so it is rewound before the
                // same stream is handed to Cells.
                asposeTotalLicenseStream.Position = 0;
                new Aspose.Cells.License().SetLicense(asposeTotalLicenseStream);
                Log.Info("Enabled Aspose License for {AssemblyInitializerNamespace}.", typeof(AssemblyInitializer).Namespace);
            }
            catch (Exception e)
            {
                // Failures are only logged, so the type still loads and callers go on without a
                // license.
                Log.Fatal(e, "Could not set Aspose license");
            }
        }
    }
}
