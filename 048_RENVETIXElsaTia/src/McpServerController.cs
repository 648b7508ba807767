using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Windows.Threading;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Mcp;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia
{
    /// <summary>
    /// Runs the program's MCP server (<see cref="McpHttpHost"/>) as the MCP settings of the
    /// application preferences ask: starts it on the port that the settings hold (localhost only)
    /// serving the open projects' data through <see cref="AtlasMCPContext"/>, stops it, moves it to
    /// another port, renews its access token, and hands its connection to AI apps (configuration on
    /// the clipboard, the MCP bundle, LM Studio).
    /// </summary>
    public static class McpServerController
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>The context served since the server was enabled; a restart (new port, new token) serves it again.</summary>
        private static IAtlasMCPContext context;

        /// <summary>Hears a line per request, and the context's diagnostics.</summary>
        private static Action<string> log;

        private static bool starting;
        private static string startError;

        /// <summary>
        /// Stores whether the server is enabled and starts it (on the stored port, serving
        /// <paramref name="session"/>'s projects) or stops it.
        /// </summary>
        /// <param name="enabled">Whether the server is to run.</param>
        /// <param name="session">The application session whose open projects the tools read and change.</param>
        /// <param name="dispatcher">The UI thread's dispatcher, on which the tools' work runs.</param>
        /// <param name="logMessage">Hears the server's diagnostics and a line per request.</param>
        /// <param name="uiService">Tells the user when the server fails to start.</param>
        public static async Task SetEnabledAsync(bool enabled, ApplicationUiSession session, Dispatcher dispatcher, Action<string> logMessage, IBasicUiService uiService)
        {
            RegistryHelper.McpEnabled = enabled;
            if (!enabled)
            {
                startError = null;
                await Task.Run(McpHttpHost.Stop);
                Log.Info("MCP server disabled");
                return;
            }

            log = logMessage;
            context = new AtlasMCPContext(session, dispatcher, logMessage);
            await StartAsync(RegistryHelper.McpPort, uiService);
        }

        /// <summary>
        /// Stores the port; a running server is started again on it.
        /// </summary>
        public static async Task ChangePortAsync(int port, Action<string> logMessage, IBasicUiService uiService)
        {
            RegistryHelper.McpPort = port;
            if (!RegistryHelper.McpEnabled || context == null)
            {
                return;
            }

            log = logMessage;
            await StartAsync(port, uiService);
        }

        /// <summary>
        /// The server's state for the preferences: disabled, starting, running on its address, failed
        /// to start (with the reason), or not running.
        /// </summary>
        public static string GetStatusText(bool enabled)
        {
            if (!enabled)
            {
                return UiStrings.McpServerController__MCP_server_is_disabled〳Period〵;
            }

            if (starting)
            {
                return UiStrings.McpServerController__Starting_MCP_server〳Ellipsis〵;
            }

            if (McpHttpHost.IsRunning)
            {
                return string.Format(UiStrings.McpServerController__Running_on_〳0〵, McpHttpHost.Url);
            }

            return startError != null
                ? string.Format(UiStrings.McpServerController__Failed_to_start〳Colon〵_〳0〵, startError)
                : UiStrings.McpServerController__MCP_server_is_not_running〳Period〵;
        }

        /// <summary>
        /// Puts the JSON configuration of the running server (address and bearer token) on the
        /// clipboard, for AI apps that import it from there.
        /// </summary>
        public static void CopyConnectionConfigToClipboard(IBasicUiService uiService)
        {
            if (!McpHttpHost.IsRunning)
            {
                uiService.Inform(UiStrings.McpServerController__MCP_Server_is_not_running〳Period〵_Enable_it_first〳Period〵.UiString(), Caption);
                return;
            }

            var configuration = new Dictionary<string, object>
            {
                ["mcpServers"] = new Dictionary<string, object>
                {
                    [ApplicationInformation.ProductName] = ServerConfiguration(McpHttpHost.Token, McpHttpHost.Url)
                }
            };
            try
            {
                SecureClipboard.SetText(JsonSerializer.Serialize(configuration, new JsonSerializerOptions { WriteIndented = true }));
                uiService.Notify(UiStrings.McpServerController__MCP_configuration_copied_to_clipboard〳Period〵.UiString());
            }
            catch (Exception exception)
            {
                Log.Warn(exception, "MCP configuration not copied to the clipboard");
                uiService.Error(string.Format(UiStrings.McpServerController__Failed_to_copy_to_clipboard〳Colon〵_〳0〵, exception.Message).UiString(), Caption);
            }
        }

        /// <summary>
        /// Saves the MCP bundle (the *.mcpb file installed beside the program) into a folder that
        /// the user chooses and shows it there in Explorer.
        /// </summary>
        /// <returns>The chosen folder, or null when nothing was saved.</returns>
        public static string ShowBundleInExplorer(ApplicationUiSession session, IBasicUiService uiService, string initialDirectory)
        {
            var bundle = Directory.EnumerateFiles(AppContext.BaseDirectory, "*.mcpb".NlsNeutral()).FirstOrDefault();
            if (bundle == null)
            {
                uiService.Error(UiStrings.McpServerController__MCP_bundle_not_found〳Period〵_Please_contact_support〳Period〵.UiString(), Caption);
                return null;
            }

            var folder = uiService.AskForDirectoryName(new ChooseDirectoryParameter
            {
                DefaultDirectory = initialDirectory,
                DialogTitle = UiStrings.McpServerController__Choose_the_directory_that_will_contain_the_MCP_configuration
            });
            if (string.IsNullOrEmpty(folder))
            {
                return null;
            }

            var target = Path.Combine(folder, Path.GetFileName(bundle));
            File.Copy(bundle, target, true);
            uiService.Notify(UiStrings.McpServerController__MCP_bundle_saved.UiString());
            StartExternalApplication.OpenApplication("EXPLORER.EXE".NlsNeutral(), string.Format("/select,\"{0}\"".NlsNeutral(), target));
            return folder;
        }

        /// <summary>
        /// Opens LM Studio with the request to add the server (its address on <paramref name="port"/>
        /// and <paramref name="token"/>) to its MCP servers.
        /// </summary>
        public static void StartLMStudio(string token, string port)
        {
            var configuration = JsonSerializer.Serialize(ServerConfiguration(token, $"http://localhost:{port}/mcp"));
            var link = "lmstudio://add_mcp?name=".NlsNeutral() + Uri.EscapeDataString(ApplicationInformation.ProductName)
                + "&config=".NlsNeutral() + Uri.EscapeDataString(Convert.ToBase64String(Encoding.UTF8.GetBytes(configuration)));
            if (!StartExternalApplication.OpenFileOrUrl(link))
            {
                Log.Warn("LM Studio could not be opened");
            }
        }

        /// <summary>
        /// After the user agrees, makes a new access token (apps that hold the old one are refused
        /// from then on) and starts a running server again with it.
        /// </summary>
        public static async Task RenewSecurityTokenAsync(IBasicUiService uiService)
        {
            if (uiService.Ask(UiStrings.McpServerController__Apps_that_are_already_connected_via_HTTP_will_stop.UiString(), Caption, MessageButtons.YesNo) != MessageResult.Yes)
            {
                return;
            }

            McpHttpHost.RenewToken();
            if (McpHttpHost.Port is int port && context != null)
            {
                await StartAsync(port, uiService);
            }

            uiService.Inform(UiStrings.McpServerController__Access_token_renewed〳Period〵_Run_〳QuotOpen〵Copy_Configuration〳QuotClose〵_again_to_get.UiString(), Caption);
        }

        private static UiString Caption => UiStrings.ApplicationPreferences__MCP_Server.UiString();

        /// <summary>One server's entry of an MCP client's configuration: its address and the bearer token.</summary>
        private static Dictionary<string, object> ServerConfiguration(string token, string url) => new Dictionary<string, object>
        {
            ["url"] = url,
            ["headers"] = new Dictionary<string, string> { ["Authorization"] = "Bearer " + token }
        };

        /// <summary>Starts (or starts again) the server on the port; a failure is kept for the status text and told to the user.</summary>
        private static async Task StartAsync(int port, IBasicUiService uiService)
        {
            starting = true;
            startError = null;
            try
            {
                // The host stops a running server first and waits for it: off the UI thread, whose
                // dispatcher the served tools need.
                await Task.Run(() => McpHttpHost.StartAsync(context, port, null, log));
            }
            catch (Exception exception)
            {
                startError = exception.Message;
                Log.Error(exception, "MCP server failed to start on port {Port}", port);
                uiService?.Notify(string.Format(UiStrings.McpServerController__MCP_Server_failed_to_start〳Colon〵_〳0〵〳Period〵_Check_Settings_〳GreaterThan〵, exception.Message).UiString());
            }
            finally
            {
                starting = false;
            }
        }
    }
}
