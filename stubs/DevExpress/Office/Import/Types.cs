// Stand-in for DevExpress.Office.Import (DevExpress): IImporterOptions.
// Written from the desktop program's callers: only the members that they use.
using System;
using System.Collections.Generic;

namespace DevExpress.Office.Import
{
	/// <summary>The options of an importer.</summary>
	public interface IImporterOptions
	{
	}
}
