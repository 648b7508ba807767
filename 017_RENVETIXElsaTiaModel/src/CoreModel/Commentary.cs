/*
 * Gives a commentary object its class definition, its property storage and two relationship sets:
 * the comments it holds and the entities that own it. InitializeCollectionProperties builds both
 * sets against the relation definitions reached through Definition, so the current model
 * definition must already exist. The deleted-integrity check and OwningEntity read the
 * owning-entity set, and LastComment picks from the comment set.
 */
using static RENVETIX.ElsaTia.CoreFramework.PropertyObject;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.Visiting;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.CoreModel
{
	[InternalDoNotObfuscate]
	public partial class Commentary : ProjectLibraryObject
	{
		public CommentaryDefinition Definition
		{
			get { return (CommentaryDefinition)DefinitionOverride; }
		}

		/// <summary>
		/// Resolved from AtlasModelDefinition.Current on each access instead of being stored per
		/// instance; Definition only casts this result.
		/// </summary>
		private protected override ClassDefinition DefinitionOverride { get { return AtlasModelDefinition.Current.Commentary; } }

		protected override RENVETIX.ElsaTia.CoreFramework.PropertyObject.Properties CreatePropertyStorage() { return new Properties(); }

		#region Collections

		[NotMapped]
		public Internals.ProjectLibraryObjectRelationshipSet<Comment, Commentary> Comments { get; private set; }

		[NotMapped]
		private Internals.ProjectLibraryObjectRelationshipSet<Entity, Commentary> OwningEntities { get; set; }

		#endregion

		protected override void InitializeCollectionProperties()
		{
			base.InitializeCollectionProperties();
			// Each set is tied to this instance and to the matching relation definition created by
			// CommentaryDefinition.
			Comments       = new Internals.ProjectLibraryObjectRelationshipSet<Comment, Commentary>(this, Definition.Comments);
			OwningEntities = new Internals.ProjectLibraryObjectRelationshipSet<Entity, Commentary>(this, Definition.OwningEntities);
		}

		internal override void CheckModelDeletedIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
		{
			base.CheckModelDeletedIntegrity(context, primaryRelationReachable);
			context.CheckReferenceToDeletedObject(this, primaryRelationReachable, OwningEntities, nameof(OwningEntities));
		}

		/// <summary>
		/// Null when no entity owns this commentary; if several do, the first in the set's order
		/// wins.
		/// </summary>
		public Entity OwningEntity => OwningEntities.FirstOrDefault();

		public Comment LastComment
		{
			get
			{
				if (Comments.Count == 0)
				{ return null; }
				// Sorts ascending and takes the last, so the newest timestamp wins; OrderBy is
				// stable, so with equal timestamps the comment later in the set wins.
				return Comments.OrderBy(e => e.CreationOrModificationTimestamp).LastOrDefault();
			}
		}
	}
}
