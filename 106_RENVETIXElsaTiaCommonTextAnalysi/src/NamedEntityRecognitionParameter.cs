/*
 * Adds a list of Label values to the base text analysis parameter. The list reference is stored as
 * passed, without a copy.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices;
using RENVETIX.ElsaTia.Common.Text;

namespace RENVETIX.ElsaTia.Common.TextAnalysis
{
    public class NamedEntityRecognitionParameter : TextAnalysisParameter
    {
        public List<Label> Labels { get; }
        
        public NamedEntityRecognitionParameter(ContentExtent contentExtent, IDictionary<Guid, string> documentContents, List<Label> labels)
            : base(contentExtent, documentContents)
        {
            Labels = labels;        
        }
    }
}
