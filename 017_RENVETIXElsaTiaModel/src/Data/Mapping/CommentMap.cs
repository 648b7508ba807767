using System.Data.Entity.ModelConfiguration;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
    /// <summary>
    /// Mapping for <see cref="Comment" />.
    /// </summary>
    public class CommentMap : EntityTypeConfiguration<Comment>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CommentMap" /> class.
        /// </summary>
        public CommentMap()
        {
            // Primary Key
            HasKey(t => t.Id);

            // Table & Column Mappings
            ToTable("Comments".NlsNeutral());
        }
    }
}
