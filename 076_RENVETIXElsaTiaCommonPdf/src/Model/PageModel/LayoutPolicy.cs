/*
 * Supplies default, empty answers to the page layout queries. Selection queries yield empty
 * arrays, index and line lookups yield null with isBehind false and lineIndex 0, and both text
 * validators return 0. A page whose policy is this base class therefore behaves as if it had no
 * laid-out text. Derived policies override these members and use the stored page for fallbacks.
 */
using System.Text;
using RENVETIX.ElsaTia.Common.Geometry;

namespace RENVETIX.ElsaTia.Common.Pdf.Model.PageModel
{
	public class LayoutPolicy
	{
		/// <summary>
		/// The page the policy answers for; derived policies read its text length and last visible
		/// index when an index lies outside their own data.
		/// </summary>
		protected PdfModelPage Page;

		public LayoutPolicy(PdfModelPage page)
		{
			Page = page;
		}

		public virtual RENVETIX.ElsaTia.Common.Geometry.Rect[] GetSelectionRectangles(int start, int end)
		{
			return new RENVETIX.ElsaTia.Common.Geometry.Rect[0];
		}

		public virtual RENVETIX.ElsaTia.Common.Geometry.Rect? GetCaretSelectionRectangle(int start)
		{
			return null;
		}

		public virtual RENVETIX.ElsaTia.Common.Geometry.Rect[] GetSelectionRectangles()
		{
			return new RENVETIX.ElsaTia.Common.Geometry.Rect[0];
		}

		public virtual int? GetIndex(double x, double y, double tolerance, out bool isBehind)
		{
			isBehind = false;
			return null;
		}

		public virtual int? GetIndex(RENVETIX.ElsaTia.Common.Geometry.Rect rect)
		{
			return null;
		}

		public virtual Line[] GetLines()
		{
			return new Line[0];
		}

		public virtual Line GetLine(int index)
		{
			return null;
		}

		public virtual Line GetLineForCharacterIndex(int index)
		{
			return null;
		}

		public virtual Line GetFirstLine()
		{
			return null;
		}

		public virtual Line GetLastLine()
		{
			return null;
		}

		public virtual int? GetFirstVisibleIndex()
		{
			return null;
		}

		public virtual int? GetLastVisibleIndex()
		{
			return null;
		}

		public virtual int? GetIndexLineBefore(int index, double horizontalPosition)
		{
			return null;
		}

		public virtual Line GetLineForIndex(int characterIndex, out int lineIndex)
		{
			lineIndex = 0;
			return null;
		}

		public virtual int? GetIndexLineNext(int index, double horizontalPosition)
		{
			return null;
		}

		public virtual int? GetIndexRightWord(int index)
		{
			return null;
		}

		public virtual int? GetIndexLeftWord(int index)
		{
			return null;
		}

		/// <summary>
		/// Returns 0 whatever the index. The line-based override instead clamps against the page or
		/// delegates to the containing line.
		/// </summary>
		public virtual int ValidateTextStart(int index)
		{
			return 0;
		}

		public virtual int ValidateTextEnd(int index)
		{
			return 0;
		}

		public virtual void Debug_GetClusterReport(StringBuilder sb)
		{
		}
	}
}
