/*
 * Wraps a protobuf message with optional string metadata and gives it two derived forms. The first
 * is a processing identifier: a prefix found by reflection over the message's populated request
 * case, followed by a SHA-256 hash of its cleaned JSON plus the sorted metadata. The second is a
 * packed byte array. PackAsync writes length-prefixed protobuf bytes and an optional
 * length-prefixed metadata block, Brotli-compresses them and encrypts the result with a key
 * derived from a class constant. UnpackAsync reverses these steps, and both turn every failure
 * into a logged null instead of throwing.
 */
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using Google.Protobuf;
using NLog;
using System.IO.Compression;
using RENVETIX.ElsaTia.Common.ProcessingCloud.Interfaces;
using RENVETIX.ElsaTia.Common.ShareCloud.Internal;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.Common.ProcessingCloud.Implementations;

public sealed class MessageWrapper
{
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();
    public const string PrefixDivider = "-";
    private const string ClassIdentifier = "ENCRYPTION_KEY_PLACEHOLDER";
    private const string CloudAnnotationPropertyName = "CloudAnnotation";
    private const string VersionIdentifier = "v1";
    /// <summary>
    /// Cache for ProcessingIdentifier. Once set it is never recomputed, so later edits to the
    /// metadata dictionary's contents do not change the identifier.
    /// </summary>
    private string? _hexHash;

    public MessageWrapper(IMessage message, IDictionary<string, string>? metadata = null)
    {
        Message = message;
        Metadata = metadata;
    }

    public IMessage Message { get; }
    public IDictionary<string, string>? Metadata { get; }

    /// <summary>
    /// Computed on first read only. For a message whose cacheMode makes RemoveMetadata append a
    /// GUID, each computation differs, so only this cached value stays stable for one wrapper.
    /// </summary>
    public string ProcessingIdentifier => _hexHash ??= GetPrefix() + ComputeHash();
    /// <summary>
    /// Takes the first public property whose value exposes a non-null RequestCase. It then looks up
    /// a nested type named after that case and reads the suffix of any property starting with
    /// CloudAnnotation. For example, a property Render with case Image, whose nested type has
    /// CloudAnnotationFoo, yields "foo-Render-Image_".
    /// </summary>
    private string GetPrefix()
    {
        var properties = Message.GetType().GetProperties();
        foreach (var prop in properties)
        {
            var rType = prop.GetValue(Message);
            if (rType != null)
            {
                var caseProp = rType.GetType().GetProperty("RequestCase");
                var request = caseProp?.GetValue(rType);
                if (request != null)
                {
                    var prefix = string.Empty;
                    // Uses the "+" nested-type syntax in the message's own assembly. If no such
                    // type exists, the prefix stays empty, giving "-Render-Image_".
                    var cloudAnnotationType = Type.GetType($"{prop.PropertyType}+Types+{request}, {rType.GetType().Assembly.FullName}");

                    if (cloudAnnotationType != null)
                    {
                        var cloudAnnotationProp = cloudAnnotationType.GetProperties().FirstOrDefault(p => p.Name.StartsWith(CloudAnnotationPropertyName));
                        if (cloudAnnotationProp != null)
                        {
                            var fullName = cloudAnnotationProp.Name;
                            var suffix = CloudAnnotationPropertyName.Length;
                            prefix = fullName.Substring(suffix, fullName.Length - suffix).ToLower();
                        }
                    }
                    return $"{prefix}{PrefixDivider}{prop.Name}{PrefixDivider}{request}_";
                }
            }
        }
        // Reached when no property value exposes RequestCase. The exception surfaces through
        // ProcessingIdentifier.
        throw new ApplicationException($"Unexpected IMessage type. {Message}");
    }

    /// <summary>
    /// Drops the top-level requestId and cloudContext properties so that otherwise equal messages
    /// hash the same. Nested properties with these names are kept, and the root must be a JSON
    /// object.
    /// </summary>
    private static string RemoveMetadata(string jsonString)
    {
        using var jsonDocument = JsonDocument.Parse(jsonString);
        var root = jsonDocument.RootElement;

        var metadataKeys = new List<string> { "requestId", "cloudContext" };

        using var memoryStream = new MemoryStream();
        using (var jsonWriter = new Utf8JsonWriter(memoryStream))
        {
            jsonWriter.WriteStartObject();
            foreach (var property in root.EnumerateObject().Where(property => !metadataKeys.Contains(property.Name)))
            {
                property.WriteTo(jsonWriter);
            }
            jsonWriter.WriteEndObject();
        }
        var modifiedJsonString = Encoding.UTF8.GetString(memoryStream.ToArray());

        // Matches exact text, including one space after the colon, against the original string.
        // The appended GUID makes every hash unique, so such messages never share an identifier.
        if (jsonString.Contains("\"cacheMode\": \"SKIP_CACHE\"") || jsonString.Contains("\"cacheMode\": \"REAL_TIME_PROCESSING\""))
        {
            Log.Info("Message cacheMode is not default, adding a random value to the message to avoid cache hits");
            modifiedJsonString += Guid.NewGuid();
        }

        return modifiedJsonString;
    }
    /// <summary>
    /// Hashes the bytes "v1" (length-prefixed by BinaryWriter), then the cleaned JSON, then the
    /// sorted metadata pairs. The 32-byte SHA-256 digest becomes 44 base64 characters with one "=".
    /// After the URL-safe replacements and padding removal, 43 characters remain.
    /// </summary>
    private string ComputeHash()
    {
        // create json string
        using var stream = new MemoryStream();
        using var writer = new BinaryWriter(stream);
        // Protobuff json format is not deterministic, clean metadata manually
        var jsonString = new JsonFormatter(JsonFormatter.Settings.Default).Format(Message);
        jsonString = RemoveMetadata(jsonString).ToString();

        writer.Write(VersionIdentifier);
        writer.Write(jsonString);
        // EncodeMetadata leaves the stream open, which keeps setting Position and reading the
        // array afterwards valid.
        EncodeMetadata(stream);

        stream.Position = 0;
        var hexHash = Convert.ToBase64String(SHA256.HashData(stream.ToArray()))
            .Replace('/', '_')
            .Replace('+', '-')
            .Replace("=", "");

        if (Log.IsDebugEnabled)
        {
            Log.Debug("{Hash} for {Content}", hexHash, jsonString.CutToSize(600));
        }
        return hexHash;
    }

    /// <summary>
    /// Writes a four-byte little-endian length followed by the UTF-8 bytes. For example, "ab"
    /// becomes 02 00 00 00 61 62. This differs from BinaryWriter.Write(string), and ReadString
    /// expects exactly this layout.
    /// </summary>
    private static void WriteString(BinaryWriter binaryWriter, string str)
    {
        var strBytes = Encoding.UTF8.GetBytes(str);
        binaryWriter.Write(strBytes.Length);
        binaryWriter.Write(strBytes);
    }

    /// <summary>
    /// Returns false and writes nothing when Metadata is null. An empty dictionary returns true yet
    /// writes no bytes.
    /// </summary>
    private bool EncodeMetadata(Stream outputStream)
    {
        if (Metadata == null)
        {
            return false;
        }
        using var writer = new BinaryWriter(outputStream, Encoding.UTF8, leaveOpen: true);
        // Sorting the keys makes the bytes, and so the hash, independent of the dictionary's
        // enumeration order.
        foreach (var key in Metadata.Keys.Order())
        {
            WriteString(writer, key);
            WriteString(writer, Metadata[key]);
        }
        return true;
    }

    /// <summary>
    /// Packed layout before compression: int32 protobuf length, protobuf bytes, then an int32
    /// metadata length and the metadata pairs only when EncodeMetadata returned true. Cancellation,
    /// encryption failure or any exception yields null.
    /// </summary>
    async public Task<byte[]?> PackAsync(CancellationToken cancellationToken = default)
    {
        try
        {
            using var workload = new MemoryStream();
            await using var workloadWriter = new BinaryWriter(workload);
            // Filled in only when debug logging is on, because it serves only the ratio log below.
            var originalMessageLength = 0UL;

            using (var memoryStream = new MemoryStream())
            {
                // The coded stream must be disposed, flushing its buffer, before ToArray.
                // Otherwise trailing bytes would be lost, and leaveOpen keeps memoryStream usable
                // afterwards.
                using (var codedOutputStream = new CodedOutputStream(memoryStream, leaveOpen: true))
                {
                    Message.WriteTo(codedOutputStream);
                }
                var bytes = memoryStream.ToArray();
                workloadWriter.Write(bytes.Length);
                workloadWriter.Write(bytes);

                if (Log.IsDebugEnabled)
                {
                    originalMessageLength = (ulong)bytes.Length;
                }
            }

            using (var metadataMemoryStream = new MemoryStream())
            {
                // With a false result nothing is written, so the workload ends right after the
                // message bytes. UnpackAsync relies on exactly this.
                if (EncodeMetadata(metadataMemoryStream))
                {
                    workloadWriter.Write((int)metadataMemoryStream.Length);
                    workloadWriter.Write(metadataMemoryStream.ToArray());
                }
            }

            var originalBytes = workload.ToArray();

            byte[] compressedBytes;
            await using (var memoryStream = new MemoryStream())
            {
                // Disposing the Brotli stream writes its final block, so ToArray must come after
                // this using block closes.
                await using (var compressorStream = new BrotliStream(memoryStream, CompressionMode.Compress))
                {
                    await compressorStream.WriteAsync(originalBytes, cancellationToken);
                }
                compressedBytes = memoryStream.ToArray();
            }
            // UnpackAsync derives its key the same way, so only bytes packed by this class
            // decrypt.
            var encryptionKey = ClassIdentifier.ToEncryptionKey();
            var encryptedMessageBytes = await compressedBytes.EncryptAsync(encryptionKey, cancellationToken);

            if (cancellationToken.IsCancellationRequested)
            {
                Log.Error("Cancelled encryption");
                return null;
            }
            if (encryptedMessageBytes == null)
            {
                Log.Error("Could not encrypt message");
                return null;
            }
            if (Log.IsDebugEnabled)
            {
                var packedLength = (ulong)encryptedMessageBytes.Length;
                // Compares the encrypted size to the protobuf size alone, leaving metadata out of
                // the denominator. For example, 1000 bytes packed to 250 gives 25 %.
                var ratio = (double)packedLength / originalMessageLength * 100;
                Log.Debug("Original message length: {MessageLength}, Packed length: {PackLength}, compression ration {Ratio} %", originalMessageLength.ToHumanReadableByteSize(), packedLength.ToHumanReadableByteSize(), ratio);
            }

            return cancellationToken.IsCancellationRequested ? null : encryptedMessageBytes;
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Error while packing message.");    
        }

        return null;
    }

    private static string ReadString(BinaryReader binaryReader)
    {
        var length = binaryReader.ReadInt32();
        var strBytes = binaryReader.ReadBytes(length);
        return Encoding.UTF8.GetString(strBytes);
    }
    /// <summary>
    /// Reads key/value pairs until the stream ends. A duplicate key makes Add throw, and a
    /// truncated pair ends in a read failure. UnpackAsync catches both and returns null.
    /// </summary>
    private static Dictionary<string, string> DecodeMetadata(byte[] bytes)
    {
        using var memoryStream = new MemoryStream(bytes);
        using var binaryReader = new BinaryReader(memoryStream, Encoding.UTF8);
        var metaData = new Dictionary<string, string>();
        while (memoryStream.Position < memoryStream.Length)
        {
            var key = ReadString(binaryReader);
            var value = ReadString(binaryReader);
            metaData.Add(key, value);
        }
        return metaData;
    }

    /// <summary>
    /// Mirrors PackAsync. It returns null for empty input, failed or cancelled decryption, empty
    /// decrypted data, invalid lengths, parse errors, or any exception during these steps. A
    /// mismatched expected identifier is only logged.
    /// </summary>
    async static public Task<MessageWrapper?> UnpackAsync<TMessage>(byte[] encryptedData, MessageParser<TMessage> parser, string? expectedProcessingIdentifier = null, CancellationToken cancellationToken = default)
        where TMessage : IMessage<TMessage>
    {
        try
        {
            if (encryptedData.Length == 0)
            {
                Log.Error("Encrypted data is empty");
                return null;
            }
            var encryptionKey = ClassIdentifier.ToEncryptionKey();
            var compressedData = await encryptedData.DecryptAsync(encryptionKey, cancellationToken);

            if (cancellationToken.IsCancellationRequested)
            {
                Log.Error("Cancelled decryption");
                return null;
            }

            if (compressedData == null)
            {
                Log.Error("Could not decrypt message");
                return null;
            }

            if (compressedData.Length == 0)
            {
                Log.Error("Compressed data is empty");
                return null;
            }

            if (Log.IsTraceEnabled)
            {
                Log.Trace("Compressed size: {CompressedSize}", ((ulong)compressedData.Length).ToHumanReadableByteSize());
            }

            using (var inputStream = new MemoryStream(compressedData))
            {
                byte[] messageBytes;
                await using (var decompressionStream = new BrotliStream(inputStream, CompressionMode.Decompress))
                {
                    await using var outputStream = new MemoryStream();
                    await decompressionStream.CopyToAsync(outputStream, cancellationToken);
                    messageBytes = outputStream.ToArray();
                }

                // Decode the message and metadata
                var inputMemoryStream = new MemoryStream(messageBytes);
                using var reader = new BinaryReader(inputMemoryStream);
                var readContentLength = reader.ReadInt32();
                // The length must be positive and fit in what remains after the four-byte prefix.
                // For example, 100 decompressed bytes allow at most 96.
                if (readContentLength <= 0 || readContentLength > inputMemoryStream.Length - inputMemoryStream.Position)
                {
                    Log.Error("Invalid content length: {ContentLength}", readContentLength);
                    return null;
                }
                var messageContentBytes = reader.ReadBytes(readContentLength);

                IDictionary<string, string>? metadata = null;
                // Any bytes left after the message mean a metadata block follows. A stored length
                // of 0 is rejected below.
                if (inputMemoryStream.Position < inputMemoryStream.Length) // Means there is metadata
                {
                    var readMetadataLength = reader.ReadInt32();
                    if (readMetadataLength <= 0 || readMetadataLength > inputMemoryStream.Length - inputMemoryStream.Position)
                    {
                        Log.Error("Invalid metadata length: {MetadataLength}", readMetadataLength);
                        return null;
                    }
                    var metadataBytes = reader.ReadBytes(readMetadataLength);
                    metadata = DecodeMetadata(metadataBytes);
                }
                var message = parser.ParseFrom(messageContentBytes);
                if (message == null)
                {
                    Log.Fatal("Failed to parse message");
                    return null;
                }
                var result = new MessageWrapper(message, metadata);
                // Reading ProcessingIdentifier here computes and caches it. A throw from GetPrefix
                // lands in the catch and yields null.
                if (expectedProcessingIdentifier != null && result.ProcessingIdentifier != expectedProcessingIdentifier)
                {
                    Log.Error("Unexpected processing identifier {StorageKey}, expected {ExpectedProcessingIdentifier}", result.ProcessingIdentifier, expectedProcessingIdentifier);
                }

                return result;
            }
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Failed to unpack message: {Exception}", ex);
        }
        return null;
    }
}
