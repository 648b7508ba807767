/*
 * Helpers for building menus: one avoids stacking separators, and the other turns a composite
 * format string and styled arguments into a header in which each argument can be a bold or light
 * run. Before formatting, each argument is wrapped in marker characters so its position can be
 * found in the formatted result and cut back out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI
{
	public static class MenuExtensions
	{
		private const char CMARKER = '\uFFF9';
		private const char BMARKER = '\uFFFA';
		private const char EMARKER = '\uFFFB';

		public static bool AddSeparatorIfNotRedundant(this MenuBase self, Separator separator = null)
		{
			Contract.RequiresNotNull(self, nameof(self));

			// Returns false without adding anything when the last item is already a Separator; an
			// empty menu still gets one.
			if (self.Items.Count > 0 && self.Items[self.Items.Count - 1] is Separator)
			{
				return false;
			}

			self.Items.Add(separator ?? new Separator());
			return true;
		}

		public static object GenerateMenuItemHeader(this string formatString, params (ItemStyle texts, string)[] texts)
		{
			if (formatString == null)
			{
				return null;
			}

			formatString = WithoutMarker(formatString);

			if (texts == null)
			{
				return formatString;
			}
			else if (texts.Length == 0)
			{
				return formatString;
			}

			// Argument i becomes CMARKER, the character '0'+i, BMARKER, the text and then EMARKER.
			// The first three characters form the search key, and markers are first stripped from
			// the text so they can't cause false matches.
			var markedTexts = texts.Select((e, i) => CMARKER.ToString() + (char)('0' + i) + BMARKER + WithoutMarker(e.Item2) + EMARKER).ToArray();
			string txt = string.Format(formatString, markedTexts);
			var ranges = new List<(string, ItemStyle?)> { (txt, null) };

			for (int i = 0; i < markedTexts.Length; i++)
			{
				string markedText = markedTexts[i];
				string key = markedText.Substring(0, 3);
				for (int j = 0; j < ranges.Count; j++)
				{
					(string, ItemStyle?) range = ranges[j];
					if (range.Item2 == null)
					{
						string text = ranges[j].Item1;
						int index = text.IndexOf(key, StringComparison.Ordinal);
						if (index != -1)
						{
							// Replaces the unstyled range with up to three parts, inserted at j in
							// reverse, which gives the order: text before, styled argument, text
							// after. For "Open {0}" with (Emphasized, "File") the runs are "Open "
							// and a bold "File". The tail stays in the list and is scanned again,
							// so a placeholder used twice is also split.
							ranges.RemoveAt(j);
							if ((index + markedText.Length) < text.Length)
							{
								ranges.Insert(j, (text.Substring(index + markedText.Length), null));
							}

							if (markedText.Length > 4)
							{
								// Subtracting 4 drops the 3-character key and the EMARKER; an
								// empty argument has length 4 and produces no run.
								ranges.Insert(j, (text.Substring(index + 3, markedText.Length - 4), texts[i].Item1));
							}

							if (index > 0)
							{
								ranges.Insert(j, (text.Substring(0, index), null));
							}
						}
					}
				}
			}

			var span = new Span();
			foreach (var p in ranges)
			{
				var run = new Run(p.Item1);
				if (p.Item2 == ItemStyle.Emphasized)
				{
					run.FontWeight = FontWeights.Bold;
				}
				else if (p.Item2 == ItemStyle.DeEmphasized)
				{
					run.FontWeight = FontWeights.Light;
				}
				span.Inlines.Add(run);
			}
			return new TextBlock(span);
		}

		private static string WithoutMarker(string str)
		{
			if (str == null)
			{
				return str;
			}

			if (str.IndexOfAny(new char[] { CMARKER, BMARKER, EMARKER }) != -1)
			{
				return str.Replace(CMARKER.ToString(), string.Empty).Replace(BMARKER.ToString(), string.Empty).Replace(EMARKER.ToString(), string.Empty);
			}

			return str;
		}
	}

}
