using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Internals
{
	/// <summary>
	/// Cuts a continuum into intersections: the units are split wherever any selected observer's
	/// coding with a selected code starts or ends, so that within an intersection every observer
	/// applied the same codes to every unit. An intersection that no selected observer coded is
	/// irrelevant.
	/// </summary>
	internal static class Intersector
	{
		/// <summary>
		/// Creates the intersected continuum of a continuum.
		/// </summary>
		public static IntersectedContinuum FromContinuum(Continuum continuum, IntersectParameters parameters)
		{
			Contract.RequiresNotNull(continuum, nameof(continuum));
			parameters = parameters ?? IntersectParameters.Default;

			IEnumerable<Observer> observers = continuum.Observers;
			if (parameters.AdditionalObservers != null)
				observers = observers.Concat(parameters.AdditionalObservers(observers) ?? Array.Empty<Observer>()).ToArray();
			if (parameters.ObserverPredicate != null)
				observers = observers.Where(observer => parameters.ObserverPredicate(observer));
			var observerArray = observers.ToArray();

			IEnumerable<Code> codes = continuum.Codes;
			if (parameters.AdditionalCodes != null)
				codes = codes.Concat(parameters.AdditionalCodes(codes) ?? Array.Empty<Code>()).ToArray();
			if (parameters.CodePredicate != null)
				codes = codes.Where(code => parameters.CodePredicate(code));
			var codeArray = codes.ToArray();

			parameters.CheckAbort();
			var bounds = UnitBounds.Create(continuum.UnitCount, observerArray, codeArray);

			var observerCodes = new BinaryMatrix[observerArray.Length];
			for (int i = 0; i < observerArray.Length; i++)
			{
				parameters.CheckAbort();
				observerCodes[i] = bounds.GetObserverCodes(observerArray[i], codeArray);
			}

			var rangeLengths = bounds.GetRangeLengths(observerCodes);
			return new IntersectedContinuum(continuum, observerArray, codeArray, rangeLengths, observerCodes);
		}
	}

	/// <summary>
	/// The sorted unit positions where codings start or end after their last unit, from 0 to the
	/// unit count; each pair of neighbouring positions bounds one column.
	/// </summary>
	internal sealed class UnitBounds
	{
		private readonly int[] Positions;

		private UnitBounds(int[] positions)
		{
			Positions = positions;
		}

		public int Columns => Positions.Length - 1;

		public static UnitBounds Create(int unitCount, IEnumerable<Observer> observers, Code[] codes)
		{
			var positions = new SortedSet<int> { 0, unitCount };
			foreach (var observer in observers)
			{
				foreach (var code in codes)
				{
					var codings = observer.GetCodings(code);
					if (codings == null)
						continue;
					foreach (var range in codings.Ranges)
					{
						positions.Add(range.Start.Clamp(0, unitCount));
						positions.Add((range.End + 1).Clamp(0, unitCount));
					}
				}
			}
			return new UnitBounds(positions.ToArray());
		}

		/// <summary>
		/// Flags, for each code and column, whether the observer applied the code there.
		/// </summary>
		public BinaryMatrix GetObserverCodes(Observer observer, Code[] codes)
		{
			var matrix = new BinaryMatrix(codes.Length, Columns);
			for (int row = 0; row < codes.Length; row++)
			{
				var codings = observer.GetCodings(codes[row]);
				if (codings == null)
					continue;
				foreach (var range in codings.Ranges)
				{
					int start = range.Start, end = range.End + 1;
					// The column that starts at the coding's start; every position is a bound.
					int column = Array.BinarySearch(Positions, start.Clamp(0, Positions[Positions.Length - 1]));
					for (; column >= 0 && column < Columns && Positions[column] < end; column++)
						matrix.Set(row, column);
				}
			}
			return matrix;
		}

		/// <summary>
		/// The length of each column, negative where none of the matrices has a flag.
		/// </summary>
		public int[] GetRangeLengths(BinaryMatrix[] matrices)
		{
			var lengths = new int[Columns];
			for (int column = 0; column < Columns; column++)
			{
				int length = Positions[column + 1] - Positions[column];
				lengths[column] = matrices.Any(matrix => matrix.ColumnHasValues(column)) ? length : -length;
			}
			return lengths;
		}
	}
}
