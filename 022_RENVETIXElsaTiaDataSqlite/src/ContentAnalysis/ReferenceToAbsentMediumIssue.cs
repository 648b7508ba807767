/*
 * A project library issue that holds one media entry together with the project library passed to
 * its base class; it stores both and adds no other behaviour.
 */
using System.Data.Common;
using Dapper;
using System.Diagnostics.CodeAnalysis;
using System.Data.SQLite;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Data.Sqlite.ContentAnalysis
{
  public class ReferenceToAbsentMediumIssue : ProjectLibraryIssue
  {
    public MediaEntry MediaEntry { get; }

    public ReferenceToAbsentMediumIssue(ProjectLibraryInfo projectLibraryInfo, MediaEntry mediaEntry) : base(projectLibraryInfo)
    {
      MediaEntry = mediaEntry;
    }
  }
}
