using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import
{

    /// <summary>
    /// Warnings that are related to an <see cref="QDPXEntity"/> e.g. a source
    /// </summary>
    public abstract class QDPXEntityRelatedImportWarning : QDPXImportWarning
    {
        /// <summary>
        /// The entity which needs to be considered
        /// </summary>
        public QDPXEntity Entity { get; }

        /// <summary>
        /// Ctor for QDPXEntityRelatedImportWarning
        /// </summary>
        protected QDPXEntityRelatedImportWarning(QDPXEntity entity)
        {
            // Entity must be assigned before InitTitle runs, because InitTitle and its overrides
            // read Entity to build the title.
            Entity = entity; 
            // This is a virtual call from the base constructor, so an override runs before the
            // derived constructor body has set any of its own fields.
            InitTitle();
        }
        /// <summary>
        /// Sets the title of the warning to the display name of the entity
        /// </summary>
        protected virtual void InitTitle()
        {
            // The title names the affected entity so the user can locate it in the imported
            // project.
            Title = GetDisplayName(Entity);
        }
    }
}
