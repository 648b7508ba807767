/*
 * Builds the share-cloud service from a new cloud storage provider and an HTTP transporter, and
 * registers it as a singleton in the global service registry. This happens once, in the static
 * constructor, the first time the class is touched. Under a unit test nothing is registered. Load
 * exists so callers can trigger that constructor.
 */
using NLog;
using RENVETIX.ElsaTia.Common.Configuration;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Common.ShareCloud.Interfaces;
using RENVETIX.ElsaTia.Common.ShareCloud.Internal.Implementations;
using RENVETIX.ElsaTia.Common.ShareCloud.Internal.Interfaces;
using RENVETIX.ElsaTia.Common.Services;

namespace RENVETIX.ElsaTia.Common.ShareCloud
{
    public static class AssemblyInitializer
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Set before the unit-test check, so Load returns true even when no service was
        /// registered.
        /// </summary>
        private static readonly bool Initialized;

        /// <summary>
        /// Configuration parameter keyed "ProjectCloudStorageFolder" with a null default value.
        /// </summary>
        internal sealed class ProjectCloudStorageFolderConfigurationParameter : ConfigurationParameter
        {
            /// <summary>
            ///     Initializes a new instance of <see cref="ProjectCloudStorageFolderConfigurationParameter" />
            /// </summary>
            public ProjectCloudStorageFolderConfigurationParameter()
                : base("ProjectCloudStorageFolder", defaultValue: null)
            {
            }
        }

        static AssemblyInitializer()
        {
            if (Initialized)
            {
                return;
            }

            Initialized = true;

            // Return, if is unit test
            if (UnitTestDetector.IsInUnitTest)
            {
                return;
            }

            var shareCloudService = CreateShareCloudService();

            var serviceRegistry = ServiceRegistry.Global;
            // Only the instance created here is registered; later CreateShareCloudService calls
            // return unregistered instances.
            serviceRegistry.RegisterSingletonService(shareCloudService);

            Log.Info("Registered ShareCloud service.");
        }

        /// <summary>
        /// Calling any member runs the static constructor first, so calling this ensures
        /// registration has been attempted before it returns true.
        /// </summary>
        public static bool Load()
        {
            return Initialized;
        }

        /// <summary>
        /// Returns a new, unregistered service on every call.
        /// </summary>
        public static IShareCloudService CreateShareCloudService()
        {
            Log.Info("Registering ShareCloud service...");

            var cloudStorageProvider = new CloudStorageProvider();

            IShareCloudTransporter shareCloudTransporter =
                new ShareCloudHttpTransporter(0);

            var shareCloudService = new ShareCloudService(cloudStorageProvider, shareCloudTransporter);

            return shareCloudService;
        }
    }
}
