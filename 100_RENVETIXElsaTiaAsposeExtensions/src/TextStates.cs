/// <summary>
/// Six named states, numbered 0 to 5, for normal text, breaks, carriage returns, their combination,
/// newlines and a lead state.
/// </summary>
public enum TextStates
{
    NORMAL = 0,
    BREAK = 1,
    CARRIAGE = 2,
    CARRIAGEBREAK = 3,
    NEWLINE = 4,
    LEAD = 5
}
