using System.Collections.Generic;
using System;
namespace RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices;

/// <summary>
/// Represents the result of the <see cref="NamedEntityRecognitionService"/>.
/// </summary>
public sealed class RecognitionServicesResult : Dictionary<Guid, IList<NamedEntityRecognitionTextMatch>> { }
