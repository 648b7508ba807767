// Stand-in for the Media Foundation wrapper's attribute keys (MediaFoundation.MFAttribute), with
// the GUIDs of Media Foundation's declarations, only the keys that the callers use.
using System;

namespace MediaFoundation
{
    /// <summary>
    /// Attribute keys, grouped by the object that holds them.
    /// </summary>
    public static partial class MFAttribute
    {
        /// <summary>Attributes of byte streams.</summary>
        public static class ByteStream
        {
            /// <summary>The MIME type of the byte stream's content (string).</summary>
            public static readonly Guid MF_BYTESTREAM_CONTENT_TYPE = new("fc358289-3cb6-460c-a424-b6681260375a");
        }

        /// <summary>Attributes of media types.</summary>
        public static class MediaTypes
        {
            public static readonly Guid MF_MT_MAJOR_TYPE = new("48eba18e-f8c9-4687-bf11-0a74c9f96a8f");
            public static readonly Guid MF_MT_SUBTYPE = new("f7e34c9a-42e8-4714-b74b-cb29d72c35e5");
            public static readonly Guid MF_MT_ALL_SAMPLES_INDEPENDENT = new("c9173739-5e56-461c-b713-46fb995cb95f");
            public static readonly Guid MF_MT_COMPRESSED = new("3afd0cee-18f2-4ba5-a110-8bea502e1f92");

            /// <summary>Attributes of audio media types.</summary>
            public static class Audio
            {
                public static readonly Guid MF_MT_AUDIO_NUM_CHANNELS = new("37e48bf5-645e-4c5b-89de-ada9e29b696a");
                public static readonly Guid MF_MT_AUDIO_SAMPLES_PER_SECOND = new("5faeeae7-0290-4c31-9e8a-c534f68d9dba");
                public static readonly Guid MF_MT_AUDIO_AVG_BYTES_PER_SECOND = new("1aab75c8-cfef-451c-ab95-ac034b8e1731");
                public static readonly Guid MF_MT_AUDIO_BITS_PER_SAMPLE = new("f2deb57f-40fa-4764-aa33-ed4f2d1ff669");
                public static readonly Guid MF_MT_AUDIO_VALID_BITS_PER_SAMPLE = new("d9bf8d6a-9530-4b7c-9ddf-ff6fd58bbd06");
                public static readonly Guid MF_MT_AUDIO_BLOCK_ALIGNMENT = new("322de230-9eeb-43bd-ab7a-ff412251541d");
            }

            /// <summary>Attributes of video media types.</summary>
            public static class Video
            {
                public static readonly Guid MF_MT_AVG_BITRATE = new("20332624-fb0d-4d9e-bd0d-cbf6786c102e");
                public static readonly Guid MF_MT_FRAME_SIZE = new("1652c33d-d6b2-4012-b834-72030849a37d");
                public static readonly Guid MF_MT_FRAME_RATE = new("c459a2e8-3d2c-4e44-b132-fee5156c7bb0");
                public static readonly Guid MF_MT_PIXEL_ASPECT_RATIO = new("c6376a1e-8d0a-4027-be45-6d9a0ad39bb6");
                public static readonly Guid MF_MT_INTERLACE_MODE = new("e2724bb8-e676-4806-b4b2-a8d6efb44ccd");
                public static readonly Guid MF_MT_VIDEO_ROTATION = new("c380465d-2271-428c-9b83-ecea3b4a85c1");
            }
        }

        /// <summary>Attributes of presentation descriptors.</summary>
        public static class PresentationDescriptor
        {
            public static readonly Guid MF_PD_DURATION = new("6c990d33-bb8e-477a-8598-0d5d96fcd88a");
            public static readonly Guid MF_PD_TOTAL_FILE_SIZE = new("6c990d34-bb8e-477a-8598-0d5d96fcd88a");
            public static readonly Guid MF_PD_AUDIO_ENCODING_BITRATE = new("6c990d35-bb8e-477a-8598-0d5d96fcd88a");
            public static readonly Guid MF_PD_VIDEO_ENCODING_BITRATE = new("6c990d36-bb8e-477a-8598-0d5d96fcd88a");
            public static readonly Guid MF_PD_MIME_TYPE = new("6c990d37-bb8e-477a-8598-0d5d96fcd88a");
            public static readonly Guid MF_PD_PREFERRED_LANGUAGE = new("6c990d3a-bb8e-477a-8598-0d5d96fcd88a");
            public static readonly Guid MF_PD_AUDIO_ISVARIABLEBITRATE = new("33026ee0-e387-4582-ae0a-34a2ad3baa18");
        }

        /// <summary>Attributes of stream descriptors.</summary>
        public static class StreamDescriptor
        {
            public static readonly Guid MF_SD_LANGUAGE = new("00af2180-bdc2-423c-abca-f503593bc121");
            public static readonly Guid MF_SD_PROTECTED = new("00af2181-bdc2-423c-abca-f503593bc121");
            public static readonly Guid MF_SD_STREAM_NAME = new("4f1b099d-d314-41e5-a781-7fefaa4c501f");
            public static readonly Guid MF_SD_MUTUALLY_EXCLUSIVE = new("023ef79c-388d-487f-ac17-696cd6e3c6f5");
        }

        /// <summary>Attributes of sink writers.</summary>
        public static class SinkWriter
        {
            public static readonly Guid MF_TRANSCODE_CONTAINERTYPE = new("150ff23f-4abc-478b-ac4f-e1916fba1cca");
            public static readonly Guid MF_READWRITE_ENABLE_HARDWARE_TRANSFORMS = new("a634a91c-822b-41b9-a494-4de4643612b0");
        }
    }
}
