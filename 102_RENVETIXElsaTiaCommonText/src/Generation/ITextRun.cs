/*
 * Text run: run id, character style with its id, language string, text and a right-to-left flag.
 */
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Generation
{
    public interface ITextRun
    {
        int RunId { get; }
        CharacterStyle CharacterStyle { get; }
        int CharacterStyleId { get; }

        string Language { get; }

        string Text { get; }
        bool IsRightToLeft { get; }
    }
}
