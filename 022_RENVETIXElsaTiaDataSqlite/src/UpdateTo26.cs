/*
 * Stamps archived projects with a date taken from their names. Execute reads every project row and
 * keeps those flagged as archived. For each name that contains a yyyy-mm-dd pattern, it writes the
 * parsed date back as ArchiveTimestamp within the caller's transaction. Rows whose names have no
 * such pattern are left unchanged.
 */
using System;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;
using Dapper;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Data.Sqlite;

/// <summary>
/// sets the archive timestamp of archived projects from the date in their name
/// </summary>
internal class UpdateTo26
{
    protected DbConnection Connection { get; }

    #region Model

    public class ProjectInfo
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public bool Archive { get; set; }

        public DateTime ArchiveTimestamp { get; set; }
    }

    #endregion

    public UpdateTo26(DbConnection connection) => Connection = connection;

    public void Execute(DbTransaction transaction)
    {
        var sql = StringExtensions.NlsNeutral("SELECT Id, Name, Archive, ArchiveTimestamp FROM ProjectInfos");

        var items = Connection.Query<ProjectInfo>(sql).Where(i => i.Archive).ToArray();

        Regex regex = new Regex(StringExtensions.NlsNeutral(@"\d{4}-\d{2}-\d{2}"), RegexOptions.IgnoreCase);

        foreach (var item in items)
        {
            // Only the first match counts, so "Backup 2021-03-05 final" gives 2021-03-05 at
            // midnight.
            var match = regex.Match(item.Name);
            if (match.Success)
            {
                // If the matched text is not a real date, such as 2021-13-40, TryParse leaves
                // timeStamp at DateTime.MinValue, and that value is still written.
                DateTime.TryParse(match.Value, out DateTime timeStamp);
                item.ArchiveTimestamp = timeStamp;
                DapperExtensionsReplacement.Update(Connection, item, transaction);
            }
        }
    }
}
