using RENVETIX.ElsaTia.Common.Async;
using System;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis
{
  /// <summary>
  /// Options for a segment operation. It offers filters and cancellation but no extra selectors.
  /// </summary>
  public class SegmentParameters
  {
    public IWorkClient WorkClient { get; set; }



    /// <summary>
    /// Gets or sets the predicate used to filter observers passed to this operation.
    /// <para />
    /// Setting this property to `null` deactivates the predicate. This is the
    /// default behavior.
    /// </summary>
    public Predicate<Observer> ObserverPredicate { get; set; }

    /// <summary>
    /// Gets or sets the predicate used to filter codes passed to this operation.
    /// <para />
    /// Setting this property to `null` deactivates the predicate. This is the
    /// default behavior.
    /// </summary>
    public Predicate<Code> CodePredicate { get; set; }



    /// <summary>
    /// Throws AbortException once canceled. It does nothing while WorkClient is null.
    /// </summary>
    internal void CheckAbort()
    {
      if (WorkClient?.IsCanceled == true)
      {
        throw new AbortException();
      }
    }



    public SegmentParameters()
    {}

    /// <summary>
    /// A shared instance. Properties set on it affect every user of Default.
    /// </summary>
    internal static readonly SegmentParameters Default = new SegmentParameters();
  }
}
