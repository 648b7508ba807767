using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Cydavio.Api.Schema.Client;

namespace RENVETIX.ElsaTia.Common.Licensing;

/// <summary>
/// Builds the Conversational AI embed <c>&lt;script&gt;</c> snippet for a batch of CloudDrive entries.
/// </summary>
public static class CydavioConversationalAiSnippet
{
    // Tied to this assembly's version, so a new app version busts the assistant's response cache without any extra
    // wiring. Null when the version is missing.
    private static readonly string DefaultCacheVersion =
        typeof(CydavioConversationalAiSnippet).Assembly.GetName().Version?.ToString();

    /// <summary>
    /// Builds the embed snippet for exactly the given entries, keyed by source id — no directory listing, so the
    /// result reflects the upload that was just persisted.
    /// </summary>
    /// <exception cref="CydavioConversationalAiException">No API token is configured, or the snippet is empty.</exception>
    public static async Task<string> BuildEmbedSnippetAsync(
        string apiToken,
        BackendStage stage,
        CydavioServerRegion region,
        IReadOnlyDictionary<Guid, string> entries,
        string locale = null,
        string cacheVersion = null,
        CancellationToken cancellationToken = default)
    {
        if (string.IsNullOrWhiteSpace(apiToken))
            throw new CydavioConversationalAiException("No Vantory API token is available for Conversational AI.");

        // An unknown locale name makes GetCultureInfo throw CultureNotFoundException before any
        // API call.
        var culture = string.IsNullOrEmpty(locale) ? CultureInfo.CurrentUICulture : CultureInfo.GetCultureInfo(locale);
        // An explicit cache version overrides the assembly version, which may itself be null.
        var version = string.IsNullOrEmpty(cacheVersion) ? DefaultCacheVersion : cacheVersion;

        // Uses the same stage and region mapping as the uploads, so the snippet is requested from
        // the region the entries went to.
        var api = new CydavioApi(apiToken, CydavioCloudDriveClient.RegionFor(stage, region), culture);
        try
        {
            string snippet;
            try
            {
                snippet = await api.GetConversationalAiEmbedSnippetAsync(null, version, entries, cancellationToken)
                    .ConfigureAwait(false);
            }
            catch (Exception ex) when (ex is not OperationCanceledException)
            {
                throw new CydavioConversationalAiException("Could not build the Conversational AI embed snippet.", ex);
            }

            // A blank snippet counts as a failure, so callers never embed an empty string.
            if (string.IsNullOrWhiteSpace(snippet))
                throw new CydavioConversationalAiException("The Conversational AI embed snippet was empty.");

            return snippet;
        }
        finally
        {
            // Disposed on every path, including the cancellation and wrapped-error exits.
            api.Dispose();
        }
    }
}
