/*
 * Event payload that hands newly created quotations to handlers. It rejects a null collection at
 * construction and exposes it only read-only.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Services;

public class QuotationCreatedEventArgs
{
    public IReadOnlyCollection<Quotation> NewQuotations { get; }
    
    public QuotationCreatedEventArgs( IReadOnlyCollection<Quotation> quotations )
    {
        Contract.RequiresNotNull( quotations, nameof( quotations ) );
        NewQuotations = quotations;
    }
}
