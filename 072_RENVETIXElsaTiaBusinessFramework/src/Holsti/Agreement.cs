using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Holsti
{
	/// <summary>
	/// The weighted counts of agreement over all units (and, with several observers, over every pair
	/// of observers), from which the agreement coefficients are computed. A unit's weight is 1 where
	/// the data gives none; its agreement is 1 or 0, or the partial agreement that the data gives.
	/// </summary>
	public sealed class Agreement
	{
		/// <summary>
		/// The total weight of all units compared.
		/// </summary>
		public double Total { get; private set; }

		/// <summary>
		/// The weighted agreement over all units, coded or not.
		/// </summary>
		public double Agreements { get; private set; }

		/// <summary>
		/// The weighted agreement over the units that both observers coded.
		/// </summary>
		public double CodedAgreements { get; private set; }

		/// <summary>
		/// The total weight of the units that the first observer (of each pair) coded.
		/// </summary>
		public double CodedByObserver1 { get; private set; }

		/// <summary>
		/// The total weight of the units that the second observer (of each pair) coded.
		/// </summary>
		public double CodedByObserver2 { get; private set; }

		private void Add(double agreement, bool isCodedByObserver1, bool isCodedByObserver2, double weight)
		{
			Total += weight;
			Agreements += agreement * weight;
			if (isCodedByObserver1)
				CodedByObserver1 += weight;
			if (isCodedByObserver2)
				CodedByObserver2 += weight;
			if (isCodedByObserver1 && isCodedByObserver2)
				CodedAgreements += agreement * weight;
		}

		/// <summary>
		/// Counts the agreement of two observers and computes a coefficient from it.
		/// </summary>
		public static double Compute(ITwoObserverData data, Func<Agreement, double> coefficient)
		{
			Contract.RequiresNotNull(data, nameof(data));
			var agreement = new Agreement();
			for (int unit = 0; unit < data.UnitCount; unit++)
			{
				bool agrees = data.HasAgreement(unit, out bool coded1, out bool coded2);
				agreement.Add(agrees ? 1 : 0, coded1, coded2, 1);
			}
			return coefficient(agreement);
		}

		/// <summary>
		/// Counts the weighted agreement of two observers and computes a coefficient from it.
		/// </summary>
		public static double Compute(ITwoObserverWeightedData data, Func<Agreement, double> coefficient)
		{
			Contract.RequiresNotNull(data, nameof(data));
			var agreement = new Agreement();
			for (int unit = 0; unit < data.UnitCount; unit++)
			{
				bool agrees = data.HasAgreement(unit, out bool coded1, out bool coded2, out double weight);
				agreement.Add(agrees ? 1 : 0, coded1, coded2, weight);
			}
			return coefficient(agreement);
		}

		/// <summary>
		/// Counts the weighted partial agreement of two observers and computes a coefficient from it.
		/// </summary>
		public static double Compute(ITwoObserverPartialAgreementWeightedData data, Func<Agreement, double> coefficient)
		{
			Contract.RequiresNotNull(data, nameof(data));
			var agreement = new Agreement();
			for (int unit = 0; unit < data.UnitCount; unit++)
			{
				double agrees = data.GetAgreement(unit, out bool coded1, out bool coded2, out double weight);
				agreement.Add(agrees, coded1, coded2, weight);
			}
			return coefficient(agreement);
		}

		/// <summary>
		/// Counts the agreement of every pair of observers and computes a coefficient from it.
		/// </summary>
		public static double Compute(IMultipleObserverData data, Func<Agreement, double> coefficient)
		{
			Contract.RequiresNotNull(data, nameof(data));
			var agreement = new Agreement();
			foreach (var (observerA, observerB) in Pairs(data.Observers))
			{
				for (int unit = 0; unit < data.UnitCount; unit++)
				{
					bool agrees = data.HasAgreement(unit, observerA, observerB, out bool codedA, out bool codedB);
					agreement.Add(agrees ? 1 : 0, codedA, codedB, 1);
				}
			}
			return coefficient(agreement);
		}

		/// <summary>
		/// Counts the weighted agreement of every pair of observers and computes a coefficient from it.
		/// </summary>
		public static double Compute(IMultipleObserverWeightedData data, Func<Agreement, double> coefficient)
		{
			Contract.RequiresNotNull(data, nameof(data));
			var agreement = new Agreement();
			foreach (var (observerA, observerB) in Pairs(data.Observers))
			{
				for (int unit = 0; unit < data.UnitCount; unit++)
				{
					bool agrees = data.HasAgreement(unit, observerA, observerB, out bool codedA, out bool codedB, out double weight);
					agreement.Add(agrees ? 1 : 0, codedA, codedB, weight);
				}
			}
			return coefficient(agreement);
		}

		/// <summary>
		/// Counts the weighted partial agreement of every pair of observers and computes a coefficient
		/// from it.
		/// </summary>
		public static double Compute(IMultipleObserverPartialAgreementWeightedData data, Func<Agreement, double> coefficient)
		{
			Contract.RequiresNotNull(data, nameof(data));
			var agreement = new Agreement();
			foreach (var (observerA, observerB) in Pairs(data.Observers))
			{
				for (int unit = 0; unit < data.UnitCount; unit++)
				{
					double agrees = data.GetAgreement(unit, observerA, observerB, out bool codedA, out bool codedB, out double weight);
					agreement.Add(agrees, codedA, codedB, weight);
				}
			}
			return coefficient(agreement);
		}

		/// <summary>
		/// Each unordered pair of observers once.
		/// </summary>
		private static IEnumerable<(IObserver, IObserver)> Pairs(IReadOnlyList<IObserver> observers)
		{
			for (int a = 0; a < observers.Count; a++)
				for (int b = a + 1; b < observers.Count; b++)
					yield return (observers[a], observers[b]);
		}
	}
}
