using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Cydavio.Api.Schema.Client;
using Cydavio.Api.Schema.Client.CloudDrive;
using NLog;

namespace RENVETIX.ElsaTia.Common.Licensing;

/// <summary>
/// Uploads text sources into the caller's CloudDrive using the composite upload pipeline exposed by
/// <c>Cydavio.Api.Schema.Client</c> (<c>PrepareUpload</c> → PUT bytes to the presigned URL → <c>CompleteUpload</c>).
/// Each document is stored as a Markdown entry named <c>{Name}-{sourceId:N}-{contentHash8}.md</c> (lower-cased hex).
/// The 8-hex content tag makes uploads immutable: a new version is a new entry, and an unchanged re-upload is skipped by
/// <c>PrepareUpload</c>'s content-hash dedup. The trailing hex segments stay parseable by
/// <see cref="SourceIdFromStoredName"/> and <see cref="PartKeyFromStoredName"/>. Building the assistant's embed snippet
/// for the uploaded sources lives in <see cref="CydavioConversationalAiSnippet"/>.
/// </summary>
public sealed class CydavioCloudDriveClient
{
    /// <summary>
    /// Logger for the warnings raised by per-document failures, the early batch stop and the final
    /// failure count.
    /// </summary>
    private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

    private const string TextContentType = "text/markdown";
    private const int MaxReadableNameLength = 80;
    private const string UntitledDocumentName = "Untitled document";
    /// <summary>
    /// Hex characters of the SHA-1 kept in stored names; both tail regexes build their optional tag
    /// segment from this, so the names and their parsing change together.
    /// </summary>
    private const int ContentTagLength = 8;
    /// <summary>
    /// Upper bound on uploads in flight; RunBatchAsync sizes its semaphore with it.
    /// </summary>
    private const int MaxConcurrentUploads = 4;

    // Trailing 32-hex (sourceId, no hyphens) + optional 8-hex (content tag) + optional .ext — the exact shape this
    // client emits. Anchored at the tail by $.
    private static readonly Regex SourceIdInName = new(
        $@"([0-9a-fA-F]{{32}})(?:-[0-9a-fA-F]{{{ContentTagLength}}})?(?:\.[^.]*)?$",
        RegexOptions.Compiled | RegexOptions.CultureInvariant);

    // Same tail shape, group 1 = PartKey.
    private static readonly Regex PartKeyInName = new(
        $@"-([^-]+)-[0-9a-fA-F]{{32}}(?:-[0-9a-fA-F]{{{ContentTagLength}}})?(?:\.[^.]*)?$",
        RegexOptions.Compiled | RegexOptions.CultureInvariant);

    // Characters the raw name must not contribute to a stored name: the tail format (path-like / control separators).
    private static readonly Regex UnsafeNameChars = new(@"[\\/\r\n\t]", RegexOptions.Compiled);

    // Process-wide, so repeated uploads reuse one connection pool. Tests pass their own instance instead.
    private static readonly Lazy<HttpClient> SharedHttpClient = new(() => new HttpClient());

    private readonly HttpClient _httpClient;

    public CydavioCloudDriveClient(HttpClient httpClient = null)
    {
        // A null argument falls back to the process-wide client; the instance never disposes
        // either one.
        _httpClient = httpClient ?? SharedHttpClient.Value;
    }

    /// <summary>
    /// Uploads each document to the caller's CloudDrive root and returns one entry per document that persisted.
    /// Failures are tolerated per document, unless no document has succeeded yet: then the rest of the batch is
    /// cancelled so it can't burn time on the rest.
    /// </summary>
    /// <exception cref="CydavioCloudDriveException">No API token is available, or every document failed.</exception>
    public async Task<IReadOnlyList<CydavioCloudDriveEntry>> UploadDocumentsAsync(
        IReadOnlyCollection<CydavioCloudDriveDocument> documents,
        string apiToken,
        BackendStage stage,
        CydavioServerRegion region = CydavioServerRegion.UnitedStates,
        CancellationToken cancellationToken = default)
    {
        // Null or empty input is a no-op and does not require a token.
        if (documents is null || documents.Count == 0)
            return Array.Empty<CydavioCloudDriveEntry>();

        if (string.IsNullOrWhiteSpace(apiToken))
            throw new CydavioCloudDriveException("No Vantory API token is available to upload documents.");

        var api = new CydavioApi(apiToken, RegionFor(stage, region));
        try
        {
            // Indexed access is needed because RunBatchAsync hands out indices; a non-list
            // collection is copied once here.
            var documentList = documents as IReadOnlyList<CydavioCloudDriveDocument> ?? documents.ToList();
            var failures = 0;

            var entries = await RunBatchAsync(
                    documentList.Count,
                    (index, token) => UploadOneAsync(api, documentList[index], token),
                    (index, exception) =>
                    {
                        // Failure callbacks run concurrently from several upload tasks, hence the
                        // atomic increment.
                        Interlocked.Increment(ref failures);

                        var document = documentList[index];
                        Log.Warn(exception, "CloudDrive upload failed for document {SourceId} ({Name}).", document.SourceId, document.Name);
                    },
                    cancellationToken)
                .ConfigureAwait(false);

            // Slots stay null for failed, skipped or timed-out documents; only persisted entries
            // are returned, in input order.
            var uploaded = entries
                .Where(static entry => entry is not null)
                .Select(static entry => entry)
                .ToList();

            // Zero successes from a non-empty batch is the one outcome that throws, whatever the
            // individual errors were.
            if (uploaded.Count == 0)
                throw new CydavioCloudDriveException($"None of the {documents.Count} document(s) could be uploaded to CloudDrive.");

            if (failures > 0)
                Log.Warn("CloudDrive upload: {Failures}/{Total} document(s) failed.", failures, documents.Count);

            return uploaded;
        }
        finally
        {
            // The API instance is per call and is disposed even when the batch throws.
            api.Dispose();
        }
    }

    /// <summary>
    /// Runs <paramref name="upload"/> for each index up to <see cref="MaxConcurrentUploads"/> at a time, so a large job
    /// doesn't spend its whole runtime on sequential network calls. A failure while no upload has succeeded yet
    /// cancels everything still running or queued, and the method returns normally with whatever results exist — one
    /// per index, <see langword="null"/> for anything that failed or never ran. A cancellation by the caller is thrown.
    /// </summary>
    internal static async Task<T[]> RunBatchAsync<T>(
        int count,
        Func<int, CancellationToken, Task<T>> upload,
        Action<int, Exception> onFailure,
        CancellationToken cancellationToken)
        where T : class
    {
        // Caps concurrency at MaxConcurrentUploads; each task releases only after acquiring.
        using var semaphore = new SemaphoreSlim(MaxConcurrentUploads);
        // Linked so that either the caller or an early failure can stop the remaining work.
        using var batch = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);

        // One result slot per index, written by exactly one task each: distinct element writes, nothing shared to lock.
        var results = new T[count];
        // Read with Volatile in the failure path to decide whether the batch is stopped; once any
        // upload succeeds, later failures never cancel the batch.
        var successes = 0;

        await Task.WhenAll(Enumerable.Range(0, count).Select(async index =>
        {
            try
            {
                // Waiting with the batch token lets queued tasks leave as soon as the batch is
                // cancelled, without uploading.
                await semaphore.WaitAsync(batch.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException) when (!cancellationToken.IsCancellationRequested)
            {
                // Only the batch was cancelled after another document's failure; the caller's token still stands.
                return;
            }

            try
            {
                // Each index writes only its own slot, so concurrent writes need no lock.
                results[index] = await upload(index, batch.Token).ConfigureAwait(false);
                Interlocked.Increment(ref successes);
            }
            catch (OperationCanceledException) when (!cancellationToken.IsCancellationRequested)
            {
                // Also thrown by HttpClient when its request timeout (not our token) fires mid-upload. That document
                // simply never uploaded — leave it out of the results rather than failing the whole job.
            }
            catch (OperationCanceledException)
            {
                throw; // the caller asked to stop the run
            }
            catch (Exception exception)
            {
                // The failure is reported before the stop decision, so every failed document is
                // counted and logged.
                onFailure(index, exception);

                // All-failure: if nothing has made it through, drop the rest rather than keep calling the backend.
                if (Volatile.Read(ref successes) == 0)
                {
                    Log.Warn("CloudDrive upload: no document has succeeded yet, stopping the batch.");
                    // Cancelling here also aborts uploads already running on the batch token;
                    // their cancellations land in the tolerant catch above.
                    batch.Cancel();
                }
            }
            finally
            {
                // Reached only after a successful WaitAsync, since a cancelled wait returns before
                // this try block.
                semaphore.Release();
            }
        })).ConfigureAwait(false);

        // A caller cancellation must win over the tolerance above; cancelling mid-batch otherwise reads as
        // per-document losses with no exception.
        cancellationToken.ThrowIfCancellationRequested();

        // A result's length always equals count.
        return results;
    }

    /// <summary>
    /// The source id goes in the name as 32 lowercase hex (<c>:N</c>) chars (no hyphens). A short hex of
    /// <see cref="ContentTag"/> over the Markdown follows, so several uploaded versions of the same source can sit side
    /// by side — a new version is a new entry, an unchanged re-upload is deduped by <c>PrepareUpload</c>'s content hash.
    /// </summary>
    private async Task<CydavioCloudDriveEntry> UploadOneAsync(CydavioApi api, CydavioCloudDriveDocument document, CancellationToken cancellationToken)
    {
        // The name includes the content tag, so different text for the same source gives a
        // different entry.
        var storedName = StoredName(document);
        var bytes = Encoding.UTF8.GetBytes(document.Text ?? string.Empty);
        // The full 40-hex SHA-1 goes to PrepareUpload for dedup; the stored name carries only its
        // first 8 hex.
        var contentHash = Convert.ToHexString(System.Security.Cryptography.SHA1.HashData(bytes)).ToLowerInvariant();

        var prepared = await PrepareUploadAsync(api, storedName, contentHash, bytes.Length, cancellationToken).ConfigureAwait(false);

        Guid entryId;
        if (prepared.Existing)
        {
            // An identical upload is short-circuited by content hash: there is no presigned URL to PUT to and nothing
            // to complete; the entry already there is the one to return.
            entryId = prepared.EntryId;
        }
        else
        {
            // A local URL cannot be PUT to from here, so that document fails instead.
            if (prepared.IsLocal)
                throw new CydavioCloudDriveException("CloudDrive returned a local upload URL for \"" + storedName + "\"; local storage mode is not supported.");

            // The bytes must be PUT before CompleteUpload, which finalizes the upload by its id.
            await PutBytesAsync(prepared, bytes, cancellationToken).ConfigureAwait(false);
            var completed = await CompleteUploadAsync(api, prepared.UploadId, storedName, cancellationToken).ConfigureAwait(false);
            entryId = completed.EntryId;
        }

        // An empty id is treated as a failure so no entry with an unusable id is returned.
        if (entryId == Guid.Empty)
            throw new CydavioCloudDriveException("CloudDrive returned no entry id for \"" + storedName + "\".");

        return new CydavioCloudDriveEntry(document.SourceId, entryId, storedName, document.PartKey);
    }

    private static async Task<PrepareUploadClientOutput> PrepareUploadAsync(CydavioApi api, string name, string contentHash, long size, CancellationToken cancellationToken)
    {
        // Stays null unless the success callback runs; the failure text is recorded only if the
        // failure callback runs.
        PrepareUploadClientOutput? output = null;
        string failure = null;

        var input = new PrepareUploadClientInput
        {
            ContentHash = contentHash,
            OriginalSize = size,
            ContentType = TextContentType,
            ParentId = Guid.Empty,
            Name = name,
        };

        await new PrepareUploadClient(api, input)
            .OnSuccessAsync(value =>
            {
                output = value;
                return Task.CompletedTask;
            })
            .OnFailureAsync((code, description) =>
            {
                failure = $"PrepareUpload failed (code {code}): {description}";
                return Task.CompletedTask;
            })
            .ExecuteAsync(cancellationToken)
            .ConfigureAwait(false);

        // Throws if neither callback ran, such as when no result came back.
        if (output is null)
            throw new CydavioCloudDriveException(failure ?? "PrepareUpload returned no result.");

        return output.Value;
    }

    private static async Task<CompleteUploadClientOutput> CompleteUploadAsync(
        CydavioApi api,
        Guid uploadId,
        string name,
        CancellationToken cancellationToken)
    {
        CompleteUploadClientOutput? output = null;
        string failure = null;

        var input = new CompleteUploadClientInput
        {
            UploadId = uploadId,
            ParentId = Guid.Empty,
            Name = name,
            CompressedSize = 0,
        };

        await new CompleteUploadClient(api, input)
            .OnSuccessAsync(value =>
            {
                output = value;
                return Task.CompletedTask;
            })
            .OnFailureAsync((code, description) =>
            {
                failure = $"CompleteUpload failed (code {code}): {description}";
                return Task.CompletedTask;
            })
            .ExecuteAsync(cancellationToken)
            .ConfigureAwait(false);

        if (output is null)
            throw new CydavioCloudDriveException(failure ?? "CompleteUpload returned no result.");

        return output.Value;
    }

    private async Task PutBytesAsync(PrepareUploadClientOutput prepared, byte[] content, CancellationToken cancellationToken)
    {
        using var body = new ByteArrayContent(content);
        // Headers supplied with the presigned URL are copied as is; TryAddWithoutValidation skips
        // .NET header checks and drops any header that is not a content header.
        foreach (var header in prepared.UploadHeaders)
            body.Headers.TryAddWithoutValidation(header.Key, header.Value);

        using var response = await _httpClient.PutAsync(prepared.UploadUrl, body, cancellationToken).ConfigureAwait(false);
        // A non-success status throws HttpRequestException, which counts as a failure for this
        // document.
        response.EnsureSuccessStatusCode();
    }

    internal static string StoredName(CydavioCloudDriveDocument document)
    {
        // Separator and control characters become spaces; an empty or all-unsafe name falls back
        // to the default title.
        var readableName = UnsafeNameChars.Replace(document.Name ?? string.Empty, " ").Trim();
        if (readableName.Length == 0) readableName = UntitledDocumentName;
        // The title is trimmed again after the cut so no trailing space sits before the hyphen.
        if (readableName.Length > MaxReadableNameLength) readableName = readableName[..MaxReadableNameLength].Trim();

        var partKey = UnsafeNameChars.Replace(document.PartKey ?? string.Empty, " ").Trim();
        // A part key containing hyphens can't be recovered by PartKeyFromStoredName, whose group
        // excludes '-'.
        if (partKey.Length > 0) readableName = $"{readableName}-{partKey}";

        var sourceId = document.SourceId.ToString("N", System.Globalization.CultureInfo.InvariantCulture);
        // Example: "Report", part "p1", id 00112233-4455-6677-8899-aabbccddeeff gives
        // "Report-p1-00112233445566778899aabbccddeeff-<8 hex>.md".
        return $"{readableName}-{sourceId}-{ContentTag(document.Text)}.md";
    }

    internal static string ContentTag(string text)
    {
        // Null text hashes the same as empty text, matching the bytes UploadOneAsync sends.
        return Convert.ToHexString(System.Security.Cryptography.SHA1.HashData(Encoding.UTF8.GetBytes(text ?? string.Empty)))
            .Substring(0, ContentTagLength)
            .ToLowerInvariant();
    }

    internal static Region RegionFor(BackendStage stage, CydavioServerRegion region)
    {
        // Every non-production stage maps to the US region, whatever region is requested.
        if (stage != BackendStage.Production)
            return Region.UnitedStates;

        return region == CydavioServerRegion.Europe ? Region.Europe : Region.UnitedStates;
    }

    /// <summary>
    /// Extracts the source id from the tail of a CloudDrive entry name, or <see cref="Guid.Empty"/> when the name
    /// carries none. Stored names end with <c>{Guid:N}</c> (32 hex chars), optionally followed by a
    /// <see cref="ContentTag"/> 8-hex segment and/or a file extension. Anchoring at the tail means the source id can't
    /// be confused with hex-looking stem text anywhere earlier in the name.
    /// </summary>
    public static Guid SourceIdFromStoredName(string storedName)
    {
        if (string.IsNullOrEmpty(storedName))
            return Guid.Empty;

        var match = SourceIdInName.Match(storedName);
        // The regex already forces 32 hex characters, so TryParseExact here only turns the match
        // into a Guid.
        return match.Success && Guid.TryParseExact(match.Groups[1].Value, "N", out var guid)
            ? guid
            : Guid.Empty;
    }

    /// <summary>
    /// Extracts the document's <see cref="CydavioCloudDriveDocument.PartKey"/> segment from the tail of a CloudDrive
    /// entry name (the same shape <see cref="SourceIdFromStoredName"/> parses). Returns <c>null</c> when the name
    /// carries none (or no source id).
    /// </summary>
    public static string PartKeyFromStoredName(string storedName)
    {
        if (string.IsNullOrEmpty(storedName))
            return null;

        var match = PartKeyInName.Match(storedName);
        // Without a part key, the segment before the id is the last hyphen-free run of the title,
        // so a hyphenated title returns its last word here instead of null.
        return match.Success
            ? match.Groups[1].Value
            : null;
    }
}
