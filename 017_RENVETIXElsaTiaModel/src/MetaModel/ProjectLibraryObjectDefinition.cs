using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.MetaModel.ClassDefinitions;

namespace RENVETIX.ElsaTia.Model.MetaModel
{
    /// <summary>
    /// Defines metadata in the ProjectLibraryObject class.
    /// </summary>
    public class ProjectLibraryObjectDefinition : RootClassDefinition<ProjectLibraryObject>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectLibraryObjectDefinition"/> class, specifying parent name and table name.
        /// </summary>
        public ProjectLibraryObjectDefinition(ModelDefinition model)
            : base(model)
        {

        }
    }
}
