using System.Windows.Media.Imaging;
using MediaFoundation;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Construction;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Preview.Video
{
	/// <summary>
	/// One frame of a video, decoded at a position.
	/// </summary>
	public sealed class VideoSnapshot
	{
		/// <summary>The time of the frame.</summary>
		public Time Position { get; }

		/// <summary>The frame's image (frozen).</summary>
		public BitmapSource Bitmap { get; }

		private VideoSnapshot(Time position, BitmapSource bitmap)
		{
			Position = position;
			Bitmap = bitmap;
		}

		/// <summary>
		/// The frame of the content at the position; null when the content can't be resolved or
		/// has no frame there.
		/// </summary>
		public static VideoSnapshot CreateVideoSnapshot(MultimediaContentHandle content, Time position)
		{
			Contract.RequiresNotNull(content, nameof(content));
			return Multimedia.ExecuteMtaThreaded(() =>
			{
				Construction.SourceResolver sourceResolver = content.CreateSourceResolver();
				if (sourceResolver == null)
					return null;
				using (VideoReader reader = VideoReader.Create(sourceResolver))
				{
					if (reader.Width <= 0 || reader.Height <= 0)
						return null;
					reader.SetPosition(position);
					byte[] data = reader.ReadSample(out Time timestamp);
					if (data == null || data.Length < reader.Width * reader.Height * 4)
						return null;
					var frame = new VideoPreviewFrame(timestamp, reader.Width, reader.Height, data);
					return new VideoSnapshot(timestamp, VideoPreviewAccessor.ToBitmap(frame));
				}
			});
		}
	}
}
