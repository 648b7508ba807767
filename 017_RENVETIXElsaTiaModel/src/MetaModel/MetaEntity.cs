using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.Model.MetaModel.ClassDefinitions;

namespace RENVETIX.ElsaTia.Model.MetaModel
{
    /// <summary>
    /// Defines metadata in the Entity class.
    /// </summary>
    public class MetaEntity : AbstractTableClassDefinition<Entity>
    {
        /// <summary>
        /// Gets the definition of the <see cref="Entity.Name"/> property.
        /// </summary>
        public readonly PropertyDefinition<Entity, Entity.Properties, string> Name;

        /// <summary>
        /// Initializes a new instance of the <see cref="MetaEntity"/> class, specifying parent name and table name.
        /// </summary>
        /// <param name="model">Model containing the class definition.</param>
        public MetaEntity(ModelDefinition model)
            : base(model.ProjectLibraryObject, "Entity".NlsNeutral())
        {
            Name = Entity.Properties.NameProperty;
        }
    }
}
