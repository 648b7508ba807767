/*
 * Describes one stream of a presentation: identity, selection, name, language, protection flags,
 * major type and its media types. Values come either from a Media Foundation stream descriptor or
 * from the binary layout. The factory picks StreamInfo, AudioStreamInfo or VideoStreamInfo by
 * major type, and BasicLoad picks by the recorded type name. Saving writes the type name, the
 * fields through an overridable hook, then the media type records. Loading mirrors that order: a
 * reader constructor reads the fields and BasicLoad reads the media types.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MediaFoundation;
using MediaFoundation.Misc;
using RENVETIX.ElsaTia.Common;
using Guid = System.Guid;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Descriptions
{
    public class StreamInfo
    {
        #region Properties

        public string Name { get; }

        public bool IsSelected { get; }

        public int StreamIdentifier { get; }

        public string Language { get; }

        public bool? IsProtected { get; }

        public bool? IsMutuallyExclusive { get; }

        public Guid MajorType { get; }

        public string MajorTypeName => Framework.GetGuidName(this.MajorType);

        public MediaTypeInfo[] MediaTypes { get; private set; }
        
        public bool IsAudio => this.MajorType == MFMediaType.MajorType.Audio;

        public bool IsVideo => this.MajorType == MFMediaType.MajorType.Video;


        #endregion

        #region Constructors

        /// <summary>
        /// Opens a media type handler only to choose the subclass; the constructor opens its own.
        /// Major types other than audio and video get the base class.
        /// </summary>
        internal static StreamInfo FromStreamDescriptor(StreamDescriptor streamDescriptor, bool selected)
        {
            using (var mediaTypeHandler = streamDescriptor.GetMediaTypeHandler())
            {
                var majorType = mediaTypeHandler.MajorType;
                if (majorType == MFMediaType.MajorType.Audio)
                {
                    return new AudioStreamInfo(streamDescriptor, selected);
                }

                if (majorType == MFMediaType.MajorType.Video)
                {
                    return new VideoStreamInfo(streamDescriptor, selected);
                }

                return new StreamInfo(streamDescriptor, selected);
            }
        }

        /// <summary>
        /// Each GetXOrNull gives null when the descriptor lacks that attribute.
        /// </summary>
        protected StreamInfo(StreamDescriptor streamDescriptor, bool selected)
        {
            this.StreamIdentifier = streamDescriptor.StreamIdentifier;
            this.IsSelected = selected;
            this.Name = streamDescriptor.GetStringOrNull( MFAttribute.StreamDescriptor.MF_SD_STREAM_NAME );
            this.Language = streamDescriptor.GetStringOrNull(MFAttribute.StreamDescriptor.MF_SD_LANGUAGE);
            this.IsProtected = streamDescriptor.GetBooleanOrNull(MFAttribute.StreamDescriptor.MF_SD_PROTECTED);
            this.IsMutuallyExclusive = streamDescriptor.GetBooleanOrNull(MFAttribute.StreamDescriptor.MF_SD_MUTUALLY_EXCLUSIVE);
            using (var mediaTypeHandler = streamDescriptor.GetMediaTypeHandler())
            {
                this.MajorType = mediaTypeHandler.MajorType;
                var mediaTypes = new List<MediaTypeInfo>();
                // Media types are read by index, and each is disposed right after FromMediaType
                // copies it.
                for (var i = 0; i < mediaTypeHandler.MediaTypeCount; i++)
                {
                    using (var mediaType = mediaTypeHandler.GetMediaType(i))
                    {
                        mediaTypes.Add(MediaTypeInfo.FromMediaType(mediaType));
                    }
                }

                this.MediaTypes = mediaTypes.ToArray();
            }
        }

        #endregion
        #region Members

        internal void SaveLatestVersion(BinaryWriter writer)
        {
            // The runtime class name is written so BasicLoad can recreate the same class. Renaming
            // or adding a subclass changes the strings BasicLoad must recognize.
            writer.Write(this.GetType().Name);
            this.InternalSaveLatestVersion(writer);
            writer.Write(this.MediaTypes.Length);
            for (var i = 0; i < this.MediaTypes.Length; i++)
            {
                this.MediaTypes[i].SaveLatestVersion(writer);
            }
        }

        /// <summary>
        /// Subclasses override this hook to append their own fields, and their reader constructors
        /// must read them back in the same order.
        /// </summary>
        protected virtual void InternalSaveLatestVersion(BinaryWriter writer)
        {
            writer.WriteStringOrNull(this.Name);
            writer.Write(this.IsSelected);
            writer.Write(this.StreamIdentifier);
            writer.WriteStringOrNull(this.Language);
            writer.Write(this.IsProtected);
            writer.Write(this.IsMutuallyExclusive);
            writer.Write(this.MajorType);
        }

        /// <summary>
        /// Reads the type name, the fields and then the media types in save order. An unknown type
        /// name throws a plain Exception, which PresentationInfo.Load does not catch.
        /// </summary>
        internal static StreamInfo BasicLoad(BinaryReader reader, Func<BinaryReader, MediaTypeInfo> getMediaTypeInfoAction)
        {
            var typeName = reader.ReadString();
            StreamInfo info;
            if (typeName == nameof(StreamInfo))
            {
                info = new StreamInfo(reader);
            }
            else if (typeName == nameof(AudioStreamInfo))
            {
                info = new AudioStreamInfo(reader);
            }
            else if (typeName == nameof(VideoStreamInfo))
            {
                info = new VideoStreamInfo(reader);
            }
            else
            {
                throw new Exception($"Unrecognized StreamInfo ({typeName})");
            }

            // The media type count follows the subclass fields, matching SaveLatestVersion.
            var mediaTypeCount = reader.ReadInt32();
            var mediaTypes = new List<MediaTypeInfo>();
            for (var i = 0; i < mediaTypeCount; i++)
            {
                mediaTypes.Add(getMediaTypeInfoAction(reader));
            }

            info.MediaTypes = mediaTypes.ToArray();
            return info;
        }

        internal static StreamInfo LoadVersion1(BinaryReader reader)
        {
            return BasicLoad(reader, MediaTypeInfo.LoadVersion1);
        }

        internal static StreamInfo LoadVersion2(BinaryReader reader)
        {
            return BasicLoad(reader, MediaTypeInfo.LoadVersion2);
        }

        /// <summary>
        /// Reads fields in exactly the order InternalSaveLatestVersion writes them. MediaTypes is
        /// left for BasicLoad to fill.
        /// </summary>
        protected StreamInfo( BinaryReader reader )
        {
            this.Name = reader.ReadStringOrNull();
            this.IsSelected = reader.ReadBoolean();
            this.StreamIdentifier = reader.ReadInt32();
            this.Language = reader.ReadStringOrNull();
            this.IsProtected = reader.ReadBooleanOrNull();
            this.IsMutuallyExclusive = reader.ReadBooleanOrNull();
            this.MajorType = reader.ReadGuid();
        }
        #endregion
    }
}
