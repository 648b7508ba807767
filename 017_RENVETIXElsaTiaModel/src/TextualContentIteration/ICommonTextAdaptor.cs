/*
 * Common text access: total length, the text of a natural range, and conversion of an ILocation
 * into a range.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using System;
using Range = RENVETIX.ElsaTia.Common.Range;

namespace RENVETIX.ElsaTia.Model.TextualContentIteration
{
    public interface ICommonTextAdaptor
    {
        int Length { get; }

        string GetText(Range naturalRange);

        Range ToRange(ILocation location);
    }
}
