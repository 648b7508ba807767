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
	}
}
