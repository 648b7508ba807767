/*
 * Puts an item entity into a group entity as a membership, not as a stored relation link. Source
 * and target are keyed by TItem and TGroup, and the checks reject any given relation type, groups
 * that have a query, and entities whose type is not exactly TItem or TGroup. An item counts as
 * already linked when it is among the group's explicit entries. LinkItems gets or creates both
 * entities and hands the membership change to the subclass's LinkEntities. It then signals
 * neighborship changes on both sides only when that call reports a change.
 */
using System;
using System.Diagnostics;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules
{
	/// <summary>
	/// Base class of a <see cref="LinkRule"/> most often used where you have a one-many relation.
	/// </summary>
	/// <typeparam name="TItem">The type that must be lined into the many end.</typeparam>
	/// <typeparam name="TGroup">
	/// The group type that must be linked into the single end
	/// </typeparam>
	// used for groups and entities
	[DebuggerDisplay( "{DebugDisplayHelper.GetDebugDisplayText ( this ), nq}" )]
	internal abstract class GroupEntityMembershipRule<TItem, TGroup> : LinkRule
		where TItem : Entity
		where TGroup : Entity, IEntityGroup<TItem>
	{
		/// <summary>
		/// Links the item with group.
		/// </summary>
		protected abstract bool LinkEntities( TItem item, TGroup group, Project project, RelationType relationType, User author, User owner, Parameters parameters );

		internal override LinkKindKey[] SourceKindKeys
		{
			get { return new LinkKindKey[] { new TypeBasedLinkKindKey( typeof( TItem ) ) }; }
		}

		internal override LinkKindKey[] TargetKindKeys
		{
			get { return new LinkKindKey[] { new TypeBasedLinkKindKey( typeof( TGroup ) ) }; }
		}

		public override bool IsMembershipRule
		{
			get { return true; }
		}

		public override void CheckRules( IValidationClient client, LinkableItem sourceItem, LinkableItem targetItem, Project project, RelationType relationType, Parameters parameters )
		{
			Contract.RequiresNotNull( client, "client" );
			Contract.RequiresNotNull( sourceItem, "sourceItem" );
			Contract.RequiresNotNull( targetItem, "targetItem" );

			// Membership carries no relation type, so any non-null relation type given here is
			// reported as incompatible with this rule.
			if( relationType != null )
			{
				client.AddValidationError( new IncompatibleRalationTypeError( this, sourceItem, targetItem, relationType, parameters ) );

				base.CheckRules( client, sourceItem, targetItem, project, relationType, parameters );
			}

			base.CheckRules( client, sourceItem, targetItem, project, relationType, parameters );
		}

		internal override void CheckItems( IValidationClient client, LinkableItem sourceItem, LinkableItem targetItem, Project project, RelationType relationType, bool ignoreRelationType, Parameters parameters )
		{
			Contract.RequiresNotNull( sourceItem, "sourceItem" );
			Contract.RequiresNotNull( targetItem, "targetItem" );
			Contract.RequiresNotNull( project, "project" );

			// The as-cast yields null when the target has no existing entity yet, and the query
			// test below then cannot match.
			var targetGroup = targetItem.GetExistingEntity() as TGroup;

			// Because && binds tighter than ||, this reads: (existing group has a query) or
			// (target type is not exactly TGroup) or (source type is not exactly TItem). Unlike
			// LinkEntityLinkRule, subclasses of TGroup are rejected, and the relation type plays
			// no part here.
			if( targetGroup is IEntityGroup group && group.HasQuery || targetItem.GetEntityType() != typeof( TGroup ) || sourceItem.GetEntityType() != typeof( TItem ) )
			{
				client.AddValidationError( new EntitiesNotLinkableError( this, sourceItem, targetItem, parameters ) );
			}
		}

		internal override bool AreItemsAlreadyLinked( LinkableItem sourceItem, LinkableItem targetItem, Project project, RelationType relationType, Parameters parameters )
		{
			Contract.RequiresNotNull( sourceItem, "sourceItem" );
			Contract.RequiresNotNull( targetItem, "targetItem" );
			Contract.RequiresNotNull( project, "project" );

			// A missing entity casts to null and the helper then answers false, so items whose
			// entities do not exist yet are never already linked.
			return AreItemsAlreadyLinked( (TItem)sourceItem.GetExistingEntity(), (TGroup)targetItem.GetExistingEntity() );
		}

		private bool AreItemsAlreadyLinked( TItem item, TGroup group )
		{
			if( item == null || group == null )
			{
				return false;
			}

			// Only ExplicitEntries is consulted, so membership is decided by that collection
			// alone.
			return group.ExplicitEntries.Contains( item );
		}

		internal override Linking LinkItems( LinkableItem sourceItem, LinkableItem targetItem, Project project, RelationType relationType, User author, User owner, Parameters parameters )
		{
			Contract.RequiresNotNull( sourceItem, "sourceItem" );
			Contract.RequiresNotNull( targetItem, "targetItem" );
			Contract.RequiresNotNull( project, "project" );
			Contract.RequiresNotNull( author, "author" );
			Contract.RequiresNotNull( owner, "owner" );

			// Linking needs real entities, so both sides are fetched or created here, whereas the
			// checks above only look at existing ones.
			var item = (TItem)sourceItem.GetOrCreateEntity();
			var group = (TGroup)targetItem.GetOrCreateEntity();

			var changed = LinkEntities( item, group, project, relationType, author, owner, parameters );

			// When the subclass reports no change, no neighborship event fires on either side.
			if( changed )
			{
				item.TriggerNeighborshipModification();
				group.TriggerNeighborshipModification();
			}

			// A GroupLinking is returned even when nothing changed, and it carries the changed
			// flag for callers.
			return new GroupLinking( this, sourceItem, targetItem, item, group, changed );
		}
	}
}
