/*
 * Imports a code file into an output directory and turns the resulting entries into
 * CodeDescription objects. ReadCodes makes sure the directory exists and hands the file, the
 * directory and ';' to DraneRex with a silent callback. It then drops entries whose name is empty
 * or whitespace, and can drop the first remaining entry.
 */
using RENVETIX.ElsaTia.AsposeExtensions;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System;

namespace RENVETIX.ElsaTia.AsposeCodeImporter
{
	public class CodeListImporter
	{
		private string OutDirectory;
		private string CodeFilePath;
		private bool IgnoreFirstLine;

		public CodeListImporter(string path, bool ignoreFirstLine, string directory)
		{
			OutDirectory = directory;
			CodeFilePath = path;
			IgnoreFirstLine = ignoreFirstLine;
		}
		public IEnumerable<CodeDescription> ReadCodes()
		{
			if(!Directory.Exists(OutDirectory))
			{
				Directory.CreateDirectory(OutDirectory);
			}

			DraneRex importer = new DraneRex(new CodeImportCallback());
			importer.Import(CodeFilePath, OutDirectory, ';');

			IEnumerable<RENVETIXCodeListItem>? codes = importer.ItemList;
			// A null item list yields an empty list rather than null.
			if (codes == null) return new List<CodeDescription>();
			//remove all empty codes
			codes = codes.Where(i => !String.IsNullOrEmpty(i.CodeName));


			//remove white space only codes
			codes = codes.Where(d => !String.IsNullOrEmpty(d.CodeName.Trim()));

			// Filtering runs first, so when the first line is blank, the first real code is the
			// one removed.
			if (IgnoreFirstLine)
			{
				List<RENVETIXCodeListItem> codesAsList = codes.ToList();

				//Remove first
				RENVETIXCodeListItem? firstItem = codesAsList.FirstOrDefault();
				if (firstItem != null)
				{
					codesAsList.Remove(firstItem);
				}

				return codesAsList.Select(i => new CodeDescription(i));
			}

			// This result is lazy, so the filters and the CodeDescription constructors run again
			// each time it is enumerated.
			return codes.Select(i => new CodeDescription(i));
		}
	}
}
