/*
 * A text match that also records the label and machine-learning model behind a named-entity hit,
 * and whose content can be rewritten.
 */
using RENVETIX.ElsaTia.Common.MachineLearning;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices
{
    public class NamedEntityRecognitionTextMatch : TextMatch
    {
        public Label Label { get; }
        public MachineLearningModel UsedMachineLearningModel { get; }

        public NamedEntityRecognitionTextMatch(ITextContainer textContainer, Range matchRange, string content,
            Label label, MachineLearningModel usedMachineLearningModel) : base(textContainer, matchRange, content)
        {
            Label = label;
            UsedMachineLearningModel = usedMachineLearningModel;
        }

        /// <summary>
        /// Replaces Content with the given text as is; EnsureCase passes in the capitalised
        /// spelling.
        /// </summary>
        public void ContentToUpperCase(string content)
        {
            Content = content;
        }
    }
}
