/*
 * Stores and reads objects in one S3 bucket and tags each upload with its time to live, expiry
 * date, optional owner id and caller metadata. Every public method first gets a client from
 * GetS3ClientAsync. That client is either built once from environment credentials or rebuilt from
 * Cognito credentials shortly before they expire. Saves upload the object and then call
 * SetTimeToLive. Loads read the tags through GetTimeToLive before fetching the body, so the tag
 * metadata comes back with each result.
 */
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.Net;
using Amazon;
using Amazon.CognitoIdentity.Model;
using Amazon.Runtime;
using Amazon.S3;
using Amazon.S3.Model;
using Google.Protobuf;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.Common.ProcessingCloud.Interfaces;
using RENVETIX.ElsaTia.Common.Services;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.Common.ProcessingCloud.Implementations.Internal;

public class S3StorageProvider : IStorageProvider, ISingletonService
{
  private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();
  private const int WaitDelay = 250;
  private const string TimeToLiveKey = "renvetix-ttl";
  private const string ExpiryDateKey = "renvetix-expiry-date";
  private const string OwnerIdKey = "renvetix-owner-id";
  /// <summary>
  /// Rebuilt on each Cognito renewal; stays null on that path until the first renewal succeeds.
  /// </summary>
  private AmazonS3Client? validS3Client;
  private readonly string BucketName;
  private readonly IAuthorizedBackend? authorizedBackend;
  /// <summary>
  /// MaxValue turns off renewal for environment credentials; MinValue forces a renewal on the first
  /// client request.
  /// </summary>
  private DateTime credentialRenewalDateTime;

  /// <summary>
  /// Null on the environment-credentials path, because the backend field is only assigned on the
  /// Cognito path, so no owner tag is written then.
  /// </summary>
  private string? OwnerId => authorizedBackend?.DisplayId;

  /// <summary>
  /// Sends the AWS SDK's process-wide logging, with responses and JSON metrics, to the console, but
  /// only if trace logging is on when the type initialises.
  /// </summary>
  static S3StorageProvider()
  {
    if (Log.IsTraceEnabled)
    {
      AWSConfigs.LoggingConfig.LogTo = LoggingOptions.Console;
      AWSConfigs.LoggingConfig.LogResponses = ResponseLoggingOption.Always;
      AWSConfigs.LoggingConfig.LogMetrics = true;
      AWSConfigs.LoggingConfig.LogMetricsFormat = LogMetricsFormatOption.JSON;
    }
  }

  /// <summary>
  /// EU buckets map to EUCentral1 and US buckets to USEast1; any other region throws
  /// ArgumentException. Requests time out after five seconds.
  /// </summary>
  private static AmazonS3Config ConfigForBucketName(string bucketName)
  {
    return new AmazonS3Config
    {
      RegionEndpoint = ProcessingRegionExtensions.ProcessingRegionForBucketName(bucketName) switch
      {
        ProcessingRegion.EuropeanUnion => RegionEndpoint.EUCentral1,
        ProcessingRegion.UnitedStates => RegionEndpoint.USEast1,
        _ => throw new ArgumentException("Invalid region."),
      },
      LogMetrics = true,
      Timeout = TimeSpan.FromSeconds(5),
    };
  }

  /// <summary>
  /// Picks credentials in this order: environment keys when RENVETIX_PREFER_AWS_CREDENTIALS is "1"
  /// and both key variables are set, then Cognito through the backend, else it throws. A backend
  /// passed together with preferred environment keys is ignored.
  /// </summary>
  public S3StorageProvider(string bucketName, IAuthorizedBackend? authorizedBackend = null)
  {
    if ((Environment.GetEnvironmentVariable("RENVETIX_PREFER_AWS_CREDENTIALS") == "1")  
        && (Environment.GetEnvironmentVariable("AWS_ACCESS_KEY_ID") != null)
        && (Environment.GetEnvironmentVariable("AWS_SECRET_ACCESS_KEY") != null))
    {
      if (Log.IsTraceEnabled)
      {
        Log.Trace("AWS credentials are set in environment variables");
      }
      validS3Client = new AmazonS3Client(ConfigForBucketName(bucketName));
      credentialRenewalDateTime = DateTime.MaxValue;
    }
    else if (authorizedBackend is not null)
    {
      if (Log.IsTraceEnabled)
      {
        Log.Trace("Cognito will be used for AWS access to S3");
      }
      this.authorizedBackend = authorizedBackend;
      credentialRenewalDateTime = DateTime.MinValue;
    }
    else
    {
      throw new InvalidOperationException("No AWS credentials available");
    }
    if (Log.IsDebugEnabled)
    {
      Log.Debug("Instantiating S3StorageProvider for bucket {BucketName}", bucketName);
    }
    BucketName = bucketName;
    ConnectionEndpoint = bucketName;
    if (Log.IsTraceEnabled)
    {
      // Started without awaiting, and only under trace logging; the check itself only logs a
      // warning.
      Task.Run(async () => await IntegrityCheckAsync());
    }
  }

  /// <summary>
  /// Returns the cached client until the renewal time. After that it fetches an identity token,
  /// exchanges it for Cognito credentials and builds a new client. Renewal is set one minute before
  /// expiry, so credentials expiring at 12:00 UTC are renewed from 11:59. If the token or
  /// credentials come back null, the old client (null before any success) is returned and the
  /// renewal time is unchanged, so the next call retries.
  /// </summary>
  private async Task<AmazonS3Client?> GetS3ClientAsync(CancellationToken cancellationToken = default)
  {
    if (authorizedBackend is null || DateTime.UtcNow < credentialRenewalDateTime)
    {
      return validS3Client;
    }
    var authToken = await authorizedBackend.FetchIdentityTokenAsync(cancellationToken);
    Credentials? credentials = null;
    if (authToken is not null)
    {
      credentials =
        await authToken.GetCognitoCredentialsAsync(authorizedBackend.BackendStage, cancellationToken);
    }

    if (credentials is not null)
    {
      var expirationDateTime = credentials.Expiration.ToUniversalTime();
      credentialRenewalDateTime = expirationDateTime - TimeSpan.FromMinutes(1);
      if (Log.IsDebugEnabled)
      {
        Log.Debug("Credentials are valid until {DueTime:u}, will renew at {RenewalTime}",
          expirationDateTime, credentialRenewalDateTime);
      }

      validS3Client = new AmazonS3Client(credentials.AccessKeyId, credentials.SecretKey,
        credentials.SessionToken, ConfigForBucketName(BucketName));
    }

    return validS3Client;
  }

  private async Task IntegrityCheckAsync(CancellationToken cancellationToken = default)
  {
    Log.Warn("Integrity check skipped.");
    await Task.CompletedTask;

  }

  public string ConnectionEndpoint { get; }

  /// <summary>
  /// Tags carry the time to live in seconds (two hours gives "7200"), the expiry as a universal
  /// sortable UTC date, the owner id when known, then each metadata entry. Errors from the tagging
  /// call are logged, not rethrown, so the object stays stored without these tags.
  /// </summary>
  private async Task SetTimeToLive(string storageKey, TimeSpan timeToLive,
    Dictionary<string, string>? metadata = null, CancellationToken cancellationToken = default)
  {
    // An already cancelled token gives no client and so an InvalidOperationException, not a
    // cancellation exception; the other methods that check the token behave the same way.
    var client = cancellationToken.IsCancellationRequested ? null : await GetS3ClientAsync(cancellationToken);
    if (client is null)
    {
      throw new InvalidOperationException("Failed to get S3 client");
    }
    try
    {
      var expiryDate = DateTime.UtcNow + timeToLive;
      var putObjectTaggingRequest = new PutObjectTaggingRequest
      {
        BucketName = BucketName,
        Key = storageKey,
        Tagging = new Tagging
        {
          TagSet = new List<Tag>()
          {
            new()
            {
              Key = TimeToLiveKey,
              Value = timeToLive.TotalSeconds.ToString(CultureInfo.InvariantCulture),
            },
            new()
            {
              Key = ExpiryDateKey,
              Value = expiryDate.ToString("u"),
            },
          },
        },
      };
      var ownerId = OwnerId;
      if (ownerId is not null)
      {
        putObjectTaggingRequest.Tagging.TagSet.Add(new Tag { Key = OwnerIdKey, Value = ownerId });
      }

      if (metadata is not null)
      {
        foreach (var (key, value) in metadata)
        {
          putObjectTaggingRequest.Tagging.TagSet.Add(new Tag { Key = key, Value = value });
        }
      }

      // PutObjectTagging replaces the object's whole tag set; it does not merge with tags already
      // there.
      await client.PutObjectTaggingAsync(putObjectTaggingRequest, cancellationToken);
      if (Log.IsTraceEnabled)
      {
        Log.Trace("Set TTL to {TimeToLive} for s3://{BucketName}/{StorageKey}", timeToLive,
          BucketName, storageKey);
      }
    }
    catch (Exception ex)
    {
      Log.Error(ex, "Failed to set TTL to s3://" + BucketName + "/" + storageKey);
    }
  }

  /// <summary>
  /// Returns all tags, including the renvetix-prefixed ones. S3 errors, such as a missing key,
  /// reach the caller.
  /// </summary>
  public async Task<Dictionary<string, string>?> GetMetadataAsync(string storageKey,
    CancellationToken cancellationToken = default)
  {
    var client = await GetS3ClientAsync(cancellationToken);
    var getObjectTaggingResponse = await client!.GetObjectTaggingAsync(new GetObjectTaggingRequest
    {
      BucketName = BucketName,
      Key = storageKey,
    }, cancellationToken);

    return getObjectTaggingResponse.Tagging.ToDictionary(tag => tag.Key,
      tag => tag.Value);
  }

  /// <summary>
  /// Shared result for a missing or unreadable time-to-live tag: zero duration and no metadata.
  /// </summary>
  private static readonly Tuple<TimeSpan, Dictionary<string, string>?> EmptyTimeToLive = new(TimeSpan.Zero, null);

  /// <summary>
  /// If the time-to-live tag is missing or not a number, the zero result is returned and the other
  /// tags are dropped as well.
  /// </summary>
  private async Task<Tuple<TimeSpan, Dictionary<string, string>?>> GetTimeToLive(string storageKey,
    CancellationToken cancellationToken = default)
  {
    var metadata = await GetMetadataAsync(storageKey, cancellationToken);
    if (metadata is null)
    {
      return EmptyTimeToLive;
    }

    // TimeSpan.TryParse reads the "c" format (e.g. "02:00:00"), not a bare seconds count like
    // "7200".
    // The tag holds the time to live in seconds, as SetTimeToLive writes it.
    if (metadata.TryGetValue(TimeToLiveKey,out var value) && double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
    {
      return new Tuple<TimeSpan, Dictionary<string, string>?>(TimeSpan.FromSeconds(seconds), metadata );
    }
    return EmptyTimeToLive;
  }


  /// <summary>
  /// Throws if packing yields null. The object is tagged only when S3 answers HTTP 200. Unlike the
  /// stream overload, upload errors reach the caller.
  /// </summary>
  public async Task SaveAsync(string storageKey, TimeSpan timeToLive, MessageWrapper messageWrapper,
    Dictionary<string, string>? metadata = null, CancellationToken cancellationToken = default)
  {
    var client = await GetS3ClientAsync(cancellationToken);
    using var memoryStream = new MemoryStream(await messageWrapper.PackAsync(cancellationToken) ?? throw new InvalidOperationException("Could not pack message"));
    var putObjectRequest = new PutObjectRequest
    {
      BucketName = BucketName,
      Key = storageKey,
      InputStream = memoryStream,
    };
    var putObjectResponse = await client!.PutObjectAsync(putObjectRequest, cancellationToken);
    if (putObjectResponse.HttpStatusCode == HttpStatusCode.OK)
    {
      await SetTimeToLive(storageKey, timeToLive, metadata, cancellationToken);
    }
  }

  /// <summary>
  /// Reads the tags first, then buffers the whole object in memory and unpacks it with the parser.
  /// The stored time to live is not checked here. If the message is missing or is not a TMessage,
  /// the tuple holds the type's default. The metadata is null when the time-to-live tag was
  /// missing.
  /// </summary>
  public async Task<Tuple<TMessage, DataSource, Dictionary<string, string>?>?> LoadAsync<TMessage>(string storageKey,
    MessageParser<TMessage> parser, CancellationToken cancellationToken = default) where TMessage : IMessage<TMessage>
  {
    var client = await GetS3ClientAsync(cancellationToken);
    var metadata = (await GetTimeToLive(storageKey, cancellationToken)).Item2;
    var getObjectRequest = new GetObjectRequest
    {
      BucketName = BucketName,
      Key = storageKey,
    };
    using var getObjectResponse = await client!.GetObjectAsync(getObjectRequest, cancellationToken);
    await using var responseStream = getObjectResponse.ResponseStream;
    await using var memoryStream = new MemoryStream();
    await responseStream.CopyToAsync(memoryStream, cancellationToken);
    memoryStream.Position = 0;
    var messageWrapper = await MessageWrapper.UnpackAsync(memoryStream.ToArray(), parser, null, cancellationToken);
    var downloadedMessage = messageWrapper?.Message is TMessage message ? message : default;
    var result = new Tuple<TMessage, DataSource, Dictionary<string, string>?>(
      downloadedMessage!,
      DataSource.RemoteCache, metadata);
    return result;
  }

  /// <summary>
  /// Any upload or tagging failure inside the try is logged and swallowed, so the caller is not
  /// told that the save failed.
  /// </summary>
  public async Task SaveAsync(string storageKey, TimeSpan timeToLive, Stream inputStream,
    Dictionary<string, string>? metadata = null, CancellationToken cancellationToken = default)
  {
    var client = cancellationToken.IsCancellationRequested ? null : await GetS3ClientAsync(cancellationToken);
    if (client is null)
    {
      throw new InvalidOperationException("Failed to get S3 client");
    }
    
    try
    {
      var putObjectRequest = new PutObjectRequest
      {
        BucketName = BucketName,
        Key = storageKey,
        InputStream = inputStream,
      };
      if (Log.IsDebugEnabled)
      {
        Log.Debug($"Saving 's3://{BucketName}/{storageKey}'");
      }
      await client.PutObjectAsync(putObjectRequest, cancellationToken);
      await SetTimeToLive(storageKey, timeToLive, metadata, cancellationToken);
    }
    catch (Exception ex)
    {
      Log.Error(ex, "Failed to save s3://" + BucketName + "/" + storageKey);
    }
  }

  /// <summary>
  /// Returns null when the stored time to live is under ten minutes, which includes objects with no
  /// readable tag: "300" gives null, "3600" gives the stream. The check uses the full duration set
  /// at save time, not the time left.
  /// </summary>
  public async Task<Tuple<Stream, Dictionary<string, string>?>?> LoadAsync(string storageKey,
    CancellationToken cancellationToken = default)
  {
    var client = await GetS3ClientAsync(cancellationToken);
    var timeToLiveTuple = await GetTimeToLive(storageKey, cancellationToken);
    if (timeToLiveTuple.Item1 < TimeSpan.FromMinutes(10))
    {
      return null;
    }
    var getObjectRequest = new GetObjectRequest
    {
      BucketName = BucketName,
      Key = storageKey,
    };
    if (Log.IsDebugEnabled)
    {
      Log.Debug("Getting S3 object s3://{BucketName}/{StorageKey}", BucketName, storageKey);
    }
    var getObjectResponse = await client!.GetObjectAsync(getObjectRequest, cancellationToken);

    // The response stream is returned unread and the response is not disposed here, so the caller
    // owns the stream.
    return new Tuple<Stream, Dictionary<string, string>?> (
      getObjectResponse.ResponseStream,
      timeToLiveTuple.Item2);
  }

  public async Task DeleteAsync(string storageKey, CancellationToken cancellationToken = default)
  {
    var client = cancellationToken.IsCancellationRequested ? null : await GetS3ClientAsync(cancellationToken);
    if (client is null)
    {
      throw new InvalidOperationException("Failed to get S3 client");
    }
    var deleteObjectRequest = new DeleteObjectRequest
    {
      BucketName = BucketName,
      Key = storageKey,
    };
    if (Log.IsDebugEnabled)
    {
      Log.Debug($"Deleting S3 object 's3://{BucketName}/{storageKey}'");
    }
    var deleteObjectResponse = await client.DeleteObjectAsync(deleteObjectRequest, cancellationToken);
  }

  /// <summary>
  /// Makes a single ListObjectsV2 request, so only its first page of keys is returned. A size that
  /// is not known becomes 0, and LastModified (or the default date) fills both date fields. Errors
  /// are logged and give an empty result.
  /// </summary>
  public async Task<IEnumerable<StorageItemMetadata>> ListAsync(string storageKeyPrefix, CancellationToken cancellationToken = default)
  {
    var client = cancellationToken.IsCancellationRequested ? null : await GetS3ClientAsync(cancellationToken);
    if (client is null)
    {
      throw new InvalidOperationException("Failed to get S3 client");
    }
    try
    {
      var listObjectsV2Request = new ListObjectsV2Request
      {
        BucketName = BucketName,
        Prefix = storageKeyPrefix,
      };
      var listObjectsV2Response = await client.ListObjectsV2Async(listObjectsV2Request, cancellationToken);
      return listObjectsV2Response?.S3Objects.Select(s3Object =>
        new StorageItemMetadata(new Uri("s3://" + BucketName + "/" + s3Object.Key),
          s3Object.Size ?? 0, s3Object.LastModified ?? default, s3Object.LastModified ?? default)) ?? Enumerable.Empty<StorageItemMetadata>();
    }
    catch (Exception ex)
    {
      Log.Error(ex, "Failed to list s3://" + BucketName + "/");
      return Enumerable.Empty<StorageItemMetadata>();
    }
  }
}
