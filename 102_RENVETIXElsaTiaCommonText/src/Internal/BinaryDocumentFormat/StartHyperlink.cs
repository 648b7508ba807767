/*
 * Opens a hyperlink range whose target string is Href; unlike the bookmark and row markers, its V1
 * encoding also receives the extended information writer.
 */
using System.IO;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat
{
    /// <summary>
    /// Starts a hyperlinked text range.
    /// </summary>
    internal class StartHyperlink : Instruction
    {
        public string Href
        {
            get;
            set;
        }

        public StartHyperlink()
        {
        }

        public StartHyperlink(string href)
        {
            this.Href = href;
        }

        public override string ToString()
        {
            // String concatenation turns a null Href into nothing, leaving a trailing " #".
            return base.ToString() + " #" + this.Href;
        }

        public override void EncodeV1(BinaryWriter instructionWriter, BinaryWriter extendedInformationWriter)
        {
            BinaryHelperV1.EncodeWorkerV1(this, instructionWriter, extendedInformationWriter);
        }

        public override int Emit(EmitArguments args, int currentTextOffset)
        {
            // The text offset is unchanged because the marker itself covers no characters.
            args.Builder.StartHyperlink(this.Href);
            return currentTextOffset;
        }
    }
}
