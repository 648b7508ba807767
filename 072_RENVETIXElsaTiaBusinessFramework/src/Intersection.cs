/*
 * A value-type handle onto one column of an IntersectedContinuum. It stores only the continuum,
 * the column index and the start unit, and reads length, relevance and per-observer codes from the
 * continuum's arrays when asked. A negative entry in RangeLengths marks the column irrelevant,
 * while its absolute value still gives the length. The codes for an observer are built from that
 * observer's BinaryMatrix column, each set flag picking the code at the same row of the
 * continuum's shared code list.
 */
using System.Linq;
using RENVETIX.ElsaTia.Common;
using System;
using System.Collections.Generic;
using Range = RENVETIX.ElsaTia.Common.Range;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis
{
  public struct Intersection : IEquatable<Intersection>
  {
    public IntersectedContinuum IntersectedContinuum { get; }
    public int Index { get; }
    /// <summary>
    /// The continuum holds only lengths, so the start is kept here; two handles with equal index
    /// but different starts are unequal.
    /// </summary>
    private readonly int RangeStart;


    internal Intersection(IntersectedContinuum continuum, int index, int rangeStart)
    {
      IntersectedContinuum = continuum;
      Index = index;
      RangeStart = rangeStart;
    }

    public override int GetHashCode()
    {
      return (IntersectedContinuum?.GetHashCode() ?? 0) ^ Index.GetHashCode() ^ RangeStart.GetHashCode();
    }

    public bool Equals(Intersection other)
    {
      // The continuum is compared by reference, so handles into two continuums with equal content
      // are never equal.
      return Index == other.Index && RangeStart == other.RangeStart && ReferenceEquals(IntersectedContinuum, other.IntersectedContinuum);
    }

    public override bool Equals(object obj)
    {
      if (!(obj is Intersection))
      {
        return false;
      }

      return Equals((Intersection)obj);
    }

    public static bool operator ==(Intersection left, Intersection right)
    {
      return left.Equals(right);
    }

    public static bool operator !=(Intersection left, Intersection right)
    {
      return !left.Equals(right);
    }



    /// <summary>
    /// Gets the range that covers the intersection.
    /// </summary>
    public Range UnitRange => Range.StartLength(RangeStart, UnitLength);

    /// <summary>
    /// Gets the length of the intersection.
    /// </summary>
    public int UnitLength => Math.Abs(IntersectedContinuum.RangeLengths[Index]);

    /// <summary>
    /// Gets a value that determines if the intersection is irrelevant.
    /// </summary>
    public bool IsIrrelevant => IntersectedContinuum.RangeLengths[Index] < 0;

    /// <summary>
    /// Gets the observer codes for each observer in the continuum.
    /// </summary>
    public IEnumerable<IntersectionObserverCodes> ObserverCodes
    {
      get
      {
        var continuum = IntersectedContinuum;
        // Each observer position yields one entry, including observers with no codes in this
        // column.
        for (int i = 0; i < continuum.Observers.Length; i++)
        {
          yield return GetObserverCodes(i);
        }
      }
    }

    /// <summary>
    /// Gets the observer codes for an observer.
    /// </summary>
    public IntersectionObserverCodes GetObserverCodes(Observer observer)
    {
      var observerIndex = Array.IndexOf(IntersectedContinuum.Observers, observer);
      if (observerIndex < 0)
      {
        throw new ArgumentOutOfRangeException(nameof(observer));
      }
      return GetObserverCodes(observerIndex);
    }

    /// <summary>
    /// Gets the observer codes for an observer by index.
    /// </summary>
    public IntersectionObserverCodes GetObserverCodes(int observerIndex)
    {
      var continuum = IntersectedContinuum;
      if (observerIndex < 0 || observerIndex >= continuum.Observers.Length)
      {
        throw new ArgumentOutOfRangeException(nameof(observerIndex));
      }
      // An irrelevant column yields null codes, so HasCodes on the result is false.
      if (IsIrrelevant)
      {
        return new IntersectionObserverCodes(continuum.Observers[observerIndex], null);
      }
      // A relevant column with no set flag for this observer also gives null codes, which keeps it
      // apart from a column that has codes.
      if (continuum.ObserverCodes[observerIndex].ColumnHasValues(Index))
      {
        var nonzeroColumnElements = continuum.ObserverCodes[observerIndex].GetColumn(Index);
        // Row i of the column maps to continuum.Codes[i]; for example, flags [false, true, true]
        // give Codes[1] and Codes[2].
        var codes = nonzeroColumnElements.Select((flag, index) => flag ? continuum.Codes[index] : null).ExceptNulls();
        return new IntersectionObserverCodes(continuum.Observers[observerIndex], codes);
      }
      return new IntersectionObserverCodes(continuum.Observers[observerIndex], null);
    }



    /// <inheritdoc />
    public override string ToString()
    {
      // For example, an irrelevant column at index 3 prints "Intersection #3: Ø " followed by the
      // range text.
      return string.Format("{0} #{1}: {2}{3}".NlsNeutral(), GetType().Name, Index, IsIrrelevant ? "Ø ".NlsNeutral() : string.Empty, UnitRange);
    }
  }
}
