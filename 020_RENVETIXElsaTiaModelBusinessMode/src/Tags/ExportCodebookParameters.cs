/*
 * Carries the options for a codebook export: the target path, the tags to include and the output
 * flags, with Success set and empty groups written by default.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using JetBrains.Annotations;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
	public class ExportCodebookParameters
	{
		public bool Success { get; set; }

		public string ExportFilePath { get; set; }
		public string ExportFileName
		{
			get {
				// A null or empty path gives null; otherwise dir/book.xml gives book.xml.
				if (!string.IsNullOrEmpty(ExportFilePath))
				{
					return Path.GetFileName(ExportFilePath);
				}
				return null;
			}
		}
		
		public IReadOnlyCollection<Tag> Tags { get; set; }

		public bool IncludeSmartCodes { get; set; }
		public bool IncludeSmartGroups { get; set; }
		public bool IncludeMemoLinksAsNoteRefs { get; set; }

		public bool UseTargetGUIDOnMember { get; set; }
		
		public bool WriteEmptyGroups { get; set; } = true;
		public ExportCodebookParameters([CanBeNull] IEnumerable<Tag> tags = null)
		{
			if (tags != null) {
				// The tags are copied into an array, so later changes to the caller's sequence
				// don't reach the export.
				Tags = tags.ToArray();
			}

			Success = true;
		}
	}
}
