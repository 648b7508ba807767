using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.Query
{
	/// <summary>A query term used to traverse the hierarchy of codes and categories defined in a project.
	/// This operator encompasses all sibling terms of a code or category.</summary>
	public class SiblingOperator<T> : ElementsOperator<T>
		where T : ProjectLibraryObject
	{
		/// <summary>Default class constructor.</summary>
		/// <remarks>Cannot be used by runtime. Only used for testing purposes.</remarks>
		public SiblingOperator() : base()
		{
		}

		/// <summary>Default class constructor.</summary>
		internal SiblingOperator(QueryTermMaterializer materializer) : base(materializer)
		{
		}

		public override QueryTermType Type
		{
			get
			{
				return QueryTermType.SiblingOperator;
			}
		}

		protected override IEnumerable<Entity> GetRelatedEntities(Entity entity)
		{
			// Parents are the direct targets of outgoing transitive tag-to-tag links. The extra
			// false argument is passed here and below but not in the up and down operators, so
			// this lookup may differ from theirs.
			var parentEntities = new HashSet<Entity>(entity.OutgoingTargetWhere<Entity>(lnk => lnk.RelationType.Category == RelationCategory.TagTagRelation && lnk.RelationType.IsTransitive, false));

			var siblingEntities = new HashSet<Entity>();

			// The children of every parent are merged into one set, so a tag reached through two
			// parents appears once. The entity itself is never removed and is returned whenever it
			// has a parent; with no parent the result is empty.
			foreach(var parentEntity in parentEntities)
				siblingEntities.UnionWith(parentEntity.IncomingSourceWhere<Entity>(lnk => lnk.RelationType.Category == RelationCategory.TagTagRelation && lnk.RelationType.IsTransitive, false));

			return siblingEntities;
		}
	}

}
