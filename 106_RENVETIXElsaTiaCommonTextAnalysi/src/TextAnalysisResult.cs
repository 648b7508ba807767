using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.TextAnalysis
{
    /// <summary>
    /// a dictionary where each key (<see cref="Guid"/>) holds a list of <see cref="ITextContainerWithMatches"/>
    /// each list represents all <see cref="ITextContainerWithMatches"/> found within a single analyzed document
    /// </summary>
    public class TextAnalysisResult
    {
        public TextAnalysisResult()
        {
            DocumentsAndMatches = new Dictionary<Guid, IList<ITextContainerWithMatches>>();
            Success = false;
        }

        public TextAnalysisResult(Dictionary<Guid, IList<ITextContainerWithMatches>> result)
        {
            DocumentsAndMatches = result;
            Success = true;
        }

        public Dictionary<Guid, IList<ITextContainerWithMatches>> DocumentsAndMatches { get; private set; }

        public bool Success { get; set; }

        public void AddTextContainer(Guid documentID, ITextContainerWithMatches container)
        {
            if (DocumentsAndMatches.ContainsKey(documentID))
            {
                DocumentsAndMatches[documentID].Add(container);
            }
            else
            {
                DocumentsAndMatches[documentID] = new List<ITextContainerWithMatches>() { container };
            }

            Success = true;
        }
    }
}
