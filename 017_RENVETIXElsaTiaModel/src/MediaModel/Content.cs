using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.MediaModel
{
    /// <summary> The Content. </summary>
    [InternalDoNotObfuscate]
    public class Content
        : ProjectLibraryObject
    {
        /// <inheritdoc />
        internal override void CheckModelDeletedIntegrity(IntegrityCheckContext context, Boolean primaryRelationReachable)
        {
            base.CheckModelDeletedIntegrity(context, primaryRelationReachable);
        }

        /// <summary> Required by EF. </summary>
        private Content()
            : base(InstantiationReason.Materialization, Guid.Empty)
        {
        }

        /// <summary> Creates a new instance. </summary>
        /// <param name="data"> Data, i.e. bytes. </param>
        public Content(Byte[] data)
            : base(InstantiationReason.Creation, Guid.NewGuid())
        {
            // The array is stored as given, not copied, so later changes by the caller show up in
            // Data; a null array is accepted here and is only reported later by the model
            // integrity check.
            Data = data;
        }

        /// <summary> Creates a new zeroed instance. </summary>
        /// <param name="size"> Size, i.e. number of Data bytes. </param>
        public Content(Int32 size)
            : this(new Byte[size])
        {
        }

        /// <inheritdoc />
        internal override void CheckDataIntegrity(IntegrityCheckContext context)
        {
            base.CheckDataIntegrity(context);
        }

        /// <inheritdoc />
        internal override void CheckModelIntegrity(IntegrityCheckContext context, Boolean primaryRelationReachable)
        {
            base.CheckModelIntegrity(context, primaryRelationReachable);

            // Data is the one field this class adds, and a null Data is reported as a model fault;
            // an empty array passes.
            context.CheckNotNull(this, Data, "Data");
        }

        /// <summary> Gets the Definition. </summary>
        public new ContentDefinition Definition => (ContentDefinition)this.DefinitionOverride;
        
        /// <summary>
        /// Content and Definition both resolve through the shared model definition, so the cast in
        /// Definition holds only while that entry is a ContentDefinition.
        /// </summary>
        private protected override RENVETIX.ElsaTia.CoreFramework.Definitions.ClassDefinition DefinitionOverride =>
            RENVETIX.ElsaTia.Model.Definitions.AtlasModelDefinition.Current.Content;

        protected override RENVETIX.ElsaTia.CoreFramework.PropertyObject.Properties CreatePropertyStorage()
        {
            // The nested Properties type must be returned here so the base property machinery
            // stores values in the storage that belongs to this class.
            return new Properties();
        }

        /// <summary> Gets or sets the data. </summary>
        /// <value> The data. </value>
        public Byte[] Data { get; set; }
        
        /// <summary> The Content Properties. </summary>
        public new class Properties
            : ProjectLibraryObject.Properties
        {
            /// <summary> Instantiates a new instance of the Content.Properties class. </summary>
            public Properties()
            {
            }
        }
    }
}
