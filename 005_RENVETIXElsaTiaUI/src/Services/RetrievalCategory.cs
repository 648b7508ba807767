namespace RENVETIX.ElsaTia.UI.Services
{
  /// <summary>
  /// The tool or mode the retrieval tool opens with. Several names stand for one tool; they name
  /// the same value.
  /// </summary>
  public enum RetrievalCategory
  {
    /// <summary>
    /// No category chosen.
    /// </summary>
    None = 0,

    /// <summary>
    /// Text (phrase) search; also the default when the caller chooses no tool.
    /// </summary>
    Text = 1,
    Phrase = Text,
    PhrasalSearch = Text,
    TextSearch = Text,
    Search = Text,
    DirectRetrieval = Text,
    QueryBox = Text,

    /// <summary>
    /// Regular expression (expert) search.
    /// </summary>
    Regex = 2,
    RegularExpression = Regex,
    ExpertSearch = Regex,
    Simple = Regex,

    /// <summary>
    /// Named entity recognition (AI).
    /// </summary>
    EntityRecognition = 3,
    NamedEntity = EntityRecognition,
    NamedEntityRecognition = EntityRecognition,
    ML = EntityRecognition,
    Select = EntityRecognition,

    /// <summary>
    /// Sentiment analysis and emotion detection (AI).
    /// </summary>
    SentimentAnalysis = 4,
    Sentiment = SentimentAnalysis,
    SentimentAnalysisAndEmotionDetection = SentimentAnalysis,
    Sematic = SentimentAnalysis,

    /// <summary>
    /// Coding with purposed codes.
    /// </summary>
    PurposedCoding = 5,

    /// <summary>
    /// Open coding.
    /// </summary>
    OpenCoding = 6,

    /// <summary>
    /// A prioritized search item task.
    /// </summary>
    PrioritizedSearchItemTask = 7,
  }
}
