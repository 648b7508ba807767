using System;
using System.IO;
using MediaFoundation;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Descriptions
{
    /// <summary>
    /// Contains information about a media fundation media type.
    /// </summary>
    public class MediaTypeInfo
    {
        /// <summary>
        /// Gets the GUID of the major type for this media type.
        /// </summary>
        public Guid MajorType { get; }

        /// <summary>
        /// Gets the name of the major type for this media type.
        /// </summary>
        public string MajorTypeName => Framework.GetGuidName(this.MajorType);

        /// <summary>
        /// Gets the GUID of the subtype for this media type.
        /// </summary>
        public Guid Subtype { get; }

        /// <summary>
        /// Gets the name of the subtype for this media type.
        /// </summary>
        public string SubtypeName => Framework.GetGuidName(this.Subtype);

        /// <summary>
        /// Gets a value indicating whether this media type is compressed.
        /// </summary>
        public bool IsCompressedFormat { get; }

        /// <summary>
        /// Gets the average bitrate of this media type.
        /// </summary>
        public int AverageBitrate { get; }

        protected MediaTypeInfo(MediaType type)
        {
            this.IsCompressedFormat = type.IsCompressedFormat;
            this.MajorType = type.MajorType;
            this.Subtype = type.Subtype;
            // The bitrate attribute is read for every major type, and -1 marks it as missing.
            this.AverageBitrate = type.GetInt32OrNull(MFAttribute.MediaTypes.Video.MF_MT_AVG_BITRATE) ?? -1;
        }

        internal static MediaTypeInfo FromMediaType(MediaType type)
        {
            Guid majorType = type.MajorType;
            if (majorType == MFMediaType.MajorType.Audio)
            {
                return new AudioMediaTypeInfo(type);
            }
            if (majorType == MFMediaType.MajorType.Video)
            {
                return new VideoMediaTypeInfo(type);
            }
            return new MediaTypeInfo(type);
        }

        public override string ToString()
        {
            return $"{base.ToString()} ({this.MajorTypeName}.{this.SubtypeName})";
        }


        internal void SaveLatestVersion(BinaryWriter writer)
        {
            // The short class name is written first so BasicLoad can choose the type; renaming a
            // subclass breaks reading existing data.
            writer.Write(this.GetType().Name);
            InternalSaveLatestVersion(writer);
        }

        protected virtual void InternalSaveLatestVersion(BinaryWriter writer)
        {
            writer.Write(this.MajorType);
            writer.Write(this.Subtype);
            writer.Write(this.IsCompressedFormat);
            writer.Write(this.AverageBitrate);
        }

        /// <summary>
        /// Only video layouts differ between versions, so the caller passes the video reader
        /// matching the stored version; unknown names throw.
        /// </summary>
        internal static MediaTypeInfo BasicLoad(BinaryReader reader, Func<BinaryReader, VideoMediaTypeInfo> getVideoMediaTypeInfoAction)
        {
            string typeName = reader.ReadString();
            if (typeName == "MediaTypeInfo") return new MediaTypeInfo(reader);
            if (typeName == "AudioMediaTypeInfo") return new AudioMediaTypeInfo(reader);
            if (typeName == "VideoMediaTypeInfo") return getVideoMediaTypeInfoAction(reader);
            throw new Exception($"Unrecognized MediaInfoType ({typeName})");
        }

        internal static MediaTypeInfo LoadVersion1(BinaryReader reader)
        {
            return BasicLoad(reader, VideoMediaTypeInfo.LoadVersion1);
        }

        internal static MediaTypeInfo LoadVersion2(BinaryReader reader)
        {
            return BasicLoad(reader, VideoMediaTypeInfo.LoadVersion2);
        }

        /// <summary>
        /// Reads in the same order InternalSaveLatestVersion writes after the type name.
        /// </summary>
        protected MediaTypeInfo(BinaryReader reader)
        {
            this.MajorType = reader.ReadGuid();
            this.Subtype = reader.ReadGuid();
            this.IsCompressedFormat = reader.ReadBoolean();
            this.AverageBitrate = reader.ReadInt32();
        }
    }
}
