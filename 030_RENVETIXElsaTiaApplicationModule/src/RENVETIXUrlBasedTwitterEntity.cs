/*
 * Base for entities located by a URL: each subclass supplies AccessUrl, and that URL is reported
 * as the entity's tweet text.
 */
using Tweetinvi.Models.Entities;

namespace RENVETIX.ElsaTia.ApplicationModules.TwitterImporter
{
  public abstract class RENVETIXUrlBasedTwitterEntity : RENVETIXTwitterEntity
  {
    public abstract string AccessUrl { get; }
    public override string TweetFullText => AccessUrl;

    protected RENVETIXUrlBasedTwitterEntity(int startValue, int endValue) : base(startValue, endValue)
    {
    }
  }
}
