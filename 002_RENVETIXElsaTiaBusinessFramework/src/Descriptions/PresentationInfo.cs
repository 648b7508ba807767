/*
 * Builds a snapshot of a media presentation's descriptor attributes and per-stream details from
 * Media Foundation objects, and stores it in a versioned binary format. Creation runs from content
 * handle to source resolver, media source, presentation descriptor and stream descriptors, and
 * each intermediate object is disposed once its values are copied. Saving writes a version GUID,
 * then the presentation fields, a stream count and each stream's own record. Loading reads the
 * GUID first and picks the matching per-version stream reader. It returns null for an unknown
 * version or truncated data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MediaFoundation;
using MediaFoundation.Misc;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Construction;
using RENVETIX.ElsaTia.Common;
using Guid = System.Guid;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Descriptions
{
    public class PresentationInfo
    {
        /// <summary>
        /// Version tags written ahead of the payload. Both versions share the presentation-level
        /// layout in BasicLoad and differ only in which StreamInfo and MediaTypeInfo loaders read
        /// the rest.
        /// </summary>
        private static readonly Guid BinaryVersionId1 = new Guid("{4EA23EAD-2885-4AC4-A088-1D99B74314C1}");

        private static readonly Guid BinaryVersionId2 = new Guid("{1F008B9B-6B01-4433-ADB7-82215F024C84}");

        /// <summary>
        /// Save always writes this tag with the SaveLatestVersion layout. Any layout change needs a
        /// new tag and a matching Load branch, or previously saved data would be misread.
        /// </summary>
        private static readonly Guid LatestBinaryVersionId = BinaryVersionId2;

        /// <summary>
        /// Null when the descriptor lacked the attribute. The nullable value round-trips through
        /// the binary layout as is.
        /// </summary>
        public int? AudioBitrate { get; private set; }

        public bool? AudioIsVBR { get; private set; }

        public Time? Duration { get; private set; }

        public string MimeType { get; private set; }

        public string PreferredLanguage { get; private set; }

        public long? FileSize { get; private set; }

        public int? VideoBitrate { get; private set; }

        /// <summary>
        /// Assigned by every factory and loader. SaveLatestVersion reads Streams.Length without a
        /// null check, so an instance must come from one of them.
        /// </summary>
        public StreamInfo[] Streams { get; private set; }

        public bool HasAudio
        {
            get
            {
                if (Streams == null)
                {
                    return false;
                }

                return Streams.Any(stream => stream.IsAudio);
            }
        }

        public bool HasVideo
        {
            get
            {
                if (Streams == null)
                {
                    return false;
                }

                return Streams.Any(stream => stream.IsVideo);
            }
        }

        /// <summary>
        /// Scans streams in order and each stream's media types in order, and returns the rotation
        /// of the first VideoMediaTypeInfo found. The stream's major type is not checked. It falls
        /// back to 0 when Streams is null or no video media type exists.
        /// </summary>
        public MFVideoRotationFormat RotationFormat
        {
            get
            {
                if (Streams == null)
                {
                    return 0;
                }
                foreach (var stream in this.Streams)
                {
                    foreach (var mediaType in stream.MediaTypes)
                    {
                        if (mediaType is VideoMediaTypeInfo videomediaType)
                        {
                            return videomediaType.RotationFormat;
                        }
                    }
                }
                return 0;
            }
        }

        /// <summary>
        /// Private so instances only come from the factories and loaders, which also fill Streams.
        /// </summary>
        private PresentationInfo()
        {
        }

        /// <summary>
        /// Copies only presentation-level attributes; the caller fills Streams afterwards. Each
        /// GetXOrNull yields null for an attribute the descriptor does not carry.
        /// </summary>
        private void Read(PresentationDescriptor descriptor)
        {
            descriptor.RequiresNotNull(nameof(descriptor));
            this.AudioBitrate =
                descriptor.GetInt32OrNull(MFAttribute.PresentationDescriptor.MF_PD_AUDIO_ENCODING_BITRATE);
            this.AudioIsVBR =
                descriptor.GetBooleanOrNull(MFAttribute.PresentationDescriptor.MF_PD_AUDIO_ISVARIABLEBITRATE);
            this.Duration = descriptor.GetTimeOrNull(MFAttribute.PresentationDescriptor.MF_PD_DURATION);
            this.MimeType = descriptor.GetStringOrNull(MFAttribute.PresentationDescriptor.MF_PD_MIME_TYPE);
            this.FileSize = descriptor.GetInt64OrNull(MFAttribute.PresentationDescriptor.MF_PD_TOTAL_FILE_SIZE);
            this.VideoBitrate =
                descriptor.GetInt32OrNull(MFAttribute.PresentationDescriptor.MF_PD_VIDEO_ENCODING_BITRATE);
            this.PreferredLanguage =
                descriptor.GetStringOrNull(MFAttribute.PresentationDescriptor.MF_PD_PREFERRED_LANGUAGE);
        }

        /// <summary>
        /// Reads every stream descriptor by index, selected or not, and passes the selection flag
        /// along.
        /// </summary>
        public static PresentationInfo FromPresentationDescriptor(PresentationDescriptor presentationDescriptor)
        {
            presentationDescriptor.RequiresNotNull(nameof(presentationDescriptor));
            var info = new PresentationInfo();
            info.Read(presentationDescriptor);
            var streamInfos = new List<StreamInfo>();
            for (var i = 0; i < presentationDescriptor.StreamDescriptorCount; i++)
            {
                bool selected;
                // The stream descriptor is disposed right after its StreamInfo is built, so
                // StreamInfo must copy everything it needs in its constructor.
                using (var streamDescriptor = presentationDescriptor.GetStreamDescriptor(i, out selected))
                {
                    streamInfos.Add(StreamInfo.FromStreamDescriptor(streamDescriptor, selected));
                }
            }

            info.Streams = streamInfos.ToArray();
            return info;
        }

        public static PresentationInfo FromMediaSource(MediaSource source)
        {
            source.RequiresNotNull(nameof(source));
            // The descriptor is disposed after reading, so the returned info holds only copied
            // values.
            using (var descriptor = source.CreatePresentationDescriptor())
            {
                return FromPresentationDescriptor(descriptor);
            }
        }

        public static PresentationInfo FromMultimediaContent(MultimediaContentHandle content)
        {
            // Defaults to letting every exception propagate.
            return FromMultimediaContent(content, true);
        }

        /// <summary>
        ///     Try to create a presentation info for the given content.
        /// </summary>
        /// <param name="content">The multimedia content to be examined.</param>
        /// <param name="throwOnUnsupportedType">
        ///     If <b>true</b>, exceptions raised while reading the content are passed on;
        ///     otherwise known non-critical multimedia exceptions result in null.
        /// </param>
        /// <returns>The newly created presenation info object</returns>
        public static PresentationInfo FromMultimediaContent(MultimediaContentHandle content, bool throwOnUnsupportedType)
        {
            if (throwOnUnsupportedType)
            {
                // Pass-through guard that just invokes the work.
                return FromMultimediaContent(content, func => func());
            }

            // The exception filter turns only exceptions accepted by
            // IsKnownNonCriticalMultimediaException into null. All others propagate unchanged.
            return FromMultimediaContent(content,
                                         action =>
                                         {
                                             try
                                             {
                                                 return action();
                                             }
                                             catch (Exception exc) when (exc.IsKnownNonCriticalMultimediaException())
                                             {
                                                 return null;
                                             }
                                         });
        }

        /// <summary>
        ///     Try to create a presentation info for the given content.
        /// </summary>
        /// <param name="content">
        ///     The multimedia content to be examined.
        /// </param>
        /// <param name="guardFunction">
        /// A function that runs the given code block in a guarded manner, i.e., via a try/catch statement. If guardFunction evaluates to null,
        /// it is expected that an exception has been thrown and possibly caught and logged. Otherwise, the result of the block evaluation 
        /// has been a PresentationInfo instance.
        /// </param>
        /// <returns>
        ///   <list type="bullet">
        ///     <item>
        ///       <description>
        ///         If an exception containt in the given guardFunction is catched and guardFunction evaluates to null, the function result is null as well.
        ///       </description>
        ///     </item>
        ///     <item>
        ///       <description>
        ///         Otherwise, the result is the newly created PresentationInfo instance.
        ///       </description>
        ///     </item>
        ///   </list>
        /// </returns>
        public static PresentationInfo FromMultimediaContent(MultimediaContentHandle content, Func<Func<PresentationInfo>, PresentationInfo>  guardFunction)
        {
            content.RequiresNotNull(nameof(content));
            guardFunction.RequiresNotNull( nameof(guardFunction));
            // The whole resolve-and-read runs through ExecuteMtaThreaded. The guard wraps only the
            // inner work, so it sees exceptions from resolving and reading the content.
            return Multimedia.ExecuteMtaThreaded(
                () => guardFunction(() =>
                                    {
                                        var sourceResolver = content.CreateSourceResolver();
                                        // A missing resolver yields null, the same result as a
                                        // guarded failure, so callers cannot tell the two apart.
                                        if (sourceResolver == null)
                                        {
                                            return null;
                                        }

                                        // The media source is disposed once FromMediaSource has
                                        // copied what it needs.
                                        using (var source = sourceResolver.ResolveSource())
                                        {
                                            return FromMediaSource(source);
                                        }
                                    }));
        }

        /// <summary>
        /// The version GUID goes straight onto the stream, ahead of the BinaryWriter payload,
        /// matching the order in which Load reads them.
        /// </summary>
        public void Save(Stream stream)
        {
            stream.RequiresNotNull(nameof(stream));
            stream.Write(LatestBinaryVersionId);
            SaveLatestVersion(stream);
        }

        private void SaveLatestVersion(Stream stream)
        {
            // leaveOpen is true, so disposing the writer leaves the caller's stream open. The
            // Unicode encoding for strings must match the one used by the loaders' BinaryReader.
            using (var writer = new BinaryWriter(stream, System.Text.Encoding.Unicode, true))
            {
                SaveLatestVersion(writer);
            }
        }

        /// <summary>
        /// The field order here defines the binary layout and must match BasicLoad exactly.
        /// </summary>
        private void SaveLatestVersion(BinaryWriter writer)
        {
            writer.Write(this.AudioBitrate);
            writer.Write(this.AudioIsVBR);
            writer.Write(this.Duration);
            writer.WriteStringOrNull(this.MimeType);
            writer.Write(this.FileSize);
            writer.Write(this.VideoBitrate);
            writer.WriteStringOrNull(this.PreferredLanguage);
            // The count precedes the stream records so the loader knows how many to read.
            writer.Write(this.Streams.Length);
            for (var i = 0; i < this.Streams.Length; i++)
            {
                this.Streams[i].SaveLatestVersion(writer);
            }
        }

        /// <summary>
        /// Returns null for an unrecognized version tag or a stream that ends early. Other
        /// exceptions, such as an unrecognized stream type name from StreamInfo.BasicLoad,
        /// propagate.
        /// </summary>
        public static PresentationInfo Load(Stream stream)
        {
            stream.RequiresNotNull(nameof(stream));
            try
            {
                var versionId = stream.ReadGuid();
                if (versionId == BinaryVersionId2)
                {
                    return LoadVersion2(stream);
                }

                if (versionId == BinaryVersionId1)
                {
                    return LoadVersion1(stream);
                }

                // An unknown tag gives null rather than an exception.
                return null;
            }
            catch (EndOfStreamException)
            {
                return null;
            }
        }

        private static PresentationInfo LoadVersion1(Stream stream)
        {
            // leaveOpen is true, so the caller's stream survives disposal of the reader.
            using (var reader = new BinaryReader(stream, System.Text.Encoding.Unicode, true))
            {
                return LoadVersion1(reader);
            }
        }

        private static PresentationInfo LoadVersion2(Stream stream)
        {
            using (var reader = new BinaryReader(stream, System.Text.Encoding.Unicode, true))
            {
                return LoadVersion2(reader);
            }
        }

        /// <summary>
        /// Reads the presentation layout shared by both versions; only the per-stream reader
        /// differs.
        /// </summary>
        private static PresentationInfo BasicLoad(BinaryReader reader, Func<BinaryReader, StreamInfo> getStreamInfoAction)
        {
            var info = new PresentationInfo();
            info.AudioBitrate = reader.ReadInt32OrNull();
            info.AudioIsVBR = reader.ReadBooleanOrNull();
            info.Duration = reader.ReadTimeOrNull();
            info.MimeType = reader.ReadStringOrNull();
            info.FileSize = reader.ReadInt64OrNull();
            info.VideoBitrate = reader.ReadInt32OrNull();
            info.PreferredLanguage = reader.ReadStringOrNull();
            // For example, a count of 3 reads three stream records back to back, each through
            // getStreamInfoAction. A zero or negative count leaves Streams empty.
            var streamCount = reader.ReadInt32();
            var streamInfos = new List<StreamInfo>();
            for (var i = 0; i < streamCount; i++)
            {
                streamInfos.Add(getStreamInfoAction(reader));
            }

            info.Streams = streamInfos.ToArray();
            return info;
        }

        private static PresentationInfo LoadVersion1(BinaryReader reader)
        {
            return BasicLoad(reader, StreamInfo.LoadVersion1);
        }

        private static PresentationInfo LoadVersion2(BinaryReader reader)
        {
            return BasicLoad(reader, StreamInfo.LoadVersion2);
        }
    }
}
