using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.QuotationLocation.CameraLocation.Properties;
using static RENVETIX.ElsaTia.Model.QuotationLocation.GraphicLocation.Properties;
using static RENVETIX.ElsaTia.Model.QuotationLocation.Location.Properties;
using static RENVETIX.ElsaTia.Model.QuotationLocation.MultimediaLocation.Properties;
using static RENVETIX.ElsaTia.Model.QuotationLocation.PDFGraphicLocation.Properties;
using static RENVETIX.ElsaTia.Model.QuotationLocation.PDFLocation.Properties;
namespace RENVETIX.ElsaTia.Model.Definitions
{
	/// <summary>
	/// Root of the quotation location hierarchy; AppVersionProperty is inherited by every kind of
	/// location below.
	/// </summary>
	public class LocationDefinition : ProjectLibraryObjectDefinition
	{
		public new AtlasModelDefinition Model => base.Model;
		public ProjectLibraryObjectDefinition BaseClass { get; }
		public AppVersionPropertyDefinition AppVersionProperty { get; }

		/// <summary>
		/// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.QuotationLocation.Location"/> in <paramref name="model"/>, under the
		/// definition of its base class. Its relations are set up once every definition of the model exists.
		/// </summary>
		public LocationDefinition(AtlasModelDefinition model)
			: base(model, model.ProjectLibraryObject, typeof(RENVETIX.ElsaTia.Model.QuotationLocation.Location))
		{
			BaseClass = model.ProjectLibraryObject;
			OwnProperties.Add(AppVersionProperty = new(this));
		}

		/// <summary>
		/// For the definitions of the classes derived from <see cref="RENVETIX.ElsaTia.Model.QuotationLocation.Location"/>.
		/// </summary>
		protected LocationDefinition(AtlasModelDefinition model, ProjectLibraryObjectDefinition baseClass, System.Type type)
			: base(model, baseClass, type)
		{
			BaseClass = baseClass;
		}
	}
	/// <summary>
	/// A map camera view defined by position, altitude mode, azimuth, tilt and range.
	/// </summary>
	public class CameraLocationDefinition : LocationDefinition
	{
		public new AtlasModelDefinition Model => base.Model;
		public LocationDefinition BaseClass { get; }
		public AltitudePropertyDefinition AltitudeProperty { get; }
		public AltitudeModePropertyDefinition AltitudeModeProperty { get; }
		public AzimuthPropertyDefinition AzimuthProperty { get; }
		public LatitudePropertyDefinition LatitudeProperty { get; }
		public LongitudePropertyDefinition LongitudeProperty { get; }
		public RangePropertyDefinition RangeProperty { get; }
		public TiltPropertyDefinition TiltProperty { get; }

		/// <summary>
		/// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.QuotationLocation.CameraLocation"/> in <paramref name="model"/>, under the
		/// definition of its base class. Its relations are set up once every definition of the model exists.
		/// </summary>
		public CameraLocationDefinition(AtlasModelDefinition model)
			: base(model, model.Location, typeof(RENVETIX.ElsaTia.Model.QuotationLocation.CameraLocation))
		{
			BaseClass = model.Location;
			OwnProperties.Add(AltitudeProperty = new(this));
			OwnProperties.Add(AltitudeModeProperty = new(this));
			OwnProperties.Add(AzimuthProperty = new(this));
			OwnProperties.Add(LatitudeProperty = new(this));
			OwnProperties.Add(LongitudeProperty = new(this));
			OwnProperties.Add(RangeProperty = new(this));
			OwnProperties.Add(TiltProperty = new(this));
		}
	}
	/// <summary>
	/// A rectangular region on a page of an image or graphic.
	/// </summary>
	public class GraphicLocationDefinition : LocationDefinition
	{
		public new AtlasModelDefinition Model => base.Model;
		public LocationDefinition BaseClass { get; }
		public BoundingRectanglePropertyDefinition BoundingRectangleProperty { get; }
		public PagePropertyDefinition PageProperty { get; }

		/// <summary>
		/// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.QuotationLocation.GraphicLocation"/> in <paramref name="model"/>, under the
		/// definition of its base class. Its relations are set up once every definition of the model exists.
		/// </summary>
		public GraphicLocationDefinition(AtlasModelDefinition model)
			: base(model, model.Location, typeof(RENVETIX.ElsaTia.Model.QuotationLocation.GraphicLocation))
		{
			BaseClass = model.Location;
			OwnProperties.Add(BoundingRectangleProperty = new(this));
			OwnProperties.Add(PageProperty = new(this));
		}
	}
	/// <summary>
	/// A time span within audio or video, stored as a single interval.
	/// </summary>
	public class MultimediaLocationDefinition : LocationDefinition
	{
		public new AtlasModelDefinition Model => base.Model;
		public LocationDefinition BaseClass { get; }
		public IntervalPropertyDefinition IntervalProperty { get; }

		/// <summary>
		/// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.QuotationLocation.MultimediaLocation"/> in <paramref name="model"/>, under the
		/// definition of its base class. Its relations are set up once every definition of the model exists.
		/// </summary>
		public MultimediaLocationDefinition(AtlasModelDefinition model)
			: base(model, model.Location, typeof(RENVETIX.ElsaTia.Model.QuotationLocation.MultimediaLocation))
		{
			BaseClass = model.Location;
			OwnProperties.Add(IntervalProperty = new(this));
		}
	}
	/// <summary>
	/// A PDF span running from a first page to a last page.
	/// </summary>
	public class PDFLocationDefinition : LocationDefinition
	{
		public new AtlasModelDefinition Model => base.Model;
		public LocationDefinition BaseClass { get; }
		public FirstPagePropertyDefinition FirstPageProperty { get; }
		public LastPagePropertyDefinition LastPageProperty { get; }

		/// <summary>
		/// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.QuotationLocation.PDFLocation"/> in <paramref name="model"/>, under the
		/// definition of its base class. Its relations are set up once every definition of the model exists.
		/// </summary>
		public PDFLocationDefinition(AtlasModelDefinition model)
			: base(model, model.Location, typeof(RENVETIX.ElsaTia.Model.QuotationLocation.PDFLocation))
		{
			BaseClass = model.Location;
			OwnProperties.Add(FirstPageProperty = new(this));
			OwnProperties.Add(LastPageProperty = new(this));
		}

		/// <summary>
		/// For the definitions of the classes derived from <see cref="RENVETIX.ElsaTia.Model.QuotationLocation.PDFLocation"/>.
		/// </summary>
		protected PDFLocationDefinition(AtlasModelDefinition model, LocationDefinition baseClass, System.Type type)
			: base(model, baseClass, type)
		{
			BaseClass = baseClass;
		}
	}
	/// <summary>
	/// Extends the PDF page span with a rectangle given by two corners, (X1, Y1) and (X2, Y2).
	/// </summary>
	public class PDFGraphicLocationDefinition : PDFLocationDefinition
	{
		public new AtlasModelDefinition Model => base.Model;
		public PDFLocationDefinition BaseClass { get; }
		public X1PropertyDefinition X1Property { get; }
		public X2PropertyDefinition X2Property { get; }
		public Y1PropertyDefinition Y1Property { get; }
		public Y2PropertyDefinition Y2Property { get; }

		/// <summary>
		/// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.QuotationLocation.PDFGraphicLocation"/> in <paramref name="model"/>, under the
		/// definition of its base class. Its relations are set up once every definition of the model exists.
		/// </summary>
		public PDFGraphicLocationDefinition(AtlasModelDefinition model)
			: base(model, model.PDFLocation, typeof(RENVETIX.ElsaTia.Model.QuotationLocation.PDFGraphicLocation))
		{
			BaseClass = model.PDFLocation;
			OwnProperties.Add(X1Property = new(this));
			OwnProperties.Add(X2Property = new(this));
			OwnProperties.Add(Y1Property = new(this));
			OwnProperties.Add(Y2Property = new(this));
		}
	}
}
