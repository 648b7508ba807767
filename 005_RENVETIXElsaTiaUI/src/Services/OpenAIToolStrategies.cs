
namespace RENVETIX.ElsaTia.UI.Services;

/// <summary>
/// Abstract base class for the different OpenAi tool service strategies.
/// </summary>
public abstract class AIToolStrategy
{
    /// <summary>
    /// Selection mode to be used.
    /// </summary>
    public AISourceMode SourceMode { get; set; }
}

/// <summary>
/// Concrete strategy for doing OpenAi AI coding of documents.
/// </summary>
public class AICodingStrategy : AIToolStrategy
{
}

/// <summary>
/// Concrete strategy for getting OpenAi AI intentional coding of documents.
/// </summary>
public class AIIntentionalCodingStrategy : AIToolStrategy
{
}

/// <summary>
/// Concrete strategy for getting a OpenAi ai generated summary for the selected documents.
/// </summary>
public class AISummaryStrategy : AIToolStrategy
{
    /// <summary>
    /// Parameterless constructor kept private; it falls back to selection by documents.
    /// </summary>
    private AISummaryStrategy() : this( AISourceMode.Documents )
    {
    }

    public AISummaryStrategy( AISourceMode mode )
    {
        SourceMode = mode;
    }
}

/// <summary>
/// Current unused stategy based on a conversation.
/// </summary>
public class ConversationalAIStrategy : AIToolStrategy
{
}
