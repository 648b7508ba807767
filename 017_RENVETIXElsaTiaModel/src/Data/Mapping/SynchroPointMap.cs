/*
 * Declares Id as the primary key of SynchroPoint; no table name is set in this class.
 */
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
   internal class SynchroPointMap
       : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<CoreModel.SynchroPoint>
   {
      public SynchroPointMap()
      {
         // Primary Key
         HasKey(t => t.Id);
      }
   }
}
