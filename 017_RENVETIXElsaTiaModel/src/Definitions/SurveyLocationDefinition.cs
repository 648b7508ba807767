using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.MetaModel;
using RENVETIX.ElsaTia.Model.MetaModel.ClassDefinitions;

namespace RENVETIX.ElsaTia.Model.Definitions
{
    /// <summary>
    /// Acts as a definition class for the <see cref="RENVETIX.ElsaTia.Model.QuotationLocation.SurveyLocation"/>.
    /// </summary>
    public class SurveyLocationDefinition : LocationDefinition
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
        /// Creates a new instance of the <see cref="SurveyLocationDefinition"/> class.
        /// </summary>
        public SurveyLocationDefinition(AtlasModelDefinition model)
            : base(model, model.Location, typeof(RENVETIX.ElsaTia.Model.QuotationLocation.SurveyLocation))
        {
            // The base class definition is the model's own one, which exists before this one.
            BaseClass = model.Location;
            OwnProperties.Add(ColumnProperty = new(this));
            OwnProperties.Add(FirstIndexProperty = new(this));
            OwnProperties.Add(LastIndexProperty = new(this));
            OwnProperties.Add(RowProperty = new(this));

            // Base class definitions
            {
                // The first block registers no relations for this location type and only adds an
                // empty initializer to the list.
                Action baseRelationsInitializer = () =>
                {
                    // Base class relations
                    
                };
                // Queued rather than run, because the relation below reads properties of other
                // definitions on Model that may not exist yet while this constructor runs.
                BaseRelationsInitializers.Add(baseRelationsInitializer);
            }
            {
                // A location reaches its document through the quotation that points at it
                // (Quotation.LocationRelation); the location kinds hold no relation of their own,
                // so this block registers none either.
                Action baseRelationsInitializer = () =>
                {
                    // Base class relations
                };
                // Added after the empty first entry, so any code that runs the initializers in
                // list order runs this relation second.
                BaseRelationsInitializers.Add(baseRelationsInitializer);
            }
        }

        #region Property Properties

		/// <summary>
		/// Gets the <see cref="Properties.ColumnPropertyDefinition"/> for the <see cref="SurveyLocation.Column"/> property.
		/// </summary>
		public RENVETIX.ElsaTia.Model.QuotationLocation.SurveyLocation.Properties.ColumnPropertyDefinition ColumnProperty { get; }

		/// <summary>
		/// Gets the <see cref="Properties.FirstIndexPropertyDefinition"/> for the <see cref="SurveyLocation.FirstIndex"/> property.
		/// </summary>
		public RENVETIX.ElsaTia.Model.QuotationLocation.SurveyLocation.Properties.FirstIndexPropertyDefinition FirstIndexProperty { get; }

		/// <summary>
		/// Gets the <see cref="Properties.LastIndexPropertyDefinition"/> for the <see cref="SurveyLocation.LastIndex"/> property.
		/// </summary>
		public RENVETIX.ElsaTia.Model.QuotationLocation.SurveyLocation.Properties.LastIndexPropertyDefinition LastIndexProperty { get; }

		/// <summary>
		/// Gets the <see cref="Properties.RowPropertyDefinition"/> for the <see cref="SurveyLocation.Row"/> property.
		/// </summary>
		public RENVETIX.ElsaTia.Model.QuotationLocation.SurveyLocation.Properties.RowPropertyDefinition RowProperty { get; }
		#endregion
	}
}
