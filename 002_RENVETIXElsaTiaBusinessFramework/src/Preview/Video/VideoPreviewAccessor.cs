using System;
using System.Threading.Tasks;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using MediaFoundation;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Preview.Video
{
	/// <summary>
	/// Takes images from a video preview.
	/// </summary>
	public sealed class VideoPreviewAccessor : IPreviewAccessor
	{
		private VideoPreviewData Preview;

		internal VideoPreviewAccessor(VideoPreviewData preview)
		{
			Contract.RequiresNotNull(preview, nameof(preview));
			Preview = preview;
		}

		private VideoPreviewData Data => Preview ?? throw new ObjectDisposedException(nameof(VideoPreviewAccessor));

		/// <summary>
		/// The length of the previewed video.
		/// </summary>
		public Time Length => Data.Length;

		/// <summary>
		/// Hands the image of the preview's last frame at or before the position (the first frame
		/// for a position before it) to the callback, with the frame's time; on another thread when
		/// <paramref name="asynchronous"/>. Returns false when the preview has no frame.
		/// </summary>
		public bool GetImage(Time position, Action<BitmapSource, Time> imageCallback, bool asynchronous)
		{
			Contract.RequiresNotNull(imageCallback, nameof(imageCallback));
			VideoPreviewFrame[] frames = Data.Frames;
			if (frames.Length == 0)
				return false;
			VideoPreviewFrame frame = frames[0];
			foreach (VideoPreviewFrame candidate in frames)
			{
				if (candidate.Time > position)
					break;
				frame = candidate;
			}
			if (asynchronous)
				Task.Run(() => imageCallback(ToBitmap(frame), frame.Time));
			else
				imageCallback(ToBitmap(frame), frame.Time);
			return true;
		}

		/// <summary>
		/// The frame as a frozen bitmap.
		/// </summary>
		internal static BitmapSource ToBitmap(VideoPreviewFrame frame)
		{
			BitmapSource bitmap = BitmapSource.Create(frame.Width, frame.Height, 96, 96, PixelFormats.Bgr32, null, frame.Pixels, frame.Width * 4);
			bitmap.Freeze();
			return bitmap;
		}

		public void Dispose()
		{
			Preview = null;
		}
	}
}
