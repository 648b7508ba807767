using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery
{
	/// <summary>
	/// Orders hits by kind of entity, then by entity name, then by where the match lies (content,
	/// name, comment), then by position in the text.
	/// </summary>
	public class HitComparer : IComparer<Hit>
	{
		public int Compare(Hit x, Hit y)
		{
			if (ReferenceEquals(x, y)) return 0;
			if (x == null) return -1;
			if (y == null) return 1;

			int result = x.Type.CompareTo(y.Type);
			if (result != 0) return result;

			result = string.Compare(x.Entity?.Name, y.Entity?.Name, StringComparison.CurrentCultureIgnoreCase);
			if (result != 0) return result;

			result = x.HitType.CompareTo(y.HitType);
			if (result != 0) return result;

			return (x.Interval?.FirstIndex ?? 0).CompareTo(y.Interval?.FirstIndex ?? 0);
		}
	}
}
