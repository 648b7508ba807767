/*
 * Wraps a binary document stream as a source: FromStream obtains a reader for the stream, and Emit
 * replays that reader's instructions into a DocumentBuilder between StartDocument and EndDocument,
 * passing a running text offset from each instruction to the next.
 */
using System.IO;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat;

namespace RENVETIX.ElsaTia.Common.Text.Sources
{
    public class BinaryDocumentSource : ISource
    {
        private readonly IBinaryDocumentReader Reader;

        public static BinaryDocumentSource? FromStream(Stream stream, IImageLoader imageLoader)
        {
            Contract.RequiresNotNull(stream, nameof(stream));

            BinaryDocumentReader? reader = BinaryHelperV1.GetReader(stream);

            // No reader means FromStream returns null instead of a source, so callers must check
            // the result.
            if (reader is null)
                return null;

            return new BinaryDocumentSource(reader, imageLoader);
        }

        public IImageLoader ImageLoader { get; }
        public Document Document => Reader.Document;

        private BinaryDocumentSource(IBinaryDocumentReader reader, IImageLoader imageLoader)
        {
            this.Reader = reader;
            this.ImageLoader = imageLoader;
        }

        public void Emit(DocumentBuilder builder)
        {
            builder.StartDocument();

            int textOffset = 0;
            var args = new Instruction.EmitArguments(Reader, builder, ImageLoader);

            // The offset starts at 0 and each instruction's return value becomes the next one's
            // input, so instructions must be handled in the order the reader gives them.
            Reader.ProcessInstructions((instruction) =>
            {
                textOffset = instruction.Emit(args, textOffset);
            });

            builder.EndDocument();
        }
    }
}
