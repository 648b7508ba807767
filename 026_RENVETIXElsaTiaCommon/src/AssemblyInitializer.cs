using NLog;
using RENVETIX.ElsaTia.Common.Configuration;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Common.Diagnostics.Maintenance;
using RENVETIX.ElsaTia.Common.Events;
using RENVETIX.ElsaTia.Common.Interfaces;
using RENVETIX.ElsaTia.Common.Services;

namespace RENVETIX.ElsaTia.Common
{
    /// <summary>
    /// System library initialization
    /// </summary>
    /// <remarks>
    /// Has to be initialized as the very first thing in the application. Therefore in AssemblyInfo.cs via <c>[assembly: AssemblyInitializer(typeof(AssemblyInitializer))]</c>.
    /// </remarks>
    public static class AssemblyInitializer
    {
        #region // private ==============================================================================

        /// <summary>
        /// Public so code in this assembly can log through the class logger, and created when the
        /// static constructor first runs.
        /// </summary>
        public static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Set to true by the static constructor, and Load returns it; the constructor sets it
        /// before its guards so that an early return from a unit test still reports true.
        /// </summary>
        private static readonly bool Initialized = false;

        // ---------------------------------------------
        private sealed class MaintenanceConfigurationParameter : ConfigurationParameter
        {
            public MaintenanceConfigurationParameter() : 
                base("RunMaintenanceService", null)
            {
            }

            protected override string HelpInfo => "Valid values are: true, false";

            /// <summary>
            /// Keeps only the first letter, case-insensitively, so "Yes" falls to the default while
            /// "t", "True" and "TRUE" all become "true"; an empty value falls to the default too.
            /// </summary>
            public override string ValidatedValue(string? value)
            {
                string? result;
                switch (FirstLetter(value))
                {
                    case "T":
                        result = "true";
                        break;

                    case "F":
                        result = "false";
                        break;

                    default:
                        result = UseDefaultValue(value);
                        break;
                }

                return result;
            }
        }

        #endregion // ==========================================================================

        #region // public ===============================================================================

        /// <summary>
        /// Calling this forces the static constructor to run first, so the whole startup sequence
        /// has happened by the time it returns.
        /// </summary>
        public static bool Load()
        {
            return Initialized;
        }

        #endregion // ==========================================================================

        #region // static ctor ==============================================================================

        /// <summary>
        /// The steps run in order: maintenance service, logging, event bus, environment log lines;
        /// the Info lines depend on logging having been set up just before.
        /// </summary>
        static AssemblyInitializer()
        {
            // A static constructor runs once per type, so this guard only matters if the body is
            // ever moved into a callable method.
            if (Initialized) return;
            Initialized = true;

            // Guards and Congratulations
            if (UnitTestDetector.IsInUnitTest) return;

            // -----------------------------------------------
            // Fire-up the Maintenance Service, if requested
            {
                // A missing value or one that bool.TryParse rejects leaves the maintenance service
                // unregistered, so maintenance is off unless asked for.
                var value = ApplicationConfiguration.Get<MaintenanceConfigurationParameter>();
                if (value != null && bool.TryParse(value, out var doIt) && doIt)
                {
                    ServiceRegistry.Global.RegisterSingletonService<IMaintenanceService>(new MaintenanceService());
                }
            }

            // -----------------------------------------------
            LoggingHelper.SetupLogging();

            // -----------------------------------------------
            // setup the event bus
            {
                // One instance is registered under both interfaces, so publishers and subscribers
                // share the same bus.
                var eventBus = new EventBus();
                ServiceRegistry.Global.RegisterSingletonService<IEventPublisher>(eventBus);
                ServiceRegistry.Global.RegisterSingletonService<IEventSubscriber>(eventBus);
            }

            // let the system know what we are
            Log.Info("Running on Windows");

            Log.Info("🌍 Running on production.");

            Log.Info("🖥️ Running on desktop.");
        }

        #endregion // ==========================================================================
    }
}
