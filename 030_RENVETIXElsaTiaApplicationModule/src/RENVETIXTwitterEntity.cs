using System;
using RENVETIX.ElsaTia.Common;
using Tweetinvi.Models.Entities;
using Range = RENVETIX.ElsaTia.Common.Range;

namespace RENVETIX.ElsaTia.ApplicationModules.TwitterImporter
{
  /// <summary>
  /// Wrapping one type of entity (Tweetinvi.Models.Entities.IMediaEntity or Tweetinvi.Models.Entities.IHashtagEntity) of a tweet.
  /// </summary>
  public abstract class RENVETIXTwitterEntity
  {
    public int StartIndex { get; }
    public int EndIndex { get; }

    public int UnicodeStartIndex { get; internal set; }
    public int UnicodeEndIndex { get; internal set; }

    public virtual string TweetFullText { get; protected set; }

    public RENVETIXTwitterEntity(int startValue, int endValue)
    {
      // Min and max make the order of the two indices irrelevant; for (20, 12) this gives 12 to
      // 20.
      StartIndex = Math.Min(startValue, endValue);
      EndIndex = Math.Max(startValue, endValue);
    }

    /// <summary>
    /// Based on unicode indices analysis, tests whether this entity is contained in the tweet full text as given through the range.
    /// </summary>
    public bool IsContainedIn(Range tweetFullTextRange)
    {
      // The unicode end index is exclusive, hence the -1; the range end is inclusive. Entity 5 to
      // 10 fits range 0 to 9.
      var liesIn = UnicodeStartIndex >= tweetFullTextRange.Start && !(UnicodeEndIndex - 1 > tweetFullTextRange.End);
      if (!liesIn)
      {
        // The result of this call is discarded; only liesIn is returned.
        StartsWithin(tweetFullTextRange);
      }

      return liesIn;
    }

    /// <summary>
    /// Based on unicode indices analysis, tests whether this entity starts within the tweet full text as given through the range.
    /// </summary>
    public bool StartsWithin(Range tweetFullTextRange) => UnicodeStartIndex >= tweetFullTextRange.Start && !(UnicodeStartIndex > tweetFullTextRange.End);

    public bool StartsAtStartOf(Range tweetFullTextRange) => tweetFullTextRange.Start == UnicodeStartIndex;

    /// <summary>
    /// Converts the exclusive end to an inclusive range: start 5, end 10 gives 5 to 9.
    /// </summary>
    public Range GetRange() => UnicodeStartIndex.RangeTo(UnicodeEndIndex - 1);

    ///<summary>
    /// builds a new range denoting the area before this entity (not incl. this entity), setting
    /// the current range to the area following this entity (incl. this entity)
    ///</summary>
    public Range GetRangeBefore(ref Range tweetFullTextRange)
    {
      var result = tweetFullTextRange.Start.RangeTo(UnicodeStartIndex - 1);
      tweetFullTextRange = UnicodeStartIndex.RangeTo(tweetFullTextRange.End);
      return result;
    }

    /// <summary>
    /// The exclusive end is the first position after the entity: end 10 gives 10 to the range end.
    /// </summary>
    public Range GetRangeAfter(Range tweetFullTextRange) => UnicodeEndIndex.RangeTo(tweetFullTextRange.End);

    public bool HasSameStartAs(RENVETIXTwitterEntity otherEntity)
    {
      // Compares the raw Twitter start indices, not the unicode ones.
      return otherEntity != null && otherEntity.StartIndex == StartIndex;
    }

    public static RENVETIXTwitterEntity For(Tweetinvi.Models.Entities.IMediaEntity mediaEntity)
    {
      if (mediaEntity == null) return null;
      // Unknown media types fall back to the generic media wrapper.
      switch (mediaEntity.MediaType)
      {
        case "photo":
          return new RENVETIXTwitterPhotoEntity(mediaEntity);
        case "video":
          return new RENVETIXTwitterVideoEntity(mediaEntity);
        case "animated_gif":
          return new RENVETIXTwitterAnimatedGifEntity(mediaEntity);
        default:
          return new RENVETIXTwitterMediaEntity(mediaEntity);
      }
    }

    public static RENVETIXTwitterEntity For(IUrlEntity urlEntity)
    {
      if (urlEntity == null) return null;
      return new RENVETIXTwitterUrlEntity(urlEntity);
    }

    public static RENVETIXTwitterEntity For(IHashtagEntity hashtagEntity)
    {
      if (hashtagEntity == null) return null;
      return new RENVETIXTwitterHashtagEntity(hashtagEntity);
    }

    public static RENVETIXTwitterEntity For(Tweetinvi.Models.Entities.IUserMentionEntity userMentionEntity)
    {
      if (userMentionEntity == null) return null;
      return new RENVETIXTwitterUserMentionEntity(userMentionEntity);
    }

    /// <summary>
    /// Each override tries its specific visitor method first and falls back down the chain to this
    /// unspecific one when that returns false.
    /// </summary>
    internal virtual bool Accept(ITweetVisitor visitor) => visitor.AppendUnspecificTwitterEntity(this);
  }
}
