/*
 * Presents an inner stream as if it began at a fixed byte offset. Length, Position, absolute seeks
 * and SetLength are shifted by that offset, while reads, writes and relative seeks pass straight
 * through at the inner stream's current position. The inner stream is disposed with this one
 * unless leaveOpen is set.
 */
using System;
using System.IO;
namespace RENVETIX.ElsaTia.Common;

public class OffsettedStream : Stream
{
    private readonly Stream InnerStream;
    private readonly long Offset;
    private readonly bool LeaveOpen;

    public OffsettedStream(Stream innerStream) : this(innerStream, false)
    {
    }

    public OffsettedStream(Stream innerStream, bool leaveOpen)
    {
        Contract.RequiresNotNull(innerStream, "innerStream");
        InnerStream = innerStream;
        // Without an explicit offset, the inner stream's current position becomes position 0 of
        // this stream.
        Offset = innerStream.Position;
        LeaveOpen = leaveOpen;
    }

    public OffsettedStream(Stream innerStream, long offset) : this(innerStream, offset, false)
    {
    }

    public OffsettedStream(Stream innerStream, long offset, bool leaveOpen)
    {
        Contract.RequiresNotNull(innerStream, "innerStream");
        if (offset < 0)
        {
            throw new ArgumentOutOfRangeException("offset");
        }

        InnerStream = innerStream;
        Offset = offset;
        LeaveOpen = leaveOpen;
    }

    public override bool CanRead => InnerStream.CanRead;

    public override bool CanSeek => InnerStream.CanSeek;

    public override bool CanWrite => InnerStream.CanWrite;

    public override long Length => InnerStream.Length - Offset;

    public override long Position
    {
        // For example, with Offset 100 and the inner stream at 150, Position reads 50, and setting
        // it to 10 moves the inner stream to 110.
        get => InnerStream.Position - Offset;
        set => InnerStream.Position = value + Offset;
    }

    public override void Flush()
    {
        InnerStream.Flush();
    }

    /// <summary>
    /// No translation is needed here, because Position already maps onto the inner stream's
    /// position.
    /// </summary>
    public override int Read(byte[] buffer, int offset, int count)
    {
        return InnerStream.Read(buffer, offset, count);
    }

    public override long Seek(long offset, SeekOrigin origin)
    {
        long oldPosition = InnerStream.Position;

        switch (origin)
        {
            case SeekOrigin.Begin:
                // Only Begin is shifted by Offset. Current and End already refer to positions that
                // both streams share.
                InnerStream.Seek(Offset + offset, SeekOrigin.Begin);
                break;
            case SeekOrigin.Current:
                InnerStream.Seek(offset, SeekOrigin.Current);
                break;
            case SeekOrigin.End:
                InnerStream.Seek(offset, SeekOrigin.End);
                break;
            default:
                throw new ArgumentOutOfRangeException("origin");
        }

        // A seek that lands before the offset restores the previous inner position before
        // throwing, so a failed seek leaves the stream where it was.
        if (InnerStream.Position < Offset)
        {
            InnerStream.Position = oldPosition;
            throw new IOException("Seek before beginning of stream".NlsNeutral());
        }

        return Position;
    }

    public override void SetLength(long value)
    {
        InnerStream.SetLength(value + Offset);
    }

    public override void Write(byte[] buffer, int offset, int count)
    {
        InnerStream.Write(buffer, offset, count);
    }

    protected override void Dispose(bool disposing)
    {
        // Whether the inner stream is disposed depends on the leaveOpen flag.
        if (disposing && !LeaveOpen)
        {
            InnerStream?.Dispose();
        }

        base.Dispose(disposing);
    }
}
