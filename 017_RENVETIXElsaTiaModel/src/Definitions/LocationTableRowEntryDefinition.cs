using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.QuotationLocation.LocationTableRowEntry.Properties;

namespace RENVETIX.ElsaTia.Model.Definitions
{
	/// <summary>
	/// Entity definition for one entry of a table row, tying a document and a location to that row.
	/// </summary>
	public class LocationTableRowEntryDefinition : ProjectLibraryObjectDefinition
	{
		public new AtlasModelDefinition Model
		{
			get { return (AtlasModelDefinition) base.Model; }
		}

		public ProjectLibraryObjectDefinition BaseClass { get; }

		public DocumentIdPropertyDefinition DocumentId { get; }

		public LocationIdPropertyDefinition LocationId { get; }

		/// <summary>
		/// Each entry carries three foreign keys, one per relation below; all three identify what
		/// the entry refers to.
		/// </summary>
		public TableRowIdPropertyDefinition TableRowId { get; }

		public DocumentRelationDefinition Document { get; private set; }

		public LocationRelationDefinition Location { get; private set; }

		public TableRowRelationDefinition TableRow { get; private set; }
	}
}
