namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.ViewModels
{
    /// <summary>
    /// A text passage referenced by a Cydavio Conversational AI answer, expressed as an
    /// application document name plus a character range within it.
    /// </summary>
    public sealed record CydavioCitation(string DocumentName, int StartCharIndex, int EndCharIndex);
}
