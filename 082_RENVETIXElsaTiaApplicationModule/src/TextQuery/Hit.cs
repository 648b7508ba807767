using System.Windows;
using RENVETIX.ElsaTia.Model.BusinessModel.TextQuery;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery
{
	/// <summary>
	/// One result of a text search: the entity found, its kind, where in it the match lies and the
	/// matched text with its surroundings.
	/// </summary>
	public class Hit
	{
		public Hit(Entity entity, EntityTypeClassification type)
		{
			Entity = entity;
			Type = type;
		}

		/// <summary>
		/// The entity the hit belongs to.
		/// </summary>
		public Entity Entity { get; }

		/// <summary>
		/// The kind of entity, as the hit list groups it.
		/// </summary>
		public EntityTypeClassification Type { get; }

		/// <summary>
		/// Whether the match lies in the content, the name or the comment, or the entity itself is
		/// the hit.
		/// </summary>
		public HitType HitType { get; set; }

		/// <summary>
		/// The matched text with the text before and after it; null for a hit without text.
		/// </summary>
		public HitText Text { get; set; }

		/// <summary>
		/// Where the match lies in the entity's content; null when it has no location.
		/// </summary>
		public ILocation Location { get; set; }

		/// <summary>
		/// Whether the hit list shows the location of the hit.
		/// </summary>
		public Visibility ShowLocationInformation { get; set; } = Visibility.Collapsed;

		/// <summary>
		/// The character range of the match; null for hits without one.
		/// </summary>
		public virtual Interval Interval => null;
	}
}
