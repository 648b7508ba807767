/*
 * Holds one named-entity recognition hit along with the text container it was found in, its
 * category, a document id and a code prefix. The constructor sets every property, and the private
 * setters keep them fixed for outside callers.
 */
using System;
using RENVETIX.ElsaTia.Common.TextAnalysis;
using RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool
{
    public class EntityRecognitionMatch
    {
        public ITextContainerWithMatches ContentMatch { get; private set; }
        public NamedEntityRecognitionTextMatch Match { get; private set; }
        public EntityRecognitionCategory Category { get; private set; }
        public Guid DocumentId { get; private set; }
        public string CodePrefix { get; private set; }

        /// <summary>
        /// The prefix comes before the id in the argument list, even though the properties are
        /// assigned in a different order.
        /// </summary>
        public EntityRecognitionMatch(ITextContainerWithMatches content, NamedEntityRecognitionTextMatch match, EntityRecognitionCategory category, string prefix, Guid id)
        {
            ContentMatch = content;
            Match = match;
            Category = category;
            DocumentId = id;
            CodePrefix = prefix;
        }
    }
}
