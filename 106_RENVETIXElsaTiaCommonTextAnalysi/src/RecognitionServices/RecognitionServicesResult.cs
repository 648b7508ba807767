/*
 * Maps a Guid to named-entity matches; Execute reads only the values.
 */
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices
{
    public sealed class RecognitionServicesResult : Dictionary<Guid,IList<NamedEntityRecognitionTextMatch>>
    {
    }
}
