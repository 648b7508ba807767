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
	}
}
