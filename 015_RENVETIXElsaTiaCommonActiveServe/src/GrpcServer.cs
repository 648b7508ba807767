/*
 * Hosts one gRPC service type on Kestrel over HTTP/2 only. It listens on a unix domain socket when
 * the socket environment variable is set, and otherwise on the port of the first URL in
 * ASPNETCORE_URLS. Start builds the web application, switches logging to NLog, and registers gRPC
 * with unlimited message sizes, gzip response compression and the logging interceptor. It then
 * blocks in Run until the host stops. The lifetime captured in Start is what ShutdownAsync uses to
 * stop the host, so ShutdownAsync does nothing until Start has built the app.
 */
using System;
using System.IO;
using Grpc.AspNetCore.Server;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Server.Kestrel.Core;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using NLog;
using NLog.Web;
using System.Threading.Tasks;
using System.Threading;

namespace RENVETIX.ElsaTia.Common.ActiveServerPages
{
    /// <summary>
    /// GrpcServer is a class that creates a gRPC server using unix socket or http port.
    /// The environment variable RENVETIX_GRPC_UNIX_DOMAIN_SOCKET_FILE tells us that we should use a unix domain socket file.
    /// Otherwise the port is taken from the ASPNETCORE_URLS environment variable.
    /// </summary>
    public class GrpcServer<TServiceType>
        where TServiceType : class
    {
        private static readonly NLog.Logger Log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Assigned in Start after the app is built and null before that, in which case the
        /// null-conditional StopApplication call in ShutdownAsync does nothing.
        /// </summary>
        private IHostApplicationLifetime ApplicationLifetime;
        /// <summary>
        /// Raised from the ApplicationStarted callback with a null sender and empty event args.
        /// </summary>
        public event EventHandler ServerStarted;

        private static void SetupUnixDomainSocketListener(WebApplicationBuilder builder, string socketFileName)
        {
            builder.WebHost.UseKestrel(options =>
            {
                FileInfo socketFileInfo = new FileInfo(socketFileName);
                // A socket file that already exists at this path would make binding fail, so it is
                // deleted before listening.
                if (socketFileInfo.Exists)
                {
                    socketFileInfo.Delete();
                }
                options.ListenUnixSocket(socketFileName, listenOptions =>
                {
                    listenOptions.Protocols = HttpProtocols.Http2;
                });

                // Allow unlimited receive message size instead of default of 4MB
                options.Limits.MaxRequestBodySize = null;
            });
        }

        private static void SetupHttpPortListener(WebApplicationBuilder builder, string connectString)
        {
            // Use the port number in the URL string set by ASPNETCORE_URLS
            string firstUrl = connectString.Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)[0];
            var uri = new Uri(firstUrl.Replace("://*", "://localhost").Replace("://+", "://localhost"));
            int localGrpcPort = uri.Port;

            builder.WebHost.UseKestrel(options =>
            {
                var port = localGrpcPort;
                // Binds on all interfaces whatever host the URL named, because only its port was
                // kept.
                options.ListenAnyIP(port, listenOptions =>
                {
                    listenOptions.Protocols = HttpProtocols.Http2;
                });
            });
        }

        public void Start()
        {
            string? startupCompleteString;
            try
            {
                var options = new WebApplicationOptions
                {
                    ContentRootPath = AppContext.BaseDirectory
                };
                var builder = WebApplication.CreateBuilder(options);
                Logger logger = builder.SetupLogger();
                string applicationName = ApplicationEnvironment.ApplicationName;
                startupCompleteString = $"Application {applicationName} started";
                // The socket variable takes precedence, and ASPNETCORE_URLS is read only when it
                // is unset.
                string? connectString = Environment.GetEnvironmentVariable("RENVETIX_GRPC_UNIX_DOMAIN_SOCKET_FILE");
                if (connectString != null)
                {
                    // Running on unix socket
                    SetupUnixDomainSocketListener(builder, connectString);
                    startupCompleteString += $", listening on unix domain socket file '{connectString}'";
                }
                else
                {
                    connectString = Environment.GetEnvironmentVariable("ASPNETCORE_URLS");
                    if (connectString != null)
                    {
                        // Running on port
                        SetupHttpPortListener(builder, connectString);
                        startupCompleteString += $", listening on port '{connectString}'";
                    }
                    else
                    {
                        // This exception is caught below, logged through the NLog class logger and
                        // rethrown, so Start fails without building a host.
                        throw new Exception("Neither RENVETIX_GRPC_UNIX_DOMAIN_SOCKET_FILE nor ASPNETCORE_URLS environment variable is set.");
                    }
                }
                logger.Info($"Application Starting Up {applicationName}");
                builder.Services.AddGrpc(options =>
                {
                    options.EnableDetailedErrors = true;
                    options.MaxReceiveMessageSize = null; // Unlimited message size
                    options.MaxSendMessageSize = null; // Unlimited message size
                    options.ResponseCompressionLevel = System.IO.Compression.CompressionLevel.Optimal;
                    options.ResponseCompressionAlgorithm = "gzip"; // gzip, deflate, br
                    options.Interceptors.Add<GrpcLoggerInterceptor>();
                });
                var app = builder.Build();
                app.MapGrpcService<TServiceType>();
                // Captured so that ShutdownAsync, called from another thread while Run blocks, can
                // request a stop.
                ApplicationLifetime = app.Lifetime;

                // Registered before Run so that the callback fires once the host has started and
                // Kestrel is listening.
                app.Lifetime.ApplicationStarted.Register(() =>
                {
                    Console.WriteLine(startupCompleteString);
                    ServerStarted?.Invoke(null, EventArgs.Empty);
                });
                // Run blocks the calling thread until the host shuts down, so Start returns only
                // after a stop.
                app.Run();
            }
            catch (Exception ex)
            {
                Log.Error($"Stopped program because of exception: {ex}");
                throw;
            }
            finally
            {
                // Flushes and closes NLog targets on both a normal stop and a failure.
                LogManager.Shutdown();
            }
        }

        private async Task ShutdownAsync(int delayMilliseconds = 0)
        {
            // The work runs on a thread-pool thread, so the optional delay blocks that thread and
            // not the caller's. StopApplication only requests the stop, so "Shutdown complete" is
            // logged before the host has finished stopping, and Run in Start then returns.
            await Task.Run(() =>
            {
                // Wait a bit to allow the server to respond to the shutdown request
                if (delayMilliseconds > 0)
                {
                    Log.Info("Shutting down in {DelayMilliseconds} milliseconds", delayMilliseconds);
                    Thread.Sleep(delayMilliseconds);
                }
                Log.Info("Shutting down...");
                ApplicationLifetime?.StopApplication();
                Log.Info("Shutdown complete");
            });

        }
    }
}
