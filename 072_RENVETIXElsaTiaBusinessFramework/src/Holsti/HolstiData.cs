/*
 * Data contracts for agreement calculations over a fixed number of units. Two-observer variants
 * answer per unit index; multiple-observer variants also take the two observers to compare, drawn
 * from the Observers list. Each call reports through out parameters whether each observer coded
 * the unit. Weighted variants also return a weight, and partial-agreement variants return a double
 * agreement instead of a yes/no answer.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Holsti
{
	public interface IData
	{
		int UnitCount { get; }
	}

	public interface IMultiObserverDataBase
	{
		/// <summary>
		/// Source of the observers that callers pass as observerA and observerB.
		/// </summary>
		public IReadOnlyList<IObserver> Observers { get; }
	}

	public interface ITwoObserverData : IData
	{
		bool HasAgreement(
			int unitIndex,
			out bool isCodedByObserver1,
			out bool isCodedByObserver2
		);
	}

	public interface IMultipleObserverData : IData, IMultiObserverDataBase
	{
		bool HasAgreement(
			int unitIndex,
			IObserver observerA,
			IObserver observerB,
			out bool isCodedByObserverA,
			out bool isCodedByObserverB
		);
	}

	public interface ITwoObserverWeightedData : IData
	{
		bool HasAgreement(int unitIndex, out bool isCodedByObserver1, out bool isCodedByObserver2, out double weight);
	}

	public interface IMultipleObserverWeightedData : IData, IMultiObserverDataBase
	{
		bool HasAgreement(int unitIndex, IObserver observerA, IObserver observerB, out bool isCodedByObserverA, out bool isCodedByObserverB, out double weight);
	}

	public interface ITwoObserverPartialAgreementWeightedData : IData
	{
		/// <summary>
		/// Unlike HasAgreement, the result is a double, so agreement between the two observers can
		/// be partial.
		/// </summary>
		double GetAgreement(int unitIndex, out bool isCodedByObserver1, out bool isCodedByObserver2, out double weight);
	}

	public interface IMultipleObserverPartialAgreementWeightedData : IData, IMultiObserverDataBase
	{
		double GetAgreement(int unitIndex, IObserver observerA, IObserver observerB, out bool isCodedByObserverA, out bool isCodedByObserverB, out double weight);
	}
}
