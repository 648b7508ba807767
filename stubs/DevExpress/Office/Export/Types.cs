// Stand-in for DevExpress.Office.Export (DevExpress): IExporterOptions.
// Written from the desktop program's callers: only the members that they use.
using System;
using System.Collections.Generic;

namespace DevExpress.Office.Export
{
	/// <summary>The options of an exporter.</summary>
	public interface IExporterOptions
	{
	}
}
