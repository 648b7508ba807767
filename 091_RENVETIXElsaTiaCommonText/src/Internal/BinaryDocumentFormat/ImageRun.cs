/*
 * Run instruction for an inline image, carrying its size and image type. Its data comes either
 * from a URL through the image loader or from an additional stream of the binary document, chosen
 * by StreamIndex.
 */
using System;
using System.IO;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat;

internal class ImageRun : Run
{
    public Uri Url { get; set; }
    public int StreamIndex { get; set; }
    public Twip Width { get; set; }
    public Twip Height { get; set; }
    public ImageType Type { get; set; }

    public ImageRun()
    {
    }

    public ImageRun(int id, Twip width, Twip height, ImageType type, Uri url, int streamIndex) : base(id)
    {
        Width = width;
        Height = height;
        Type = type;
        Url = url;
        StreamIndex = streamIndex;
    }

    public override string ToString()
    {
        return $"{base.ToString()} {Type} {Width}x{Height} Url={Url} Stream=#{StreamIndex}";
    }

    public override void EncodeV1(BinaryWriter instructionWriter, BinaryWriter extendedInformationWriter)
    {
        BinaryHelperV1.EncodeWorkerV1(this, instructionWriter, extendedInformationWriter);
    }

    public override int Emit(EmitArguments args, int currentTextOffset)
    {
        // A URL takes precedence. StreamIndex is used only when Url is null.
        if (Url != null)
        {
            args.Builder.EmitImage(Width, Height, Type, ImageData.FromImageLoader(args.ImageLoader, Url), RunId);
        }
        else
        {
            // The stream is handed over as a delegate, not opened here. The reader is asked for it
            // only when the delegate is invoked.
            args.Builder.EmitImage(Width, Height, Type, ImageData.FromStream(() => args.Reader.GetAdditionalStream(StreamIndex)),
                RunId);
        }

        // The image takes one object replacement character in the text, so the offset advances by
        // exactly 1. For example, 57 becomes 58.
        return currentTextOffset + "\uFFFC".Length;
    }
}
