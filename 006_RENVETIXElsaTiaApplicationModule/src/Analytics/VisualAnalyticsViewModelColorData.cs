/*
 * Enumerations choosing which color channel, or a color map, a value drives, and which tag list a
 * selection expands.
 */
using RENVETIX.ElsaTia.ApplicationModules.Managers;
using RENVETIX.ElsaTia.Common;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics
{
	public enum ColorChannel
	{
		None,
		Red,
		Green,
		Blue,
		ColorMap
	}

	public enum ExpandSelectionListType
	{
		RowTagList,
		ColumnTagList,
		TagList
	}
}
