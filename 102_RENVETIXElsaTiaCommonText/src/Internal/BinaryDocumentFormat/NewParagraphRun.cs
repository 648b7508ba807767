/*
 * Starts an ordinary paragraph in the builder with a style looked up by index in the reader's
 * paragraph styles, and counts the paragraph as one character of document text. Encoding uses only
 * the instruction stream.
 */
using System.IO;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat
{
    /// <summary>
    /// See <see cref="DocumentBuilder.StartParagraph"/> for semantics.
    /// </summary>
    internal class NewParagraphRun : Run
    {
        public int ParagraphStyleIndex
        {
            get;
            set;
        }

        public NewParagraphRun()
        {
        }

        public NewParagraphRun(int id, int styleIndex)
            : base(id)
        {
            this.ParagraphStyleIndex = styleIndex;
        }

        public override string ToString()
        {
            return base.ToString() + string.Format(" Style=#{0}",
                this.ParagraphStyleIndex);
        }

        public override void EncodeV1(BinaryWriter instructionWriter, BinaryWriter extendedInformationWriter)
        {
            BinaryHelperV1.EncodeWorkerV1(this, instructionWriter);
        }

        /// <summary>
        /// Returns the offset plus the separator's UTF-16 length of 1, so an offset of 12 becomes
        /// 13 for the next instruction.
        /// </summary>
        public override int Emit(EmitArguments args, int currentTextOffset)
        {
            args.Builder.StartParagraph(
                args.Reader.ParagraphStyles[this.ParagraphStyleIndex],
                this.RunId);

            // We're going to emit 1 unicode char: \u2029 PARAGRAPH SEPARATOR
            return currentTextOffset + "\u2029".Length;
        }
    }
}
