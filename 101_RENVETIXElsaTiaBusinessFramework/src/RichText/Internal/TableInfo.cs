/*
 * Holds a table's cells row by row, each row a list of TableCellInfo.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common.Text.Shared;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.RichText.Internal
{
	internal class TableInfo
	{
		public readonly List<List<TableCellInfo>> Rows = new List<List<TableCellInfo>>();
	}
}
