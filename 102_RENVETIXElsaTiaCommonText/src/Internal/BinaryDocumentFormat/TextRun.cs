/*
 * Emits one run of document text with a character style, language and direction, stored as indexes
 * or a flag and resolved against the binary reader at emit time. The run stores where its text
 * ends rather than its length: its text spans from the offset passed into Emit up to TextOffset,
 * which Emit then returns so the next instruction continues from there.
 */
using System.IO;

using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat
{
    /// <summary>
    /// See <see cref="DocumentBuilder.EmitTextRun(string)"/> for semantics.
    /// </summary>
    internal class TextRun : Run
    {
        public int CharacterStyleIndex
        {
            get;
            set;
        }

        /// <summary>
        /// Absolute end of this run's text; the start comes from the offset the preceding
        /// instruction returned.
        /// </summary>
        public int TextOffset
        {
            get;
            set;
        }

        public int LanguageIndex
        {
            get;
            set;
        }

        public bool IsRightToLeft
        {
            get;
            set;
        }

        public TextRun()
        {
        }

        public TextRun(int id, int styleIndex, int textOffset, int languageIndex, bool isRightToLeft)
            : base(id)
        {
            this.CharacterStyleIndex = styleIndex;
            this.TextOffset = textOffset;
            this.LanguageIndex = languageIndex;
            this.IsRightToLeft = isRightToLeft;
        }

        public override string ToString()
        {
            return base.ToString() + string.Format(" Style=#{0} Lang=#{1} RTL={2} Offset={3}",
                this.CharacterStyleIndex,
                this.LanguageIndex,
                this.IsRightToLeft,
                this.TextOffset);
        }

        public override void EncodeV1(BinaryWriter instructionWriter, BinaryWriter extendedInformationWriter)
        {
            BinaryHelperV1.EncodeWorkerV1(this, instructionWriter, extendedInformationWriter);
        }

        public override int Emit(EmitArguments args, int currentTextOffset)
        {
            // With a current offset of 10 and TextOffset 25, the text read covers offsets 10 to 25
            // and 25 is returned.
            string text = args.Reader.GetText(currentTextOffset, this.TextOffset);
            string language = args.Reader.Languages[this.LanguageIndex];

            args.Builder.UnsafeEmitTextRun(
                args.Reader.CharacterStyles[this.CharacterStyleIndex],
                this.RunId,
                text,
                language,
                this.IsRightToLeft ? Direction.RightToLeft : Direction.LeftToRight);

            return this.TextOffset;
        }

    }
}
