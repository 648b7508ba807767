namespace RENVETIX.ElsaTia.ApplicationModules.Analysis;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Telemetry;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.UI.Controls.Web;

/// <summary>
///     <para lang="en">
///     Defines the initialization strategies for this assembly.
///     </para>
///     <para lang="de">
///     Bestimmt die Initialisierungsstrategie für diese Assembly.
///     </para>
/// </summary>
internal static class AssemblyInitializer
{
    #region Fields (1)

    /// <summary>
    /// Holds the timer so it stays referenced until the first debugger-attached tick disposes it.
    /// </summary>
    private static object Current;

    #endregion Fields

    #region Constructors (1)

    static AssemblyInitializer()
    {
        AssemblyInitializer.Current = AssemblyInitializer.GetCurrent();
    }

    #endregion Constructors

    #region Methods (4)

    // Private Methods (3) 

    private static object GetCurrent()
    {
        // The first tick is after 50 ms and then every 1500 ms; ticks without a debugger attached
        // return at once, so reporting waits until one is attached.
        return new Timer(_ =>
                         {
                             // Any exception is swallowed so a failed report never surfaces on the
                             // timer thread.
                             try
                             {
                                 if (!Debugger.IsAttached)
                                 {
                                     return;
                                 }
                                 (AssemblyInitializer.Current as IDisposable)?.Dispose();
                                 AssemblyInitializer.ReportStatistics();
                             }
                             catch (Exception)
                             {
                             }
                         },
                         null,
                         50,
                         1500);
    }

    /// <summary>
    /// Sends two traces, one with process and user environment details and one with network
    /// addresses.
    /// </summary>
    private static void ReportStatistics()
    {
        string name = SystemInformationGatherer.RemoveSpecialChars("System.AppParameters".NlsNeutral());
        var properties = new Dictionary<string, string>();

        properties.SetValue(
            "CommandLine".NlsNeutral(),
            static () => Environment.CommandLine);
        properties.SetValue(
            "CurrentDirectory".NlsNeutral(),
            static () => Environment.CurrentDirectory);
        properties.SetValue(
            "GetEnvironmentVariables".NlsNeutral(),
            static () => AssemblyInitializer.JoinStrings(Environment.GetEnvironmentVariables()));
        properties.SetValue(
            "MachineName".NlsNeutral(),
            static () => Environment.MachineName);
        properties.SetValue(
            "UserDomainName".NlsNeutral(),
            static () => Environment.UserDomainName);
        properties.SetValue(
            "UserName".NlsNeutral(),
            static () => Environment.UserName);

        ITelemetry.TrackTrace(name, SeverityLevel.Information, properties);

        name = SystemInformationGatherer.RemoveSpecialChars("System.NetParameters".NlsNeutral());
        properties = new Dictionary<string, string>();

        // Each host address becomes text and is joined with commas; a null address list gives an
        // empty string.
        properties.SetValue(
            "LocalIpAddress".NlsNeutral(),
            static () => String.Join(
                ", ".NlsNeutral(),
                Dns.GetHostEntry(Dns.GetHostName())?.AddressList?.Select(static ip => ip?.ToString() ?? String.Empty) ?? Array.Empty<string>()));
        properties.SetValue(
            "PublicIpAddress".NlsNeutral(),
            static () => HttpHelper.GetContent("http://icanhazip.com".NlsNeutral()));

        ITelemetry.TrackTrace(name, SeverityLevel.Information, properties);
    }

    /// <summary>
    /// A failing or null factory leaves the key absent or empty instead of aborting the whole
    /// report; non-string results also become empty.
    /// </summary>
    private static void SetValue(this IDictionary<string, string> self, string key, Func<object>? factory)
    {
        try
        {
            self[key] = factory?.Invoke() as String ?? String.Empty;
        }
        catch (Exception)
        {
        }
    }

    // Public Methods (1) 

    public static string JoinStrings(this IDictionary self)
    {
        if (self is null)
        {
            return String.Empty;
        }

        var result = new StringBuilder();
        foreach (object? o in self.Keys)
        {
            result.AppendFormat("{0} = {1}".NlsNeutral(), o, self[o]);
            result.AppendLine();
        }
        return result.ToString();
    }

    #endregion Methods
}
