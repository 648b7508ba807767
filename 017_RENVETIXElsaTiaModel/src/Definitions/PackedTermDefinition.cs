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

		/// <summary>
		/// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.Query.PackedTerm"/> in <paramref name="model"/>, under the
		/// definition of its base class. Its relations are set up once every definition of the model exists.
		/// </summary>
		public PackedTermDefinition(AtlasModelDefinition model)
			: base(model, model.ProjectLibraryObject, typeof(RENVETIX.ElsaTia.Model.Query.PackedTerm))
		{
			BaseClass = model.ProjectLibraryObject;
			OwnProperties.Add(StorageProperty = new(this));
		}
	}
}
