/*
 * Captures a video media type's frame size, frame rate, pixel aspect, interlace mode and rotation,
 * and serializes them after the base type's data. Missing attributes get fixed defaults. Two
 * binary layouts are read: version 1 has no rotation and version 2 adds it as a trailing int.
 */
using System.IO;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Descriptions
{
	using MediaFoundation;

	public class VideoMediaTypeInfo : MediaTypeInfo
	{
		public int FrameWidth { get; }
		public int FrameHeight { get; }
		public double FrameRate { get; }
		public int PixelAspectWidth { get; }
		public int PixelAspectHeight { get; }
		public MFVideoInterlaceMode InterlaceMode { get; }
		public MFVideoRotationFormat RotationFormat { get; private set; }

		internal VideoMediaTypeInfo(MediaType type)
			: base(type)
		{
			Int32Int32? frameSize = type.GetUpperLowerInt32OrNull(MFAttribute.MediaTypes.Video.MF_MT_FRAME_SIZE);
			// An absent frame size sets both width and height to -1.
			if (frameSize != null)
			{
				FrameWidth = frameSize.Value.Upper;
				FrameHeight = frameSize.Value.Lower;
			}
			else
			{
				FrameWidth = -1;
				FrameHeight = -1;
			}
			Int32Int32? frameRateFraction = type.GetUpperLowerInt32OrNull(MFAttribute.MediaTypes.Video.MF_MT_FRAME_RATE);
			// The rate is stored as a fraction, so 30000/1001 gives about 29.97; a missing value
			// or a zero denominator gives -1.0.
			if (frameRateFraction != null && frameRateFraction.Value.Lower != 0)
				FrameRate = (double)frameRateFraction.Value.Upper / frameRateFraction.Value.Lower;
			else
				FrameRate = -1.0;
			Int32Int32? pixelAspectFraction = type.GetUpperLowerInt32OrNull(MFAttribute.MediaTypes.Video.MF_MT_PIXEL_ASPECT_RATIO);
			// A missing ratio, or one with a zero part, falls back to square pixels, 1:1.
			if (pixelAspectFraction != null && pixelAspectFraction.Value.Lower != 0 && pixelAspectFraction.Value.Upper != 0)
			{
				PixelAspectWidth = pixelAspectFraction.Value.Upper;
				PixelAspectHeight = pixelAspectFraction.Value.Lower;
			}
			else
			{
				PixelAspectWidth = 1;
				PixelAspectHeight = 1;
			}
			InterlaceMode = (MFVideoInterlaceMode)(type.GetInt32OrNull(MFAttribute.MediaTypes.Video.MF_MT_INTERLACE_MODE) ?? 0);
			RotationFormat = (MFVideoRotationFormat)(type.GetInt32OrNull(MFAttribute.MediaTypes.Video.MF_MT_VIDEO_ROTATION) ?? 0);
		}
		
		protected override void InternalSaveLatestVersion(BinaryWriter writer)
		{
			base.InternalSaveLatestVersion(writer);
			// The field order here must match the reading constructor and LoadVersion2.
			writer.Write(FrameWidth);
			writer.Write(FrameHeight);
			writer.Write(FrameRate);
			writer.Write(PixelAspectWidth);
			writer.Write(PixelAspectHeight);
			writer.Write((int)InterlaceMode);
			writer.Write((int)RotationFormat);
		}

		private VideoMediaTypeInfo(BinaryReader reader)
			: base(reader)
		{
			FrameWidth = reader.ReadInt32();
			FrameHeight = reader.ReadInt32();
			FrameRate = reader.ReadDouble();
			PixelAspectWidth = reader.ReadInt32();
			PixelAspectHeight = reader.ReadInt32();
			InterlaceMode = (MFVideoInterlaceMode)reader.ReadInt32();
		}
		
		internal static VideoMediaTypeInfo LoadVersion1(BinaryReader reader)
		{
			return new VideoMediaTypeInfo(reader);
		}
		
		internal static VideoMediaTypeInfo LoadVersion2(BinaryReader reader)
		{
			// The initializer runs after the constructor, so the rotation int is read last,
			// matching the write order; LoadVersion1 leaves RotationFormat at its default of 0.
			return new VideoMediaTypeInfo(reader)
			{
				RotationFormat = (MFVideoRotationFormat)reader.ReadInt32(),
			};
		}
	}
}
