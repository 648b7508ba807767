/*
 * Describes the row entry entity in the model definition. The constructor adds its three id
 * properties at once, and wraps the inherited relations initializer so that the document, location
 * and table row relations are added after the base relations.
 */
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.QuotationLocation.LocationTableRowEntry.Properties;

namespace RENVETIX.ElsaTia.Model.Definitions
{
	public class LocationTableRowEntryDefinition : ProjectLibraryObjectDefinition
	{
		public new AtlasModelDefinition Model
		{
			// The cast holds because the constructor only accepts an AtlasModelDefinition.
			get { return (AtlasModelDefinition) base.Model; }
		}

		public ProjectLibraryObjectDefinition BaseClass { get; }

		public DocumentIdPropertyDefinition DocumentId { get; }

		public LocationIdPropertyDefinition LocationId { get; }

		public TableRowIdPropertyDefinition TableRowId { get; }

		public DocumentRelationDefinition Document { get; private set; }

		public LocationRelationDefinition Location { get; private set; }

		public TableRowRelationDefinition TableRow { get; private set; }

		/// <summary>
		/// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.QuotationLocation.LocationTableRowEntry"/> in <paramref name="model"/>, under the
		/// definition of its base class. Its relations are set up once every definition of the model exists.
		/// </summary>
		public LocationTableRowEntryDefinition(AtlasModelDefinition model)
			: base(model, model.ProjectLibraryObject, typeof(RENVETIX.ElsaTia.Model.QuotationLocation.LocationTableRowEntry))
		{
			BaseClass = model.ProjectLibraryObject;
			OwnProperties.Add(DocumentId = new(this));
			OwnProperties.Add(LocationId = new(this));
			OwnProperties.Add(TableRowId = new(this));

			// The old initializer is captured before it is replaced so that the new one can run it
			// first; otherwise the base relations would be lost.
			var baseRelationsInitializer = RelationsInitializer;
			var relations = OwnRelations;
			// Document, Location and TableRow stay null until this initializer runs.
			RelationsInitializer = () =>
			{
				baseRelationsInitializer();
				relations.Add(Document = new(this));
				relations.Add(Location = new(this));
				relations.Add(TableRow = new(this));
			};
		}
	}
}
