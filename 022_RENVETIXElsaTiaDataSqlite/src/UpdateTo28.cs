/*
 * Gives every project row a freshly generated CloudId and sets its CloudStatus to 1. Each row is
 * written back through DapperExtensionsReplacement within the transaction the caller passes.
 */
using System;
using System.Data.Common;
using Dapper;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Data.Sqlite;

/// <summary>
/// assigns a new cloud id and status to every project
/// </summary>
internal class UpdateTo28
{
	protected DbConnection Connection { get; }
	#region Model

	public class ProjectInfo
	{
		public int Id { get; set; }

		public Guid CloudId { get; set; }

		public int CloudStatus { get; set; }
	}

	#endregion

	public UpdateTo28(DbConnection connection) => Connection = connection;

	public void Execute(DbTransaction transaction)
	{
		var sql = StringExtensions.NlsNeutral("SELECT Id, CloudId, CloudStatus FROM ProjectInfos");

		var items = Connection.Query<ProjectInfo>(sql);
		foreach (var item in items)
		{
			// A new Guid is drawn for each row, so no two projects share a CloudId after this
			// step.
			item.CloudId = Guid.NewGuid();
			item.CloudStatus = 1;

			DapperExtensionsReplacement.Update(Connection, item, transaction);
		}
	}
}
