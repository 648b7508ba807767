using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using NLog;

namespace RENVETIX.ElsaTia.Common.EmbeddedWebServer;

/// <summary>
/// The program's embedded web server: serves the maintenance pages (the components of this part
/// with a route: telemetry, logging, processing cloud, maintenance) on a free port of localhost.
/// Each request renders its page to HTML on the server, inside <see cref="App"/>.
/// </summary>
public static class EmbeddedWebServer
{
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();
    private static readonly object Gate = new();
    private static WebApplication? app;

    /// <summary>
    /// The server's address (http://localhost:port/) once it listens; null before.
    /// </summary>
    public static string? ServerUrl { get; private set; }

    /// <summary>
    /// Starts the server on a background task; <see cref="ServerUrl"/> is set when it listens.
    /// </summary>
    public static void StartInBackground()
    {
        Task.Run(async () =>
        {
            try
            {
                await StartAsync();
            }
            catch (Exception exception)
            {
                Log.Error(exception, "Embedded web server did not start");
            }
        });
    }

    /// <summary>
    /// Starts the server and returns when it listens.
    /// </summary>
    public static async Task StartAsync()
    {
        var builder = WebApplication.CreateSlimBuilder();
        builder.Logging.ClearProviders();
        builder.WebHost.UseKestrel(options => options.Listen(IPAddress.Loopback, 0));
        // The server-side Blazor services: the browser storage that the maintenance page injects
        // (its history of popup values; read only once the page runs in a browser); the
        // page address below takes the place of its navigation manager.
        builder.Services.AddServerSideBlazor();
        builder.Services.AddScoped<StaticNavigationManager>();
        builder.Services.AddScoped<NavigationManager>(services => services.GetRequiredService<StaticNavigationManager>());

        var newApp = builder.Build();
        foreach (var (route, pageType) in Pages())
        {
            newApp.MapGet(route, context => RenderAsync(newApp, context, pageType));
        }

        await newApp.StartAsync();
        var address = newApp.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()!.Addresses.First();
        var port = new Uri(address).Port;
        lock (Gate)
        {
            app = newApp;
            ServerUrl = $"http://localhost:{port}/";
        }
        Log.Info("Embedded web server listening on {Url}", ServerUrl);
    }

    /// <summary>
    /// Stops the server, if it runs.
    /// </summary>
    public static async Task StopAsync()
    {
        WebApplication? running;
        lock (Gate)
        {
            running = app;
            app = null;
            ServerUrl = null;
        }

        if (running != null)
        {
            await running.StopAsync();
            await running.DisposeAsync();
        }
    }

    /// <summary>
    /// The routes of this part's pages: each component of the Pages namespace with a route.
    /// </summary>
    private static IEnumerable<(string Route, Type PageType)> Pages()
    {
        Type[] types;
        try
        {
            types = typeof(EmbeddedWebServer).Assembly.GetTypes();
        }
        catch (ReflectionTypeLoadException exception)
        {
            // Types whose bases can't be loaded here (no desktop UI framework) are not pages.
            types = exception.Types.Where(type => type != null).ToArray()!;
        }

        var pagesNamespace = typeof(EmbeddedWebServer).Namespace + ".Pages";
        return types
            .Where(type => InNamespace(type, pagesNamespace) && typeof(IComponent).IsAssignableFrom(type) && !type.IsAbstract)
            .SelectMany(type => type.GetCustomAttributes<RouteAttribute>().Select(route => (route.Template, type)))
            .ToList();
    }

    private static bool InNamespace(Type type, string name)
    {
        // Pages are top-level types; a nested type's namespace would load its declaring type, whose
        // bases (the desktop UI framework) may not load here.
        return (type.Attributes & TypeAttributes.VisibilityMask) <= TypeAttributes.Public && type.Namespace == name;
    }

    private static async Task RenderAsync(WebApplication webApplication, HttpContext context, Type pageType)
    {
        await using var scope = webApplication.Services.CreateAsyncScope();
        var request = context.Request;
        var baseUri = $"{request.Scheme}://{request.Host}{request.PathBase}/";
        scope.ServiceProvider.GetRequiredService<StaticNavigationManager>().Set(baseUri, baseUri + request.Path.Value!.TrimStart('/'));

        await using var renderer = new HtmlRenderer(scope.ServiceProvider, webApplication.Services.GetRequiredService<ILoggerFactory>());
        var html = await renderer.Dispatcher.InvokeAsync(async () =>
        {
            var parameters = ParameterView.FromDictionary(new Dictionary<string, object?> { [nameof(App.PageType)] = pageType });
            var output = await renderer.RenderComponentAsync<App>(parameters);
            return output.ToHtmlString();
        });

        context.Response.ContentType = "text/html; charset=utf-8";
        await context.Response.WriteAsync("<!DOCTYPE html>\n" + html);
    }

    /// <summary>
    /// The address of the page being rendered, for the menu's links.
    /// </summary>
    private sealed class StaticNavigationManager : NavigationManager
    {
        public void Set(string baseUri, string uri) => Initialize(baseUri, uri);
    }
}
