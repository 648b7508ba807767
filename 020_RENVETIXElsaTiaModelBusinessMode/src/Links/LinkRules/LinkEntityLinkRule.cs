/*
 * Base for rules that join two entities through a stored Link carrying a relation type. CheckRules
 * validates the relation type against the rule's RelationCategory, falling back to the project
 * default, and rejects linking an item to itself. CheckItems validates entity types and then
 * per-entity constraints through the overridable CheckEntities. LinkItems gets or creates both
 * entities and calls LinkEntities. That call reuses an existing link found in either direction and
 * retypes it if asked, or else creates one through the subclass's CreateLink and records
 * modifications. Neighborship events fire on both entities only when something changed.
 */
using System;
using System.Linq;
using RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.CoreFramework;
using System.Diagnostics;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules
{
	/// <summary>
	/// Base class for link rules that link entities together.
	/// </summary>
	public abstract class LinkEntityLinkRule : LinkRule
	{
		protected LinkEntityLinkRule()
		{
		}
	}

	/// <summary>
	/// Base class for link rules that link entities together.
	/// </summary>
	/// <typeparam name="TSource">
	/// The type of the source entity.
	/// </typeparam>
	/// <typeparam name="TTarget">
	/// The type of the target entity.
	/// </typeparam>
	[DebuggerDisplay( "{DebugDisplayHelper.GetDebugDisplayText ( this ), nq}" )]
	public abstract class LinkEntityLinkRule<TSource, TTarget> : LinkEntityLinkRule
		where TSource : Entity
		where TTarget : Entity
	{
		internal abstract RelationType GetDefaultRelationType( Project project );

		/// <summary>
		/// The pair-aware overload falls back to the project-wide default and ignores source and
		/// target; overrides can choose a type per pair.
		/// </summary>
		internal virtual RelationType GetDefaultRelationType( ProjectSession session, TSource source, TTarget target )
		{
			return GetDefaultRelationType( session.Project );
		}

		/// <summary>
		/// Gets the <see cref="RelationCategory"/> of the relations
		/// which can link the <see cref="Entity"/>s of the rule together.
		/// </summary>
		protected abstract RelationCategory RelationCategory { get; }

		/// <summary>
		/// Creates the actual link for the rule, the one which can be stored and retreived through the <see cref="Session"/>.
		/// </summary>
		protected abstract Link CreateLink( LinkableItem sourceItem, LinkableItem targetItem, TSource sourceEntity, TTarget targetEntity, Project project, RelationType relationType, User author, User owner, Parameters parameters );

		internal override LinkKindKey[] SourceKindKeys
		{
			get { return new LinkKindKey[] { new TypeBasedLinkKindKey( typeof( TSource ) ) }; }
		}

		internal override LinkKindKey[] TargetKindKeys
		{
			get { return new LinkKindKey[] { new TypeBasedLinkKindKey( typeof( TTarget ) ) }; }
		}

		public override void CheckRules( IValidationClient client, LinkableItem sourceItem, LinkableItem targetItem, Project project, RelationType relationType, Parameters parameters )
		{
			Contract.RequiresNotNull( client, "client" );
			Contract.RequiresNotNull( sourceItem, "sourceItem" );
			Contract.RequiresNotNull( targetItem, "targetItem" );
			Contract.RequiresNotNull( project, "project" );

			// Base checks run first; the relation-type and self-link errors below are added after
			// them, so one call can report several errors.
			base.CheckRules( client, sourceItem, targetItem, project, relationType, parameters );

			// Example: with no type given and a null project default,
			// ExplicitRelationTypeNotGivenError is added; with a type whose Category differs from
			// RelationCategory, IncompatibleRalationTypeError is added naming that type.
			var relevantRelationType = relationType ?? GetDefaultRelationType( project );

			if( relevantRelationType == null )
			{
				client.AddValidationError( new ExplicitRelationTypeNotGivenError( this, sourceItem, targetItem, RelationCategory, parameters ) );
			}
			else if( relevantRelationType.Category != RelationCategory )
			{
				client.AddValidationError( new IncompatibleRalationTypeError( this, sourceItem, targetItem, relevantRelationType, parameters ) );
			}

			// check if we are linking an item to itself
			if( IsLinkingToItself( sourceItem, targetItem ) )
			{
				client.AddValidationError( new CannotLinkToItselfError( this, sourceItem, targetItem, parameters ) );
			}
		}

		bool IsLinkingToItself( LinkableItem sourceItem, LinkableItem targetItem )
		{
			// Reference equality of the two items catches a self-link even before any entity
			// exists.
			if( sourceItem == targetItem )
			{
				return true;
			}

			var existingSourceEntity = sourceItem.GetExistingEntity() as TSource;
			var existingTargetEntity = targetItem.GetExistingEntity() as TTarget;

			// When either side has no entity yet, or it is not of the expected type, the as-casts
			// give null and the pair is not treated as a self-link.
			if( existingSourceEntity == null || existingTargetEntity == null )
			{
				return false;
			}

			return existingSourceEntity == existingTargetEntity;
		}


		internal override void CheckItems( IValidationClient client, LinkableItem sourceItem, LinkableItem targetItem, Project project, RelationType relationType, bool ignoreRelationType, Parameters parameters )
		{
			Contract.RequiresNotNull( sourceItem, "sourceItem" );
			Contract.RequiresNotNull( targetItem, "targetItem" );
			Contract.RequiresNotNull( project, "project" );

			var relevantRelationType = relationType ?? GetDefaultRelationType( project );

			// With ignoreRelationType set, the category test is skipped and only the type and
			// entity checks below apply.
			if( ignoreRelationType == false )
			{
				if( relevantRelationType == null || relevantRelationType.Category != RelationCategory )
				{
					client.AddValidationError( new EntitiesNotLinkableError( this, sourceItem, targetItem, parameters ) );
				}
			}

			var existingSourceEntity = sourceItem.GetExistingEntity() as TSource;
			var existingTargetEntity = targetItem.GetExistingEntity() as TTarget;

			// the target is allowed to be a subclass
			if( sourceItem.GetEntityType() != typeof( TSource ) || !( targetItem.GetEntityType() == typeof( TTarget ) || targetItem.GetEntityType().IsSubclassOf( typeof( TTarget ) ) ) )
			{
				client.AddValidationError( new EntitiesNotLinkableError( this, sourceItem, targetItem, parameters ) );
			}
			else
			{
				// CheckEntities runs only when the types fit; the existing entities passed on may
				// still be null for items not created yet.
				CheckEntities( client, sourceItem, targetItem, existingSourceEntity, existingTargetEntity, project, relationType, ignoreRelationType, parameters );
			}
		}

		/// <summary>
		/// Overrides can add pair-specific checks. The base only rejects a smart code paired with a
		/// quotation, and null entities never match that test.
		/// </summary>
		protected virtual void CheckEntities( IValidationClient client, LinkableItem sourceItem, LinkableItem targetItem, TSource existingSourceEntity, TTarget existingTargetEntity, Project project, RelationType relationType, bool ignoreRelationType, Parameters parameters )
		{
			// smart codes cannot be linked to quotations
			if( IsSmartCodeQuotationCombi( existingSourceEntity, existingTargetEntity ) )
			{
				client.AddValidationError( new EntitiesNotLinkableError( this, sourceItem, targetItem, parameters ) );
			}
		}

		bool IsSmartCode( Entity entity )
		{
			var code = entity as Tag;
			return code != null && code.IsSmart;
		}

		bool IsSmartCodeQuotationCombi( TSource sourceEntity, TTarget targetEntity )
		{
			// The test is symmetric, so a smart code on either side combined with a quotation on
			// the other is caught.
			return ( IsSmartCode( sourceEntity ) && targetEntity as Quotation != null )
				|| ( IsSmartCode( targetEntity ) && sourceEntity as Quotation != null );
		}

		internal override bool AreItemsAlreadyLinked( LinkableItem sourceItem, LinkableItem targetItem, Project project, RelationType relationType, Parameters parameters )
		{
			Contract.RequiresNotNull( sourceItem, "sourceItem" );
			Contract.RequiresNotNull( targetItem, "targetItem" );
			Contract.RequiresNotNull( project, "project" );

			// A missing entity on either side casts to null, the lookup returns null, and the
			// items count as not linked.
			return ( GetExistingLink( (TSource)sourceItem.GetExistingEntity(), (TTarget)targetItem.GetExistingEntity(), parameters ) != null );
		}

		/// <summary>
		/// Gets the existing link or returns null if there is none.
		/// </summary>
		protected virtual Link GetExistingLink( TSource sourceEntity, TTarget targetEntity, Parameters parameters )
		{
			// The null predicate accepts every link between the pair; overrides can pass a
			// predicate to the worker to narrow the match.
			return GetExistingLinkWorker( sourceEntity, targetEntity, null );
		}

		protected Link GetExistingLinkWorker( TSource sourceEntity, TTarget targetEntity, Predicate<Link> predicate )
		{
			if( sourceEntity == null || targetEntity == null )
			{
				return null;
			}

			predicate = predicate ?? ( na =>
			{
				return true;
			} );

			// Outgoing links are searched first, then incoming ones. A link from target to source
			// therefore also counts as existing: if B→A exists, linking A to B finds and reuses
			// it.
			var outgoingLink = sourceEntity.OutgoingLinks.FirstOrDefault( link => ( link.Target == targetEntity && predicate( link ) ) );

			if( outgoingLink != null )
			{
				return outgoingLink;
			}

			var incomingLink = sourceEntity.IncomingLinks.FirstOrDefault( link => ( link.Source == targetEntity && predicate( link ) ) );
			return incomingLink;
		}

		internal override Linking LinkItems( LinkableItem sourceItem, LinkableItem targetItem, Project project, RelationType relationType, User author, User owner, Parameters parameters )
		{
			Contract.RequiresNotNull( sourceItem, "sourceItem" );
			Contract.RequiresNotNull( targetItem, "targetItem" );
			Contract.RequiresNotNull( project, "project" );
			Contract.RequiresNotNull( author, "author" );
			Contract.RequiresNotNull( owner, "owner" );

			var sourceEntity = (TSource)sourceItem.GetOrCreateEntity();
			var targetEntity = (TTarget)targetItem.GetOrCreateEntity();

			var ( link, changed ) = LinkEntities( sourceItem, targetItem, sourceEntity, targetEntity, project, relationType, author, owner, parameters );

			if( changed )
			{
				sourceEntity.TriggerNeighborshipModification();
				targetEntity.TriggerNeighborshipModification();
			}

			// A null link means LinkEntities refused the pair, so no Linking is returned; changed
			// is false in that case.
			if( link == null )
			{
				return null;
			}

			return new LinkLinking( this, sourceItem, targetItem, sourceEntity, targetEntity, changed, link );
		}

		protected ( Link link, bool changed ) LinkEntities( LinkableItem sourceItem, LinkableItem targetItem, TSource sourceEntity, TTarget targetEntity, Project project, RelationType relationType, User author, User owner, Parameters parameters )
		{
			// This repeats the CheckEntities rejection so that linking without prior validation
			// still creates nothing.
			if( IsSmartCodeQuotationCombi( sourceEntity, targetEntity ) )
			{
				return ( null, false );
			}

			// link existing
			var existingLink = GetExistingLink( sourceEntity, targetEntity, parameters );

			if( existingLink != null )
			{
				// A null relation type keeps whatever type the existing link has, and re-linking
				// with the same type is reported as unchanged.
				if( relationType == null || existingLink.RelationType == relationType )
				{
					return ( existingLink, false );
				}

				// relation type has to be changed
				existingLink.RelationType = relationType;

				// Retyping records the author's modification and counts as a change, but it
				// records no coding or project modifications, unlike a new link.
				existingLink.RecordModification( author );

				return ( existingLink, true );
			}

			// fall back to the default relation type if none is given

			var effectiveRelationType = relationType ?? GetDefaultRelationType( project );

			// A new link takes the given relation type or the project default, which may itself be
			// null; CheckRules reports that case.
			var newLink = CreateLink( sourceItem, targetItem, sourceEntity, targetEntity, project, effectiveRelationType, author, owner, parameters );

			// Only a newly created link records coding modifications on both entities and the
			// project's quotation density, memo frequency and tag frequency modifications.
			sourceEntity.RecordCodingModification();
			targetEntity.RecordCodingModification();

			project.RecordQuotationDensityModification();
			project.RecordMemoFrequencyModification();
			project.RecordTagFrequencyModification();

			return ( newLink, true );
		}
	}
}
