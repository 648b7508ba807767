/*
 * Normalizes text into lines. Unicode line and paragraph separators become line feeds, and
 * whitespace-only lines become empty. Trailing blank lines are dropped, and each line is ended
 * with Environment.NewLine or with '\n'.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
	public static class TextHelper
	{
		/// <summary>
		/// Removes new empty lines
		/// </summary>
		public static string NormalizeText(string incomming, bool separateByLineFeedOnly = false, bool noExtraBreakBehindLastLine = false)
		{
			// A single leading character with code 8233 is dropped when more text follows it. Null
			// and empty input come back unchanged.
			if (incomming?.Length > 1 && incomming.First() == 8233) incomming = incomming.Substring(1);
            if (String.IsNullOrEmpty(incomming))
				return incomming;

			incomming = incomming.Replace('\u2028', '\n');
			incomming = incomming.Replace('\u2029', '\n');

			var reader = new StringReader(incomming);
			int emptyLineCount = 0;
			string line;
			var lines = new List<string>();
			do
			{
				line = reader.ReadLine();
				if (line != null)
				{
					if (String.IsNullOrWhiteSpace(line))
						emptyLineCount++;
					else
					{
						// Pending blank lines are written only before a later non-blank line, so
						// trailing ones are lost. For example, "a\n \nb\n\n" yields the lines "a",
						// "", "b", and whitespace-only input yields "".
						if (emptyLineCount > 0)
						{
							for (int i = 0; i < emptyLineCount; i++)
								lines.Add(String.Empty);
							emptyLineCount = 0;
						}
						lines.Add(line);
					}
				}

			} while (line != null);

			// remove blank line at end

			var result = new StringBuilder();
			for (int i = 0; i < lines.Count; i++)
			{
				var element = lines.ElementAt(i);
				// Only the final line can go without a line break, and only when the flag asks for
				// it.
				if (i == lines.Count - 1 && noExtraBreakBehindLastLine)
					// last line should not be followed by line-break
					result.Append(element);
				else
				{
					if (separateByLineFeedOnly)
						result.Append(element + '\n');
					else
						result.AppendLine(element);
				}
			}
			return result.ToString();
		}
	}
}
