/*
 * Wraps a concept as a cloud item weighted by its phrase count. It holds one child cloud item per
 * phrase and builds a tooltip that lists each phrase's match count.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Cloud;
using RENVETIX.ElsaTia.I18N;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.Concepts
{
    public class ConceptCloudItem : CloudItem
    {
        public ConceptViewModel Concept { get; private set; }

        public List<CloudItem> Phrases { get; private set; }

        public ConceptCloudItem(ConceptViewModel concept)
            : base(concept.ContextName, concept.PhraseCount)
        {
            Concept = concept;

            Phrases = new List<CloudItem>();
            _ToolTipTitle = UiStrings.Global__Concept.UiString();
            foreach (var phraseData in concept.Phrases)
            {
                // The child item shows the phrase's display name, while the tooltip entry below is
                // keyed by its phrase name.
                Phrases.Add(new CloudItem(phraseData.DisplayName, phraseData.MatchCount));
                _ToolTipDetails[phraseData.PhraseName] = phraseData.MatchCount;
            }
        }
    }
}
