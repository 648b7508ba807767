/*
 * Pairs an observer with the codes it holds in one intersection. A null code list is kept apart
 * from an empty one, so HasCodes can tell them apart while Codes always returns a non-null
 * sequence.
 */
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis
{
  public struct IntersectionObserverCodes : IEquatable<IntersectionObserverCodes>
  {
    public Observer Observer { get; }
    private IEnumerable<Code> _Codes;
    public IEnumerable<Code> Codes => _Codes ?? Array.Empty<Code>();
    public bool HasCodes => _Codes != null;



    internal IntersectionObserverCodes(Observer observer, IEnumerable<Code> codes)
    {
      Observer = observer;
      _Codes = codes;
    }

    public override int GetHashCode()
    {
      return Observer?.GetHashCode() ?? 0;
    }

    /// <summary>
    /// Equality and the hash use only the observer reference, so two entries for one observer with
    /// different codes compare equal.
    /// </summary>
    public bool Equals(IntersectionObserverCodes other)
    {
      return ReferenceEquals(Observer, other.Observer);
    }

    public override bool Equals(object obj)
    {
      if (!(obj is IntersectionObserverCodes))
      {
        return false;
      }

      return Equals((IntersectionObserverCodes)obj);
    }

    public static bool operator ==(IntersectionObserverCodes left, IntersectionObserverCodes right)
    {
      return left.Equals(right);
    }

    public static bool operator !=(IntersectionObserverCodes left, IntersectionObserverCodes right)
    {
      return !left.Equals(right);
    }
  }
}
