/*
 * Singleton string comparer that orders strings through the Windows shell function StrCmpLogicalW,
 * where runs of digits compare as numbers, so "item2" sorts before "item10".
 */
using System;
using System.Runtime.InteropServices;
using RENVETIX.ElsaTia.Common;
using System.Collections;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.UI
{
	public sealed class NaturalStringComparer : IComparer<string>, IComparer
	{
		public static readonly NaturalStringComparer Instance = new NaturalStringComparer();

		NaturalStringComparer() { }

		[DllImport("shlwapi.dll", CharSet = CharSet.Unicode, EntryPoint = "StrCmpLogicalW")]
		static extern int StrCmpLogicalW(string psz1, string psz2);

		public Int32 Compare(string x, string y)
		{
			if (ReferenceEquals(x, y))
			{
				return 0;
			}

			// Nulls sort first, and two nulls were already found equal above. The non-generic
			// overload turns values that aren't strings into null.
			if (x == null)
			{
				return -1;
			}

			if (y == null)
			{
				return 1;
			}

			return StrCmpLogicalW(x, y);
		}

		Int32 IComparer.Compare(object x, object y)
		{
			return Compare(x as string, y as string);
		}

	}
}
