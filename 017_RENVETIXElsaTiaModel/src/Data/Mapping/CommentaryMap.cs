/*
 * Configures Entity Framework to store Commentary entities in the Commentaries table, using Id as
 * the primary key.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Data.Entity.ModelConfiguration;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
    public class CommentaryMap : EntityTypeConfiguration<Commentary>
    {
        public CommentaryMap()
        {
            HasKey(t => t.Id);
            
            ToTable("Commentaries".NlsNeutral());
        }
    }
}
