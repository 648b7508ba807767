using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.Model.Query
{
	/// <summary>A query term used to traverse the hierarchy of codes and categories defined in a project.
	/// This operator encompasses only the ancestors of a tag.</summary>
	public class UpOperator<T> : ElementsOperator<T>
		where T : ProjectLibraryObject
	{
		/// <summary>Default class constructor.</summary>
		/// <remarks>Cannot be used by runtime. Only used for testing purposes.</remarks>
		public UpOperator() : base()
		{
		}

		/// <summary>Default class constructor.</summary>
		internal UpOperator(QueryTermMaterializer materializer) : base(materializer)
		{
		}

		public override QueryTermType Type
		{
			get
			{
				return QueryTermType.UpOperator;
			}
		}

		protected override IEnumerable<Entity> GetRelatedEntities(Entity entity)
		{
			// Ancestors are the targets of outgoing transitive tag-to-tag links, the mirror of the
			// down operator, which follows incoming links. Unlike that operator, this one does not
			// check the entity for null first.
			return entity.OutgoingTargetWhere<Entity>(lnk => lnk.RelationType.IsTransitive && lnk.RelationType.Category == RelationCategory.TagTagRelation);
		}
	}

}
