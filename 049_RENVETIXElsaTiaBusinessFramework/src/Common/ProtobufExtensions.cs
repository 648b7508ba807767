/*
 * Extension helpers for protobuf ActionRequest and ActionReply messages: JSON output, building and
 * completing replies, deriving licensing settings and an authorized backend from a request's cloud
 * context, and dispatching requests through the global async dispatcher. ProcessAsync is the main
 * path: it uses reflection to decide whether the request carries a cloud annotation, sets up a
 * storage provider, maps the cache mode, dispatches with a 14-minute timeout and records where the
 * result came from. Failures there become a failed reply, but cancellation is rethrown.
 * ExecuteSubRequestAsync attaches authorization, always bypasses the cache and lets its errors
 * propagate. Both dispatch paths create the storage provider before executing.
 */
using System.Globalization;
using System.Reflection;
using Google.Protobuf;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Configuration;
using RENVETIX.ElsaTia.Common.Interfaces;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.Common.Licensing.Model;
using RENVETIX.ElsaTia.Common.ProcessingCloud;
using RENVETIX.ElsaTia.Common.ProcessingCloud.Interfaces;
using TimeoutException = System.TimeoutException;
using Core = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.Model;
using Aspose = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Aspose.Model;
using Text = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model;
using TextAnalysis = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Cydavio.Api.Schema.Actions;
using System.Linq;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common;

public static class ProtobufExtensions
{
    private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();
    /// <summary>
    /// Matched as a prefix, so any property whose name begins with this text counts as a cloud
    /// annotation.
    /// </summary>
    private const string CloudAnnotationPropertyName = "CloudAnnotation";

    /// <summary>
    /// Configuration parameter named "BackendStage" with "Release" as its default.
    /// </summary>
    public sealed class BackendStageConfigurationParameter : ConfigurationParameter
    {
        protected override string HelpInfo => "Valid values are: Testing, Beta, Release";

        public BackendStageConfigurationParameter() : base("BackendStage", "Release")
        {
        }

        public override string ValidatedValue(string value)
        {
            // Only the first letter is checked, case-insensitively, so "beta" and "BETA" both give
            // "Beta". An empty value falls back to the default.
            return FirstLetter(value) switch
            {
                "T" => "Testing",
                "B" => "Beta",
                "R" => "Release",
                _ => UseDefaultValue(value)
            };
        }
    }

    /// Tiny bit formatting the JSON.
    ///
    /// Protobuf formats JSON Object and Array's on a single line. Making deep hierarchies hard to read.
    /// This method will add line breaks and indentation to the JSON so that it is easier to read.
    public static string PrettyPrint(this string str)
    {
        // Nesting depth; each level indents by exactly one space.
        var indentation = 0;
        // True while inside a JSON string, so brackets, commas and colons in string values are
        // copied unchanged.
        var inQuotation = false;
        var stringBuilder = new System.Text.StringBuilder(str.Length);
        for (var i = 0; i < str.Length; ++i)
        {
            var ch = str[i];
            switch (ch)
            {
                case '[':
                case '{':
                    stringBuilder.Append(ch);
                    // An opening bracket inside a string is copied with no line break or indent
                    // change.
                    if (inQuotation) break;
                    stringBuilder.AppendLine();
                    // The depth is raised before the spaces are written, so the contents sit one
                    // level deeper. For example, {"a":1} becomes a line with "{", then a line with
                    // one space and "a": 1, then a line with "}". An empty {} gives a line holding
                    // a single space between the braces.
                    stringBuilder.Append(' ', ++indentation);
                    break;
                case ']':
                case '}':
                    if (!inQuotation)
                    {
                        stringBuilder.AppendLine();
                        // The input must have balanced brackets outside strings. An extra closer
                        // would make the depth negative, and StringBuilder.Append rejects a
                        // negative repeat count.
                        stringBuilder.Append(' ', --indentation);
                    }

                    stringBuilder.Append(ch);
                    break;
                case '"':
                    stringBuilder.Append(ch);
                    var escaped = false;
                    // Counts the backslashes that come right before the quote. An odd count means
                    // the quote is escaped and does not toggle the string state. With \" it stays
                    // inside the string; with \\" the backslash itself is escaped and the string
                    // ends.
                    var index = i;
                    while (index > 0 && str[--index] == '\\') escaped = !escaped;
                    if (!escaped) inQuotation = !inQuotation;
                    break;
                case ',':
                    stringBuilder.Append(ch);
                    if (inQuotation) break;
                    stringBuilder.AppendLine();
                    stringBuilder.Append(' ', indentation);
                    break;
                case ':':
                    stringBuilder.Append(ch);
                    if (inQuotation) break;
                    // A single space after each key separator, added only outside strings.
                    stringBuilder.Append(" ");
                    break;
                default:
                    stringBuilder.Append(ch);
                    break;
            }
        }

        return stringBuilder.ToString();
    }

    public static string ToJson(this IMessage message, bool prettyPrint = false)
    {
        // The default formatter writes compact single-line JSON, and indentation is added
        // afterwards only on request.
        var formatted = new JsonFormatter(JsonFormatter.Settings.Default).Format(message);
        return prettyPrint ? formatted.PrettyPrint() : formatted;
    }

    public static bool WriteJsonFile(this IMessage message, string jsonFilePath, bool prettyPrint = true)
    {
        var json = ToJson(message, prettyPrint);
        // Overwrites any existing file. Write errors propagate as exceptions, so the returned true
        // means only that no exception occurred.
        File.WriteAllText(jsonFilePath, json);
        return true;
    }

    public static ActionReply CreateActionReply(this ActionRequest actionRequest,
        Exception? exception = null, string? message = null)
    {
        // The reply is tied to the request by copying its RequestId.
        var actionReply = new ActionReply {ReplyId = actionRequest.RequestId};
        
        // The failure is recorded before the service payload is set. MarkAsFailed also completes
        // the reply, and an empty status is used when no message is given.
        if (exception!=null)
        {
            actionReply.MarkAsFailed(exception, message ?? string.Empty);
        }

        // Only five services get an empty payload here. Other services, such as ImportExport or
        // ShareCloud, reach the default branch: it is logged as fatal, and the reply is still
        // returned without a payload.
        switch (actionRequest.ServiceCase)
        {
            case ActionRequest.ServiceOneofCase.Core:
                actionReply.Core = new CoreReply();
                break;
            case ActionRequest.ServiceOneofCase.Aspose:
                actionReply.Aspose = new Clients.Aspose.Model.AsposeReply();
                break;
            case ActionRequest.ServiceOneofCase.Text:
                actionReply.Text = new Clients.Text.Model.TextReply();
                break;
            case ActionRequest.ServiceOneofCase.TextAnalysis:
                actionReply.TextAnalysis = new Clients.TextAnalysis.Model.TextAnalysisReply();
                break;
            case ActionRequest.ServiceOneofCase.License:
                actionReply.License = new LicenseReply();
                break;
            default:
                Log.Fatal("Don't know how to create reply for {ActionRequest}", actionRequest);
                break;
        }

        return actionReply;
    }

    public static RENVETIX.ElsaTia.Common.Licensing.Settings CreateSettings(
        LicenseManagerStage licenseManagerStage, ActionRequest.Types.CloudContext.Types.Stage preferredStage)
    {
        // The entry assembly's major version is the version string passed to the settings. With no
        // entry assembly or version, the settings cannot be built.
        var developmentMajor = Assembly.GetEntryAssembly()?.GetName().Version?.Major ??
                               throw new ApplicationException("Could not create settings");
        // Staging maps to Beta. Live and any other value map to Release.
        var authorizedBackendStage = licenseManagerStage switch
        {
            LicenseManagerStage.Testing => BackendStage.Testing,
            LicenseManagerStage.Staging => BackendStage.Beta,
            _ => BackendStage.Release
        };
        // Unlike the license stage, an unrecognised preferred stage throws instead of falling
        // back.
        var preferredServerlessCoreStage = preferredStage switch
        {
            ActionRequest.Types.CloudContext.Types.Stage.FromLease => BackendStage.FromLease,
            ActionRequest.Types.CloudContext.Types.Stage.FromLeaseDevForTesting => BackendStage.FromLeaseDevForTesting,
            ActionRequest.Types.CloudContext.Types.Stage.Development => BackendStage.Development,
            ActionRequest.Types.CloudContext.Types.Stage.Testing => BackendStage.Testing,
            ActionRequest.Types.CloudContext.Types.Stage.Staging => BackendStage.Beta,
            ActionRequest.Types.CloudContext.Types.Stage.Production => BackendStage.Release,
            _ => throw new ArgumentOutOfRangeException(nameof(preferredStage), preferredStage, null)
        };
        // The work directory and user ID come from the same constant, so every call gives the same
        // directory under the temp path and the same ID.
        var licenseWorkingDir = Path.Combine(Path.GetTempPath(), "PreAuthorizedBackendWorkDir");
        var userID = PartialSHA.ToGuid("PreAuthorizedBackendWorkDir").ToString();
        var settings = new RENVETIX.ElsaTia.Common.Licensing.Settings(licenseWorkingDir, userID, $"{developmentMajor}",
            authorizedBackendStage)
        {
            PreferredServerlessCoreStage = preferredServerlessCoreStage
        };
        return settings;
    }

    public static LicenseManagerStage GetLicenseManagerStage(this ActionRequest.Types.CloudContext cloudContext)
    {
        // The identity token must parse and carry an issuer, because the stage is read from the
        // issuer's host name.
        var identityToken = IdentityToken.FromJwt(cloudContext.IdentityToken);
        if (identityToken?.Issuer == null)
        {
            throw new ApplicationException($"Could not extract LicenseManagerStage from CloudContext: {cloudContext}");
        }

        // The issuer must be an absolute URI; otherwise the Uri constructor throws.
        var authority = new Uri(identityToken.Issuer);
        var hostName = authority.Host;
        
        // "-testing" is checked first, so a host containing both markers counts as Testing. Any
        // host with neither marker is Live. The matching is case-sensitive.
        var licenseManagerStage =
            hostName.Contains("-testing")
                ? LicenseManagerStage.Testing :
                hostName.Contains("-staging")
                    ? LicenseManagerStage.Staging
                    : LicenseManagerStage.Live;
        
        // The guard skips building the message when trace logging is off. The nameof inside
        // doubled braces becomes the named placeholder {LicenseManagerStage}.
        if (Log.IsTraceEnabled)
            Log.Trace($"📜  Extracted {nameof(LicenseManagerStage)}: {{{nameof(LicenseManagerStage)}}} for host {{HostName}}",
                licenseManagerStage,
                hostName);
        return licenseManagerStage;
    }

    public static IAuthorizedBackend? AuthorizedBackend(this ActionRequest actionRequest)
    {
        // Three outcomes: null when there is no cloud context, the global backend when either
        // token is empty, and otherwise a pre-authorized backend built from both tokens. Building
        // that backend parses the identity token and can throw.
        return actionRequest.CloudContext == null
            ? null
            : (string.IsNullOrEmpty(actionRequest.CloudContext.IdentityToken) ||
               string.IsNullOrEmpty(actionRequest.CloudContext.LeaseToken))
                ? IAuthorizedBackend.Global
                : new PreAuthorizedBackend(actionRequest.CloudContext.IdentityToken,
                    actionRequest.CloudContext.LeaseToken,
                    CreateSettings(actionRequest.CloudContext.GetLicenseManagerStage(),
                        actionRequest.CloudContext.Stage));
    }

    private static bool ShouldExecuteOnCloud(this ActionRequest actionRequest)
    {
        // Scans every public property of the request. A value with a RequestCase property is
        // treated as a service message whose selected request case names a nested type.
        var properties = actionRequest.GetType().GetProperties();
        foreach (var property in properties)
        {
            var value = property.GetValue(actionRequest);
            if (value is null) continue;

            var requestCaseProperty = value.GetType().GetProperty("RequestCase");
            var requestCaseValue = requestCaseProperty?.GetValue(value);
            if (requestCaseValue is null) continue;

            // Builds a nested type name such as "<service property type>+Types+<case name>" in the
            // value's assembly. If no such type exists, GetType returns null and the property is
            // skipped.
            var requestType =
                Type.GetType($"{property.PropertyType}+Types+{requestCaseValue}, {value.GetType().Assembly.FullName}");
            var cloudAnnotationInstance = requestType?
                .GetProperties().FirstOrDefault(p => p.Name.StartsWith(CloudAnnotationPropertyName));
            // The first request type with a cloud annotation property decides the result. Without
            // one, the request runs without the authenticated storage provider.
            if (cloudAnnotationInstance is not null) return true;
        }

        return false;
    }

    public static async Task<ActionReply> ProcessAsync(this ActionRequest actionRequest,
        IProgress<IMultiLevelProgress>? progress = null, CancellationToken cancellationToken = default)
    {
        Log.Info("{RequestId} Dispatching ...", actionRequest.RequestId);
        
        var timeout = TimeSpan.FromMinutes(14);
        // Fallback reply, pre-filled as complete with a timeout description. It is returned, with
        // its status and exception updated, when dispatch throws before a result is assigned.
        var asyncActionReply = new ActionReply
        {
            ActionIdentifier = actionRequest.RequestId,
            ProgressPercent = 100,
            Complete = true,
            StatusMessage = "Action processing timed out",
            ExceptionInfo = new ExceptionInfo()
            {
                Exception = new ExceptionInfo.Types.Exception()
                {
                    Description = $"Action processing took longer than {timeout} ms."
                }
            }
        };

        try
        {
            // A storage provider is only created for cloud-annotated requests that have a backend,
            // meaning a cloud context is present.
            if (ShouldExecuteOnCloud(actionRequest))
            {
                var authorizedBackend = actionRequest.AuthorizedBackend();
                if (authorizedBackend is not null)
                {
                    Log.Info("{RequestId} Creating authenticated storage provider...", actionRequest.RequestId);
                    actionRequest.CreateAuthenticatedStorageProvider(authorizedBackend);
                }
            }

            // Without a cloud context the cache mode is Default. An unknown mode throws, and the
            // general catch below turns that into a failed reply.
            var cacheMode = actionRequest.CloudContext is not null
                ? actionRequest.CloudContext.CacheMode switch
                {
                    ActionRequest.Types.CloudContext.Types.CacheMode.Default => CacheMode.Default,
                    ActionRequest.Types.CloudContext.Types.CacheMode.SkipCache => CacheMode.SkipCache,
                    ActionRequest.Types.CloudContext.Types.CacheMode.RealTimeProcessing => CacheMode.RealTimeProcessing,
                    _ => throw new ArgumentOutOfRangeException()
                }
                : CacheMode.Default;

            // The dispatcher returns a pair: the resulting event and the data source it came from.
            var result = await IAsyncRequestDispatcher.Global.ExecuteAsync<ActionRequest, CoreEvent>(
                actionRequest, CoreEvent.Parser, cacheMode, timeout, progress, cancellationToken);

            Log.Info("{RequestId} Processed.", actionRequest.RequestId);

            // The fallback reply is replaced completely by the dispatched reply.
            asyncActionReply = result.Item1.ActionReply;
            // SourceInfo is created if the reply has none, so the data source can always be set.
            asyncActionReply.SourceInfo ??= new ActionReply.Types.SourceInfo();
            // An unknown data source throws after the assignment above, so the general catch marks
            // the dispatched reply itself as failed.
            asyncActionReply.SourceInfo.DataSource = result.Item2 switch
            {
                DataSource.RemoteCache => ActionReply.Types.SourceInfo.Types.DataSource.RemoteCache,
                DataSource.LocalCache => ActionReply.Types.SourceInfo.Types.DataSource.LocalCache,
                DataSource.CreatedNew => ActionReply.Types.SourceInfo.Types.DataSource.CreatedNew,
                _ => throw new ArgumentOutOfRangeException(nameof(result.Item2), result.Item2, null)
            };
        }
        catch (TimeoutException e)
        {
            asyncActionReply.StatusMessage = "Action processing timed out.";
            asyncActionReply.ExceptionInfo = e.ToExceptionInfo();
            // The timeout code lets callers tell a timeout apart from other failures in the
            // returned reply.
            asyncActionReply.ExceptionInfo.Exception.Code = ExceptionCode.Timeout;
        }
        catch (OperationCanceledException)
        {
            // Cancellation is rethrown rather than turned into a reply, so callers see it as an
            // exception. This catch must stay before the general Exception catch.
            throw;
        }
        catch (Exception e)
        {
            asyncActionReply.StatusMessage = "Action processing failed.";
            // Any other error replaces the exception info but keeps whichever reply was current at
            // the time.
            asyncActionReply.ExceptionInfo = e.ToExceptionInfo();
        }

        return asyncActionReply;
    }

    public static void CreateAuthenticatedStorageProvider(this ActionRequest actionRequest,
        IAuthorizedBackend authorizedBackend)
    {
        // A missing cloud context, or a region other than the two listed such as Worldwide, falls
        // back to the nearest region.
        var region = actionRequest.CloudContext?.Region switch
        {
            ActionRequest.Types.CloudContext.Types.Region.EuropeanUnion => ProcessingRegion.EuropeanUnion,
            ActionRequest.Types.CloudContext.Types.Region.UnitedStates => ProcessingRegion.UnitedStates,
            _ => ProcessingRegionExtensions.DetermineNearestRegion()
        };
        // Any return value of Create is not used here.
        IStorageProvider.Create(authorizedBackend, region);
    }

    public static void MarkAsFailed(this ActionReply actionReply, Exception exception,
        string? message = null)
    {
        // Completing first means SourceInfo is replaced, which drops any log lines and data source
        // already on the reply.
        actionReply.MarkAsComplete();
        actionReply.ExceptionInfo = exception.ToExceptionInfo();
        // A null message gives "Exception detected", but an empty string is kept as given.
        actionReply.StatusMessage = message ?? "Exception detected";
    }

    public static void MarkAsComplete(this ActionReply actionReply)
    {
        actionReply.ProgressPercent = 100;
        actionReply.Complete = true;
        // Always overwrites SourceInfo. The originator is "<entry assembly name>@<machine name>",
        // or just "@<machine name>" when there is no entry assembly. The timestamp uses the
        // round-trip "O" format in UTC.
        actionReply.SourceInfo = new ActionReply.Types.SourceInfo
        {
            DataSource = ActionReply.Types.SourceInfo.Types.DataSource.CreatedNew,
            OriginatorName = (Assembly.GetEntryAssembly()?.GetName().Name) + "@" + Environment.MachineName,
            CreationTimestamp = DateTime.UtcNow.ToString("O", CultureInfo.InvariantCulture) ?? ""
        };
    }

    /// Used when a request to the Core Server creates a new sub-request with the same context and in the same process space without messing with request IDs.
    public static async Task<ActionReply> ExecuteSubRequestAsync(this ActionRequest actionRequest,
        CancellationToken cancellationToken = default)
    {
        // Null only when the request has no cloud context.
        var authorizedBackend = actionRequest.AuthorizedBackend();
        if (authorizedBackend is null)
        {
            throw new InvalidOperationException("No authorized backend found.");
        }

        // Authorization is attached with the Worldwide region before the request is dispatched.
        await authorizedBackend.AttachAuthorizationAsync(actionRequest, ActionRequest.Types.CloudContext.Types.Region.Worldwide, cancellationToken);

        var dispatcher = IAsyncRequestDispatcher.Global;
        if (dispatcher is null)
        {
            throw new InvalidOperationException("No action dispatcher found.");
        }

        // The storage provider is created before dispatch, unconditionally, unlike ProcessAsync.
        actionRequest.CreateAuthenticatedStorageProvider(authorizedBackend);
        // Always skips the cache and uses a 3-minute timeout. The data source is discarded, and
        // dispatch errors propagate to the caller instead of becoming a failed reply.
        var (coreEvent, _) = await dispatcher.ExecuteAsync<ActionRequest, CoreEvent>(
                actionRequest, CoreEvent.Parser, CacheMode.SkipCache, TimeSpan.FromMinutes(3),
                cancellationToken: cancellationToken);

        if (coreEvent is null)
        {
            throw new InvalidOperationException("No core event found.");
        }
        
        var actionReply = coreEvent.ActionReply;

        // The cloud context is known to be non-null here, because a non-null backend requires it.
        if (actionRequest.CloudContext.AttachLogToResponse)
        {
            var logLines = new System.Text.StringBuilder();
            foreach (var line in actionReply.SourceInfo.LogLines)
            {
                // Each sub-request log line gets a λ prefix, and all of them are logged as a
                // single message.
                logLines.Append($"λ {line}\n");
            }

            Log.Info($"SubRequest Log:\n{logLines}");
        }

        return actionReply;
    }

    /// <summary>
    /// Move the core event to the action reply. 
    /// </summary>
    public static void MoveToActionReply(this AsyncActionContext actionContext,
        ActionRequest actionRequest,
        ActionReply actionReply)
    {
        // An exception on the context takes precedence over exception info from the event. If
        // neither is present, the reply's existing exception info is left unchanged.
        if (actionContext.Exception is not null)
        {
            actionReply.ExceptionInfo = actionContext.Exception.ToExceptionInfo();
        }
        else if (actionContext.CoreEvent.ActionReply.ExceptionInfo is not null)
        {
            actionReply.ExceptionInfo = actionContext.CoreEvent.ActionReply.ExceptionInfo;
        }
        
        // The payload for the request's service is copied from the event even when an exception
        // was recorded, so the event must be present.
        switch (actionRequest.ServiceCase)
        {
            case ActionRequest.ServiceOneofCase.Core:
                actionReply.Core = actionContext.CoreEvent.ActionReply.Core;
                break;
            case ActionRequest.ServiceOneofCase.License:
                actionReply.License = actionContext.CoreEvent.ActionReply.License;
                break;
            case ActionRequest.ServiceOneofCase.Aspose:
                actionReply.Aspose = actionContext.CoreEvent.ActionReply.Aspose;
                break;
            case ActionRequest.ServiceOneofCase.Text:
                actionReply.Text = actionContext.CoreEvent.ActionReply.Text;
                break;
            case ActionRequest.ServiceOneofCase.TextAnalysis:
                actionReply.TextAnalysis = actionContext.CoreEvent.ActionReply.TextAnalysis;
                break;
            case ActionRequest.ServiceOneofCase.ImportExport:
                actionReply.ImportExport = actionContext.CoreEvent.ActionReply.ImportExport;
                break;
            case ActionRequest.ServiceOneofCase.ShareCloud:
                actionReply.ShareCloud = actionContext.CoreEvent.ActionReply.ShareCloud;
                break;
            case ActionRequest.ServiceOneofCase.NetworkEditor:
                actionReply.NetworkEditor = actionContext.CoreEvent.ActionReply.NetworkEditor;
                break;
            default:
                // An unhandled service throws after the exception info has already been set on the
                // reply.
                throw new ArgumentOutOfRangeException();
        }
    }
}
