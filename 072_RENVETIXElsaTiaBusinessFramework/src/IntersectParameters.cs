using RENVETIX.ElsaTia.Common.Async;
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis
{
  /// <summary>
  /// Options for an intersect operation: observer and code filters, extra selectors and
  /// cancellation.
  /// </summary>
  public class IntersectParameters
  {
    /// <summary>
    /// Optional. While it is null, CheckAbort never throws.
    /// </summary>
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
    /// Gets or sets a selector function used to additionally select observers passed to this operation.
    /// <para />
    /// Setting this property to `null` deactivates additionally selected observers. This is
    /// the default behavior.
    /// </summary>
    public Func<IEnumerable<Observer>, IEnumerable<Observer>> AdditionalObservers { get; set; }

    /// <summary>
    /// Gets or sets a selector function used to additionally select codes passed to this operation.
    /// <para />
    /// Setting this property to `null` deactivates additionally selected codes. This is
    /// the default behavior.
    /// </summary>
    public Func<IEnumerable<Code>, IEnumerable<Code>> AdditionalCodes { get; set; }



    /// <summary>
    /// Meant to be called between work steps. It throws AbortException as soon as the work client
    /// reports cancellation.
    /// </summary>
    internal void CheckAbort()
    {
      if (WorkClient?.IsCanceled == true)
      {
        throw new AbortException();
      }
    }



    public IntersectParameters()
    {}

    /// <summary>
    /// A single shared instance with every option null. Any property set on it is seen by all code
    /// that uses Default.
    /// </summary>
    internal static readonly IntersectParameters Default = new IntersectParameters();
  }
}
