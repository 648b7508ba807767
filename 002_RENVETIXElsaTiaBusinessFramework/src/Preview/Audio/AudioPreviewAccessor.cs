using System;
using MediaFoundation;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Preview.Audio
{
	/// <summary>
	/// Reads the levels of an audio preview for drawing a waveform.
	/// </summary>
	public sealed class AudioPreviewAccessor : IPreviewAccessor
	{
		private AudioPreviewData Preview;

		internal AudioPreviewAccessor(AudioPreviewData preview)
		{
			Contract.RequiresNotNull(preview, nameof(preview));
			Preview = preview;
		}

		/// <summary>
		/// What the preview was resampled from and to.
		/// </summary>
		public ResampleHeader ResampleHeader => Preview?.Header ?? throw new ObjectDisposedException(nameof(AudioPreviewAccessor));

		/// <summary>
		/// The length of the previewed audio.
		/// </summary>
		public Time Length => ResampleHeader.Length;

		/// <summary>
		/// Hands the levels of the span from <paramref name="start"/> to <paramref name="end"/>,
		/// divided into <paramref name="size"/> points, to the callback: the point's index and its
		/// level from 0 to 100, the peak of the point's slots (with
		/// <paramref name="peakValues"/>) or their mean level. Channel 0 is the loudest of all
		/// channels, channel 1 the first. Stops when the callback returns false; returns false
		/// then, and for an empty span.
		/// </summary>
		public bool Access(Time start, Time end, int size, short channel, bool peakValues, Func<int, double, bool> sampleCallback)
		{
			Contract.RequiresNotNull(sampleCallback, nameof(sampleCallback));
			ResampleHeader header = ResampleHeader;
			if (size < 1 || end <= start)
				return false;
			float[][] levels = peakValues ? Preview.Peaks : Preview.Means;
			double slotsPerTick = header.SlotsPerSecond / 10_000_000d;
			for (int i = 0; i < size; i++)
			{
				long from = (long)Math.Floor((start.Value + (end.Value - start.Value) * (double)i / size) * slotsPerTick);
				long to = Math.Max(from + 1, (long)Math.Floor((start.Value + (end.Value - start.Value) * (double)(i + 1) / size) * slotsPerTick));
				double level = 0;
				double sum = 0;
				int count = 0;
				for (long slot = Math.Max(0, from); slot < Math.Min(to, header.SlotCount); slot++)
				{
					double slotLevel = 0;
					for (int c = 0; c < levels.Length; c++)
					{
						if (channel > 0 && c != channel - 1)
							continue;
						slotLevel = Math.Max(slotLevel, levels[c][slot]);
					}
					level = Math.Max(level, slotLevel);
					sum += slotLevel;
					count++;
				}
				double value = peakValues || count == 0 ? level : sum / count;
				if (!sampleCallback(i, value * 100))
					return false;
			}
			return true;
		}

		public void Dispose()
		{
			Preview = null;
		}
	}
}
