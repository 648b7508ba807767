/*
 * Wraps a map from document Guid to that document's summary text.
 */
using System.Collections.Generic;
using System;
namespace RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices;

public readonly record struct SummaryServiceResult(Dictionary<Guid, string> Guid2Summary);
