/*
 * Wraps Tweetinvi media entities; RENVETIXTwitterEntity.For picks the photo, video or animated GIF
 * subclass by media type and this base class for any other type.
 */
using System.Collections.Generic;
using Tweetinvi.Models.Entities;
using Tweetinvi.Models.Entities.ExtendedEntities;

namespace RENVETIX.ElsaTia.ApplicationModules.TwitterImporter
{
  public class RENVETIXTwitterMediaEntity : RENVETIXUrlBasedTwitterEntity
  {
    protected readonly IMediaEntity MediaEntity;
    /// <summary>
    /// Also serves as TweetFullText through the URL-based base class.
    /// </summary>
    public override string AccessUrl => MediaEntity.URL;
    public string DisplayedUrl => MediaEntity.DisplayURL;
    public string MediaUrl => MediaEntity.MediaURL;
    public Dictionary<string, IMediaEntitySize> Sizes => MediaEntity.Sizes;

    /// <summary>
    /// Indices 0 and 1 give start and end; the base constructor puts them in order.
    /// </summary>
    public RENVETIXTwitterMediaEntity(IMediaEntity entity) : base(entity.Indices[0], entity.Indices[1])
    {
      MediaEntity = entity;
    }

    /// <summary>
    /// Dispatch goes most specific first: when the visitor method returns false, base.Accept tries
    /// the next level up. A photo tries photo, then media, then the unspecific method.
    /// </summary>
    internal override bool Accept(ITweetVisitor visitor) => visitor.AppendTweetMediaEntity(this) || base.Accept(visitor);
  }

  public class RENVETIXTwitterPhotoEntity : RENVETIXTwitterMediaEntity
  {
    public RENVETIXTwitterPhotoEntity(IMediaEntity entity) : base(entity)
    {
    }

    internal override bool Accept(ITweetVisitor visitor) => visitor.AppendTweetPhotoEntity(this) || base.Accept(visitor);
  }

  public class RENVETIXTwitterVideoEntity : RENVETIXTwitterMediaEntity
  {
    private IVideoInformationEntity VideoDetails;

    public RENVETIXTwitterVideoEntity(IMediaEntity entity) : base(entity)
    {
      VideoDetails = entity.VideoDetails;
    }

    internal override bool Accept(ITweetVisitor visitor) => visitor.AppendTweetVideoEntity(this) || base.Accept(visitor);
  }

  public class RENVETIXTwitterAnimatedGifEntity : RENVETIXTwitterMediaEntity
  {
    public RENVETIXTwitterAnimatedGifEntity(IMediaEntity entity) : base(entity)
    {
    }

    internal override bool Accept(ITweetVisitor visitor) => visitor.AppendTweetAnimatedGifEntity(this) || base.Accept(visitor);
  }
}
