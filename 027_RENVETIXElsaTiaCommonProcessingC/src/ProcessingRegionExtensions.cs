/*
 * Maps processing regions to cloud region codes, short configuration codes and storage bucket
 * names, and back from a bucket name to a region. DetermineNearestRegion pings the S3 host of each
 * listed region once, caches the lowest-latency region in a static field and returns it on later
 * calls. The bucket name methods turn a backend stage into a stage word and look up
 * "RENVETIX.ProcessingCloud.BucketName.<region>.<stage>" in application configuration, throwing
 * when no value is configured.
 */
using RENVETIX.ElsaTia.Common.Configuration;
using RENVETIX.ElsaTia.Common.Licensing;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.ProcessingCloud;

public static class ProcessingRegionExtensions
{

    private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();
    /// <summary>
    /// List order matters: it fixes the ping order and decides ties in DetermineNearestRegion.
    /// </summary>
    public static readonly List<ProcessingRegion> ProcessingRegions = 
        [
            ProcessingRegion.EuropeanUnion,
            ProcessingRegion.UnitedStates
        ];
    
    /// <summary>
    /// Once set, later calls to DetermineNearestRegion return this value without pinging again.
    /// </summary>
    private static ProcessingRegion? NearestRegion;
   
    
    public static ProcessingRegion DetermineNearestRegion()
    {
        if (NearestRegion != null) return NearestRegion.Value;
        
        // For the EU, this pings "s3.eu-central-1.amazonaws.com". If a host cannot be resolved,
        // Ping throws, the exception leaves this method, and nothing is cached.
        Dictionary<ProcessingRegion, long> regionsWithLatency = ProcessingRegions.ToDictionary(processingRegion => processingRegion,
            processingRegion => Ping("s3." + processingRegion.AmazonRegionIdentifier() + ".amazonaws.com"));

        // A failed ping counts as long.MaxValue, so a reachable region wins over an unreachable one.
        // On ties MinBy keeps the first entry in list order.
        ProcessingRegion bestProcessingRegion = regionsWithLatency.MinBy(kvp => kvp.Value).Key;
        NearestRegion = bestProcessingRegion;
        Log.Info("🗺\uFE0F  Picked nearest region {Region} out of {RegionsWithLatency}", bestProcessingRegion, regionsWithLatency);
        return bestProcessingRegion;
    }

    /// <summary>
    /// Unlisted enum values throw ArgumentException, so every entry in ProcessingRegions needs a
    /// case here.
    /// </summary>
    private static string AmazonRegionIdentifier(this ProcessingRegion region)
    {
        return region switch
               {
                   ProcessingRegion.EuropeanUnion => "eu-central-1",
                   ProcessingRegion.UnitedStates => "us-east-1",
                   _ => throw new ArgumentException("Invalid region.")
               };
    }
    
    /// <summary>
    /// Short code embedded in the bucket configuration key, e.g. "EU" in
    /// "RENVETIX.ProcessingCloud.BucketName.EU.production".
    /// </summary>
    public static string RegionIdentifier(this ProcessingRegion region)
    {
        // Any region other than the two listed throws ArgumentException, which propagates out of
        // both ProcessingBucketName overloads.
        return region switch
               {
                   ProcessingRegion.EuropeanUnion => "EU",
                   ProcessingRegion.UnitedStates => "US",
                   _ => throw new ArgumentException("Invalid region.")
               };
    }
    
    /// <summary>
    /// An Internal preference names the bucket after the backend's own stage, where Testing maps to
    /// "testing"; SameAsBackend instead maps Testing to "dev" and any stage other than Staging or
    /// Testing to "production". Example: EU, SameAsBackend, Testing backend reads key
    /// "RENVETIX.ProcessingCloud.BucketName.EU.dev".
    /// </summary>
    public static string ProcessingBucketName(this ProcessingRegion processingRegion, IAuthorizedBackend authorizedBackend)
    {
        // With an Internal preference, a backend stage other than Testing, Staging or Live throws
        // ArgumentOutOfRangeException. Otherwise, a preference not listed in the inner switch
        // throws the same exception.
        string backendStageIdentifier = (authorizedBackend.PreferredServerlessCoreStage == BackendStage.Internal ?
                                            authorizedBackend.BackendStage switch
                                            {
                                                BackendStage.Testing => "testing",
                                                BackendStage.Staging => "staging",
                                                BackendStage.Live    => "production",
                                                _                    => throw new ArgumentOutOfRangeException()
                                            } :
                                            authorizedBackend.PreferredServerlessCoreStage switch
                                            {
                                                BackendStage.SameAsBackend => authorizedBackend.BackendStage switch
                                                                              {
                                                                                  BackendStage.Staging => "staging",
                                                                                  BackendStage.Testing => "dev",
                                                                                  _ => "production",
                                                                              },
                                                BackendStage.Dev      => "dev",
                                                BackendStage.Testing  => "testing",
                                                BackendStage.Staging  => "staging",
                                                BackendStage.Live     => "production",
                                                _                     => throw new ArgumentOutOfRangeException()
                                            });

        // For example, a US Staging backend with a Staging preference builds
        // "RENVETIX.ProcessingCloud.BucketName.US.staging"; a missing configuration value raises
        // InvalidOperationException naming that key.
        string backendStageIdentifier1 = "RENVETIX.ProcessingCloud.BucketName." + RegionIdentifier(processingRegion) + "." + backendStageIdentifier;
        return ApplicationConfiguration.GetKey(backendStageIdentifier1) ??
               throw new InvalidOperationException("No bucket name found for " + backendStageIdentifier1);
    }
    
    /// <summary>
    /// Maps the stage directly, with no SameAsBackend or Internal handling, so those values and any
    /// other unlisted stage throw ArgumentOutOfRangeException.
    /// </summary>
    public static string ProcessingBucketName(this ProcessingRegion processingRegion, BackendStage backendStage)
    {
        string backendStageIdentifier = backendStage switch
                                        {
                                            BackendStage.Dev      => "dev",
                                            BackendStage.Testing  => "testing",
                                            BackendStage.Staging  => "staging",
                                            BackendStage.Live     => "production",
                                            _                     => throw new ArgumentOutOfRangeException()
                                        };

        string backendStageIdentifier1 = "RENVETIX.ProcessingCloud.BucketName." + RegionIdentifier(processingRegion) + "." + backendStageIdentifier;
        return ApplicationConfiguration.GetKey(backendStageIdentifier1) ??
               throw new InvalidOperationException("No bucket name found for " + backendStageIdentifier1);
    }
    
    public static ProcessingRegion ProcessingRegionForBucketName(this string bucketName)
    {
        // The match is case-sensitive, and any name without the marker defaults to the EU. For
        // example, "proc-us-data" and "proc-us" map to the US, while "proc-US-data" and "usproc"
        // map to the EU.
        ProcessingRegion processingRegionForBucketName = bucketName.Contains("-us-") || bucketName.EndsWith("-us") ? ProcessingRegion.UnitedStates : ProcessingRegion.EuropeanUnion;
        if (Log.IsDebugEnabled) Log.Debug("Using region {Region} for bucket {BucketName}", processingRegionForBucketName, bucketName);
        return processingRegionForBucketName;
    }

    /// <summary>
    /// Synchronous ICMP ping with the default timeout; host resolution failures throw instead of
    /// returning long.MaxValue.
    /// </summary>
    internal static long Ping(string hostname)
    {
        using var ping = new System.Net.NetworkInformation.Ping();

        System.Net.NetworkInformation.PingReply reply = ping.Send(hostname);
        if (reply.Status != System.Net.NetworkInformation.IPStatus.Success)
        { 
            // The failure is still logged at Fatal level, although execution continues with a
            // latency that loses every comparison against a successful ping.
            Log.Fatal($"Ping failed: {reply.Status}, using long.MaxValue as latency.");
            return long.MaxValue;
        }
        // RoundtripTime is in milliseconds, so this is the value DetermineNearestRegion compares.
        return reply.RoundtripTime;
    }

}
