/*
 * A deferred location: it can be compared, checked for emptiness or text, and resolved to a
 * Location inside a WorkUnit, and it raises an Invalidated event.
 */
namespace RENVETIX.ElsaTia.Model.BusinessModel.Quotations
{
    using System;
    using Core;
    using QuotationLocation;

    public interface ILocationPromise
    {
        event EventHandler Invalidated;

        bool EqualsLocation(Location location);

        bool EqualsLocation(ILocationPromise locationPromise);

        bool IsEmpty { get; }

        Location GetLocation(WorkUnit workUnit);

        bool ContainsText { get; }
    }
}
