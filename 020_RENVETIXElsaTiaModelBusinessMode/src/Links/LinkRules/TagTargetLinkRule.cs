using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules {
  /// <summary>
  /// Base class for link rules with Tag as target
  /// </summary>
  /// <typeparam name="TSource">Source type</typeparam>
  public abstract class TagTargetLinkRule<TSource>: LinkEntityLinkRule<TSource, Tag> where TSource:Entity {
    /// <summary>
    /// Protected constructor
    /// </summary>
    protected TagTargetLinkRule() {
    }
  }
}
