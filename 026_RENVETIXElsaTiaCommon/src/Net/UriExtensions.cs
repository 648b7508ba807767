/*
 * Network helpers that probe a Uri by raw socket or HTTP HEAD, build RestSharp clients with the
 * configured proxy and snake-case JSON, send JSON requests with two layers of retry, render
 * requests as curl text for trace logs, and find a free local port. RequestAsync builds its client
 * through CreateRestClient and logs the request via ToCurl. It runs each attempt through
 * ExecuteAsyncWithRetry, whose Polly policy retries thrown HttpRequestExceptions; its own loop
 * repeats attempts that return without a usable model. All members share one class logger and the
 * retry constants.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Net;
using System.Net.Sockets;
using NLog;
using Polly;
using RestSharp;
using RestSharp.Serializers.Json;
using System.Text.Json;
using System.Text;
using System.Text.Json.Serialization;

namespace RENVETIX.ElsaTia.Common.Net;

public static class UriExtensions
{
    #region HTTP

    /// <summary>
    /// Polly retries after the first try, so a call whose request keeps throwing runs up to eight
    /// times per ExecuteAsyncWithRetry call.
    /// </summary>
    private const int NumberOfTimesToRetry = 7;

    /// <summary>
    /// Retry n waits n × 2 seconds, so the waits are 2, 4, … 14 s, 56 s in total over seven
    /// retries.
    /// </summary>
    private const int RetryMultiple = 2;

    private static readonly ILogger Log = LogManager.GetCurrentClassLogger();

    public static readonly TimeSpan DefaultHttpHeadRequestTimeout = TimeSpan.FromSeconds(10);

    /// <summary>
    /// Resolves the host by DNS, then opens an IPv4 stream connection to the resolved addresses on
    /// the Uri's port, which is the scheme default such as 443 for https when none is given. It
    /// waits at most timeout milliseconds and returns true only if the wait finishes in time and
    /// the socket reports connected.
    /// </summary>
    public static bool SocketIpIsReachable(this Uri checkUri, int timeout)
    {
        IPHostEntry? checkHost = null;
        try
        {
            checkHost = Dns.GetHostEntry(checkUri.Host);
        }
        catch (Exception)
        {
            // A DNS failure is logged, not rethrown; checkHost stays null and the next check
            // returns false.
            Log.Fatal("Could not retrieve IP address of {CheckUri}", checkUri);
        }

        if (checkHost == null || checkHost.AddressList == null || checkHost.AddressList.Length == 0)
        {
            return false;
        }

        using Socket socket = new(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.IP);
        try
        {
            IAsyncResult asyncResult = socket.BeginConnect(checkHost.AddressList, checkUri.Port, null, null);
            bool success = asyncResult.AsyncWaitHandle.WaitOne(timeout, false);

            if (success && socket.Connected)
            {
                socket.Disconnect(true);
                if (Log.IsTraceEnabled)
                {
                    Log.Trace("Socket connection successful for {CheckUri}.", checkUri);
                }

                return true;
            }
        }
        catch (Exception ex)
        {
            // Aggregate without a seed needs at least one element, which the AddressList length
            // check above guarantees.
            string addresses = checkHost.AddressList.Select(a => a.ToString())
                .Aggregate((i, j) => i + "," + j);
            Log.Error(ex, "Could not probe socket on {Hosts}", addresses);
        }
        return false;
    }

    /// <summary>
    /// Like SocketIpIsReachable, but hands the host name to BeginConnect, so name resolution and
    /// its failures happen inside the connect call. Every path that does not return true logs a
    /// warning.
    /// </summary>
    public static bool SocketHostIsReachable(this Uri checkUri, int timeout)
    {
        using Socket socket = new(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        try
        {
            var postAsync = socket.BeginConnect(checkUri.Host, checkUri.Port, null, null);
            if (postAsync.AsyncWaitHandle.WaitOne(timeout, false) && socket.Connected)
            {
                socket.Disconnect(true);
                if (Log.IsTraceEnabled)
                {
                    Log.Trace("Socket connection successful for {CheckUri}", checkUri);    
                }
                return true;
            }
        }
        catch (Exception e)
        {
            Log.Error(e, "Could not probe socket on {CheckUri}", checkUri);
        }

        Log.Warn("Could not get a socket connection to {CheckUri}", checkUri);
        return false;
    }


    /// <summary>
    /// Sends a HEAD request to checkUri itself, using an empty resource path and a default timeout
    /// of 10 seconds, and blocks the calling thread until it completes. The Uri counts as reachable
    /// only when RestSharp marks the response IsSuccessful.
    /// </summary>
    public static bool HttpHeadRequestIsReachable(this Uri checkUri, TimeSpan? timeout = null)
    {
        RestRequest request = new(string.Empty, Method.Head);
        RestClientOptions clientOptions = new(checkUri)
        {
            Timeout = timeout ?? DefaultHttpHeadRequestTimeout
        };

        RestClient client = new(clientOptions);

        try
        {
            if (Log.IsTraceEnabled)
            {
                Log.Trace("🧑‍💻 Request: {Request}", request.ToCurl(client));
            }

            // Exceptions from the request are not caught here and arrive wrapped in an
            // AggregateException by Result; the finally block still disposes the client first.
            RestResponse response = client.ExecuteAsync(request).Result;
            if (response.IsSuccessful)
            {
                Log.Trace($"HEAD request successful for {checkUri}");
                return true;
            }

            Log.Warn("Could not get a response to HEAD request to {CheckUri}: {ResponseStatus}, HTTP {StatusCode}, {ErrorMessage}",
                checkUri,
                response.ResponseStatus,
                (int)response.StatusCode,
                response.ErrorMessage);
            return false;
        }
        finally
        {
            client?.Dispose(); 
        }
    }
    #endregion

    #region RestClientOptions/RestSharp API

    /// <summary>
    /// BaseUrl is required because the Uri overload needs it. The same options object is passed on,
    /// so proxy settings are written into the caller's instance.
    /// </summary>
    public static RestClient CreateRestClient(this RestClientOptions restClientOptions)
    {
        if (restClientOptions.BaseUrl is {} uri)
        {
            return uri.CreateRestClient(restClientOptions);
        }

        throw new ArgumentException($"{nameof(restClientOptions.BaseUrl)} must not be null", nameof(restClientOptions));
    }

    #endregion //RestClientOptions/RestSharp API

    #region Uri/RestSharp API

    /// <summary>
    /// Options that are supplied are used as they stand, including their own BaseUrl; baseUri seeds
    /// new options only when none are given. A proxy is set only when NetworkSettings reports one
    /// and supplies a non-null name.
    /// </summary>
    public static RestClient CreateRestClient(this Uri baseUri, RestClientOptions? restClientOptions = null)
    {
        RestClientOptions options = restClientOptions ?? new RestClientOptions(baseUri);

        #region Proxy
        if (NetworkSettings.HasProxy)
        {
            string? name = NetworkSettings.ProxyName;

            if (name is not null)
            {
                options.Proxy = new WebProxy(name, NetworkSettings.ProxyPort);
            }

        }
        #endregion

        return new RestClient(
            options,
            configureSerialization: s => s.UseSystemTextJson(RestClientJsonSerializerOptions));
    }
    
    /// <summary>
    /// Builds a new instance on each access. Null properties are left out of written JSON, and
    /// property names pass through SnakeCaseNamingPolicy.
    /// </summary>
    private static JsonSerializerOptions RestClientJsonSerializerOptions =>
        new()
        {
            DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
            PropertyNamingPolicy = new SnakeCaseNamingPolicy()
        };

    /// <summary>
    /// Overload for requests without a body: it passes a null request model, so no JSON body
    /// parameter is added.
    /// </summary>
    public static async Task<TResponseModel?> RequestAsync<TResponseModel>(
        this Uri baseUri,
        RestRequest restRequest,
        Func<HttpStatusCode, string?, string?>? errorHandler,
        CancellationToken cancellationToken = default)
        where TResponseModel : class
        => await RequestAsync<object, TResponseModel>(baseUri, restRequest, null, errorHandler, cancellationToken);

    #region Request/Response model
    /// <summary>
    /// Applies only to the request body, which is serialized apart from the client's serializer. It
    /// sets no naming policy, so body property names keep their declared form, not snake case.
    /// </summary>
    private static JsonSerializerOptions RequestJsonSerializerOptions =>
        new()
        {
            WriteIndented = true
        };

    /// <summary>
    /// Makes up to seven attempts. A call ends when an attempt gets status 200 with content that
    /// deserializes to a non-null model, or when errorHandler returns a message for a non-200
    /// response; that message becomes an HttpRequestException carrying the status code. Otherwise
    /// the handler is called again, the failure is logged and the next attempt runs. After the last
    /// attempt a generic HttpRequestException is thrown.
    /// </summary>
    public static async Task<TResponseModel?> RequestAsync<TRequestModel, TResponseModel>(
            this Uri baseUri,
            RestRequest restRequest,
            TRequestModel? requestModel,
            Func<HttpStatusCode, string?, string?>? errorHandler,
            CancellationToken cancellationToken = default)
        where TRequestModel : class
    {
        using RestClient restClient = CreateRestClient(baseUri);
        // Changes restRequest in place, so the header and any body parameter are added to the
        // caller's object on every call.
        restRequest.AddHeader("content-type", "application/json");

        if (requestModel is not null)
        {
            string json = JsonSerializer.Serialize(requestModel, RequestJsonSerializerOptions);
            restRequest.AddParameter("application/json", json, ParameterType.RequestBody);
        }

        if (Log.IsTraceEnabled)
        {
            Log.Trace("🧑‍💻 Request: {Request}", restRequest.ToCurl(restClient));
        }

        const int maxRetries = 7;

        RestResponse<TResponseModel>? response = null;
        for (int attempt = 0; attempt < maxRetries; attempt++)
        {
            // Each outer attempt runs inside the Polly policy. Only thrown HttpRequestExceptions
            // are retried there, with waits; unusable responses come back to this loop.
            response = await ExecuteAsyncWithRetry<TRequestModel, TResponseModel>(async () =>
            {
                return await restClient.ExecuteAsync<TResponseModel>(restRequest, cancellationToken);
            });

            // Cancellation is checked only after an attempt finishes, and turns into an
            // OperationCanceledException.
            if (cancellationToken.IsCancellationRequested)
            {
                Log.Info("Cancellation requested.");                
                throw new OperationCanceledException(cancellationToken);
            }
            
            if (Log.IsDebugEnabled)
            {
                if (response?.Content is { } content)
                {
                    // Newlines are removed and the text is cut to 200 characters plus an ellipsis:
                    // a 350-character body logs its first 200 characters followed by "…". It is
                    // logged only when trace level is also on.
                    string debugContent = content.Replace(Environment.NewLine, string.Empty);
                    if (debugContent.Length > 200)
                    {
                        debugContent = $"{debugContent.Substring(0, 200)}…";
                    }
                    
                    if (Log.IsTraceEnabled)
                    {
                        Log.Trace("Response: {Response}", debugContent);    
                    }
                }
            }

            if (response is not {StatusCode: HttpStatusCode.OK })
            {
                // A null response reaches the handler as InternalServerError with null content. A
                // handler returning null lets the attempt go on to the checks below.
                if (errorHandler?.Invoke(response?.StatusCode ?? HttpStatusCode.InternalServerError, response?.Content) is { } errorMessage)
                {
                    Log.Fatal("Unexpected result: {Message}", errorMessage);
                    throw new HttpRequestException(errorMessage, null, response?.StatusCode);
                }
            }

            if (response is {StatusCode: HttpStatusCode.OK, Content: { }}
                && response.Content.DeserializeObject<TResponseModel>() is { } model and not null)
            {
                if (Log.IsTraceEnabled)
                {
                    if (response.Content is { } content)
                    {
                        if (content.Length > 200)
                        {
                            content = $"{content.Substring(0, 200)}…";
                        }
                        
                        if (Log.IsTraceEnabled)
                        {
                            Log.Trace("Deserialized response content {Content}", content);    
                        }
                    }
                }
                
                return model;
            }

            errorHandler?.Invoke(response?.StatusCode ?? HttpStatusCode.InternalServerError, response?.Content);
            
            if (response?.ErrorMessage is { } errorMsg)
            {
                Log.Error(errorMsg);
            }

            if ((response?.Content) is { } resp)
            {
                Log.Warn("Could not deserialize response content {RestResponseStatusCode}: {Content}", response?.StatusCode, resp);
            }
        }

        throw new HttpRequestException("Request failed");
    }
    /// <summary>
    /// Retries NumberOfTimesToRetry times on any HttpRequestException, since the filter always
    /// returns true, with linearly growing waits and a warning per retry. Other exceptions, and
    /// responses returned without throwing, pass straight through.
    /// </summary>
    internal static async Task<RestResponse<TResponseModel>> ExecuteAsyncWithRetry<TRequestModel, TResponseModel>(Func<Task<RestResponse<TResponseModel>>> executeAsyncAction)
        where TRequestModel : class
    {
        return await Policy
            .Handle<HttpRequestException>(ex =>
            {
                if (Log.IsDebugEnabled)
                {
                    Log.Debug("Request failed due to connectivity issues.");
                }
                return true;
            })
            .WaitAndRetryAsync(NumberOfTimesToRetry, retryCount => TimeSpan.FromSeconds(retryCount * RetryMultiple),
                (exception, timeSpan, retryCount, context) =>
                {
                    Log.Warn(exception, "Request failed. Retrying in {TimeSpan} ({RetryCount})", timeSpan, retryCount);
                }
            )
            .ExecuteAsync(async () =>
            {
                if (Log.IsTraceEnabled)
                {
                    Log.Trace("Executing request");    
                }
                return await executeAsyncAction();
            });
    }
    #endregion //Request/Response model

    #endregion //Uri/RestSharp API

    #region RestRequest/RestClient API

    /// <summary>
    /// Renders the request as a curl command line: uppercase method, the full URL from
    /// client.BuildUri, each header name once with the first value winning, query and GetOrPost
    /// parameters as -d name=value, and for POST or PUT only, the first body parameter. Header and
    /// parameter text is HTML-encoded, so a&amp;b appears as a&amp;amp;b.
    /// </summary>
    public static string ToCurl(this RestRequest request, RestClient client)
    {
        StringBuilder curl = new("curl -X ");
        curl.Append(request.Method.ToString()
            .ToUpper());

        // Add URL
        curl.Append(" '" + client.BuildUri(request) + "'");

        // Add headers
        foreach (Parameter parameter in request.Parameters.Where(p => p.Type == ParameterType.HttpHeader)
                     .GroupBy(p => p.Name)
                     .Select(g => g.First()))
        {
            curl.Append(" -H '" + WebUtility.HtmlEncode($"{parameter.Name}: {parameter.Value}") + "'");
        }

        // Add parameters (GetOrPost)
        foreach (Parameter parameter in request.Parameters.Where(p =>
                     p.Type == ParameterType.QueryString || p.Type == ParameterType.GetOrPost))
        {
            curl.Append(" -d '" + WebUtility.HtmlEncode($"{parameter.Name}={parameter.Value}") + "'");
        }

        // Add data (body) for POST and PUT requests
        if (request.Method is Method.Post or Method.Put)
        {
            Parameter? bodyParameter = request.Parameters.FirstOrDefault(p => p.Type == ParameterType.RequestBody);
            if (bodyParameter != null)
            {
                string bodyParameterValue = bodyParameter.ToString()!;
                // A string form that starts with "=" loses that first character and is not
                // encoded, so "=abc" becomes abc; any other form is HTML-encoded.
                if (bodyParameterValue.StartsWith("="))
                {
                    bodyParameterValue = bodyParameterValue.Substring(1, bodyParameterValue.Length - 1);
                }
                else
                {
                    bodyParameterValue = WebUtility.HtmlEncode(bodyParameterValue);
                }

                curl.Append($" -d '{bodyParameterValue}'");
            }
        }

        return curl.ToString();
    }

    #endregion //RestRequest/RestClient API

    #region Misc Network

    /// <summary>
    /// Returns the first port, in list order, that IsPortAvailable accepts. An empty list, or one
    /// where every probe fails, ends in InvalidOperationException.
    /// </summary>
    public static int GetAvailablePort(IList<int> ports)
    {
        foreach (int port in ports)
        {
            if (IsPortAvailable(port))
            {
                return port;
            }
        }

        throw new InvalidOperationException($"No available ports in range {ports} found");
    }

    /// <summary>
    /// Probes by binding a listener on the IPv4 loopback address and releasing it at once. Only a
    /// SocketException, such as a port already in use, means unavailable; a port outside 0 to 65535
    /// makes the TcpListener constructor throw ArgumentOutOfRangeException, which reaches the
    /// caller.
    /// </summary>
    private static bool IsPortAvailable(int port)
    {
        try
        {
            TcpListener listener = new(IPAddress.Loopback, port);
            listener.Start();
            listener.Stop();
            return true;
        }
        catch (SocketException)
        {
            return false;
        }
    }
    #endregion
}
