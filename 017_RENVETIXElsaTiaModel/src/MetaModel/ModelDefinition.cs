namespace RENVETIX.ElsaTia.Model.MetaModel
{
    /// <summary>
    /// Contains the metadata for the entire application model.
    /// </summary>
    public class ModelDefinition
    {
        /// <summary>
        /// Application wide instance of the current model.
        /// </summary>
        public static readonly ModelDefinition Current = new ModelDefinition();
        
        //Define obligatory meta classes
        public readonly ProjectLibraryObjectDefinition ProjectLibraryObject;
        /// <summary>
        /// Entity is created after ProjectLibraryObject because MetaEntity's constructor reads
        /// model.ProjectLibraryObject; in the other order it would receive null.
        /// </summary>
        public readonly MetaEntity Entity;
        private ModelDefinition()
        {
            ProjectLibraryObject = new ProjectLibraryObjectDefinition(this);
            Entity = new MetaEntity(this);
        }
    }
}
