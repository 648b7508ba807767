// Local replacement for the S3 object storage, which can't be had here. It answers, path-style
// (http://127.0.0.1:port/bucket/key), the calls that 027's S3StorageProvider makes: PutObject,
// GetObject, DeleteObject, ListObjectsV2, PutObjectTagging and GetObjectTagging. Objects live in
// memory. Request signatures are not checked; a body sent in the SDK's aws-chunked encoding is
// decoded.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace RENVETIX.ElsaTia.Stubs.S3Server;

/// <summary>An object kept by the server.</summary>
public sealed record StoredObject(byte[] Data, DateTime LastModified, string ETag)
{
    /// <summary>The object's tags.</summary>
    public ConcurrentDictionary<string, string> Tags { get; } = new();
}

/// <summary>
/// An S3-compatible server on a localhost port, for the calls that the program's S3 storage makes.
/// </summary>
public sealed class LocalS3Server : IAsyncDisposable
{
    private static readonly XNamespace S3 = "http://s3.amazonaws.com/doc/2006-03-01/";
    private readonly WebApplication App;

    private LocalS3Server(WebApplication app, Uri endpoint)
    {
        App = app;
        Endpoint = endpoint;
    }

    /// <summary>The server's address (http://127.0.0.1:port).</summary>
    public Uri Endpoint { get; }

    /// <summary>The objects, by bucket and key.</summary>
    public ConcurrentDictionary<(string Bucket, string Key), StoredObject> Objects { get; } = new();

    /// <summary>Starts a server on the given port of 127.0.0.1 (0: a free port).</summary>
    public static async Task<LocalS3Server> StartAsync(int port = 0)
    {
        var builder = WebApplication.CreateSlimBuilder();
        builder.Logging.ClearProviders();
        builder.WebHost.UseKestrel(options => options.Listen(IPAddress.Loopback, port));
        var app = builder.Build();
        LocalS3Server? server = null;
        app.Run(context => server!.HandleAsync(context));
        await app.StartAsync();
        var address = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()!.Addresses.First();
        server = new LocalS3Server(app, new Uri(address.Replace("[::]", "127.0.0.1")));
        return server;
    }

    public async ValueTask DisposeAsync()
    {
        await App.StopAsync();
        await App.DisposeAsync();
    }

    private async Task HandleAsync(HttpContext context)
    {
        var request = context.Request;
        var path = Uri.UnescapeDataString(request.Path.Value ?? "/").TrimStart('/');
        var slash = path.IndexOf('/');
        var bucket = slash < 0 ? path : path[..slash];
        var key = slash < 0 ? "" : path[(slash + 1)..];
        var query = request.Query;

        if (bucket.Length == 0)
        {
            await ErrorAsync(context, 400, "InvalidRequest", "No bucket named.");
            return;
        }

        switch (request.Method)
        {
            case "GET" when key.Length == 0 && query["list-type"] == "2":
                await ListAsync(context, bucket, query["prefix"].ToString());
                return;
            case "GET" when query.ContainsKey("tagging"):
                if (!Objects.TryGetValue((bucket, key), out var tagged))
                {
                    await ErrorAsync(context, 404, "NoSuchKey", "The specified key does not exist.");
                    return;
                }
                await XmlAsync(context, new XElement(S3 + "Tagging", new XElement(S3 + "TagSet",
                    tagged.Tags.Select(t => new XElement(S3 + "Tag", new XElement(S3 + "Key", t.Key), new XElement(S3 + "Value", t.Value))))));
                return;
            case "PUT" when query.ContainsKey("tagging"):
                if (!Objects.TryGetValue((bucket, key), out var toTag))
                {
                    await ErrorAsync(context, 404, "NoSuchKey", "The specified key does not exist.");
                    return;
                }
                var tagging = XDocument.Parse(Encoding.UTF8.GetString(await ReadBodyAsync(request)));
                toTag.Tags.Clear();
                foreach (var tag in tagging.Descendants().Where(e => e.Name.LocalName == "Tag"))
                {
                    toTag.Tags[tag.Elements().First(e => e.Name.LocalName == "Key").Value] = tag.Elements().First(e => e.Name.LocalName == "Value").Value;
                }
                context.Response.StatusCode = 200;
                return;
            case "PUT" when key.Length > 0:
                var data = await ReadBodyAsync(request);
                var etag = "\"" + Convert.ToHexString(MD5.HashData(data)).ToLowerInvariant() + "\"";
                Objects[(bucket, key)] = new StoredObject(data, DateTime.UtcNow, etag);
                context.Response.Headers.ETag = etag;
                context.Response.StatusCode = 200;
                return;
            case "GET" or "HEAD" when key.Length > 0:
                if (!Objects.TryGetValue((bucket, key), out var stored))
                {
                    await ErrorAsync(context, 404, "NoSuchKey", "The specified key does not exist.");
                    return;
                }
                context.Response.StatusCode = 200;
                context.Response.ContentType = "application/octet-stream";
                context.Response.ContentLength = stored.Data.Length;
                context.Response.Headers.ETag = stored.ETag;
                context.Response.Headers.LastModified = stored.LastModified.ToString("R", CultureInfo.InvariantCulture);
                if (request.Method == "GET")
                {
                    await context.Response.Body.WriteAsync(stored.Data);
                }
                return;
            case "DELETE" when key.Length > 0:
                Objects.TryRemove((bucket, key), out _);
                context.Response.StatusCode = 204;
                return;
            default:
                await ErrorAsync(context, 501, "NotImplemented", $"{request.Method} {request.Path}{request.QueryString} is not answered here.");
                return;
        }
    }

    private async Task ListAsync(HttpContext context, string bucket, string prefix)
    {
        var items = Objects.Where(o => o.Key.Bucket == bucket && o.Key.Key.StartsWith(prefix, StringComparison.Ordinal))
            .OrderBy(o => o.Key.Key, StringComparer.Ordinal).ToList();
        await XmlAsync(context, new XElement(S3 + "ListBucketResult",
            new XElement(S3 + "Name", bucket),
            new XElement(S3 + "Prefix", prefix),
            new XElement(S3 + "KeyCount", items.Count),
            new XElement(S3 + "MaxKeys", 1000),
            new XElement(S3 + "IsTruncated", "false"),
            items.Select(o => new XElement(S3 + "Contents",
                new XElement(S3 + "Key", o.Key.Key),
                new XElement(S3 + "LastModified", o.Value.LastModified.ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'", CultureInfo.InvariantCulture)),
                new XElement(S3 + "ETag", o.Value.ETag),
                new XElement(S3 + "Size", o.Value.Data.Length),
                new XElement(S3 + "StorageClass", "STANDARD")))));
    }

    private static async Task XmlAsync(HttpContext context, XElement element)
    {
        context.Response.StatusCode = 200;
        context.Response.ContentType = "application/xml";
        await context.Response.WriteAsync("<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + element.ToString(SaveOptions.DisableFormatting));
    }

    private static async Task ErrorAsync(HttpContext context, int status, string code, string message)
    {
        context.Response.StatusCode = status;
        context.Response.ContentType = "application/xml";
        await context.Response.WriteAsync($"<?xml version=\"1.0\" encoding=\"UTF-8\"?><Error><Code>{code}</Code><Message>{WebUtility.HtmlEncode(message)}</Message></Error>");
    }

    /// <summary>The request's body; an aws-chunked body (size;extensions CRLF data CRLF …, then trailers) is decoded.</summary>
    private static async Task<byte[]> ReadBodyAsync(HttpRequest request)
    {
        using var buffer = new MemoryStream();
        await request.Body.CopyToAsync(buffer);
        var raw = buffer.ToArray();
        var chunked = request.Headers["x-amz-content-sha256"].ToString().StartsWith("STREAMING-", StringComparison.Ordinal)
                      || request.Headers.ContentEncoding.ToString().Contains("aws-chunked", StringComparison.Ordinal);
        if (!chunked)
        {
            return raw;
        }

        using var decoded = new MemoryStream();
        var position = 0;
        while (position < raw.Length)
        {
            var lineEnd = IndexOfCrLf(raw, position);
            if (lineEnd < 0)
            {
                break;
            }

            var header = Encoding.ASCII.GetString(raw, position, lineEnd - position);
            var size = int.Parse(header.Split(';')[0], NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            position = lineEnd + 2;
            if (size == 0)
            {
                break;
            }

            decoded.Write(raw, position, size);
            position += size + 2;
        }

        return decoded.ToArray();
    }

    private static int IndexOfCrLf(byte[] data, int start)
    {
        for (var i = start; i + 1 < data.Length; i++)
        {
            if (data[i] == '\r' && data[i + 1] == '\n')
            {
                return i;
            }
        }

        return -1;
    }
}
