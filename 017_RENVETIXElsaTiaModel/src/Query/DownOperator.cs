using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.Query
{
	/// <summary>A query term used to traverse the hierarchy of codes and categories defined in a project.
	/// This operator encompasses only the descendants of a tag.</summary>
	public class DownOperator<T> : ElementsOperator<T>
		where T : ProjectLibraryObject
	{
		/// <summary>Default class constructor.</summary>
		/// <remarks>Cannot be used by runtime. Only used for testing purposes.</remarks>
		public DownOperator() : base()
		{
		}

		/// <summary>Default class constructor.</summary>
		internal DownOperator(QueryTermMaterializer materializer) : base(materializer)
		{
		}

		public override QueryTermType Type
		{
			get
			{
				return QueryTermType.DownOperator;
			}
		}

		/// <summary>
		/// Rejects a null entity before querying links.
		/// </summary>
		protected override IEnumerable<Entity> GetRelatedEntities(Entity entity)
		{
			Contract.RequiresNotNull(entity, "entity");

			// Descendants are the sources of incoming links whose relation type is transitive and
			// of the tag-to-tag category. Links of any other category or a non-transitive type are
			// ignored, so other relation kinds never widen the result.
			return entity.IncomingSourceWhere<Entity>(lnk => lnk.RelationType.IsTransitive && lnk.RelationType.Category == RelationCategory.TagTagRelation);
		}
	}

}
