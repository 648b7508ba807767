/*
 * Wraps a user mention entity, exposes its screen name and name, and rebuilds its tweet text as @
 * plus the screen name.
 */
using RENVETIX.ElsaTia.Common;
using Tweetinvi.Models.Entities;

namespace RENVETIX.ElsaTia.ApplicationModules.TwitterImporter
{
  public class RENVETIXTwitterUserMentionEntity : RENVETIXTwitterEntity
  {
    private IUserMentionEntity UserMentionEntity;

    public string ScreenName => UserMentionEntity?.ScreenName;
    public string Name => UserMentionEntity?.Name;
    public override string TweetFullText => UserMentionEntity == null ? null : "@".NlsNeutral() + UserMentionEntity.ScreenName;

    public RENVETIXTwitterUserMentionEntity(IUserMentionEntity entity) : base(entity.Indices[0], entity.Indices[1])
    {
      UserMentionEntity = entity;
    }

    internal override bool Accept(ITweetVisitor visitor) => visitor.AppendTweetUserMentionEntity(this) || base.Accept(visitor);
  }
}
