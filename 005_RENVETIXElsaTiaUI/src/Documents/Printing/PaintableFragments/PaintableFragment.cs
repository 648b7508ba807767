/*
 * Holds one piece of printable content, records its size separately for each unit, and notes
 * whether it stacks vertically or runs horizontally. RegisterSize keys each size by its own unit,
 * and GetSize or GetSizeInDocumentUnits read it back.
 */
using RENVETIX.ElsaTia.UI.Documents.Printing.Units;
using System.Collections.Generic;
using System.Drawing;

namespace RENVETIX.ElsaTia.UI.Documents.Printing.PaintableFragments
{
	public abstract class PaintableFragment : PaintableTextBase
	{
		public bool OrientationVertical { get; }

		private Dictionary<Unit, SizeInDocumentUnits> SizesInDocumentUnits = new Dictionary<Unit, SizeInDocumentUnits>();
		

		protected PaintableFragment(bool orientationVertical)
		{
			OrientationVertical = orientationVertical;
		}

		public void RegisterSize(SizeInDocumentUnits size)
		{
			// A second size in the same unit replaces the first.
			SizesInDocumentUnits[size.Unit] = size;
		}

		public Size GetSize(Unit unit)
		{
			// An unregistered unit yields a 0×0 Size, not an exception.
			Size result = default(Size);
			SizeInDocumentUnits size = null;
			if (SizesInDocumentUnits.TryGetValue(unit, out size) == true)
			{
				result.Width = size.Width.AsInt();
				result.Height = size.Height.AsInt();
			}
			return result;
		}
		public SizeInDocumentUnits GetSizeInDocumentUnits(Unit unit)
		{
			SizeInDocumentUnits result = null;
			SizesInDocumentUnits.TryGetValue(unit, out result);
			return result;
		}
		/// <summary>
		/// Returns the first stored size in the order of supportedUnits, or null if none match;
		/// with only B stored, [A, B] gives B's size.
		/// </summary>
		public SizeInDocumentUnits GetSizeInDocumentUnits(IEnumerable<Unit> supportedUnits)
		{
			foreach (Unit unit in supportedUnits)
			{
				SizeInDocumentUnits result = null;
				if (SizesInDocumentUnits.TryGetValue(unit, out result))
					return result;
			}
			return null;
		}
	}
}
