/*
 * Carries the content extent and document contents passed to the base analysis parameter, plus the
 * list of labels for named entity recognition, stored as given.
 */
using System;
using System.Collections.Generic;

using RENVETIX.ElsaTia.Common.Text;

using RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices;

namespace RENVETIX.ElsaTia.Common.TextAnalysis
{
	public class NamedEntityRecognitionParameter : TextAnalysisParameter
	{
		public List<Label> Labels { get; }

		public NamedEntityRecognitionParameter(ContentExtent contentExtent, IDictionary<Guid, String> documentContents, List<Label> labels) : base(contentExtent, documentContents)
		{
			Labels = labels;
		}
	}
}
