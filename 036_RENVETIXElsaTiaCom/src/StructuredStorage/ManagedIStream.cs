using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Com.StructuredStorage
{
  /// <summary>
  /// Exposes a .NET <see cref="Stream"/> as a COM <see cref="IStream"/>, so that native code can
  /// read, write and seek it. Transactions, region locks and cloning are not supported (they
  /// return STG_E_INVALIDFUNCTION); the stream is not closed by this wrapper.
  /// </summary>
  public class ManagedIStream : IStream
  {
    private const int STG_E_INVALIDFUNCTION = unchecked((int)0x80030001);

    private readonly Stream stream;

    /// <summary>
    /// Wraps <paramref name="stream"/>.
    /// </summary>
    public ManagedIStream(Stream stream)
    {
      Contract.RequiresNotNull(stream, nameof(stream));
      this.stream = stream;
    }

    /// <inheritdoc />
    public void Read(byte[] pv, int cb, IntPtr pcbRead)
    {
      // A stream may return fewer bytes than asked before its end, so read until cb or the end.
      var total = 0;
      int read;
      while (total < cb && (read = stream.Read(pv, total, cb - total)) > 0)
        total += read;
      if (pcbRead != IntPtr.Zero) Marshal.WriteInt32(pcbRead, total);
    }

    /// <inheritdoc />
    public void Write(byte[] pv, int cb, IntPtr pcbWritten)
    {
      stream.Write(pv, 0, cb);
      if (pcbWritten != IntPtr.Zero) Marshal.WriteInt32(pcbWritten, cb);
    }

    /// <inheritdoc />
    public void Seek(long dlibMove, int dwOrigin, IntPtr plibNewPosition)
    {
      SeekOrigin origin;
      switch ((STREAM_SEEK) dwOrigin)
      {
        case STREAM_SEEK.SET: origin = SeekOrigin.Begin; break;
        case STREAM_SEEK.CUR: origin = SeekOrigin.Current; break;
        case STREAM_SEEK.END: origin = SeekOrigin.End; break;
        default: throw new ArgumentOutOfRangeException(nameof(dwOrigin));
      }
      var position = stream.Seek(dlibMove, origin);
      if (plibNewPosition != IntPtr.Zero) Marshal.WriteInt64(plibNewPosition, position);
    }

    /// <inheritdoc />
    public void SetSize(long libNewSize)
    {
      stream.SetLength(libNewSize);
    }

    /// <inheritdoc />
    public void CopyTo(IStream pstm, long cb, IntPtr pcbRead, IntPtr pcbWritten)
    {
      Contract.RequiresNotNull(pstm, nameof(pstm));
      var buffer = new byte[4096];
      long copied = 0;
      while (copied < cb)
      {
        var read = stream.Read(buffer, 0, (int) Math.Min(buffer.Length, cb - copied));
        if (read == 0) break;
        pstm.Write(buffer, read, IntPtr.Zero);
        copied += read;
      }
      if (pcbRead != IntPtr.Zero) Marshal.WriteInt64(pcbRead, copied);
      if (pcbWritten != IntPtr.Zero) Marshal.WriteInt64(pcbWritten, copied);
    }

    /// <inheritdoc />
    public void Commit(int grfCommitFlags)
    {
      stream.Flush();
    }

    /// <inheritdoc />
    public void Revert()
    {
      throw new COMException(null, STG_E_INVALIDFUNCTION);
    }

    /// <inheritdoc />
    public void LockRegion(long libOffset, long cb, int dwLockType)
    {
      throw new COMException(null, STG_E_INVALIDFUNCTION);
    }

    /// <inheritdoc />
    public void UnlockRegion(long libOffset, long cb, int dwLockType)
    {
      throw new COMException(null, STG_E_INVALIDFUNCTION);
    }

    /// <inheritdoc />
    public void Stat(out STATSTG pstatstg, int grfStatFlag)
    {
      pstatstg = new STATSTG
      {
        type = 2, // STGTY_STREAM
        cbSize = stream.CanSeek ? stream.Length : 0,
        grfMode = stream.CanRead && stream.CanWrite ? 2 : stream.CanWrite ? 1 : 0, // STGM_READWRITE, STGM_WRITE, STGM_READ
      };
    }

    /// <inheritdoc />
    public void Clone(out IStream ppstm)
    {
      ppstm = null;
      throw new COMException(null, STG_E_INVALIDFUNCTION);
    }
  }
}
