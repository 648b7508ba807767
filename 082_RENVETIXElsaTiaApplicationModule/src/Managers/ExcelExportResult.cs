/*
 * Immutable outcome of an export request: a success flag, the chosen column names (which may be
 * null) and the grouping choice, all fixed by the constructor.
 */
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers
{
	public class ExcelExportResult
	{
		public bool Success { get; }
		public string[]? Columns { get; }
		public bool Grouping { get; }

		public ExcelExportResult(bool success, string[]? columns, bool grouping)
		{
			Success = success;
			Columns = columns;
			Grouping = grouping;
		}
	}
}
