using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.QuotationLocation.LocationTable.Properties;

namespace RENVETIX.ElsaTia.Model.Definitions
{
	/// <summary>
	/// Entity definition for a location table, tied to one project through ProjectId and owning its
	/// rows.
	/// </summary>
	public class LocationTableDefinition : EntityDefinition
	{
		/// <summary>
		/// Hides the base Model with a typed view; the cast throws if the model is not an
		/// AtlasModelDefinition.
		/// </summary>
		public new AtlasModelDefinition Model
		{
			get { return (AtlasModelDefinition) base.Model; }
		}

		public EntityDefinition BaseClass { get; }

		public ProjectIdPropertyDefinition ProjectId { get; }

		public ProjectRelationDefinition Project { get; private set; }

		public RelatedDocumentsRelationDefinition RelatedDocuments { get; private set; }

		public RowsRelationDefinition Rows { get; private set; }
	}
}
