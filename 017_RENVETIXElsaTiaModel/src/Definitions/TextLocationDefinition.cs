using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.MetaModel;
using RENVETIX.ElsaTia.Model.MetaModel.ClassDefinitions;

namespace RENVETIX.ElsaTia.Model.Definitions
{
    /// <summary>
    /// Acts as a definition class for the <see cref="RENVETIX.ElsaTia.Model.QuotationLocation.TextLocation"/>.
    /// </summary>
    public class TextLocationDefinition : LocationDefinition
    {
        /// <summary>
        /// Gets the current model for location definitions.
        /// </summary>
        public new AtlasModelDefinition Model => (AtlasModelDefinition) base.Model;

        /// <summary>
        /// Gets the base class definition. This is also its MetaType and its table definition in one.
        /// </summary>
        public LocationDefinition BaseClass { get; }

        /// <summary>
        /// Creates a new instance of the <see cref="TextLocationDefinition"/> class.
        /// </summary>
        public TextLocationDefinition(AtlasModelDefinition model)
            : base(model, model.Location, typeof(RENVETIX.ElsaTia.Model.QuotationLocation.TextLocation))
        {
            // The base class definition is the model's own one, which exists before this one.
            BaseClass = model.Location;
            OwnProperties.Add(EndElementIdProperty = new(this));
            OwnProperties.Add(EndOffsetProperty = new(this));
            OwnProperties.Add(EndParagraphNumberProperty = new(this));
            OwnProperties.Add(IntervalProperty = new(this));
            OwnProperties.Add(StartElementIdProperty = new(this));
            OwnProperties.Add(StartOffsetProperty = new(this));
            OwnProperties.Add(StartParagraphNumberProperty = new(this));

            // Base class definitions
            {
                // A location reaches its document through the quotation that points at it
                // (Quotation.LocationRelation); the location kinds hold no relation of their own,
                // so this block registers none.
                Action baseRelationsInitializer = () =>
                {
                    // Base class relations
                };
                // The lambda captures this instance and Model, and is deferred so the referenced
                // Quotation definition can be created after this constructor returns.
                BaseRelationsInitializers.Add(baseRelationsInitializer);
            }
            {
                // The second block registers no relations and only adds an empty entry, so each
                // block still contributes one initializer.
                Action baseRelationsInitializer = () =>
                {
                    // Base class relations
                    
                };
                // Appended after the relation above, keeping the per-block order in
                // BaseRelationsInitializers.
                BaseRelationsInitializers.Add(baseRelationsInitializer);
            }
        }

        #region Property Properties

		/// <summary>
		/// Gets the <see cref="Properties.EndElementIdPropertyDefinition"/> for the <see cref="TextLocation.EndElementId"/> property.
		/// </summary>
		public RENVETIX.ElsaTia.Model.QuotationLocation.TextLocation.Properties.EndElementIdPropertyDefinition EndElementIdProperty { get; }

		/// <summary>
		/// Gets the <see cref="Properties.EndOffsetPropertyDefinition"/> for the <see cref="TextLocation.EndOffset"/> property.
		/// </summary>
		public RENVETIX.ElsaTia.Model.QuotationLocation.TextLocation.Properties.EndOffsetPropertyDefinition EndOffsetProperty { get; }

		/// <summary>
		/// Gets the <see cref="Properties.EndParagraphNumberPropertyDefinition"/> for the <see cref="TextLocation.EndParagraphNumber"/> property.
		/// </summary>
		public RENVETIX.ElsaTia.Model.QuotationLocation.TextLocation.Properties.EndParagraphNumberPropertyDefinition EndParagraphNumberProperty { get; }

		/// <summary>
		/// Gets the <see cref="Properties.IntervalPropertyDefinition"/> for the <see cref="TextLocation.Interval"/> property.
		/// </summary>
		public RENVETIX.ElsaTia.Model.QuotationLocation.TextLocation.Properties.IntervalPropertyDefinition IntervalProperty { get; }

		/// <summary>
		/// Gets the <see cref="Properties.StartElementIdPropertyDefinition"/> for the <see cref="TextLocation.StartElementId"/> property.
		/// </summary>
		public RENVETIX.ElsaTia.Model.QuotationLocation.TextLocation.Properties.StartElementIdPropertyDefinition StartElementIdProperty { get; }

		/// <summary>
		/// Gets the <see cref="Properties.StartOffsetPropertyDefinition"/> for the <see cref="TextLocation.StartOffset"/> property.
		/// </summary>
		public RENVETIX.ElsaTia.Model.QuotationLocation.TextLocation.Properties.StartOffsetPropertyDefinition StartOffsetProperty { get; }

		/// <summary>
		/// Gets the <see cref="Properties.StartParagraphNumberPropertyDefinition"/> for the <see cref="TextLocation.StartParagraphNumber"/> property.
		/// </summary>
		public RENVETIX.ElsaTia.Model.QuotationLocation.TextLocation.Properties.StartParagraphNumberPropertyDefinition StartParagraphNumberProperty { get; }
		#endregion
	}
}
