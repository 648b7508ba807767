/*
 * Common base for the split-entry streams. It holds the current part's stream and its number,
 * which starts at -1 so that the constructor's first advance opens part 0. On each advance it asks
 * the SplittedZipEntry for the next part and opens it; when reading, that part already exists, and
 * when writing, a new entry is created. Seeking, Length and Position are unsupported at this
 * level, so the streams can only move forward.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace RENVETIX.ElsaTia.ZipSupport
{
    public abstract class SplittedZipEntryStream : Stream
    {
        protected readonly SplittedZipEntry SplittedZipEntry;
        protected ZipArchive Archive => SplittedZipEntry?.Archive;
        protected Stream CurrentZipEntryStream
        {
            get => _CurrentZipEntryStream;
            // Replacing the stream disposes the previous one unless the same instance is set
            // again; setting null releases the current part.
            set
            {
                if( ( _CurrentZipEntryStream != null ) && !object.ReferenceEquals( _CurrentZipEntryStream, value ) ) {
                    _CurrentZipEntryStream.Dispose();
                }
                _CurrentZipEntryStream = value;
            }
        }
        Stream _CurrentZipEntryStream;
        protected int CurrentZipEntryNumber = -1;

        protected SplittedZipEntryStream( SplittedZipEntry entry )
        {
            SplittedZipEntry = entry;
            InitializeZipEntry();
        }
        protected SplittedZipEntryStream( ZipArchive archive, string entryPath ) :
            this( new SplittedZipEntry( archive, entryPath ) )
        { }

        void InitializeZipEntry()
        {
            InitializeNextZipEntryStream();
        }

        protected virtual Stream InitializeNextZipEntryStream()
        {
            if( _CurrentZipEntryStream != null ) {
                _CurrentZipEntryStream.Close();
            }
            // The counter is passed by reference so GetNextZipEntry advances it. When no part is
            // left, the current stream becomes null.
            var entry = SplittedZipEntry.GetNextZipEntry( ref CurrentZipEntryNumber );
            Stream stream = null;
            if( entry != null ) {
                stream = entry.Open();
            }
            CurrentZipEntryStream = stream;
            return CurrentZipEntryStream;
        }

        void Reset()
        {
            CurrentZipEntryStream = null;
            CurrentZipEntryNumber = -1;
        }

        public override long Seek( long offset, SeekOrigin origin ) => throw new NotSupportedException();

        public override bool CanSeek => false;

        public override long Length => throw new NotSupportedException();

        public override void SetLength( long value ) => throw new NotSupportedException();

        public override long Position {
            get => throw new NotSupportedException();
            set => throw new NotSupportedException();
        }

        public override void Close()
        {
            Reset();
            base.Close();
        }

        /// <summary>
        /// The flag stops recursion. Close calls base Close, which calls back into Dispose, and
        /// that nested call must return early.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( Disposed ) {
                return;
            }
            Disposed = true;
            Close();
            base.Dispose( disposing );
        }

        bool Disposed;

        // 2 GB is used by WinZip
        public static long DefaultSingleEntryLimit = 2000000000;
    }
}
