using System;
using System.Runtime.InteropServices;
using MediaFoundation;
using MediaFoundation.ReadWrite;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Preview
{
	/// <summary>
	/// Reads the decoded samples of one stream of a media source through a Media Foundation source
	/// reader. Creating it resolves the source and sets the stream's output format, so it fails for
	/// content that can't be decoded.
	/// </summary>
	public abstract class SampleReader : IDisposable
	{
		#region Properties

		/// <summary>
		/// The media source that is read.
		/// </summary>
		protected MediaSource Source { get; private set; }

		/// <summary>
		/// The source reader over <see cref="Source"/>.
		/// </summary>
		protected SourceReader Reader { get; private set; }

		/// <summary>
		/// The source reader's number of the stream that is read.
		/// </summary>
		protected int StreamIndex { get; }

		#endregion

		#region Construction

		protected SampleReader(MediaSource source, SourceReader reader, int streamIndex)
		{
			Contract.RequiresNotNull(source, nameof(source));
			Contract.RequiresNotNull(reader, nameof(reader));
			Source = source;
			Reader = reader;
			StreamIndex = streamIndex;
		}

		/// <summary>
		/// Resolves the source, creates its source reader, selects only the first stream of the
		/// given kind and sets the format in which it is delivered. Media Foundation's errors are
		/// thrown as a <see cref="SampleReaderException"/> whose inner exception is the error.
		/// </summary>
		protected static TReader Create<TReader>(
			Construction.SourceResolver sourceResolver,
			int streamIndex,
			Action<MediaType> configureOutputType,
			Func<MediaSource, SourceReader, int, TReader> createReader)
			where TReader : SampleReader
		{
			Contract.RequiresNotNull(sourceResolver, nameof(sourceResolver));
			MediaSource source = null;
			SourceReader reader = null;
			try
			{
				source = sourceResolver.ResolveSource();
				if (source == null)
					throw new SampleReaderException("The content is no media source: {0}".NlsNeutralFormat(sourceResolver), null);
				reader = SourceReader.CreateFromMediaSource(source, null);
				reader.SetStreamSelection(SourceReader.AllStreams, false);
				reader.SetStreamSelection(streamIndex, true);
				using (MediaType outputType = MediaType.Create())
				{
					configureOutputType(outputType);
					reader.SetCurrentMediaType(streamIndex, outputType);
				}
				return createReader(source, reader, streamIndex);
			}
			catch (COMException ex)
			{
				reader?.Dispose();
				source?.Dispose();
				throw new SampleReaderException("The content can't be read: {0}".NlsNeutralFormat(sourceResolver), ex);
			}
			catch
			{
				reader?.Dispose();
				source?.Dispose();
				throw;
			}
		}

		#endregion

		#region Reading

		/// <summary>
		/// The format in which the stream is delivered.
		/// </summary>
		protected MediaType GetCurrentMediaType()
		{
			return Reader.GetCurrentMediaType(StreamIndex);
		}

		/// <summary>
		/// Moves the reading position; the next sample read is the one at the position.
		/// </summary>
		public void SetPosition(Time position)
		{
			Reader.SetCurrentPosition(position);
		}

		/// <summary>
		/// The data of the stream's next sample and its time, or null after the last sample.
		/// </summary>
		public byte[] ReadSample(out Time timestamp)
		{
			using (Sample sample = Reader.ReadSample(StreamIndex, out _, out MFSourceReaderFlag flags, out timestamp))
			{
				if (sample == null || (flags & MFSourceReaderFlag.EndOfStream) != 0)
					return null;
				using (MediaBuffer buffer = sample.ConvertToContiguousBuffer())
				{
					IntPtr data = buffer.Lock();
					try
					{
						var bytes = new byte[buffer.CurrentLength];
						Marshal.Copy(data, bytes, 0, bytes.Length);
						return bytes;
					}
					finally
					{
						buffer.Unlock();
					}
				}
			}
		}

		#endregion

		#region IDisposable

		/// <summary>
		/// Releases the reader and shuts the source down.
		/// </summary>
		public void Dispose()
		{
			Reader?.Dispose();
			Reader = null;
			if (Source != null)
			{
				Source.Shutdown();
				Source.Dispose();
				Source = null;
			}
		}

		#endregion
	}

	/// <summary>
	/// A sample reader could not be created or read; the inner exception is Media Foundation's error.
	/// </summary>
	public class SampleReaderException : Exception
	{
		public SampleReaderException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
