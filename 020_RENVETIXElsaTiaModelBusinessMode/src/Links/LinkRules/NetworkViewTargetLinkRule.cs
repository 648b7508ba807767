/*
 * Abstract base for link rules whose target entity type is NetworkView, with any Entity as the
 * source.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules
{
  internal abstract class NetworkViewTargetLinkRule<TSource> : LinkEntityLinkRule<TSource, NetworkView> where TSource : Entity
  {
    protected NetworkViewTargetLinkRule() { }
  }
}
