/*
 * Builds display cards for stored processing items by parsing the storage key into client, action
 * and short id. Each card also yields a sort key that groups cards by swim lane and then by
 * last-modified time, and an elapsed-time string.
 */
using RENVETIX.ElsaTia.Common.ProcessingCloud.Implementations;
using SwimLane = RENVETIX.ElsaTia.Common.EmbeddedWebServer.ViewModels.SwimLane;
using System;

namespace RENVETIX.ElsaTia.Common.EmbeddedWebServer.ViewModels;

public readonly record struct ProcessingCardViewModel(SwimLane SwimLane, string Client, string Action, string ShortId, DateTime Created, DateTime LastModified, long Size, string ProcessingIdentifier, StorageItemMetadata? StorageItemMetadata = null)
{
    public static ProcessingCardViewModel FromStorageItemMetadata(SwimLane swimLane, StorageItemMetadata storageItemMetadata)
    {
        try
        {
            var key         = storageItemMetadata.StorageKey;
            // Worked example: for key "a-b-cli-act_123456xyz", split[0] is "a-b-cli-act" (length
            // 11), so strip is 12.
            var    split    = key.Split('_');
            var    action   = split[0];
            var stripped   = key;
            var    strip    = action.Length + 1;
            // The short id is the six characters right after the first underscore; in the example
            // key[12..18] is "123456". A key shorter than action length plus 7 throws, and that
            // exception is wrapped below.
            var    shortId  = stripped[strip..(action.Length + 7)];
            var    actionParts = action.Split("-");
            // The action part needs at least two hyphen-separated pieces; the last two give client
            // "cli" and action "act".
            var    client   = actionParts[^2];
            var    actionId = actionParts[^1];
            return new ProcessingCardViewModel
                (swimLane
               , client
               , actionId
               , shortId
               , storageItemMetadata.Created
               , storageItemMetadata.LastModified
               , storageItemMetadata.Size
               , key
               , storageItemMetadata
                );
        }
        catch (Exception e)
        {
            // Rethrows with the original exception as InnerException, so the cause and its stack
            // trace are kept.
            throw new Exception($"Failed to create ProcessingCardViewModel from StorageItemMetadata: {e.Message}", e);
        }
    }

    /// <summary>
    /// Higher numbers are for earlier stages. Any SwimLane value outside these three throws, which
    /// also makes SortOrder throw.
    /// </summary>
    private int SwimLanePriority =>
        this.SwimLane switch
        {
            SwimLane.NewRequest => 2
          , SwimLane.Processing => 1
          , SwimLane.Complete   => 0,
            _                   => throw new ArgumentOutOfRangeException()
        };

    /// <summary>
    /// The priority is a single digit and the timestamp has a fixed width, so comparing these
    /// strings orders cards by lane and then by time, for example "1:" followed by fourteen digits.
    /// </summary>
    public string SortOrder => $"{this.SwimLanePriority}:{this.LastModified:yyyyMMddHHmmss}";

    public string ProcessingTime
    {
        get
        {
            var duration = this.LastModified - this.Created;
            var ms       = (int)duration.TotalMilliseconds % 1000;
            // Only the Hours component is shown, so whole days are dropped: 1 day, 2 h, 3 min and
            // 4.567 s formats as "02:03:04.567".
            return $"{duration.Hours:00}:{duration.Minutes:00}:{duration.Seconds:00}.{ms:000}";
        }
    }
}
