using System;
using RENVETIX.ElsaTia.Common;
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
            : base(model)
        {
            //Base Class needs to be created in ctor because it will otherwise be null before base ctor returns
            BaseClass = new LocationDefinition(this.Model);

            // Base class definitions
            {
                // Links the base class DocumentOwner through DocumentProperty to
                // Model.Quotation.SelectionProperty and Model.Quotation.Selections;
                // Model.Quotation must exist by the time the initializers run.
                Action baseRelationsInitializer = () =>
                {
                    // Base class relations
                    BaseClass.DocumentOwner.AddUsingNavigation(BaseClass.DocumentProperty, Model.Quotation.SelectionProperty, Model.Quotation.Selections);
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
		public RENVETIX.ElsaTia.Model.QuotationLocation.TextLocation.Properties.EndElementIdPropertyDefinition EndElementIdProperty { get; } = new();

		/// <summary>
		/// Gets the <see cref="Properties.EndOffsetPropertyDefinition"/> for the <see cref="TextLocation.EndOffset"/> property.
		/// </summary>
		public RENVETIX.ElsaTia.Model.QuotationLocation.TextLocation.Properties.EndOffsetPropertyDefinition EndOffsetProperty { get; } = new();

		/// <summary>
		/// Gets the <see cref="Properties.EndParagraphNumberPropertyDefinition"/> for the <see cref="TextLocation.EndParagraphNumber"/> property.
		/// </summary>
		public RENVETIX.ElsaTia.Model.QuotationLocation.TextLocation.Properties.EndParagraphNumberPropertyDefinition EndParagraphNumberProperty { get; } = new();

		/// <summary>
		/// Gets the <see cref="Properties.IntervalPropertyDefinition"/> for the <see cref="TextLocation.Interval"/> property.
		/// </summary>
		public RENVETIX.ElsaTia.Model.QuotationLocation.TextLocation.Properties.IntervalPropertyDefinition IntervalProperty { get; } = new();

		/// <summary>
		/// Gets the <see cref="Properties.StartElementIdPropertyDefinition"/> for the <see cref="TextLocation.StartElementId"/> property.
		/// </summary>
		public RENVETIX.ElsaTia.Model.QuotationLocation.TextLocation.Properties.StartElementIdPropertyDefinition StartElementIdProperty { get; } = new();

		/// <summary>
		/// Gets the <see cref="Properties.StartOffsetPropertyDefinition"/> for the <see cref="TextLocation.StartOffset"/> property.
		/// </summary>
		public RENVETIX.ElsaTia.Model.QuotationLocation.TextLocation.Properties.StartOffsetPropertyDefinition StartOffsetProperty { get; } = new();

		/// <summary>
		/// Gets the <see cref="Properties.StartParagraphNumberPropertyDefinition"/> for the <see cref="TextLocation.StartParagraphNumber"/> property.
		/// </summary>
		public RENVETIX.ElsaTia.Model.QuotationLocation.TextLocation.Properties.StartParagraphNumberPropertyDefinition StartParagraphNumberProperty { get; } = new();
		#endregion
	}
}
