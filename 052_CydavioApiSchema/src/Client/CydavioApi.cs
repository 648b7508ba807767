/*
 * Authenticates against remote cloud services, sends them ActionRequest messages over gRPC, and
 * builds an HTML embed snippet for a conversational-ai web component. Every outbound path goes
 * through ValidateRequestAsync. It stamps the locale and attaches an API token taken from the
 * request, from the shared MemoryCache, or obtained by exchanging an identity token over HTTP.
 * Identity tokens come from the request, the cache or the GetTokenAsync delegate, and their issuer
 * decides between the staging and the regional production endpoint namespace. The gRPC client is
 * built from the first dispatched request's endpoint and reused until Unauthorize clears it
 * together with the cached tokens. Protected virtual hooks let subclasses fix connection strings
 * and endpoints and choose whether the cache and HttpClient are disposed.
 */
using System.Globalization;
using System.IdentityModel.Tokens.Jwt;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using Google.Protobuf;
using Grpc.Core;
using Cydavio.Api.Schema.Actions;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging;
using Microsoft.IdentityModel.Tokens;

namespace Cydavio.Api.Schema.Client;

/// <summary>
///     Dispatches requests to cloud services.
/// </summary>
public class CydavioApi : IDisposable
{
   /// <summary>
   /// Cache key for API tokens, which are recognised by their lp_, ls_ or ld_ prefix; stored with
   /// an absolute expiry so the cache drops them when they lapse.
   /// </summary>
   private const string ApiTokenKey = "ApiToken";
   /// <summary>
   /// Cache key for JWT identity tokens; RequestNewTokenAsync and GetIdentityTokenAsync read this
   /// key back after SetToken has stored it.
   /// </summary>
   private const string IdentityTokenKey = "IdentityToken";
   /// <summary>
   /// Serves twice: as the default staging endpoint suffix and as the marker searched for in an
   /// identity token issuer's host.
   /// </summary>
   private const string SandboxNamespace = "-sbx";
   private const string ConversationalAiPath = "/conversational-ai";
   private const string CloudDrivePath = "/cloud-drive";
   private const string ConversationalAiScriptPath = "/conversational-ai/static/conversational-ai.js";
   private const string FallbackLocale = "en";
   /// <summary>
   /// Issuer prefixes accepted by the issuer validator in ValidationParameters; a token whose
   /// issuer starts with neither is rejected.
   /// </summary>
   private const string StagingUrl = "https://login-sbx.identity-dev.example";
   private const string ProductionUrl = "https://login.identity.example";

   /// <summary>
   /// Compared by case-insensitive prefix, so an issuer that extends either base with a path still
   /// validates.
   /// </summary>
   private static readonly string[] ValidIssuers =
   [
      ProductionUrl,
      StagingUrl
   ];

   /// <summary>
   /// Created on the first dispatch from that request's endpoint and then reused; only Unauthorize
   /// resets it, so later requests reach the same endpoint even if their tokens point to another
   /// namespace.
   /// </summary>
   private Cydavio.Api.Schema.Server.ProcessingService.ProcessingServiceClient? _grpcClient;
   /// <summary>
   /// Lazy so the cache is only built when a token is first stored or looked up, and Dispose only
   /// disposes instances that were actually created.
   /// </summary>
   private readonly Lazy<MemoryCache> _cache;
   private readonly Lazy<HttpClient> _httpClient;
   /// <summary>
   /// Suffix inserted after "api" in the service host for production tokens; empty for the United
   /// States, so that region uses the bare host.
   /// </summary>
   private readonly string _productionNamespace;
   private readonly CultureInfo _cultureInfo;
   private bool _disposed;

   public ILogger<CydavioApi> Log { get; }

   /// <summary>
   /// Consulted only when neither the request nor the cache yields a token; it returns the token
   /// and an optional expiry, which SetToken receives unchanged.
   /// </summary>
   internal Func<CancellationToken, Task<Tuple<string, DateTimeOffset?>>>? GetTokenAsync { get; set; }

   /// <summary>
   ///     Constructor intended for the .NET Framework (with standard .NET libraries)
   ///
   ///     Using the SDK from another library? Have a look here:
   ///     https://learn.microsoft.com/en-us/dotnet/core/extensions/logging?tabs=command-line#create-logs
   /// </summary>
   /// <param name="token">
   ///     Optional API or identity token.
   ///     If null the library will expect to be able to retrieve an identity token by calling the provided `getTokenAsync()`
   ///     function.
   /// </param>
   /// <param name="region">A <see cref="Region" />, defaults to <see cref="Region.UnitedStates"/>.</param>
   /// <param name="cultureInfo">
   ///     A <see cref="CultureInfo" />, derived from the operating system's <see cref="CultureInfo.CurrentUICulture" />,
   ///     unless <see cref="CultureInfo.InvariantCulture" /> is provided.
   /// </param>
   /// <param name="validToUtc">Optional DateTimeOffset indicating when the provided token is valid until.</param>
   public CydavioApi(string? token, Region region = Region.UnitedStates, CultureInfo? cultureInfo = null, DateTimeOffset? validToUtc = null)
      : this(null, token, region, cultureInfo, validToUtc)
   {
   }

   /// <summary>
   ///     Constructor intended for apps running on .NET.
   /// </summary>
   /// <param name="logger">
   /// 	Can be provided via DI, otherwise internally creates a logger, defaults to the 
   /// 	<see cref="ILogger{CydavioApi}" /> type.
   /// </param>
   /// <param name="token">
   ///     Optional API or identity token. 
   ///     If null the library will expect to be able to retrieve an identity token by calling the provided <see cref="GetTokenAsync"/> function.
   /// </param>
   /// <param name="region">A <see cref="Region" />, defaults to <see cref="Region.UnitedStates" />.</param>
   /// <param name="cultureInfo">
   ///     A <see cref="CultureInfo" />, derived from the operating system's <see cref="CultureInfo.CurrentUICulture" />,
   ///     unless <see cref="CultureInfo.InvariantCulture" /> is provided.
   /// </param>
   /// <param name="validToUtc">Optional DateTimeOffset indicating when the provided token is valid until.</param>
   public CydavioApi(ILogger<CydavioApi>? logger, string? token = null, Region region = Region.UnitedStates, CultureInfo? cultureInfo = null, DateTimeOffset? validToUtc = null)
   {
      // A caller-supplied logger wins; otherwise a console logger is built and its factory is kept
      // alive only by the logger it returns.
      Log = logger ?? CreateLogger();
      _cache = new Lazy<MemoryCache>(CreateMemoryCache);
      _httpClient = new Lazy<HttpClient>(CreateHttpClient);
      // Any region not listed, including UnitedStates, maps to the empty suffix. For example
      // Region.Canada gives "-ca", so production requests go to the "api-ca" host.
      _productionNamespace = region switch
      {
         Region.Europe => "-eu",
         Region.Canada => "-ca",
         Region.SouthEastAsia => "-sg",
         _ => string.Empty
      };
      // InvariantCulture passed here is later turned into the fallback "en" by GetLocale.
      _cultureInfo = cultureInfo ?? CultureInfo.CurrentUICulture;

      // A blank token is skipped rather than passed to SetToken, so the constructor does not log
      // an error for the common no-token case. A non-blank JWT that fails validation still throws
      // from SetToken.
      if (!string.IsNullOrWhiteSpace(token))
      {
         SetToken(token, validToUtc);
      }
   }

   private static ILogger<CydavioApi> CreateLogger()
   {
      // Two console providers are registered; the first routes messages to standard error at and
      // above the threshold below, the second sets scope and timestamp formatting.
      var factory = LoggerFactory.Create(builder => builder
         .AddConsole(options =>
         {
            // Warnings, errors and critical messages go to standard error; lower levels go to
            // standard output.
            options.LogToStandardErrorThreshold = LogLevel.Warning;
            options.FormatterName = "simple";
         })
         .AddSimpleConsole(options =>
         {
            options.IncludeScopes = true;
            options.TimestampFormat = "[yyyy-MM-dd HH:mm:ss.fff] ";
         }));

      return factory.CreateLogger<CydavioApi>();
   }

   /// <summary>
   /// Runs the shared dispose path once and suppresses finalization, as in the standard dispose
   /// pattern.
   /// </summary>
   public void Dispose()
   {
      Dispose(true);
      GC.SuppressFinalize(this);
   }

   /// <summary>
   /// The _disposed flag makes repeated Dispose calls no-ops.
   /// </summary>
   private void Dispose(bool disposing)
   {
      if (!_disposed)
      {
         // Subclasses that hand out shared cache or HttpClient instances can return false from
         // ShouldDisposeInstances to keep them alive.
         if (disposing && ShouldDisposeInstances)
         {
            // IsValueCreated is checked so disposal never forces a cache or HttpClient to be
            // created only to dispose it.
            if (_cache.IsValueCreated)    _cache.Value.Dispose();
            if (_httpClient.IsValueCreated) _httpClient.Value.Dispose();
         }

         _disposed = true;
      }
   }

   /// <summary>
   /// Stores a token under one of two cache keys, chosen by its shape, and returns whether it was
   /// accepted. Blank input returns false, while an unreadable or invalid JWT raises
   /// ArgumentException from ValidateIdentityToken.
   /// </summary>
   public bool SetToken(string? token, DateTimeOffset? validToUtc = null)
   {
      if (string.IsNullOrWhiteSpace(token))
      {
         Log.LogError("Token is null or empty");
         return false;
      }

      // A prefix test alone classifies the token as an API token. No structure is checked, so any
      // string with one of these prefixes is accepted.
      if (token.StartsWith("lp_") || token.StartsWith("ls_") || token.StartsWith("ld_"))
      {
         // Without an explicit expiry an API token is kept for one hour from now; an explicit past
         // time makes the entry expire at once.
         var validUntil = validToUtc ?? DateTimeOffset.UtcNow.Add(TimeSpan.FromHours(1));
         _cache.Value.Set(ApiTokenKey, token, validUntil);
         Log.LogDebug("Setting API token: {ApiToken} valid until {ExpiryDate}", MaskToken(token), validUntil);
         return true;
      }

      // Any token without an API prefix is treated as a JWT; ValidateIdentityToken throws instead
      // of returning null when validation fails.
      var jwtToken = ValidateIdentityToken(token);
      if (jwtToken is null)
      {
         return false;
      }

      // ValidTo is the JWT expiry in UTC. SpecifyKind makes the DateTimeOffset use a zero offset
      // instead of the local one an unspecified DateTime would get.
      var tokenValidUntil = validToUtc ?? new DateTimeOffset(DateTime.SpecifyKind(jwtToken.ValidTo, DateTimeKind.Utc));
      _cache.Value.Set(IdentityTokenKey, token, tokenValidUntil);
      Log.LogDebug("Setting Identity token: {IdentityToken} valid until {ExpiryDate}", MaskToken(token), tokenValidUntil);
      return true;
   }

   /// <summary>
   ///     Returns an HTML snippet consisting of:
   ///     <list type="number">
   ///       <item>
   ///         A deferred &lt;script&gt; tag that loads
   ///         <c>{api-url}/conversational-ai/static/conversational-ai.js</c>.
   ///       </item>
   ///       <item>
   ///         A &lt;conversational-ai&gt; tag whose attributes are pre-populated from the current authentication and the
   ///         instance's configured region.
   ///       </item>
   ///     </list>
   ///     Embed the snippet into a web page as-is.
   ///     <para>
   ///         The element's <c>auth-token</c> evaluates, in order of precedence, to:
   ///         <list type="bullet">
   ///             <item>the API token cached from <see cref="SetToken" />, a previous dispatch or token exchange, or</item>
   ///             <item>a freshly exchanged API token obtained by supplying a token / by invoking <see cref="GetTokenAsync" />.</item>
   ///         </list>
   ///     </para>
   /// </summary>
   /// <param name="theme">
   ///     When <see langword="null" />, the <c>theme</c> attribute is omitted and the component falls back to its
   ///     default theme. Any non-<see langword="null" /> value is forwarded as-is as <c>theme=&quot;…&quot;</c>.
   ///     This method does not constrain the value client-side.
   /// </param>
   /// <param name="cacheVersion">
   ///     Optional cache-busting value appended to the <c>conversational-ai.js</c> &lt;script&gt; URL as a
   ///     URL-escaped <c>?v=</c> query string. <see langword="null" /> omits the suffix entirely.
   /// </param>
   /// <param name="entries">
   ///     Optional identifier → display-name map, emitted as a JSON object in <c>entries=&quot;…&quot;</c>, with
   ///     each identifier rendered as a lowercase hyphenated <see cref="Guid" />.
   ///     When <see langword="null" />, the attribute is omitted.
   /// </param>
   /// <returns>An HTML snippet; see the remarks for the attribute wiring.</returns>
   public async Task<string> GetConversationalAiEmbedSnippetAsync(
      string? theme = null,
      string? cacheVersion = null,
      IReadOnlyDictionary<Guid, string>? entries = null,
      CancellationToken cancellationToken = default)
   {
      // Validation runs first so bad entries throw ArgumentException before any token lookup or
      // HTTP token exchange.
      ValidateEntries(entries);

      // The snippet must carry an API token; this may hit the cache, call GetTokenAsync, or
      // perform an HTTP exchange.
      var apiToken = await GetApiTokenAsync(cancellationToken);
      // The host is derived from the API token's prefix alone: "lp_" selects the regional
      // production suffix, any other prefix the staging suffix.
      var endpointNamespace = GetEndpointNamespaceFromApiToken(apiToken);
      var baseUrl = $"https://api{endpointNamespace}.cloud-services.example";

      // Data-escaped so characters such as '&' or '#' in the version cannot alter the script URL's
      // query; for "1.2 beta" the suffix is "?v=1.2%20beta".
      var cacheVersionSuffix = cacheVersion is null ? string.Empty : $"?v={Uri.EscapeDataString(cacheVersion)}";

      // Order of this list is the order the attributes appear in the markup; theme and entries are
      // appended after these four when supplied.
      var attributes = new List<KeyValuePair<string, string>>
      {
         new("api-url", $"{baseUrl}{ConversationalAiPath}"),
         new("cloud-drive-url", $"{baseUrl}{CloudDrivePath}"),
         new("auth-token", apiToken),
         new("locale", GetLocale())
      };

      // A null theme omits the attribute entirely; an empty string is still emitted as theme="".
      if (theme is not null)
      {
         attributes.Add(new("theme", theme));
      }

      if (entries is not null)
      {
         attributes.Add(new("entries", RenderEntriesJson(entries)));
      }

      var sb = new StringBuilder();
      // The script URL is HTML-escaped after URL-escaping, so a '&' produced anywhere in it
      // becomes "&amp;" inside the src attribute.
      sb.Append($"<script src=\"{EscapeHtmlAttribute($"{baseUrl}{ConversationalAiScriptPath}{cacheVersionSuffix}")}\" defer></script>\n");
      sb.Append("<conversational-ai");
      foreach (var attribute in attributes)
      {
         // Each attribute goes on its own indented line; every value passes through
         // EscapeHtmlAttribute, which replaces '&' first so entities it inserts are not escaped
         // again. A JSON entries value therefore has its quotes written as "&quot;".
         sb.Append('\n').Append("    ").Append(attribute.Key).Append("=\"").Append(EscapeHtmlAttribute(attribute.Value))
           .Append('"');
      }

      sb.Append("\n></conversational-ai>");
      return sb.ToString();
   }

   /// <summary>
   /// Resolves an API token for the configured authentication, requesting a new token for the
   /// configured region when necessary. Provided only when strictly necessary, please use the
   /// <see cref="DispatchAsync(ActionRequest, Func{uint, TimeSpan, Task}?, Func{string, Task}?, CancellationToken)"/>
   /// method to directly send <see cref="ActionRequest"/>'s to the corresponding Cloud Services.
   /// </summary>
   /// 
   /// <returns>The resolved API token.</returns>
   internal async Task<string> GetApiTokenAsync(CancellationToken cancellationToken = default)
   {
      // A request with an empty CloudContext carries no token, so ValidateRequestAsync falls
      // through to the cache or to a fresh exchange rather than returning early.
      var actionRequest = new ActionRequest { CloudContext = new ActionRequest.Types.CloudContext() };
      var validated = await ValidateRequestAsync(actionRequest, cancellationToken);
      return validated.CloudContext.ApiToken;
   }

   /// <summary>
   /// Escapes a string for safe inclusion in a double-quoted HTML attribute,
   /// preventing breakout via <c>&amp;</c>, <c>&lt;</c>, <c>&gt;</c>, or <c>&quot;</c>.
   /// </summary>
   private static string EscapeHtmlAttribute(string value) =>
      value.Replace("&", "&amp;")
           .Replace("<", "&lt;")
           .Replace(">", "&gt;")
           .Replace("\"", "&quot;");

   /// <summary>
   /// Validates the <c>entries</c> argument supplied to <see cref="GetConversationalAiEmbedSnippetAsync"/>.
   /// </summary>
   /// <remarks>
   /// Identifier format is intentionally not validated here — <see cref="RenderEntriesJson"/> normalises
   /// every key to <c>D</c> format.
   /// </remarks>
   private static void ValidateEntries(IReadOnlyDictionary<Guid, string>? entries)
   {
      // Null means the caller does not want an entries attribute at all and is accepted as is.
      if (entries is null)
      {
         return;
      }

      // An empty map is rejected rather than rendered as "{}".
      if (entries.Count == 0)
      {
         throw new ArgumentException("entries must contain at least one entry.", nameof(entries));
      }

      // Keys are cast to Guid? so FirstOrDefault yields null when every name is valid, which keeps
      // a legitimate Guid.Empty key distinguishable from "nothing found".
      var badEntryKey = entries.Where(static p => string.IsNullOrWhiteSpace(p.Value))
         .Select(static p => (Guid?)p.Key)
         .FirstOrDefault();
      // Only the first offending key in enumeration order is reported; the message shows it in D
      // format.
      if (badEntryKey is { } badKey)
      {
         throw new ArgumentException($"Display name for entry '{badKey:D}' must not be empty or whitespace.", nameof(entries));
      }
   }

   /// <summary>
   /// Renders an identifier → display-name map to the JSON object expected by the
   /// conversational-ai component's <c>entries</c> attribute. Identifiers are rendered in
   /// <c>D</c> (lowercase hyphenated) format and ordered ordinally by that form. The JSON
   /// structure is minimal — no whitespace between tokens.
   /// </summary>
   private static string RenderEntriesJson(IReadOnlyDictionary<Guid, string> entries)
   {
      // Built by hand so the output has no whitespace and a fixed key order; with two entries the
      // result looks like {"<guid-a>":"Alpha","<guid-b>":"Beta"}.
      var sb = new StringBuilder("{");
      var first = true;
      // Sorting by the D string with ordinal comparison gives the same ordering on every run and
      // culture, regardless of dictionary enumeration order.
      foreach (var pair in entries.OrderBy(static p => p.Key.ToString("D"), StringComparer.Ordinal))
      {
         // A comma goes before every pair except the first, so no trailing comma is produced.
         if (!first)
         {
            sb.Append(',');
         }

         // Keys need no escaping because the D format contains only hex digits and hyphens; only
         // display names go through EscapeJsonString.
         sb.Append('"').Append(pair.Key.ToString("D")).Append("\":\"").Append(EscapeJsonString(pair.Value)).Append('"');
         first = false;
      }

      return sb.Append('}').ToString();
   }

   /// <summary>
   /// Restricted JSON-string escaper covering the RFC 8259 §7 mandatory cases:
   /// <c>"</c>, <c>\</c>, the named control escapes, and all remaining C0 controls
   /// (emitted via <c>\u00XX</c>). All other characters pass through verbatim.
   /// </summary>
   private static string EscapeJsonString(string value)
   {
      // Capacity starts at the input length; escapes only grow the builder beyond it.
      var sb = new StringBuilder(value.Length);
      foreach (var c in value)
      {
         switch (c)
         {
            case '\\': sb.Append("\\\\"); break;
            case '"':  sb.Append("\\\""); break;
            case '\b': sb.Append("\\b");  break;
            case '\f': sb.Append("\\f");  break;
            case '\n': sb.Append("\\n");  break;
            case '\r': sb.Append("\\r");  break;
            case '\t': sb.Append("\\t");  break;
            default:
               if (c < 0x20)
               {
                  // InvariantCulture keeps the hex formatting independent of the current culture.
                  sb.Append("\\u").Append(((int)c).ToString("x4", CultureInfo.InvariantCulture));
               }
               else
               {
                  sb.Append(c);
               }

               break;
         }
      }

      return sb.ToString();
   }

   /// <summary>
   ///     Removes the authorization header to allow for re-authorization with a different identity or API token.
   /// </summary>
   public void Unauthorize()
   {
      // Dropping the client forces the next DispatchAsync to rebuild it from that request's
      // endpoint, which may differ in region or environment.
      _grpcClient = null;
      if (_cache.IsValueCreated)
      {
         // Both cached API and identity tokens are removed; a cache that was never created is left
         // untouched rather than instantiated.
         _cache.Value.Clear();
      }

      Log.LogDebug("Unauthorizing CydavioApi");
   }

   /// <summary>
   ///     Dispatches an ActionRequest to the appropriate Cloud Service.
   /// </summary>
   /// <param name="actionRequest"> The ActionRequest to dispatch. </param>
   /// <param name="progress"> An action to report progress and estimated remaining time. </param>
   /// <param name="cancellationToken"> A cancellation token. </param>
   /// <returns> An ActionReply from the Cloud Service. </returns>
   public Task<ActionReply> DispatchAsync(ActionRequest actionRequest, Func<uint, TimeSpan, Task> progress,
      CancellationToken cancellationToken) => DispatchAsync(actionRequest, progress, null, cancellationToken);

   /// <summary>
   ///     Dispatches an ActionRequest to the appropriate Cloud Service.
   /// </summary>
   /// <param name="actionRequest"> The ActionRequest to dispatch. </param>
   /// <param name="progress">
   ///     An optional action to report progress and estimated remaining time. If a streamingContent action is provided, this
   ///     action is ignored for streaming responses.
   /// </param>
   /// <param name="streamingContent">
   ///     An optional action to handle streaming content. This callback is invoked only for actions that return
   ///     streaming content.
   /// </param>
   /// <param name="cancellationToken"> A cancellation token. </param>
   public async Task<ActionReply> DispatchAsync(ActionRequest actionRequest, Func<uint, TimeSpan, Task>? progress = null, Func<string, Task>? streamingContent = null,
      CancellationToken cancellationToken = default)
   {
      // Dispatches one request and drains the reply stream until a Success or Failure arrives.
      // gRPC and other exceptions inside the stream loop become Failure replies, while exceptions
      // from token resolution or endpoint lookup propagate to the caller.
      Log.LogDebug("{ID} Validating request", actionRequest.RequestId);
      // Validation runs outside the try block below, so missing tokens or failed exchanges surface
      // as exceptions, not as Failure replies.
      actionRequest = await ValidateRequestAsync(actionRequest, cancellationToken);

      Log.LogDebug("{ID} Dispatching request", actionRequest.RequestId);

      // The endpoint is resolved only when there is no client yet; the resulting client is reused
      // for all later requests.
      if (_grpcClient is null)
      {
         Log.LogDebug("CydavioApi is not authorized, trying to authorize");
         // The "grpc-broker" name only matters to a GetFixedConnectionString override; otherwise
         // the host is derived from the request's token.
         var serviceConnectionString = GetConnectionString(actionRequest, GetServiceEndpoint());
         _grpcClient = ProcessingServiceClientExtensions.CreateGrpcClient(serviceConnectionString, Log);
      }

      // A local copy is used for the rest of the call, so an Unauthorize on another thread cannot
      // null the client mid-stream.
      var client = _grpcClient;
      if (client is null)
      {
         throw new InvalidOperationException("Please authorize first!");
      }

      try
      {
         Log.LogDebug("{ID} Sending request: {Request}", actionRequest.RequestId, actionRequest);
         // Server streaming call: any number of Processing replies may precede the terminal
         // Success or Failure.
         var replies = client.Request(actionRequest, cancellationToken: cancellationToken);
         // MoveNext observes the cancellation token; cancellation surfaces as an exception that
         // the catch blocks below turn into a Failure reply.
         while (await replies.ResponseStream.MoveNext(cancellationToken))
         {
            var actionReply = replies.ResponseStream.Current;
            switch (actionReply.ResultCase)
            {
               // Processing replies never end the loop; they are forwarded to the callbacks and
               // the stream is read further.
               case ActionReply.ResultOneofCase.Processing:
                  Log.LogDebug("{ID} Got processing: {Reply}", actionRequest.RequestId, actionReply);
                  await HandleProcessingReply(actionReply.Processing, streamingContent, progress);
                  break;
               case ActionReply.ResultOneofCase.Success:
                  Log.LogDebug("{ID} Got success: {Reply}", actionRequest.RequestId, actionReply);
                  return actionReply;
               // A Failure from the service is returned as is, not thrown, after an error log
               // entry.
               case ActionReply.ResultOneofCase.Failure:
                  Log.LogError("{ID} Got failure: {Reply}", actionRequest.RequestId, actionReply);
                  return actionReply;
               // A reply with no result set is skipped without notifying any callback.
               case ActionReply.ResultOneofCase.None:
                  break;
               // This exception is thrown inside the try and is caught by the general handler
               // below, so the caller receives an Unknown Failure reply instead.
               default:
                  throw new ArgumentOutOfRangeException(nameof(actionRequest), actionReply.ResultCase,
                     "Unexpected ActionReply result case");
            }
         }
      }
      catch (RpcException rpcException)
      {
         // Transport-level gRPC errors are reported to the caller as a ServiceUnavailable failure
         // carrying the exception text.
         Log.LogError(rpcException, "Failed to dispatch request: {Request}", actionRequest);
         var exception = new ExceptionWithCode(ExceptionCode.ServiceUnavailable, $"RpcException: {rpcException}");
         return new ActionReply
         {
            ReplyId = actionRequest.RequestId,
            Failure = new ActionReply.Types.Failure { ExceptionInfo = exception.ToExceptionInfo() }
         };
      }
      catch (Exception e)
      {
         // Any other exception, including callback exceptions and cancellation, becomes an Unknown
         // failure carrying only the exception message.
         Log.LogError(e, "Failed to dispatch request: {Request}", actionRequest);
         var exception = new ExceptionWithCode(ExceptionCode.Unknown, e.Message);
         return new ActionReply
         {
            ReplyId = actionRequest.RequestId,
            Failure = new ActionReply.Types.Failure { ExceptionInfo = exception.ToExceptionInfo() }
         };
      }

      // Reached only when the stream ends without a Success or Failure; the caller still gets a
      // Failure reply echoing the request id.
      Log.LogWarning("{ID} No reply for request: {Request}", actionRequest.RequestId, actionRequest);
      var ex = new ExceptionWithCode(ExceptionCode.Unknown, "No reply for request");
      return new ActionReply
      {
         ReplyId = actionRequest.RequestId,
         Failure = new ActionReply.Types.Failure { ExceptionInfo = ex.ToExceptionInfo() }
      };
   }

   /// <summary>
   /// Streaming text takes precedence over progress. A reply with text is routed only to
   /// streamingContent; when no streamingContent callback is given, that reply invokes neither
   /// callback.
   /// </summary>
   private static async Task HandleProcessingReply(ActionReply.Types.Processing processing,
      Func<string, Task>? streamingContent, Func<uint, TimeSpan, Task>? progress)
   {
      if (!string.IsNullOrEmpty(processing.StreamingContent) && streamingContent is not null)
      {
         await streamingContent(processing.StreamingContent);
      }
      else if (string.IsNullOrEmpty(processing.StreamingContent) && progress is not null)
      {
         // Progress receives the percentage and the estimate in seconds as a TimeSpan; for example
         // 45 and 12 give (45, 00:00:12).
         await progress(processing.ProgressPercent, TimeSpan.FromSeconds(processing.EstimatedRemainingSeconds));
      }
   }

   /// <summary>
   /// Returning non-null for a service name bypasses token-based host derivation in
   /// GetConnectionString.
   /// </summary>
   protected virtual string? GetFixedConnectionString(string serviceName) => null;

   /// <summary>
   ///     Returns the request as is when it already carries an API token, otherwise null so that a token is resolved.
   /// </summary>
   /// <param name="actionRequest"> The request to be sent. </param>
   /// <returns> The same request, or null when it has no API token. </returns>
   protected virtual ActionRequest? GetValidatedActionRequest(ActionRequest actionRequest)
   {
      // A request that already carries an API token is used unchanged, so neither the cache nor
      // the token exchange is consulted.
      if (!actionRequest.CloudContext.HasApiToken)
         return null;

      return actionRequest;
   }

   /// <summary>
   /// Service name passed to GetConnectionString when the gRPC client is created.
   /// </summary>
   protected virtual string GetServiceEndpoint() => "grpc-broker";

   /// <summary>
   /// Appends the token exchange path to the service base URL returned by GetConnectionString.
   /// </summary>
   protected virtual string GetRequestUrl(string baseUrl) => $"{baseUrl}/http-broker/api/token";

   /// <summary>
   /// Parameters used by ValidateIdentityToken for every JWT: they decide which identity tokens
   /// SetToken, the token exchange and endpoint selection accept.
   /// </summary>
   protected virtual TokenValidationParameters ValidationParameters
   {
      get
      {
         var key = Encoding.UTF8.GetBytes("dummy-key-for-bypass-validation-minimum-256-bits-required");
         // Issuers must match a known prefix, audience is not checked, and lifetime is enforced
         // with zero clock skew, so a token is rejected from the exact second of its expiry.
         return new TokenValidationParameters
         {
            ValidateIssuerSigningKey = false,
            RequireSignedTokens = false,
            IssuerSigningKey = new SymmetricSecurityKey(key),
            SignatureValidator = (token, _) => new JwtSecurityToken(token),
            ValidateIssuer = true,
            ValidIssuers = ValidIssuers,
            IssuerValidator = (issuer, _, _) =>
            {
               // Prefix match rather than equality, ignoring case; an issuer equal to a base URL
               // followed by a path is accepted.
               var match = ValidIssuers.Any(baseUrl => issuer.StartsWith(baseUrl, StringComparison.OrdinalIgnoreCase));
               if (match)
               {
                  return issuer;
               }

               // Raised as a security token exception, which ValidateIdentityToken wraps into an
               // ArgumentException.
               throw new SecurityTokenInvalidIssuerException($"Invalid issuer: {issuer}");
            },
            ValidateAudience = false,
            ValidateLifetime = true,
            ClockSkew = TimeSpan.Zero
         };
      }
   }

   /// <summary>
   /// Defaults to disposing the owned cache and HttpClient; overriding to false lets a subclass
   /// share them across instances.
   /// </summary>
   protected virtual bool ShouldDisposeInstances => true;

   /// <summary>
   /// Overridable factory for the token cache, invoked lazily on first use.
   /// </summary>
   protected virtual MemoryCache CreateMemoryCache() => new(new MemoryCacheOptions());

   /// <summary>
   /// Overridable factory for the HttpClient used for token exchange, invoked lazily on first use.
   /// </summary>
   protected virtual HttpClient CreateHttpClient() => new();

   private async Task<ActionRequest> ValidateRequestAsync(ActionRequest actionRequest,
      CancellationToken cancellationToken = default)
   {
      // Locale is set before any early return, so even requests that already carry a token get the
      // configured language.
      SetLocaleOnActionRequest(actionRequest);

      // First step of the resolution order: the request's own API token, then the cached API
      // token, then an identity token exchanged for a new API token.
      var validatedRequest = GetValidatedActionRequest(actionRequest);
      if (validatedRequest is not null)
      {
         Log.LogDebug("Request is already validated: {Request}", validatedRequest);
         return validatedRequest;
      }

      // Skipped when the request carries an identity token, so an explicit identity token always
      // leads to an exchange rather than reusing a cached API token.
      if (TrySetApiTokenFromCache(actionRequest))
      {
         return actionRequest;
      }

      // The identity token may come from the request, the cache or GetTokenAsync; the exchange
      // then caches the resulting API token for later calls.
      var identityToken = await GetIdentityTokenAsync(actionRequest, cancellationToken);
      return await AttachApiTokenToRequestAsync(actionRequest, identityToken, cancellationToken);
   }

   /// <summary>
   /// Sets the Locale property on the ActionRequest to the ISO 639-1
   /// language code (e.g. Catalan "ca" and Canadian French "fr-CA" are resolved to "ca" and "fr" respectively).
   /// </summary>
   /// <param name="actionRequest"> The request to configure. </param>
   private void SetLocaleOnActionRequest(ActionRequest actionRequest)
   {
      // The request's locale is overwritten every time, so a locale set by the caller is not
      // preserved.
      actionRequest.CloudContext.Locale = GetLocale();
   }

   /// <summary>
   /// Returns the ISO 639-1 language code derived from the configured culture.
   /// Falls back to <see cref="FallbackLocale"/> when the culture cannot be resolved.
   /// </summary>
   private string GetLocale()
   {
      // The invariant culture has no meaningful language code, so the fallback is used instead.
      if (Equals(_cultureInfo, CultureInfo.InvariantCulture))
      {
         return FallbackLocale;
      }

      try
      {
         // Two-letter code of the culture's language, dropping the region: "fr-CA" yields "fr" and
         // "ca" (Catalan) yields "ca".
         return _cultureInfo.TwoLetterISOLanguageName;
      }
      catch (CultureNotFoundException)
      {
         // Any culture lookup failure falls back to "en" instead of failing the request or the
         // snippet.
         return FallbackLocale;
      }
   }

   /// <summary>
   /// Attempts to set the API token from the cache if no identity token is present.
   /// </summary>
   /// <param name="actionRequest"> The request to configure. </param>
   /// <returns> True if the API token was found and set; otherwise, false. </returns>
   private bool TrySetApiTokenFromCache(ActionRequest actionRequest)
   {
      // The cached API token is written into the passed request itself, which ValidateRequestAsync
      // then returns.
      if (!actionRequest.CloudContext.HasIdentityToken && _cache.Value.TryGetValue(ApiTokenKey, out string? storedApiToken))
      {
         Log.LogDebug("API token found in cache: {ApiToken}", MaskToken(storedApiToken));
         actionRequest.CloudContext.ApiToken = storedApiToken;
         return true;
      }
      return false;
   }

   /// <summary>
   /// Retrieves the identity token from the action request or cache.
   /// </summary>
   /// <param name="actionRequest"> The request to configure. </param>
   /// <param name="cancellationToken"> Cancellation token. </param>
   /// <returns> The identity token. </returns>
   private async Task<string> GetIdentityTokenAsync(ActionRequest actionRequest, CancellationToken cancellationToken)
   {
      // An identity token on the request takes precedence over the cache and is not stored in it
      // at this point.
      if (actionRequest.CloudContext.HasIdentityToken)
      {
         return actionRequest.CloudContext.IdentityToken;
      }

      // Expired entries are already gone from the cache, so an expired identity token leads to a
      // fresh call to GetTokenAsync.
      if (_cache.Value.TryGetValue(IdentityTokenKey, out string? identityToken) && identityToken is not null)
      {
         return identityToken;
      }

      Log.LogDebug("No identity token found in cache");
      // Only this path invokes the GetTokenAsync delegate.
      return await RequestNewTokenAsync(cancellationToken);
   }

   /// <summary>
   /// Requests a new token via the getTokenAsync delegate and retrieves the identity token from cache.
   /// </summary>
   /// <param name="cancellationToken"> Cancellation token. </param>
   /// <returns> The new identity token. </returns>
   private async Task<string> RequestNewTokenAsync(CancellationToken cancellationToken)
   {
      // Without a delegate the resolution chain ends here with an ArgumentException naming the
      // missing token source.
      var getToken = GetTokenAsync ?? throw new ArgumentException(
         "No IdentityToken or ApiToken available in cache and no getTokenAsync function provided");
      // A null tuple from the delegate is rejected before deconstruction.
      var tokenResult = await getToken(cancellationToken) ?? throw new ArgumentException("getTokenAsync returned null");
      var (token, validUntil) = tokenResult;
      // SetToken decides by prefix where the token goes; a blank token returns false here, while
      // an invalid JWT throws from validation.
      if (!SetToken(token, validUntil))
      {
         throw new ArgumentException("Retrieved an invalid token from getTokenAsync");
      }

      // The identity token is read back from the cache. If the delegate returned an API token
      // instead, it was stored under the API key and this lookup finds nothing.
      if (_cache.Value.TryGetValue(IdentityTokenKey, out string? identityToken) && identityToken is not null)
      {
         return identityToken;
      }

      // Reached when the delegate returned an API token or an identity token already expired on
      // storage.
      throw new ArgumentException(
         "Could not retrieve IdentityToken or ApiToken from cache after getTokenAsync");
   }

   /// <summary>
   /// Attaches the API token to the action request based on the identity token.
   /// </summary>
   /// <param name="actionRequest"> The request to configure. </param>
   /// <param name="identityToken"> The identity token. </param>
   /// <param name="cancellationToken"> Cancellation token. </param>
   /// <returns> The configured action request. </returns>
   private async Task<ActionRequest> AttachApiTokenToRequestAsync(ActionRequest actionRequest, string identityToken,
      CancellationToken cancellationToken)
   {
      // The token is validated again here because it may come straight from the request, and its
      // ValidTo is needed for the API token's expiry below.
      var jwtToken = ValidateIdentityToken(identityToken);
      if (jwtToken is null)
      {
         throw new ArgumentException("Invalid identity token");
      }

      // Setting the identity token selects the IdentityToken authentication case, so
      // GetConnectionString derives the host from the token's issuer.
      actionRequest.CloudContext.IdentityToken = identityToken;
      // The host comes from the identity token's issuer: staging when it contains the sandbox
      // marker, otherwise the regional production namespace.
      var baseUrl = GetConnectionString(actionRequest, "http-broker");
      if (baseUrl is null)
      {
         throw new InvalidOperationException(
            "Failed to attach API token to ActionRequest. Please ensure you have a valid IdentityToken or ApiToken.");
      }

      // Exchanges the identity token for an API token at the broker's token path; HTTP errors
      // propagate as exceptions.
      var apiToken = await RequestApiTokenAsync("CydavioApi", identityToken, baseUrl, cancellationToken);
      // The API token inherits the identity token's expiry rather than SetToken's one-hour
      // default.
      var validUntilUtc = new DateTimeOffset(DateTime.SpecifyKind(jwtToken.ValidTo, DateTimeKind.Utc));
      // The returned token must carry an API prefix; otherwise SetToken validates it as a JWT and
      // throws.
      if (!SetToken(apiToken, validUntilUtc))
      {
         throw new InvalidOperationException("Failed to set API token");
      }

      // Because the two tokens share one authentication case, assigning the API token replaces the
      // identity token on the request.
      actionRequest.CloudContext.ApiToken = apiToken;
      Log.LogDebug("🗝️ Requested API token is {ApiToken} valid until UTC {ValidUntil}", MaskToken(actionRequest.CloudContext.ApiToken), validUntilUtc);
      return actionRequest;
   }

   private async Task<string> RequestApiTokenAsync(string appName, string identityToken, string baseUrl,
      CancellationToken cancellationToken)
   {
      // The payload identifies the caller by application name; its JSON form is built by
      // ApiTokenPayload.ToJson.
      var payload = new ApiTokenPayload(appName);
      var requestUrl = GetRequestUrl(baseUrl);
      var content = new StringContent(payload.ToJson(), Encoding.UTF8, "application/json");

      // The bearer header is set on the shared HttpClient's defaults, so it also applies to any
      // later request made with that client.
      _httpClient.Value.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", identityToken);
      _httpClient.Value.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
      Log.LogDebug("🗝️ Requesting API token from {RequestUrl}...", requestUrl);
      // Posts the JSON payload to the broker URL from GetRequestUrl.
      var response = await _httpClient.Value.PostAsync(requestUrl, content, cancellationToken);
      // A non-success status throws HttpRequestException, which propagates out of
      // ValidateRequestAsync and DispatchAsync.
      response.EnsureSuccessStatusCode();

      var apiToken = await response.Content.ReadAsStringAsync();
      // The body is a JSON string, so the surrounding quotes are stripped; "\"lp_x\"" becomes
      // lp_x.
      return apiToken.Trim('\"');
   }

   /// <summary>
   /// Shows only the first six characters: "lp_abcdef" becomes "lp_abc...", while tokens of six
   /// characters or fewer, and null, become "***".
   /// </summary>
   private static string MaskToken(string? token) => token is { Length: > 6 } ? token[..6] + "..." : "***";

   private JwtSecurityToken? ValidateIdentityToken(string identityToken)
   {
      try
      {
         // Slicing the first 20 characters throws on shorter strings; that
         // ArgumentOutOfRangeException is an ArgumentException and therefore passes the catch
         // filters below unwrapped.
         Log.LogDebug("Validating identity token: {IdentityToken}", identityToken[..20] + "...");
         var tokenHandler = new JwtSecurityTokenHandler();

         // Strings that are not in JWT format are rejected before validation with an
         // ArgumentException.
         if (!tokenHandler.CanReadToken(identityToken))
         {
            throw new ArgumentException("Invalid JWT token format");
         }

         // Issuer and lifetime are checked against ValidationParameters; a failure raises a
         // security token exception handled below.
         tokenHandler.ValidateToken(identityToken, ValidationParameters, out var validatedSecurityToken);
         Log.LogDebug("Identity token validated successfully: {IdentityToken}", identityToken[..20] + "...");
         // The validated token is returned; every failure throws, so callers receive either a
         // token or an exception.
         return (JwtSecurityToken)validatedSecurityToken;
      }
      catch (SecurityTokenException exception)
      {
         // Validation failures such as an unknown issuer or an expired token are rethrown as
         // ArgumentException, with the original as inner exception.
         throw new ArgumentException("Token validation failed", exception);
      }
      catch (Exception exception) when (exception is not ArgumentException)
      {
         // Other failures are wrapped too, while ArgumentExceptions raised above pass through
         // unchanged.
         throw new ArgumentException("Failed to validate identity token", exception);
      }
   }

   private string ValidateIdentityTokenAndGetIssuer(string identityToken)
   {
      try
      {
         // Runs the full validation before the claim is read, so an expired or foreign token never
         // selects an endpoint.
         var jwtToken = ValidateIdentityToken(identityToken);
         if (jwtToken is null)
         {
            throw new ArgumentException("Invalid identity token");
         }

         // The raw "iss" claim is returned; a missing or blank issuer is rejected.
         var issClaim = jwtToken.Claims.FirstOrDefault(c => c.Type == "iss");
         if (issClaim is null || string.IsNullOrWhiteSpace(issClaim.Value))
         {
            throw new ArgumentException("Identity token does not contain a valid issuer claim");
         }

         return issClaim.Value;
      }
      catch (SecurityTokenException exception)
      {
         throw new ArgumentException("Token validation failed", exception);
      }
      catch (Exception exception) when (exception is not ArgumentException)
      {
         throw new ArgumentException("Failed to validate identity token", exception);
      }
   }

   protected virtual string GetConnectionString(ActionRequest actionRequest, string serviceName)
   {
      // A fixed connection string from a subclass takes precedence over any token-derived host.
      var fixedConnectionString = GetFixedConnectionString(serviceName);
      if (fixedConnectionString is not null)
      {
         Log.LogInformation("Using fixed connection string for {ServiceName}: {ConnectionString}", serviceName,
            fixedConnectionString);
         return fixedConnectionString;
      }

      // Failures while deriving the host are logged inside GetServiceUrl and turn into null here,
      // which leads to the exception below.
      var connectionString = actionRequest is not null ? GetServiceUrl(actionRequest) : null;
      if (connectionString is not null)
      {
         Log.LogInformation("Using dynamic connection string from action request: {ConnectionString}",
            connectionString);
         return connectionString;
      }

      // The message includes the service name and the request, and the request may contain its
      // tokens.
      throw new InvalidOperationException(
         $"Could not get service connection string for {serviceName} and Request: {actionRequest}");
   }

   private string? GetServiceUrl(ActionRequest actionRequest)
   {
      try
      {
         // The namespace depends on which token the request currently carries; for example an
         // "lp_" token with Region.Europe yields the "api-eu" host.
         var endpointNamespace = GetEndpointNamespace(actionRequest);
         return $"https://api{endpointNamespace}.cloud-services.example";
      }
      catch (Exception exception)
      {
         // Exceptions from token validation or a missing token are logged and swallowed, so the
         // caller sees only a null URL.
         Log.LogError(exception, "Unable to get service url");
      }

      return null;
   }

   /// <summary>
   /// Chooses the host suffix from whichever token the request carries; a request without any token
   /// is rejected.
   /// </summary>
   private string GetEndpointNamespace(ActionRequest actionRequest) => actionRequest.CloudContext.AuthenticationCase switch
   {
      ActionRequest.Types.CloudContext.AuthenticationOneofCase.IdentityToken => GetEndpointNamespaceFromIdentityToken(
         actionRequest.CloudContext.IdentityToken),
      ActionRequest.Types.CloudContext.AuthenticationOneofCase.ApiToken => GetEndpointNamespaceFromApiToken(
         actionRequest.CloudContext.ApiToken),
      ActionRequest.Types.CloudContext.AuthenticationOneofCase.None => throw new ArgumentException(
         "ActionRequest must contain either an IdentityToken or ApiToken"),
      _ => throw new ArgumentOutOfRangeException(nameof(actionRequest), actionRequest.CloudContext.AuthenticationCase,
         "Unexpected authentication case")
   };

   private string GetEndpointNamespaceFromIdentityToken(string identityToken)
   {
      // Production for the configured region is the default and is kept whenever the issuer cannot
      // be parsed.
      var endpointNamespace = _productionNamespace;
      // Throws ArgumentException for an invalid token, which GetServiceUrl turns into a null URL.
      var issuer = ValidateIdentityTokenAndGetIssuer(identityToken);
      try
      {
         var issuerUri = new Uri(issuer);
         // The sandbox marker anywhere in the issuer host switches to staging, which matches the
         // staging issuer defined above.
         if (issuerUri.Host.Contains(SandboxNamespace))
         {
            endpointNamespace = GetStagingEndpointNamespace();
         }
      }
      catch (Exception exception)
      {
         // A malformed issuer is logged and the production namespace is kept.
         Log.LogError(exception, "⚠️ Failed to parse issuer URI '{Issuer}', defaulting to Production", issuer);
      }

      return endpointNamespace;
   }

   /// <summary>
   /// Only the "lp_" prefix selects production; "ls_", "ld_" or any other prefix selects staging.
   /// </summary>
   private string GetEndpointNamespaceFromApiToken(string apiToken) => apiToken.StartsWith("lp_")
      ? _productionNamespace
      : GetStagingEndpointNamespace();

   /// <summary>
   /// A non-blank LUV_ENDPOINT_NAMESPACE value, trimmed, overrides the staging suffix; unset or
   /// whitespace-only values fall back to "-sbx".
   /// </summary>
   private static string GetStagingEndpointNamespace() =>
      Environment.GetEnvironmentVariable("LUV_ENDPOINT_NAMESPACE")?.Trim() is { Length: > 0 } namespaceOverride ? namespaceOverride : SandboxNamespace;
}
