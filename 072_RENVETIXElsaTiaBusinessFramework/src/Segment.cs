/*
 * A value-type handle onto one run of a single observer within a SegmentedContinuum. It keeps the
 * continuum, the observer position, the run index and the start unit, and reads everything else
 * from the continuum's per-observer arrays. A positive length marks a coded run, and other lengths
 * mark uncoded runs, whose absolute value is still the length. Codes map the set flags in the
 * observer's matrix column to that observer's own code list.
 */
using System.Linq;
using RENVETIX.ElsaTia.Common;
using System;
using System.Collections.Generic;
using Range = RENVETIX.ElsaTia.Common.Range;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis
{
  public struct Segment : IEquatable<Segment>
  {
    public SegmentedContinuum SegmentedContinuum { get; }
    public int Index { get; }
    private readonly int RangeStart;
    private readonly int ObserverIndex;


    internal Segment(SegmentedContinuum continuum, int observerIndex, int index, int rangeStart)
    {
      SegmentedContinuum = continuum;
      ObserverIndex = observerIndex;
      Index = index;
      RangeStart = rangeStart;
    }

    public override int GetHashCode()
    {
      return (SegmentedContinuum?.GetHashCode() ?? 0) ^ Index.GetHashCode() ^ ObserverIndex.GetHashCode() ^ RangeStart.GetHashCode();
    }

    public bool Equals(Segment other)
    {
      // Equality needs the same continuum reference plus equal observer position, index and start.
      return Index == other.Index && RangeStart == other.RangeStart && ObserverIndex == other.ObserverIndex && ReferenceEquals(SegmentedContinuum, other.SegmentedContinuum);
    }

    public override bool Equals(object obj)
    {
      if (!(obj is Segment))
      {
        return false;
      }

      return Equals((Segment)obj);
    }

    public static bool operator ==(Segment left, Segment right)
    {
      return left.Equals(right);
    }

    public static bool operator !=(Segment left, Segment right)
    {
      return !left.Equals(right);
    }



    public Observer Observer => SegmentedContinuum.Observers[ObserverIndex];

    /// <summary>
    /// Gets the range that covers the segment.
    /// </summary>
    public Range UnitRange => Range.StartLength(RangeStart, UnitLength);

    /// <summary>
    /// Gets the length of the segment.
    /// </summary>
    public int UnitLength => Math.Abs(SegmentedContinuum.RangeLengths[ObserverIndex][Index]);

    /// <summary>
    /// Gets a value that determines if the segment is coded.
    /// </summary>
    public bool IsCoded => SegmentedContinuum.RangeLengths[ObserverIndex][Index] > 0;

    /// <summary>
    /// Gets the codes applied to the segment.
    /// </summary>
    public IEnumerable<Code> Codes
    {
      get
      {
        // An uncoded segment, or a coded one whose matrix column has no set flag, returns an empty
        // array and never null.
        if (IsCoded)
        {
          if (SegmentedContinuum.ObserverCodes[ObserverIndex].ColumnHasValues(Index))
          {
            var codes = SegmentedContinuum.Codes[ObserverIndex];
            // Row i maps to codes[i] of this observer's own list, whereas intersections share one
            // code list across all observers.
            return SegmentedContinuum.ObserverCodes[ObserverIndex].GetColumn(Index).Select((flag, index) => flag ? codes[index] : null).ExceptNulls();
          }
          else
          {
            return Array.Empty<Code>();
          }
        }
        return Array.Empty<Code>();
      }
    }
  }
}
