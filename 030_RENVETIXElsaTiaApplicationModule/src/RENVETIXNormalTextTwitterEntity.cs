namespace RENVETIX.ElsaTia.ApplicationModules.TwitterImporter
{
  /// <summary>
  /// This is a foil to other members of a family of subtypes (to subsume all components which are not one of those base-typed variants of RENVETIXTwitterEntity that are represented as HTML spans in the TweetString).
  /// </summary>
  public class RENVETIXNormalTextTwitterEntity : RENVETIXTwitterEntity
  {
    /// <summary>
    /// Takes positions directly because plain text has no Twitter entity to read indices from.
    /// </summary>
    public RENVETIXNormalTextTwitterEntity(int startValue, int endValue) : base(startValue, endValue)
    {
    }

    /// <summary>
    /// Same fallback chain as the other entities, ending in the unspecific handler.
    /// </summary>
    internal override bool Accept(ITweetVisitor visitor) => visitor.AppendNormalTextTwitterEntity(this) || base.Accept(visitor);
  }
}
