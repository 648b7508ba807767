/*
 * A text match that carries the entity label and the model that found it. Content can be
 * overwritten so that spellings can be unified across matches.
 */
namespace RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices;

public class NamedEntityRecognitionTextMatch : TextMatch {

    public Label Label { get; }
    public MachineLearningModel UsedMachineLearningModel { get; }


    public NamedEntityRecognitionTextMatch(ITextContainer textContainer, Range matchRange, string content, Label label, MachineLearningModel usedMachineLearningModel)
        : base(textContainer, matchRange, content) {
        Label = label;
        UsedMachineLearningModel = usedMachineLearningModel;
    }


    public void ContentToUpperCase(string content) => Content = content;

}
