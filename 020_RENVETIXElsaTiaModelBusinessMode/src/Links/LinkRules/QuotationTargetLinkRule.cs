using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules {
  /// <summary>
  /// Base class for link rules with Quotation as target
  /// </summary>
  /// <typeparam name="TSource">Source type</typeparam>
  public abstract class QuotationTargetLinkRule<TSource>: LinkEntityLinkRule<TSource, Quotation> where TSource:Entity {
    /// <summary>
    /// Protected constructor
    /// </summary>
    protected QuotationTargetLinkRule() {
    }
  }
}
