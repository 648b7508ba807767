/*
 * Combines a sequence of fragments into one block and measures the whole block in a chosen unit.
 */
using RENVETIX.ElsaTia.UI.Documents.Printing.Units;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace RENVETIX.ElsaTia.UI.Documents.Printing.PaintableFragments
{
	public class PaintableText : PaintableTextBase
	{
		
		public IReadOnlyCollection<PaintableFragment> Fragments { get; }

		/// <summary>
		/// Folds the fragments in order: a vertical fragment adds its height and keeps the larger
		/// width, and a horizontal one adds its width and keeps the larger height; horizontal 10×5
		/// then vertical 4×3 gives 10×5, then 10×8. A fragment with no size in the unit counts as
		/// 0×0.
		/// </summary>
		public Size GetSize(Unit unit)
		{
			Size totalSize = new System.Drawing.Size(0, 0);
			foreach(PaintableFragment piece in Fragments)
			{
				var pieceSize = piece.GetSize(unit);
				if (piece.OrientationVertical)
				{
					totalSize = new Size(Math.Max(totalSize.Width, pieceSize.Width), totalSize.Height + pieceSize.Height);
				}
				else
				{
					totalSize = new Size(totalSize.Width + pieceSize.Width, Math.Max(totalSize.Height, pieceSize.Height));
				}
			}
			return totalSize;
		}

		public PaintableText(params PaintableFragment[] paintableFragments)
		{
			// The params array itself is kept, so later changes to a caller-supplied array show
			// here.
			Fragments = paintableFragments;
		}

		

	}
}
