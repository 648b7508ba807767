/*
 * Writes one logical entry as a series of parts, each holding at most SingleEntryLimit
 * uncompressed bytes. Whenever the current part fills, a new part named with the next number is
 * opened. Position adds the bytes of completed parts to the current part's position, so it counts
 * across all parts.
 */
using System.IO;
using System.IO.Compression;

namespace RENVETIX.ElsaTia.ZipSupport
{
    public class SplittedZipEntryWriteStream : SplittedZipEntryStream
    {
        public readonly long SingleEntryLimit = DefaultSingleEntryLimit;
        long LengthOfCompletedEntries;

        public SplittedZipEntryWriteStream( SplittedZipEntry entry ) :
            base( entry )
        { }
        public SplittedZipEntryWriteStream( SplittedZipEntry entry, long singleEntryLimit ) :
            base( entry )
        {
            // This is set after the base constructor has already opened part 0. The limit is read
            // only when writing, so the first part still obeys it.
            SingleEntryLimit = singleEntryLimit;
        }

        public SplittedZipEntryWriteStream( ZipArchive archive, string entryPath ) :
            this( archive, entryPath, DefaultSingleEntryLimit )
        { }
        public SplittedZipEntryWriteStream( ZipArchive archive, string entryPath, long singleEntryLimit ) :
            base( archive, entryPath )
        {
            SingleEntryLimit = singleEntryLimit;
        }

        protected override Stream InitializeNextZipEntryStream()
        {
            if( CurrentZipEntryStream != null ) {
                // Records the size of the finished part before the base call closes and replaces
                // it.
                LengthOfCompletedEntries += CurrentZipEntryStream.Position;
            }
            return base.InitializeNextZipEntryStream();
        }

        public override void Flush()
        {
            if( CurrentZipEntryStream != null ) {
                CurrentZipEntryStream.Flush();
            }
        }

        public override int Read( byte[] buffer, int offset, int count ) => throw new System.NotSupportedException();

        public override void Write( byte[] buffer, int offset, int count )
        {
            var currentStream = CurrentZipEntryStream;
            var cnt = count;
            var idx = offset;
            while( ( currentStream != null ) && ( cnt > 0 ) ) {
                var entryCapacity = SingleEntryLimit - currentStream.Position;
                // Writes only what fits in the current part. Example: with limit 100, a part at 90
                // and 25 bytes to write, 10 bytes go here, a new part opens, and it takes the
                // other 15. The cast runs only when capacity is below cnt, so it fits an int.
                var count4Write = ( cnt <= entryCapacity ) ? cnt : (int)entryCapacity;
                if( count4Write > 0 ) {
                    currentStream.Write( buffer, idx, count4Write );
                }
                idx += count4Write;
                cnt -= count4Write;
                if( cnt > 0 ) {
                    currentStream = InitializeNextZipEntryStream();
                }
            }
        }

        public override long Position
        {
            get
            {
                var p = LengthOfCompletedEntries;
                if( CurrentZipEntryStream != null ) {
                    p += CurrentZipEntryStream.Position;
                }
                return p;
            }
        }

        public override bool CanRead => false;

        public override bool CanWrite => true;
    }
}
