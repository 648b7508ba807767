/*
 * Defines the two one-to-many relation descriptors that the commentary definition registers, one
 * for its comments and one for its owning entities. Each names its inverse many-to-one relation on
 * the related class. Each returns an instance's related objects by handing back that instance's
 * own relationship set after rejecting a null argument.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Definitions;

namespace RENVETIX.ElsaTia.Model.CoreModel
{
	public partial class Commentary
	{
		public partial class Properties : ProjectLibraryObject.Properties
		{
			#region List of one-to-many relations

			public sealed class CommentsRelationDefinition : OneToManyRelationDefinition<Commentary, Comment>
			{
				public CommentaryDefinition Class { get; }

				public CommentDefinition RelatedClass { get; }
				/// <summary>
				/// The inverse side is the Parent relation of the comment definition, so a
				/// comment's parent and this set describe the same link.
				/// </summary>
				public override IManyToOneRelationDefinition<Comment, Commentary> RelatedRelation => RelatedClass.Parent;

				internal CommentsRelationDefinition(CommentaryDefinition @class) : base(@class, nameof(Commentary.Comments), @class.Model.Comment)
				{
					Class        = @class;
					RelatedClass = @class.Model.Comment;
				}

				public override ModelOneToManySet<Comment, Commentary> GetRelatedObjects(Commentary @object)
				{
					Contract.RequiresNotNull(@object, nameof(@object));
					// Hands back the live set held by the commentary, not a copy.
					return @object.Comments;
				}
			}

			public sealed class OwningEntitiesRelationDefinition : OneToManyRelationDefinition<Commentary, Entity>
			{
				public CommentaryDefinition Class { get; }
				public EntityDefinition RelatedClass { get; }
				/// <summary>
				/// The inverse side is the Commentary relation of the entity definition.
				/// </summary>
				public override IManyToOneRelationDefinition<Entity, Commentary> RelatedRelation => RelatedClass.Commentary;

				internal OwningEntitiesRelationDefinition(CommentaryDefinition @class) : base(@class, "OwningEntities", @class.Model.Entity)
				{
					Class        = @class;
					RelatedClass = @class.Model.Entity;
				}

				public override ModelOneToManySet<Entity, Commentary> GetRelatedObjects(Commentary @object)
				{
					Contract.RequiresNotNull(@object, nameof(@object));
					// Reaches the private set from the nested class; it is the same set the
					// commentary itself uses.
					return @object.OwningEntities;
				}
			}

			#endregion
		}
	}
}
