/*
 * Entity Framework mappings for Location and six related location types, each in its own
 * configuration class that names its own table. Every class but PDFLocationMap declares Id as the
 * primary key, and each table name goes through NlsNeutral before use. Each class takes effect
 * only once it is added to the model builder's configurations.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
	/// <summary>
	/// Base location rows are read from and written to Locations, keyed on Id.
	/// </summary>
	public class LocationMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<RENVETIX.ElsaTia.Model.QuotationLocation.Location>
	{
		public LocationMap()
		{
			// Primary Key
			HasKey(t => t.Id);

         // Table & Column Mappings
         ToTable("Locations".NlsNeutral());
		}
   }

	/// <summary>
	/// GraphicLocation is given its own table, GraphicLocations, rather than Locations.
	/// </summary>
	public class GraphicLocationMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<RENVETIX.ElsaTia.Model.QuotationLocation.GraphicLocation>
	{
		public GraphicLocationMap()
		{
			// Primary Key
			HasKey(t => t.Id);

         // Table & Column Mappings
         ToTable("GraphicLocations".NlsNeutral());
		}
   }

	/// <summary>
	/// Only the table PDFLocations is set here; there is no HasKey call, so this class does not
	/// configure the key of PDFLocation.
	/// </summary>
	public class PDFLocationMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<RENVETIX.ElsaTia.Model.QuotationLocation.PDFLocation>
	{
		public PDFLocationMap()
		{
         // Table & Column Mappings
         ToTable("PDFLocations".NlsNeutral());
		}
   }

	public class PDFTextLocationMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<RENVETIX.ElsaTia.Model.QuotationLocation.PDFTextLocation>
	{
		public PDFTextLocationMap()
		{
			// Primary Key
			HasKey(t => t.Id);

         // Table & Column Mappings
         ToTable("PDFTextLocations".NlsNeutral());
		}
   }

	public class PDFGraphicLocationMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<RENVETIX.ElsaTia.Model.QuotationLocation.PDFGraphicLocation>
	{
		public PDFGraphicLocationMap()
		{
			// Primary Key
			HasKey(t => t.Id);

         // Table & Column Mappings
         ToTable("PDFGraphicLocations".NlsNeutral());
		}
   }

	public class CameraLocationMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<RENVETIX.ElsaTia.Model.QuotationLocation.CameraLocation>
	{
		public CameraLocationMap()
		{
			// Primary Key
			HasKey(t => t.Id);

         // Table & Column Mappings
         ToTable("CameraLocations".NlsNeutral());
		}
   }

	public class MultimediaLocationMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<RENVETIX.ElsaTia.Model.QuotationLocation.MultimediaLocation>
	{
		public MultimediaLocationMap()
		{
			// Primary Key
			HasKey(t => t.Id);

         // Table & Column Mappings
         ToTable("MultimediaLocations".NlsNeutral());
		}
   }

	/// <summary>
	/// Like the others, SurveyLocationMap repeats the Id key and names a dedicated table,
	/// SurveyLocations.
	/// </summary>
	public class SurveyLocationMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<RENVETIX.ElsaTia.Model.QuotationLocation.SurveyLocation>
	{
		public SurveyLocationMap()
		{
			// Primary Key
			HasKey(t => t.Id);

         // Table & Column Mappings
         ToTable("SurveyLocations".NlsNeutral());
		}
   }
}
