/*
 * Text-run instruction that passes a slice of the document text to the builder, with its character
 * style, language and direction.
 */
using System.IO;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat;

internal class TextRun : TextRunBase
{
    public TextRun()
        : base()
    {
    }

    public TextRun( int id, int styleIndex, int textOffset, int languageIndex, bool isRightToLeft )
        : base( id, styleIndex, textOffset, languageIndex, isRightToLeft )
    {
    }

    public override void EncodeV1( BinaryWriter instructionWriter, BinaryWriter extendedInformationWriter )
    {
        BinaryHelperV1.EncodeWorkerV1( this, instructionWriter, extendedInformationWriter );
    }

    public override int Emit( EmitArguments args, int currentTextOffset )
    {
        // The run spans from the offset where the previous instruction ended up to this run's
        // TextOffset. For example, 10 and 25 cover the text from 10 to 25, and 25 is then returned
        // for the next instruction.
        var text = args.Reader.GetText( currentTextOffset, TextOffset );
        var language = args.Reader.Languages[ LanguageIndex ];
        args.Builder.UnsafeEmitTextRun( args.Reader.CharacterStyles[ CharacterStyleIndex ], RunId, text, language,
                                        IsRightToLeft ? Direction.RightToLeft : Direction.LeftToRight );

        return TextOffset;
    }
}
