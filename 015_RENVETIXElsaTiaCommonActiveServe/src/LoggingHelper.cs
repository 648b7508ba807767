/*
 * Extension on the web application builder that clears the default logging providers, routes host
 * logging through NLog, loads the NLog configuration from application settings and returns an NLog
 * logger named for this helper class.
 */
using NLog;
using NLog.Web;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace RENVETIX.ElsaTia.Common.ActiveServerPages
{
    /// <summary>
    /// LoggingHelper is a static class that helps configure logging for the gRPC server.
    /// </summary>
    public static class LoggingHelper
    {
        public static Logger SetupLogger(this WebApplicationBuilder builder)
        {
            builder.Logging.ClearProviders();
            builder.Host.UseNLog();
            Logger logger = LogManager
                .Setup()
                .LoadConfigurationFromAppSettings()  // Load NLog configuration from the application settings
                .GetCurrentClassLogger();
            return logger;
        }
    }
}
