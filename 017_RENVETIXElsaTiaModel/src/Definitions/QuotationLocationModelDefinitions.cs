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
	}
	/// <summary>
	/// A time span within audio or video, stored as a single interval.
	/// </summary>
	public class MultimediaLocationDefinition : LocationDefinition
	{
		public new AtlasModelDefinition Model => base.Model;
		public LocationDefinition BaseClass { get; }
		public IntervalPropertyDefinition IntervalProperty { get; }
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
	}
}
