using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.QuotationLocation.LocationTableRow.Properties;

namespace RENVETIX.ElsaTia.Model.Definitions
{
	public class LocationTableRowDefinition : EntityDefinition
	{
		public new AtlasModelDefinition Model
		{
			get { return (AtlasModelDefinition) base.Model; }
		}

		/// <summary>
		/// Entity definition for one row of a location table, holding its entries.
		/// </summary>
		public EntityDefinition BaseClass { get; }

		/// <summary>
		/// Foreign key to the owning location table; Table navigates it.
		/// </summary>
		public TableIdPropertyDefinition TableId { get; }

		public EntriesRelationDefinition Entries { get; private set; }

		public TableRelationDefinition Table { get; private set; }

		/// <summary>
		/// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.QuotationLocation.LocationTableRow"/> in <paramref name="model"/>, under the
		/// definition of its base class. Its relations are set up once every definition of the model exists.
		/// </summary>
		public LocationTableRowDefinition(AtlasModelDefinition model)
			: base(model, model.Entity, typeof(RENVETIX.ElsaTia.Model.QuotationLocation.LocationTableRow))
		{
			BaseClass = model.Entity;
			OwnProperties.Add(TableId = new(this));

			var baseRelationsInitializer = RelationsInitializer;
			var relations = OwnRelations;
			RelationsInitializer = () =>
			{
				baseRelationsInitializer();
				relations.Add(Entries = new(this));
				relations.Add(Table = new(this));
			};
		}
	}
}
