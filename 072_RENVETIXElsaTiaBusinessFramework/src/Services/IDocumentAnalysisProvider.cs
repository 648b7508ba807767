/*
 * Contract for document analysis that reports a unit count and maps a location to a nullable
 * System.Range.
 */
using System;
using AngleSharp.Dom;
namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Services;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.QuotationLocation;

public interface IDocumentAnalysisProvider
{
    int GetUnitCount();
    Range? GetUnitRange(ILocation location);
}
