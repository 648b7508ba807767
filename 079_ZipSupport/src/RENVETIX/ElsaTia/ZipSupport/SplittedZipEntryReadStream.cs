/*
 * Reads a split entry's parts back to back as one forward-only stream. Each part is opened in
 * turn, and when a part yields zero bytes, reading moves on to the next part until none remain.
 */
using System.IO.Compression;

namespace RENVETIX.ElsaTia.ZipSupport
{
    public class SplittedZipEntryReadStream : SplittedZipEntryStream
    {
        public SplittedZipEntryReadStream( SplittedZipEntry entry ) :
            base( entry )
        { }

        public SplittedZipEntryReadStream( ZipArchive archive, string entryPath ) :
            base( archive, entryPath )
        { }

        public override void Flush() => throw new System.NotSupportedException();

        /// <summary>
        /// Sum of the uncompressed lengths of all parts, not their compressed size.
        /// </summary>
        public override long Length => SplittedZipEntry.Length;

        public override int Read( byte[] buffer, int offset, int count )
        {
            var currentStream = CurrentZipEntryStream;
            var totalBytesRead = 0;
            var idx = offset;
            var cnt = count;
            while( ( currentStream != null ) && ( cnt > 0 ) ) {
                var bytesRead = currentStream.Read( buffer, idx, cnt );
                totalBytesRead += bytesRead;
                idx += bytesRead;
                cnt -= bytesRead;
                // A zero-byte read while bytes are still wanted means the current part is used up.
                // After the last part the next stream is null and the loop stops, so a return
                // smaller than count marks the end.
                if( ( cnt > 0 ) && ( bytesRead == 0 ) ) {
                    currentStream = InitializeNextZipEntryStream();
                }
            }
            return totalBytesRead;
        }

        public override void Write( byte[] buffer, int offset, int count ) => throw new System.NotSupportedException();

        public override bool CanRead => true;

        public override bool CanWrite => false;
    }
}
