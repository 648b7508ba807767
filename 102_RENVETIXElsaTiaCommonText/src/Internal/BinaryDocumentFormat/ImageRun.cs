/*
 * Emits an embedded image into the document builder, taking the picture either from a URL through
 * the image loader or from one of the binary document's additional streams chosen by index. The
 * image stands for one character of document text, so emitting it advances the text offset by one.
 * Its V1 encoding writes to both the instruction and the extended information streams.
 */
using System;
using System.IO;

using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Sources;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat
{
    /// <summary>
    /// See <see cref="DocumentBuilder.EmitImage(Twip, Twip, ImageType, ImageData, int) "/> for semantics.
    /// </summary>
    internal class ImageRun : Run
    {
        public Uri Url
        {
            get;
            set;
        }

        public int StreamIndex
        {
            get;
            set;
        }

        public Twip Width
        {
            get;
            set;
        }

        public Twip Height
        {
            get;
            set;
        }

        public ImageType Type
        {
            get;
            set;
        }

        public ImageRun()
        {
        }

        public ImageRun(int id, Twip width, Twip height, ImageType type, Uri url, int streamIndex)
            : base(id)
        {
            this.Width = width;
            this.Height = height;
            this.Type = type;
            this.Url = url;
            this.StreamIndex = streamIndex;
        }

        public override string ToString()
        {
            return base.ToString() + string.Format(" {0} {1}x{2} Url={3} Stream=#{4}",
                this.Type,
                this.Width,
                this.Height,
                this.Url,
                this.StreamIndex);
        }

        public override void EncodeV1(BinaryWriter instructionWriter, BinaryWriter extendedInformationWriter)
        {
            BinaryHelperV1.EncodeWorkerV1(this, instructionWriter, extendedInformationWriter);
        }

        /// <summary>
        /// Returns currentTextOffset plus 1, the UTF-16 length of the replacement character; an
        /// offset of 40 becomes 41.
        /// </summary>
        public override int Emit(EmitArguments args, int currentTextOffset)
        {
            // A non-null Url wins, and StreamIndex is then ignored.
            if (this.Url != null)
            {
                args.Builder.EmitImage(
                    this.Width,
                    this.Height,
                    this.Type,
                    ImageData.FromImageLoader(args.ImageLoader, this.Url),
                    this.RunId);
            }
            else
            {
                // The lambda defers GetAdditionalStream until ImageData calls it, capturing args
                // and this run instead of opening the stream here.
                args.Builder.EmitImage(
                    this.Width,
                    this.Height,
                    this.Type,
                    ImageData.FromStream(() => args.Reader.GetAdditionalStream(this.StreamIndex)),
                    this.RunId);
            }

            // We're going to emit 1 unicode char: \uFFFC OBJECT REPLACEMENT CHARACTER
            return currentTextOffset + "\uFFFC".Length;
        }
    }
}
