/*
 * Base of every instruction in the binary document format. Each subclass writes itself with
 * EncodeV1 and replays itself into a DocumentBuilder with Emit. EmitArguments bundles the reader,
 * builder and image loader that Emit may need.
 */
using System.IO;
using RENVETIX.ElsaTia.Common.Text.Sources;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat;

internal abstract class Instruction
{
    public struct EmitArguments
    {
        public readonly IBinaryDocumentReader   Reader;
        public readonly DocumentBuilder         Builder;
        public readonly IImageLoader            ImageLoader;

        public EmitArguments( IBinaryDocumentReader reader, DocumentBuilder builder, IImageLoader imageLoader )
        {
            this.Reader      = reader;
            this.Builder     = builder;
            this.ImageLoader = imageLoader;
        }
    }


    public abstract void EncodeV1( BinaryWriter instructionWriter, BinaryWriter extendedInformationWriter );

    /// <summary>
    /// Receives the text offset reached by the previous instruction and returns the offset to pass
    /// to the next one.
    /// </summary>
    public abstract int Emit( EmitArguments args, int currentTextOffset );

    public override string ToString()
    {
        return GetType().Name;
    }
}
