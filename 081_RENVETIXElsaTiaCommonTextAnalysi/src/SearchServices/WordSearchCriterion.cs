/*
 * Splits the container into words with the segmentation service, numbers them from 0 and gives
 * each one the container's culture. It then passes the words to the search tree, adds lexemes when
 * lexemisation is on, and matches the tree against the container.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common.Text;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices
{
    public class WordSearchCriterion : TextualSearchCriterion
    {
        public WordSearchCriterion(bool useLexemisation, ISearchTreeItem root) : base(useLexemisation, root)
        {
        }


        public override IReadOnlyList<ITextMatch> Match(ITextContainer textContainer)
        {
            var textSegments = LingualServices.SegmentationService.Execute(textContainer.CultureInfo, textContainer.DocumentGuid, textContainer.Content, ContentExtent.Word);
            int index = 0;
            foreach (var textSegment in textSegments)
            {
                textSegment.CultureInfo = textContainer.CultureInfo;
                textSegment.Index = index;
                index++;
            }
            // Words are recomputed and pushed into the tree on each call, and this must happen
            // before SearchTree.Match.
            SearchTree.SetWords(textSegments);
            if (UseLexemisation)
            {
                var lexemes = LingualServices.LexemisationService.Execute(textContainer);
                SearchTree.SetLexemes(lexemes);
            }
            return SearchTree.Match(textContainer);
        }
    }
}
