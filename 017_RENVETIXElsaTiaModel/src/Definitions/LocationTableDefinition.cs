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

		/// <summary>
		/// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.QuotationLocation.LocationTable"/> in <paramref name="model"/>, under the
		/// definition of its base class. Its relations are set up once every definition of the model exists.
		/// </summary>
		public LocationTableDefinition(AtlasModelDefinition model)
			: base(model, model.Entity, typeof(RENVETIX.ElsaTia.Model.QuotationLocation.LocationTable))
		{
			BaseClass = model.Entity;
			OwnProperties.Add(ProjectId = new(this));

			var baseRelationsInitializer = RelationsInitializer;
			var relations = OwnRelations;
			RelationsInitializer = () =>
			{
				baseRelationsInitializer();
				relations.Add(Project = new(this));
				relations.Add(RelatedDocuments = new(this));
				relations.Add(Rows = new(this));
			};
		}
	}
}
