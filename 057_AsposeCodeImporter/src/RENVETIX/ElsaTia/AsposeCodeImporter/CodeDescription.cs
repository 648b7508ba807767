/*
 * Copies one code-list entry into a read-only record of name, comment, groups and foreground
 * color, set once in the constructor.
 */
using System;
using System.Linq;
using RENVETIX.ElsaTia.AsposeExtensions;

namespace RENVETIX.ElsaTia.AsposeCodeImporter
{
	public class CodeDescription
	{
		public string Name { get; }
		public string Comment { get; }
		public string[] Groups { get; }
		public string ForegroundColor { get; }
		public CodeDescription(RENVETIXCodeListItem item)
		{
			Name = item.CodeName;
			Comment = item.CodeComment;
			// Only null and empty group names are dropped; whitespace-only names are kept.
			Groups = item.CodeGroups.Where(s => !String.IsNullOrEmpty(s)).ToArray();
			ForegroundColor = item.CodeForegroundColor;
		}
	}
}
