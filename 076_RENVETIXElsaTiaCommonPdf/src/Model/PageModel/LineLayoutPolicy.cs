/*
 * Answers caret, selection, hit-test and keyboard-navigation queries for a page by searching a
 * fixed array of lines and handing character-level work to the Line it finds. Many queries first
 * resolve a character index to the first line whose ContainsIndex accepts it, through
 * GetLineForIndex. Up and down movement then step to the neighbouring array entry. Word movement
 * crosses line boundaries by scanning onward for a line with a visible index. When no line holds
 * an index, the text validators fall back to values from the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RENVETIX.ElsaTia.Common.Geometry;
using RENVETIX.ElsaTia.Common.Text;

namespace RENVETIX.ElsaTia.Common.Pdf.Model.PageModel
{
	public class LineLayoutPolicy : LayoutPolicy
	{
		/// <summary>
		/// Used as given and never replaced. Its array order alone defines first, last, previous
		/// and next line for every query here.
		/// </summary>
		private readonly Line[] Lines;

		public LineLayoutPolicy(PdfModelPage page, Line[] lines)
			: base(page)
		{
			Lines = lines;
		}

		public override Line GetLineForCharacterIndex(int index)
		{
			int lineIndex;
			return GetLineForIndex(index, out lineIndex);
		}

		public override Line[] GetLines()
		{
			return Lines;
		}

		public override Line GetFirstLine()
		{
			if (Lines.Length == 0)
			{
				return null;
			}
			return Lines[0];
		}

		public override Line GetLastLine()
		{
			if (Lines.Length == 0)
			{
				return null;
			}
			return Lines[Lines.Length - 1];
		}

		/// <summary>
		/// Only the first line in array order that contains start is asked, for a zero-width
		/// selection at start; its first rectangle, if any, is the caret.
		/// </summary>
		public override RENVETIX.ElsaTia.Common.Geometry.Rect? GetCaretSelectionRectangle(int start)
		{
			Line[] lines = Lines;
			foreach (Line line in lines)
			{
				if (line.ContainsIndex(start))
				{
					return line.GetSelectionRectangles(start, start).FirstOrDefault();
				}
			}
			return null;
		}

		/// <summary>
		/// Lines are walked in order. A line holding both ends adds the inner span and stops. A
		/// line holding only start adds start through its End. A line lying strictly between start
		/// and end adds all of itself. A line holding only end adds its Start through end and
		/// stops. Lines matching none of these, such as those before start, are skipped. For
		/// example, if the first line holds start, the second lies between and the third holds end,
		/// the result is the tail of line one, all of line two and the head of line three.
		/// </summary>
		public override RENVETIX.ElsaTia.Common.Geometry.Rect[] GetSelectionRectangles(int start, int end)
		{
			List<RENVETIX.ElsaTia.Common.Geometry.Rect> list = new List<RENVETIX.ElsaTia.Common.Geometry.Rect>();
			Line[] lines = Lines;
			foreach (Line line in lines)
			{
				bool containsStart = line.ContainsIndex(start);
				bool containsEnd = line.ContainsIndex(end);
				if (containsStart && containsEnd)
				{
					list.AddRange(line.GetSelectionRectangles(start, end));
					break;
				}
				if (containsStart)
				{
					list.AddRange(line.GetSelectionRectangles(start, line.End));
					continue;
				}
				if (start < line.Start && end > line.End)
				{
					list.AddRange(line.GetSelectionRectangles());
					continue;
				}
				if (containsEnd)
				{
					list.AddRange(line.GetSelectionRectangles(line.Start, end));
					break;
				}
			}
			return list.ToArray();
		}

		public override RENVETIX.ElsaTia.Common.Geometry.Rect[] GetSelectionRectangles()
		{
			List<RENVETIX.ElsaTia.Common.Geometry.Rect> list = new List<RENVETIX.ElsaTia.Common.Geometry.Rect>();
			Line[] lines = Lines;
			foreach (Line line in lines)
			{
				list.AddRange(line.GetSelectionRectangles());
			}
			return list.ToArray();
		}

		public override Line GetLine(int index)
		{
			if (index >= Lines.Length || index < 0)
			{
				return null;
			}
			return Lines[index];
		}

		/// <summary>
		/// Hit test: a zero-size rectangle at the point, inflated by tolerance, selects the lines
		/// whose bounds intersect it, and with none the result is null. The first candidate whose
		/// bounds contain the point wins outright. Otherwise the candidate with the smallest
		/// distance reported by BestIndex wins, and ties keep the earlier line. The winning line
		/// decides isBehind and may also adjust the index through the ref argument.
		/// </summary>
		public override int? GetIndex(double x, double y, double tolerance, out bool isBehind)
		{
			isBehind = false;
			int bestIndex = 0;
			Line bestLine = null;
			RENVETIX.ElsaTia.Common.Geometry.Rect test = new RENVETIX.ElsaTia.Common.Geometry.Rect(x, y, 0.0, 0.0);
			test.Inflate(tolerance, tolerance);
			Line[] candidates = (from l in Lines
				where l.Bounds.IntersectsWith(test)
				select l).ToArray();
			if (candidates.Length == 0)
			{
				return null;
			}
			Line containingLine = candidates.FirstOrDefault((Line l) => l.Bounds.Contains(x, y));
			if (containingLine != null)
			{
				bestIndex = containingLine.BestIndex(x, y);
				isBehind = containingLine.CheckIfPositionIsBehind(x, y, ref bestIndex);
				return bestIndex;
			}
			// If no candidate reports a distance below MaxValue, bestLine stays null, isBehind is
			// false and index 0 is returned.
			double minDistance = double.MaxValue;
			foreach (Line candidate in candidates)
			{
				double distance;
				int index = candidate.BestIndex(x, y, out distance);
				if (distance < minDistance)
				{
					minDistance = distance;
					bestIndex = index;
					bestLine = candidate;
				}
			}
			isBehind = bestLine != null && bestLine.CheckIfPositionIsBehind(x, y, ref bestIndex);
			return bestIndex;
		}

		public override int? GetIndex(RENVETIX.ElsaTia.Common.Geometry.Rect rect)
		{
			// Only the first intersecting line in array order is consulted, even if later lines
			// also intersect rect.
			Line line = Lines.FirstOrDefault((Line l) => l.Bounds.IntersectsWith(rect));
			if (line == null)
			{
				return null;
			}
			return line.GetIndex(rect);
		}

		public override Line GetLineForIndex(int characterIndex, out int lineIndex)
		{
			for (int i = 0; i < Lines.Length; i++)
			{
				Line line = Lines[i];
				if (line.ContainsIndex(characterIndex))
				{
					lineIndex = i;
					return line;
				}
			}
			lineIndex = -1;
			return null;
		}

		public override int ValidateTextStart(int index)
		{
			Line lineForCharacterIndex = GetLineForCharacterIndex(index);
			if (lineForCharacterIndex == null)
			{
				// Outside every line, the index is only capped at the page text length. For
				// example, with TextLength 120, index 150 becomes 120 and index 80 stays 80.
				return Math.Min(Page.TextLength, index);
			}
			return lineForCharacterIndex.ValidateTextStart(index);
		}

		public override int ValidateTextEnd(int index)
		{
			Line lineForCharacterIndex = GetLineForCharacterIndex(index);
			if (lineForCharacterIndex == null)
			{
				// Outside every line, the end snaps to the page's last visible index, or to the
				// text length when the page reports none.
				int? lastVisibleIndex = Page.GetLastVisibleIndex();
				if (!lastVisibleIndex.HasValue)
				{
					return Page.TextLength;
				}
				return lastVisibleIndex.GetValueOrDefault();
			}
			return lineForCharacterIndex.ValidateTextEnd(index);
		}

		public override int? GetFirstVisibleIndex()
		{
			// Stays null when the array is empty or no line has a first visible index; otherwise
			// the first hit scanning forward is returned.
			int? visibleIndex = null;
			Line[] lines = Lines;
			foreach (Line line in lines)
			{
				visibleIndex = line.FirstVisibleIndex;
				if (visibleIndex.HasValue)
				{
					return visibleIndex;
				}
			}
			return visibleIndex;
		}

		public override int? GetLastVisibleIndex()
		{
			int? visibleIndex = null;
			// Reversing a copy makes the search run from the last line backwards, so the last
			// visible index of the page is found first.
			Line[] reversedLines = Lines.Reverse().ToArray();
			foreach (Line line in reversedLines)
			{
				visibleIndex = line.LastVisibleIndex;
				if (visibleIndex.HasValue)
				{
					return visibleIndex;
				}
			}
			return visibleIndex;
		}

		/// <summary>
		/// Moving up targets the previous array entry at the given horizontal position. The result
		/// is null when the index lies on no line or on the first line.
		/// </summary>
		public override int? GetIndexLineBefore(int index, double horizontalPosition)
		{
			if (!Lines.Any())
			{
				return null;
			}
			int lineIndex;
			Line lineForIndex = GetLineForIndex(index, out lineIndex);
			if (lineForIndex == null)
			{
				return null;
			}
			if (lineIndex != 0)
			{
				Line line = Lines[lineIndex - 1];
				return line.GetIndex(horizontalPosition, false);
			}
			return null;
		}

		/// <summary>
		/// Moving down mirrors moving up: the next array entry is used, and the result is null on
		/// the last line.
		/// </summary>
		public override int? GetIndexLineNext(int index, double horizontalPosition)
		{
			if (!Lines.Any())
			{
				return null;
			}
			int lineIndex;
			Line lineForIndex = GetLineForIndex(index, out lineIndex);
			if (lineForIndex == null)
			{
				return null;
			}
			if (lineIndex != Lines.Length - 1)
			{
				Line line = Lines[lineIndex + 1];
				return line.GetIndex(horizontalPosition, false);
			}
			return null;
		}

		public override int? GetIndexRightWord(int index)
		{
			if (!Lines.Any())
			{
				return null;
			}
			int lineIndex;
			Line lineForIndex = GetLineForIndex(index, out lineIndex);
			if (lineForIndex == null)
			{
				return null;
			}
			// The containing line answers first. Only when it has no word to the right do the
			// following lines get searched for their first visible index.
			int? indexRightWord = lineForIndex.GetIndexRightWord(index);
			if (indexRightWord.HasValue)
			{
				return indexRightWord;
			}
			if (lineIndex == Lines.Length - 1)
			{
				return null;
			}
			do
			{
				lineForIndex = Lines[++lineIndex];
				indexRightWord = lineForIndex.FirstVisibleIndex;
				if (indexRightWord.HasValue)
				{
					return indexRightWord;
				}
			}
			while (lineIndex < Lines.Length - 1);
			return null;
		}

		public override int? GetIndexLeftWord(int index)
		{
			if (!Lines.Any())
			{
				return null;
			}
			int lineIndex;
			Line lineForIndex = GetLineForIndex(index, out lineIndex);
			if (lineForIndex == null)
			{
				return null;
			}
			int? indexLeftWord = lineForIndex.GetIndexLeftWord(index);
			if (indexLeftWord.HasValue)
			{
				return indexLeftWord;
			}
			while (lineIndex > 0)
			{
				lineForIndex = Lines[--lineIndex];
				int? lastVisibleIndex = lineForIndex.LastVisibleIndex;
				if (lastVisibleIndex.HasValue)
				{
					lastVisibleIndex = lineForIndex.GetIndexLeftWord(lastVisibleIndex.Value);
				}
				if (lastVisibleIndex.HasValue)
				{
					return lastVisibleIndex;
				}
			}
			return null;
		}

		public override void Debug_GetClusterReport(StringBuilder sb)
		{
			Line[] lines = Lines;
			// A header with the line count, then each line's own report tagged with its array
			// position.
			sb.AppendLine(string.Format(" ----- {0} Lines".NlsNeutral(), lines.Length));
			for (int i = 0; i < lines.Length; i++)
			{
				lines[i].Debug_GetClusterReport(sb, i);
			}
		}
	}
}
