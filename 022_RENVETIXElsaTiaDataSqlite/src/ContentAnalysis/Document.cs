/*
 * Numbered document row that links a medium to a project by their ids.
 */
using System;

namespace RENVETIX.ElsaTia.Data.Sqlite.ContentAnalysis
{
    public class Document : Entity
    {
        public int Number { get; set; }
        public Guid MediumId { get; set; }
        public Guid ProjectId { get; set; }
    }
}
