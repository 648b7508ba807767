// Stand-in for DevExpress.Office.Internal (DevExpress): FileDialogFilter.
// Written from the desktop program's callers: only the members that they use.
using System;
using System.Collections.Generic;

namespace DevExpress.Office.Internal
{
	/// <summary>A file type of the open and save dialogs: a description and extensions.</summary>
	public class FileDialogFilter
	{
		/// <summary>Makes the file type of <paramref name="description"/> and <paramref name="extensions"/> (without dots).</summary>
		public FileDialogFilter(string description, params string[] extensions)
		{
			Description = description;
			Extensions = new List<string>(extensions ?? Array.Empty<string>());
		}

		/// <summary>The description.</summary>
		public string Description { get; }

		/// <summary>The extensions, without dots.</summary>
		public IList<string> Extensions { get; }

		/// <summary>The filter as an open or save dialog takes it ("Description (*.ext)|*.ext").</summary>
		public override string ToString()
		{
			var patterns = string.Join(";", System.Linq.Enumerable.Select(Extensions, e => "*." + e));
			return $"{Description} ({patterns})|{patterns}";
		}
	}

}
