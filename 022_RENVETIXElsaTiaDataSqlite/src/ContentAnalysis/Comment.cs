/*
 * Comment row, linked to a medium by MediumId and carrying a ParentId.
 */
using System;

namespace RENVETIX.ElsaTia.Data.Sqlite.ContentAnalysis
{
    public class Comment : Entity
    {
        public Guid MediumId { get; set; }

        public Guid ParentId { get; set; }
    }
}
