/*
 * Defines the contract every decoded instruction follows: EncodeV1 writes it back out into an
 * instruction stream and an extended information stream, and Emit replays it into a document
 * builder, taking the current text offset and returning the offset the next instruction starts
 * from.
 */
using System.IO;

using RENVETIX.ElsaTia.Common.Text.Sources;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat
{
    /// <summary>
    /// Base class for decoded instructions.
    /// </summary>
    internal abstract class Instruction
    {
        public abstract void EncodeV1(
            BinaryWriter instructionWriter,
            BinaryWriter extendedInformationWriter);

        public abstract int Emit(EmitArguments args, int currentTextOffset);

        public override string ToString()
        {
            return this.GetType().Name;
        }

        public struct EmitArguments
        {
            public readonly IBinaryDocumentReader Reader;
            public readonly DocumentBuilder Builder;

            public readonly IImageLoader ImageLoader;

            public EmitArguments(IBinaryDocumentReader reader, DocumentBuilder builder, IImageLoader imageLoader)
            {
                this.Reader = reader;
                this.Builder = builder;
                this.ImageLoader = imageLoader;
            }
        }
    }
}
