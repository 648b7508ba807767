/*
 * Wraps a hashtag entity for the visitor dispatch over tweet entities.
 */
using RENVETIX.ElsaTia.Common;
using Tweetinvi.Models.Entities;

namespace RENVETIX.ElsaTia.ApplicationModules.TwitterImporter
{
  public class RENVETIXTwitterHashtagEntity : RENVETIXTwitterEntity
  {
    public string Text { get; }

    /// <summary>
    /// Rebuilds the text as it appears in the tweet, e.g. Text "news" gives "#news"; null Text
    /// stays null.
    /// </summary>
    public override string TweetFullText => Text == null ? null : "#".NlsNeutral() + Text;

    public RENVETIXTwitterHashtagEntity(IHashtagEntity entity) : base(entity.Indices[0], entity.Indices[1])
    {
      Text = entity.Text;
    }

    internal override bool Accept(ITweetVisitor visitor) => visitor.AppendTweetHashtagEntity(this) || base.Accept(visitor);
  }
}
