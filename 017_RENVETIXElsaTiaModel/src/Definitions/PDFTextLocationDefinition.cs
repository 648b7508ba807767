using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.MetaModel;
using RENVETIX.ElsaTia.Model.MetaModel.ClassDefinitions;

namespace RENVETIX.ElsaTia.Model.Definitions
{
    /// <summary>
    /// Acts as a definition class for the <see cref="RENVETIX.ElsaTia.Model.QuotationLocation.PDFTextLocation"/>.
    /// </summary>
    public class PDFTextLocationDefinition : PDFLocationDefinition
    {
        /// <summary>
        /// Gets the current model for location definitions.
        /// </summary>
        public new AtlasModelDefinition Model => (AtlasModelDefinition) base.Model;

        /// <summary>
        /// Gets the base class definition. This is also its MetaType and its table definition in one.
        /// </summary>
        public PDFLocationDefinition BaseClass { get; }

        /// <summary>
        /// Creates a new instance of the <see cref="PDFTextLocationDefinition"/> class.
        /// </summary>
        public PDFTextLocationDefinition(AtlasModelDefinition model)
            : base(model, model.PDFLocation, typeof(RENVETIX.ElsaTia.Model.QuotationLocation.PDFTextLocation))
        {
            // The base class definition is the model's own one, which exists before this one.
            BaseClass = model.PDFLocation;
            OwnProperties.Add(FirstIndexProperty = new(this));
            OwnProperties.Add(LastIndexProperty = new(this));

            // Base class definitions
            {
                // Each block adds one initializer to BaseRelationsInitializers; this first one
                // registers no relations, so the list still holds one entry per block.
                Action baseRelationsInitializer = () =>
                {
                    // Base class relations
                    
                };
                // The initializer is only queued here and is not run in this constructor, so the
                // lambda may reference definitions on Model that are set up later.
                BaseRelationsInitializers.Add(baseRelationsInitializer);
            }
            {
                // The second block also registers no relations; it is kept as a separate entry so
                // this class keeps the same two-block shape as its sibling location definitions.
                Action baseRelationsInitializer = () =>
                {
                    // Base class relations
                    
                };
                // Registration order follows the block order, so this empty entry is always added
                // after the first one.
                BaseRelationsInitializers.Add(baseRelationsInitializer);
            }
        }

        #region Property Properties

		/// <summary>
		/// Gets the <see cref="Properties.FirstIndexPropertyDefinition"/> for the <see cref="PDFTextLocation.FirstIndex"/> property.
		/// </summary>
		public RENVETIX.ElsaTia.Model.QuotationLocation.PDFTextLocation.Properties.FirstIndexPropertyDefinition FirstIndexProperty { get; }

		/// <summary>
		/// Gets the <see cref="Properties.LastIndexPropertyDefinition"/> for the <see cref="PDFTextLocation.LastIndex"/> property.
		/// </summary>
		public RENVETIX.ElsaTia.Model.QuotationLocation.PDFTextLocation.Properties.LastIndexPropertyDefinition LastIndexProperty { get; }
		#endregion
	}
}
