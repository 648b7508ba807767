using System.Collections.Generic;
using System.Threading;
using MediaFoundation;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Construction;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Descriptions;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Preview.Video
{
	/// <summary>
	/// The video preview of a medium: frames taken at even steps over its length, decoded as
	/// RGB32. Views and thumbnails take images from it through a <see cref="VideoPreviewAccessor"/>.
	/// </summary>
	public class VideoPreviewProvider : PreviewProvider<VideoPreviewData>
	{
		/// <summary>
		/// The number of frames that a preview holds at most.
		/// </summary>
		public const int FrameCount = 20;

		private VideoPreviewProvider(Medium medium, ProjectSession session)
			: base(medium, session)
		{
		}

		/// <summary>
		/// The accessor of the preview, or null while it is not made. Dispose it after use.
		/// </summary>
		public VideoPreviewAccessor GetPreviewAccessor()
		{
			VideoPreviewData preview = GetPreview();
			return preview == null ? null : new VideoPreviewAccessor(preview);
		}

		protected override VideoPreviewData CreatePreview(MultimediaContentHandle content, CancellationToken cancellationToken)
		{
			Time? length = PresentationInfo.FromMultimediaContent(content)?.Duration;
			Construction.SourceResolver sourceResolver = content.CreateSourceResolver();
			if (sourceResolver == null || length == null)
				return null;
			using (VideoReader reader = VideoReader.Create(sourceResolver))
			{
				if (reader.Width <= 0 || reader.Height <= 0)
					return null;
				var frames = new List<VideoPreviewFrame>();
				for (int i = 0; i < FrameCount; i++)
				{
					cancellationToken.ThrowIfCancellationRequested();
					reader.SetPosition(new Time(length.Value.Value * i / FrameCount));
					byte[] data = reader.ReadSample(out Time timestamp);
					if (data == null)
						break;
					if (data.Length >= reader.Width * reader.Height * 4)
						frames.Add(new VideoPreviewFrame(timestamp, reader.Width, reader.Height, data));
				}
				return frames.Count == 0 ? null : new VideoPreviewData(length.Value, frames.ToArray());
			}
		}

		/// <summary>
		/// Gives the video preview providers of media.
		/// </summary>
		public static class Factory
		{
			private static readonly object CacheKey = new object();

			/// <summary>
			/// The provider of the medium's video preview; null for a medium without content or no
			/// video.
			/// </summary>
			public static VideoPreviewProvider GetPreviewProvider(Medium medium, ProjectSession session)
			{
				Contract.RequiresNotNull(session, nameof(session));
				return GetCachedPreviewProvider(
					medium,
					CacheKey,
					() => new VideoPreviewProvider(medium, session),
					MediaContentType.Video);
			}

			/// <summary>
			/// The provider of the video preview of the document's medium.
			/// </summary>
			public static VideoPreviewProvider GetPreviewProvider(Document document, ProjectSession session)
			{
				Contract.RequiresNotNull(document, nameof(document));
				return GetPreviewProvider(document.Medium, session);
			}
		}
	}

	/// <summary>
	/// The frames of a video preview.
	/// </summary>
	public sealed class VideoPreviewData
	{
		/// <summary>The length of the video.</summary>
		public Time Length { get; }

		/// <summary>The frames, in the order of their times.</summary>
		internal VideoPreviewFrame[] Frames { get; }

		internal VideoPreviewData(Time length, VideoPreviewFrame[] frames)
		{
			Length = length;
			Frames = frames;
		}
	}

	/// <summary>
	/// One frame of a video preview: its time and its RGB32 pixels (top row first).
	/// </summary>
	internal sealed class VideoPreviewFrame
	{
		public Time Time { get; }
		public int Width { get; }
		public int Height { get; }
		public byte[] Pixels { get; }

		public VideoPreviewFrame(Time time, int width, int height, byte[] pixels)
		{
			Time = time;
			Width = width;
			Height = height;
			Pixels = pixels;
		}
	}
}
