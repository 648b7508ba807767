/*
 * Holds, for each observer, a row of signed run lengths, a code list and a flag matrix, and
 * exposes them as Segment handles. RangeLengths, Codes and ObserverCodes are indexed first by
 * observer position, and Segment reads each of them at the same position it uses for Observers.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.Internals;
using RENVETIX.ElsaTia.Common;
using System;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis
{
  public sealed class SegmentedContinuum
  {
    private readonly Continuum Continuum;
    private readonly Observer[] _Observers;
    public IReadOnlyList<Observer> Observers => _Observers;

    internal readonly int[][] RangeLengths;
    internal readonly Code[][] Codes;
    internal readonly BinaryMatrix[] ObserverCodes;



    internal SegmentedContinuum(Continuum continuum, Observer[] observers, Code[][] codes, int[][] rangeLengths, BinaryMatrix[] observerCodes)
    {
      Contract.RequiresNotNull(continuum, nameof(continuum));
      Contract.RequiresNotNull(observers, nameof(observers));
      Contract.RequiresNotNull(codes, nameof(codes));
      Contract.RequiresNotNull(observerCodes, nameof(observerCodes));

      Continuum = continuum;
      _Observers = observers;
      Codes = codes;
      RangeLengths = rangeLengths;
      ObserverCodes = observerCodes;
    }



    /// <summary>
    /// Gets the segments of an observer in the continuum.
    /// </summary>
    public IEnumerable<Segment> GetSegments(Observer observer)
    {
      // Observers are found through Array.IndexOf. An observer that is not in the continuum
      // throws, but only once enumeration starts, since this method is an iterator.
      var observerIndex = Array.IndexOf(_Observers, observer);
      if (observerIndex < 0)
      {
        throw new ArgumentOutOfRangeException(nameof(observer));
      }
      var observerRanges = RangeLengths[observerIndex];
      var rangeStart = 0;
      for (int i = 0; i < observerRanges.Length; i++)
      {
        yield return new Segment(this, observerIndex, i, rangeStart);
        // Starts add up absolute lengths; for example, lengths [3, -2, 4] give starts 0, 3 and 5.
        rangeStart += Math.Abs(observerRanges[i]);
      }
    }
  }
}
