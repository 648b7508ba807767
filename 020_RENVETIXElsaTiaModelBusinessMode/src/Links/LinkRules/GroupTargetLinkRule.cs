/*
 * Narrows the group target of an entity link rule to four group kinds: the rule advertises type
 * keys for document, memo, network view and tag groups instead of the single Group key the base
 * class would give.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules
{
	public abstract class GroupTargetLinkRule<TSource> : LinkEntityLinkRule<TSource, Group>
		where TSource : Entity
	{
		internal override LinkKindKey[] TargetKindKeys
		{
			get
			{
				return new LinkKindKey[] {
					new TypeBasedLinkKindKey( typeof( DocumentGroup ) ), 
					new TypeBasedLinkKindKey( typeof( MemoGroup ) ), 
					new TypeBasedLinkKindKey( typeof( NetworkViewGroup ) ),
					new TypeBasedLinkKindKey( typeof( TagGroup ) )
				};
			}
		}
	}
}
