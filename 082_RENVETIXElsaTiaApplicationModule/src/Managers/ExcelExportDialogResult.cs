/*
 * Carries the dialog outcome: the success flag, the chosen column names, the item scope and the
 * grouping choice.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers
{
	public class ExcelExportDialogResult
	{
		public bool Success { get; set; }
		public string[] Columns { get; set; }
		public EntityListType ListType { get; set; }
		public bool Grouping { get; set; }
	}
}
