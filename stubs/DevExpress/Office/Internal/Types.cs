// Stand-in for DevExpress.Office.Internal (DevExpress): FileDialogFilter, IExporter, IImporter.
// Written from the desktop program's callers: only the members that they use.
using System;
using System.Collections.Generic;

namespace DevExpress.Office.Internal
{
	/// <summary>A file type of the open and save dialogs: a description and extensions.</summary>
	public class FileDialogFilter
	{
	}

	/// <summary>An exporter of a document format.</summary>
	public interface IExporter<TFormat, TResult>
	{
	}

	/// <summary>An importer of a document format.</summary>
	public interface IImporter<TFormat, TResult>
	{
	}
}
