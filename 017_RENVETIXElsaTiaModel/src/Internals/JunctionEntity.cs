using System;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.Internals
{
    /// <summary>
    /// Base class of entities that represent entries of a junction table.
    /// </summary>
    [InternalDoNotObfuscate]
    public abstract class JunctionEntity : ProjectLibraryObject
    {
        /// <summary>
        /// Creates a new junction entity with the specified instantiation reason.
        /// </summary>
        protected JunctionEntity(
            InstantiationReason reason,
            Guid id)
             : base(reason, id)
        {
        }

        /// <summary>Intentionally empty callback reached at junction-creation time.</summary>
        internal void JunctionCreated()
        {
        }

        /// <summary>
        /// Whether the entity referred to by a junction table entry has been deleted.
        /// </summary>
        public virtual bool IsReferredEntityDeleted => false;

        /// <summary>
        /// This override adds no checks of its own and passes straight through to the base check.
        /// </summary>
        internal override void CheckDataIntegrity(IntegrityCheck.IntegrityCheckContext context)
        {
            base.CheckDataIntegrity(context);
        }

        /// <summary>
        /// This override also passes straight through, forwarding primaryRelationReachable
        /// unchanged.
        /// </summary>
        internal override void CheckModelIntegrity(IntegrityCheck.IntegrityCheckContext context, bool primaryRelationReachable)
        {
            base.CheckModelIntegrity(context, primaryRelationReachable);
        }

        /// <summary>The entity definition.</summary>
        public new Definitions.JunctionEntityDefinition Definition => (Definitions.JunctionEntityDefinition)DefinitionOverride;

        /// <summary>Actual type(s) of the entity.</summary>
        private protected override ClassDefinition DefinitionOverride =>
            Definitions.AtlasModelDefinition.Current.JunctionEntity;

        /// <summary>
        /// Creates a new set of properties for the entity.
        /// </summary>
        /// <returns>The newly created properties object.</returns>
        protected override PropertyObject.Properties CreatePropertyStorage()
        {
            // Subclasses that add stored properties need their own override here. Otherwise they
            // receive this plain junction property set.
            return new Properties();
        }

        /// <summary>
        /// Encapsulates properties of a junction entity.
        /// </summary>
        public new class Properties : ProjectLibraryObject.Properties
        {
            /// <summary>
            /// Creates a new instance of the junction entity properties.
            /// </summary>
            public Properties()
            {
            }

        }
    }
}
