using System;
using System.Collections.Generic;
using System.Threading;
using MediaFoundation;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Construction;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Preview.Audio
{
	/// <summary>
	/// The audio preview of a medium: the level of each channel in slots of a hundredth of a second
	/// (the peak and the mean of the absolute sample values), read from the decoded PCM samples.
	/// Waveforms are drawn from it through an <see cref="AudioPreviewAccessor"/>.
	/// </summary>
	public class AudioPreviewProvider : PreviewProvider<AudioPreviewData>
	{
		/// <summary>
		/// The number of preview slots a second.
		/// </summary>
		public const int SlotsPerSecond = 100;

		private AudioPreviewProvider(Medium medium, ProjectSession session)
			: base(medium, session)
		{
		}

		/// <summary>
		/// The accessor of the preview, or null while it is not made. Dispose it after use.
		/// </summary>
		public AudioPreviewAccessor GetPreviewAccessor()
		{
			AudioPreviewData preview = GetPreview();
			return preview == null ? null : new AudioPreviewAccessor(preview);
		}

		protected override AudioPreviewData CreatePreview(MultimediaContentHandle content, CancellationToken cancellationToken)
		{
			Construction.SourceResolver sourceResolver = content.CreateSourceResolver();
			if (sourceResolver == null)
				return null;
			using (AudioReader reader = AudioReader.Create(sourceResolver))
			{
				int channels = Math.Max(1, reader.Channels);
				int bytesPerSample = Math.Max(1, (reader.BitsPerSample + 7) / 8);
				int samplesPerSlot = Math.Max(1, reader.SamplesPerSecond / SlotsPerSecond);
				var peaks = new List<float>[channels];
				var means = new List<float>[channels];
				var slotPeak = new double[channels];
				var slotSum = new double[channels];
				for (int c = 0; c < channels; c++)
				{
					peaks[c] = new List<float>();
					means[c] = new List<float>();
				}
				int inSlot = 0;
				byte[] data;
				while ((data = reader.ReadSample(out _)) != null)
				{
					cancellationToken.ThrowIfCancellationRequested();
					int frameSize = channels * bytesPerSample;
					for (int frame = 0; frame + frameSize <= data.Length; frame += frameSize)
					{
						for (int c = 0; c < channels; c++)
						{
							double value = Math.Abs(ReadSampleValue(data, frame + c * bytesPerSample, bytesPerSample));
							slotPeak[c] = Math.Max(slotPeak[c], value);
							slotSum[c] += value;
						}
						if (++inSlot == samplesPerSlot)
						{
							AddSlot(peaks, means, slotPeak, slotSum, inSlot);
							inSlot = 0;
						}
					}
				}
				if (inSlot > 0)
					AddSlot(peaks, means, slotPeak, slotSum, inSlot);

				var header = new ResampleHeader((short)channels, reader.SamplesPerSecond, SlotsPerSecond, peaks[0].Count);
				var peakArrays = new float[channels][];
				var meanArrays = new float[channels][];
				for (int c = 0; c < channels; c++)
				{
					peakArrays[c] = peaks[c].ToArray();
					meanArrays[c] = means[c].ToArray();
				}
				return new AudioPreviewData(header, peakArrays, meanArrays);
			}
		}

		private static void AddSlot(List<float>[] peaks, List<float>[] means, double[] slotPeak, double[] slotSum, int count)
		{
			for (int c = 0; c < peaks.Length; c++)
			{
				peaks[c].Add((float)slotPeak[c]);
				means[c].Add((float)(slotSum[c] / count));
				slotPeak[c] = 0;
				slotSum[c] = 0;
			}
		}

		/// <summary>
		/// A PCM sample as a value from -1 to 1 (8-bit samples are unsigned, wider ones signed,
		/// little-endian).
		/// </summary>
		private static double ReadSampleValue(byte[] data, int offset, int bytesPerSample)
		{
			switch (bytesPerSample)
			{
				case 1:
					return (data[offset] - 128) / 128d;
				case 2:
					return BitConverter.ToInt16(data, offset) / 32768d;
				case 3:
					return ((data[offset] << 8 | data[offset + 1] << 16 | data[offset + 2] << 24) >> 8) / 8388608d;
				default:
					return BitConverter.ToInt32(data, offset) / 2147483648d;
			}
		}

		/// <summary>
		/// Gives the audio preview providers of media.
		/// </summary>
		public static class Factory
		{
			private static readonly object CacheKey = new object();

			/// <summary>
			/// The provider of the medium's audio preview; null for a medium without content or
			/// neither audio nor video.
			/// </summary>
			public static AudioPreviewProvider GetPreviewProvider(Medium medium, ProjectSession session)
			{
				Contract.RequiresNotNull(session, nameof(session));
				return GetCachedPreviewProvider(
					medium,
					CacheKey,
					() => new AudioPreviewProvider(medium, session),
					MediaContentType.Audio,
					MediaContentType.Video);
			}

			/// <summary>
			/// The provider of the audio preview of the document's medium.
			/// </summary>
			public static AudioPreviewProvider GetPreviewProvider(Document document, ProjectSession session)
			{
				Contract.RequiresNotNull(document, nameof(document));
				return GetPreviewProvider(document.Medium, session);
			}
		}
	}

	/// <summary>
	/// The levels of an audio preview.
	/// </summary>
	public sealed class AudioPreviewData
	{
		public ResampleHeader Header { get; }

		/// <summary>The peak level (0 to 1) of each slot, a channel an array.</summary>
		internal float[][] Peaks { get; }

		/// <summary>The mean level (0 to 1) of each slot, a channel an array.</summary>
		internal float[][] Means { get; }

		internal AudioPreviewData(ResampleHeader header, float[][] peaks, float[][] means)
		{
			Header = header;
			Peaks = peaks;
			Means = means;
		}
	}

	/// <summary>
	/// What an audio preview was resampled from and to.
	/// </summary>
	public sealed class ResampleHeader
	{
		/// <summary>The number of channels.</summary>
		public short Channels { get; }

		/// <summary>The number of samples a second of the source.</summary>
		public int SourceSamplesPerSecond { get; }

		/// <summary>The number of preview slots a second.</summary>
		public int SlotsPerSecond { get; }

		/// <summary>The number of preview slots.</summary>
		public int SlotCount { get; }

		/// <summary>The length of the preview.</summary>
		public Time Length => new Time(SlotCount * 10_000_000L / SlotsPerSecond);

		public ResampleHeader(short channels, int sourceSamplesPerSecond, int slotsPerSecond, int slotCount)
		{
			Channels = channels;
			SourceSamplesPerSecond = sourceSamplesPerSecond;
			SlotsPerSecond = slotsPerSecond;
			SlotCount = slotCount;
		}
	}
}
