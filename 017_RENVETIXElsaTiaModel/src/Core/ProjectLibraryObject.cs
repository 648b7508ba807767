/*
 * Base class for model objects that belong to a project library, holding their Guid id and their
 * library reference. The library is kept in the nested Properties storage and is read or written
 * through LibraryPropertyDefinition, which GetProperty and SetProperty reach. SetLibrary also
 * records the first non-null library so it stays reachable afterwards. Objects constructed for
 * creation get their id and increment a process-wide creation counter. Derived classes hook in
 * through virtual members for integrity checks, visiting, collection setup and their class
 * definition.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Collections;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.Visiting;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.Core
{
    [InternalDoNotObfuscate]
    public abstract class ProjectLibraryObject : PropertyObject, IProjectLibraryRelatedObject, IModelObject
    {
        /// <summary>
        /// Set once, to the first non-null library passed to SetLibrary, and never cleared here, so
        /// it still answers after Library is set to null. It is volatile so other threads see the
        /// write.
        /// </summary>
        private volatile ProjectLibrary? _LastLibrary;

        internal void SetLibrary(ProjectLibrary library, Transaction transaction)
        {
            if (library != null && _LastLibrary == null)
                _LastLibrary = library;

            SetProperty(Properties.LibraryProperty, transaction, library);
        }

        [NotMapped]
        internal ProjectLibrary? LastLibrary => _LastLibrary;

        ProjectLibrary? IProjectLibraryRelatedObject.LastLibrary => _LastLibrary;

        private static readonly PerfCounter ObjectCreationCounter;

        /// <summary>
        /// Registers the counter once per process and starts it at zero before any instance
        /// increments it.
        /// </summary>
        static ProjectLibraryObject()
        {
            ObjectCreationCounter = PerfCounter.Register("# of Objects Created",
                                                         "Indicates the total number of objects created in an ATLAS.ti session");
            ObjectCreationCounter.SetRawValue(0L);
        }

        /// <summary>
        /// Only a Creation reason assigns the id and counts the object; for any other reason the id
        /// is not assigned here.
        /// </summary>
        protected ProjectLibraryObject(InstantiationReason reason, Guid id)
        {
            if(reason == InstantiationReason.Creation)
            {
                Id = id;

                ObjectCreationCounter.Increment();
            }

            // This is a virtual call from the base constructor, so overrides run before any
            // derived constructor body and cannot rely on state set there.
            InitializeCollectionProperties();
        }

        protected internal virtual void LoadCachedCollections() { }

        public virtual bool IsDeleted => false;

        ClassDefinition IModelObject.Definition => Definition;

        /// <summary>
        /// Output looks like "Tag: [id] #0012ABCD". The identity hash in 8 hex digits tells apart
        /// instances that share an id.
        /// </summary>
        public override string ToStringOverride()
        {
            return string.Format("{0}: [{1}] #{2:X8}",
                                 GetType().Name,
                                 Id,
                                 System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this));
        }

        internal virtual void CheckDataIntegrity(IntegrityCheckContext context)
        {
            context.CheckId(this);
            context.CheckObjectLibrary(this);
        }

        internal virtual void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable) {}
        internal virtual void CheckModelDeletedIntegrity(IntegrityCheckContext context, bool primaryRelationReachable) {}

        /// <summary>
        /// Derived classes supply their definition by overriding DefinitionOverride; the cast
        /// throws if it returns any other kind of ClassDefinition.
        /// </summary>
        public new ProjectLibraryObjectDefinition Definition => (ProjectLibraryObjectDefinition) DefinitionOverride;

        private protected virtual ClassDefinition DefinitionOverride => AtlasModelDefinition.Current.ProjectLibraryObject;

        /// <summary>
        /// Supplies the storage that holds the Library field read and written by
        /// LibraryPropertyDefinition.
        /// </summary>
        protected override PropertyObject.Properties CreatePropertyStorage()
        {
            return new Properties();
        }

        [NotMapped]
        public ProjectLibrary Library
        {
            get => GetProperty(Properties.LibraryProperty);
            private set => SetProperty(Properties.LibraryProperty, value);
        }

        public Guid Id { get; private set; }

        protected virtual void InitializeCollectionProperties() {}

        internal virtual void AcceptPrimary(ProjectVisitorHelper visitor) {}
        internal virtual void AcceptSecondary(ProjectVisitorHelper visitor) {}

        public new class Properties : PropertyObject.Properties
        {
            private ProjectLibrary? Library;

            /// <summary>
            /// Taken from the current model definition when the Properties type is initialised.
            /// </summary>
            internal static readonly LibraryPropertyDefinition LibraryProperty = AtlasModelDefinition.Current.ProjectLibraryObject.LibraryProperty;

            public sealed class LibraryPropertyDefinition : PropertyDefinition<ProjectLibraryObject, Properties, ProjectLibrary?>
            {
                public ProjectLibraryObjectDefinition Class { get; }

                internal LibraryPropertyDefinition(ProjectLibraryObjectDefinition @class) : base(@class, nameof(Library))
                {
                    Class = @class;
                }

                protected override ProjectLibrary? GetPropertyValue(ProjectLibraryObject propertyObject,
                                                                  Properties propertyStorage,
                                                                  Transaction transaction)
                {
                    return propertyStorage.Library;
                }

                protected override void SetPropertyValue(ProjectLibraryObject propertyObject,
                                                         Properties propertyStorage,
                                                         Transaction transaction,
                                                         ProjectLibrary? value)
                {
                    propertyStorage.Library = value;
                }
            }
        }
    }
}
