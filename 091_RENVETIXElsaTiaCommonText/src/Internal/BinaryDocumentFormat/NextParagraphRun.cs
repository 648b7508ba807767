/*
 * Text-run instruction that makes the builder begin the next paragraph, using the run's character
 * style, run id, language and direction.
 */
using System.IO;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat;

internal class NextParagraphRun : TextRunBase
{
    public NextParagraphRun()
        : base()
    {
    }

    public NextParagraphRun( int id, int styleIndex, int textOffset, int languageIndex, bool isRightToLeft )
        : base( id, styleIndex, textOffset, languageIndex, isRightToLeft )
    {
    }

    public override void EncodeV1( BinaryWriter instructionWriter, BinaryWriter extendedInformationWriter )
    {
        BinaryHelperV1.EncodeWorkerV1( this, instructionWriter, extendedInformationWriter );
    }

    public override int Emit( EmitArguments args, int currentTextOffset )
    {
        // The language and character style are looked up by index in the reader's tables.
        var language = args.Reader.Languages[ LanguageIndex ];
        args.Builder.EmitNextParagraphRun( args.Reader.CharacterStyles[ CharacterStyleIndex ], RunId, language,
                                           IsRightToLeft ? Direction.RightToLeft : Direction.LeftToRight );

        // Returns its own stored TextOffset, not the incoming offset. The next instruction
        // continues from there, even though this call passes no text to the builder.
        return this.TextOffset;
    }
}
