// Stand-in for the sequence helpers of the MVVM library (DevExpress.Mvvm.Native), with the members that
// the callers use.
using System;
using System.Collections.Generic;

namespace DevExpress.Mvvm.Native
{
	/// <summary>Helpers on sequences.</summary>
	public static class LinqExtensions
	{
		/// <summary>Runs the action on each item of the sequence, in order.</summary>
		public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
		{
			foreach (var item in source)
				action(item);
		}
	}
}
