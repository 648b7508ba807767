/*
 * Base row type that gives each entity a Guid primary key and a name.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace RENVETIX.ElsaTia.Data.Sqlite.ContentAnalysis
{
    public class Entity
    {
        [Key]
        public Guid Id { get; set; }
        public string Name { get; set; }
    }
}
