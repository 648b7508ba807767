using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.Query.PackedTerm.Properties;
namespace RENVETIX.ElsaTia.Model.Definitions
{
	/// <summary>
	/// A packed query term kept as a single StorageProperty value.
	/// </summary>
	public class PackedTermDefinition : ProjectLibraryObjectDefinition
	{
		public new AtlasModelDefinition Model => base.Model;
		public ProjectLibraryObjectDefinition BaseClass { get; }
		public StoragePropertyDefinition StorageProperty { get; }
	}
}
