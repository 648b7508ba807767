using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.QuotationLocation.LocationTableDocument.Properties;

namespace RENVETIX.ElsaTia.Model.Definitions
{
	public class LocationTableDocumentDefinition : JunctionEntityDefinition
	{
		public new AtlasModelDefinition Model
		{
			get { return (AtlasModelDefinition) base.Model; }
		}

		/// <summary>
		/// Junction entity for the relation between documents and location tables; each instance
		/// pairs one document with one table.
		/// </summary>
		public JunctionEntityDefinition BaseClass { get; }

		public DocumentIdPropertyDefinition DocumentId { get; }

		public LocationTableIdPropertyDefinition LocationTableId { get; }

		public DocumentRelationDefinition Document { get; private set; }

		/// <summary>
		/// Navigation relations over the two id properties above.
		/// </summary>
		public LocationTableRelationDefinition LocationTable { get; private set; }

		/// <summary>
		/// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.QuotationLocation.LocationTableDocument"/> in <paramref name="model"/>, under the
		/// definition of its base class. Its relations are set up once every definition of the model exists.
		/// </summary>
		public LocationTableDocumentDefinition(AtlasModelDefinition model)
			: base(model, model.JunctionEntity, typeof(RENVETIX.ElsaTia.Model.QuotationLocation.LocationTableDocument))
		{
			BaseClass = model.JunctionEntity;
			OwnProperties.Add(DocumentId = new(this));
			OwnProperties.Add(LocationTableId = new(this));

			var baseRelationsInitializer = RelationsInitializer;
			var relations = OwnRelations;
			RelationsInitializer = () =>
			{
				baseRelationsInitializer();
				relations.Add(Document = new(this));
				relations.Add(LocationTable = new(this));
			};
		}
	}
}
