/*
 * Wraps a Tweetinvi URL entity; its access URL also serves as the text the entity occupies in the
 * tweet.
 */
using Tweetinvi.Models.Entities;

namespace RENVETIX.ElsaTia.ApplicationModules.TwitterImporter
{
  public class RENVETIXTwitterUrlEntity : RENVETIXUrlBasedTwitterEntity
  {
    private readonly IUrlEntity Entity;

    public override string AccessUrl => Entity.URL;
    public string DisplayedUrl => Entity.DisplayedURL;

    public RENVETIXTwitterUrlEntity(IUrlEntity entity) : base(entity.Indices[0], entity.Indices[1])
    {
      Entity = entity;
    }

    /// <summary>
    /// Falls back to the unspecific visitor method when AppendTweetUrlEntity returns false.
    /// </summary>
    internal override bool Accept(ITweetVisitor visitor) => visitor.AppendTweetUrlEntity(this) || base.Accept(visitor);
  }
}
