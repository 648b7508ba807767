using System;

namespace MediaFoundation;

/// <summary>
/// Typed service identifier used for service lookups. Equality, hashing and ordering come from
/// GuidEnum and compare only the Guid. A new MFService built from the same value therefore equals
/// the static field, and any instance converts implicitly to Guid where one is expected. The fields
/// are static readonly and Value has a private setter, so callers cannot change them.
/// MF_PMP_SERVER_CONTEXT, MF_REMOTE_PROXY and MF_PMP_SERVICE share their last eight bytes and
/// differ only in the first field. A single wrong digit gives a different identifier that still
/// looks valid, so copy values whole and check every field. Fields marked Obsolete stay usable, but
/// every reference to them raises a build warning. Keep them so code that still names them builds.
/// The internal-use entries are public like the rest and carry no attribute.
/// </summary>
public class MFService(Guid serviceGuid) : GuidEnum(serviceGuid)
{
    /// <summary>
    /// Takes the Guid in its eleven-part form, in the same order as the Guid constructor it
    /// forwards to: a 32-bit first field, two 16-bit fields, then eight single bytes. Hex literals
    /// without leading zeros are still whole bytes, so 0x5 is byte 05. For example, new
    /// MFService(0x1, 0x2, 0x3, 4, 5, 6, 7, 8, 9, 10, 11) gives
    /// 00000001-0002-0003-0405-060708090a0b. The first two of the eight bytes form the fourth group
    /// and the other six form the last. Each byte argument must fit in 0..255, or a constant
    /// argument fails to build.
    /// </summary>
    public MFService(uint a, ushort b, ushort c, byte d, byte e, byte f, byte g, byte h, byte i, byte j, byte k)
        : this(new Guid(a, b, c, d, e, f, g, h, i, j, k))
    {
    }

    /// <summary>
    /// This service provides access to timecode information for a media source. The pervasive timecode is stored in a set of source presentation descriptor attributes that are defined by the Media Foundation
    /// </summary>
    public static readonly MFService MF_TIMECODE_SERVICE = new (0xa0d502a7, 0x0eb3, 0x4885, 0xb1, 0xb9, 0x9f, 0xeb, 0x0d, 0x08, 0x34, 0x54);

    /// <summary>
    /// This service provides access to a pluggable property handler. The property handler can intercept messages that are sent to a stream on its way from an application to the corresponding media object.
    /// </summary>
    public static readonly MFService MF_PROPERTY_HANDLER_SERVICE = new (0xa3face02, 0x32b8, 0x41dd, 0x90, 0xe7, 0x5f, 0xef, 0x7c, 0x89, 0x91, 0xb5);

    /// <summary>
    /// Provides access to a media source's metadata provider.
    /// </summary>
    public static readonly MFService MF_METADATA_PROVIDER_SERVICE = new (0xdb214084, 0x58a4, 0x4d2e, 0xb8, 0x4f, 0x6f, 0x75, 0x5b, 0x2f, 0x7a, 0x0d);

    /// <summary>
    /// This service is provided by the Protected Media Path (PMP) server. PMP-aware applications use this service to set up a PMP session.
    /// </summary>
    public static readonly MFService MF_PMP_SERVER_CONTEXT = new (0x2f00c910, 0xd2cf, 0x4278, 0x8b, 0x6a, 0xd0, 0x77, 0xfa, 0xc3, 0xa2, 0x5f);

    /// <summary>
    /// This service is provided by the Media Session.
    /// </summary>
    public static readonly MFService MF_QUALITY_SERVICES = new(0xb7e2be11, 0x2f96, 0x4640, 0xb5, 0x2c, 0x28, 0x23, 0x65, 0xbd, 0xf1, 0x6c);

    /// <summary>
    /// This service is provided by the Media Session.
    /// </summary>
    public static readonly MFService MF_RATE_CONTROL_SERVICE = new(0x866fa297, 0xb802, 0x4bf8, 0x9d, 0xc9, 0x5e, 0x3b, 0x6a, 0x9f, 0x53, 0xc9);

    /// <summary>
    /// This service is exposed by Media Foundation media sources. It is used by stream throttling through the IMFNetProxy interface.
    /// </summary>
    public static readonly MFService MF_REMOTE_PROXY = new(0x2f00c90e, 0xd2cf, 0x4278, 0x8b, 0x6a, 0xd0, 0x77, 0xfa, 0xc3, 0xa2, 0x5f);

    /// <summary>
    /// This service is provided by the Streaming Audio Renderer (SAR).
    /// </summary>
    public static readonly MFService MF_SAMI_SERVICE = new(0x49a89ae7, 0xb4d9, 0x4ef2, 0xaa, 0x5c, 0xf6, 0x5a, 0x3e, 0x5, 0xae, 0x4e);

    /// <summary>
    /// The custom presentation service allows the media source to skip time ranges and provide clippings. It also offers presentation requests for live sources. This service is exposed by the media source and is not available for other media objects.
    /// </summary>
    public static readonly MFService MF_SOURCE_PRESENTATION_PROVIDER_SERVICE = new(0xe002aadc, 0xf4af, 0x4ee5, 0x98, 0x47, 0x5, 0x3e, 0xdf, 0x84, 0x4, 0x26);

    /// <summary>
    /// This service is provided by the Media Session.
    /// </summary>
    public static readonly MFService MF_TOPONODE_ATTRIBUTE_EDITOR_SERVICE = new(0x65656e1a, 0x77f, 0x4472, 0x83, 0xef, 0x31, 0x6f, 0x11, 0xd5, 0x8, 0x7a);

    /// <summary>
    /// This service is exposed by the Media Session's system clock.
    /// </summary>
    public static readonly MFService MF_WORKQUEUE_SERVICES = new(0x8e37d489, 0x41e0, 0x413a, 0x90, 0x68, 0x28, 0x7c, 0x88, 0x6d, 0x8d, 0xda);

    /// <summary>
    /// This service provides a way to cache data downloaded from a network source.
    /// </summary>
    public static readonly MFService MFNET_SAVEJOB_SERVICE = new(0xb85a587f, 0x3d02, 0x4e52, 0x95, 0x65, 0x55, 0xd3, 0xec, 0x1e, 0x7f, 0xf7);

    /// <summary>
    /// This service is exposed by the network source. It provides access to network statistics for the network source.
    /// </summary>
    public static readonly MFService MFNETSOURCE_STATISTICS_SERVICE = new(0x3cb1f275, 0x505, 0x4c5d, 0xae, 0x71, 0xa, 0x55, 0x63, 0x44, 0xef, 0xa1);

    /// <summary>
    /// This service configures audio settings.
    /// </summary>
    public static readonly MFService MR_AUDIO_POLICY_SERVICE = new(0x911fd737, 0x6775, 0x4ab0, 0xa6, 0x14, 0x29, 0x78, 0x62, 0xfd, 0xac, 0x88);

    /// <summary>
    /// This service configures the audio volume in the Enhanced Video Renderer (EVR). 
    /// Use IMFSimpleAudioVolume.
    /// </summary>
    public static readonly MFService MR_POLICY_VOLUME_SERVICE = new(0x1abaa2ac, 0x9d3b, 0x47c6, 0xab, 0x48, 0xc5, 0x95, 0x06, 0xde, 0x78, 0x4d);

    /// <summary>
    /// This service configures the audio volume for a single audio stream in the Enhanced Video Renderer (EVR). 
    /// Use IMFAudioStreamVolume.
    /// </summary>
    public static readonly MFService MR_STREAM_VOLUME_SERVICE = new(0xf8b5fa2f, 0x32ef, 0x46f5, 0xb1, 0x72, 0x13, 0x21, 0x21, 0x2f, 0xb2, 0xc4);

    /// <summary>
    /// This service configures video settings in the Enhanced Video Renderer (EVR).
    /// </summary>
    public static readonly MFService MR_VIDEO_RENDER_SERVICE = new(0x1092a86c, 0xab1a, 0x459a, 0xa3, 0x36, 0x83, 0x1f, 0xbc, 0x4d, 0x11, 0xff);

    /// <summary>
    /// This service configures the video mixer.
    /// </summary>
    public static readonly MFService MR_VIDEO_MIXER_SERVICE = new(0x73cd2fc, 0x6cf4, 0x40b7, 0x88, 0x59, 0xe8, 0x95, 0x52, 0xc8, 0x41, 0xf8);

    /// <summary>
    /// This service is provided by video mixers that support DirectX Video Acceleration (DXVA) 2.0.
    /// </summary>
    public static readonly MFService MR_VIDEO_ACCELERATION_SERVICE = new(0xefef5175, 0x5c7d, 0x4ce2, 0xbb, 0xbd, 0x34, 0xff, 0x8b, 0xca, 0x65, 0x54);

    /// <summary>
    /// This service provides access to the Enhanced Video Renderer (EVR) presenter's implementation of an internal buffering interface.
    /// </summary>
    public static readonly MFService MR_BUFFER_SERVICE = new(0xa562248c, 0x9ac6, 0x4ffc, 0x9f, 0xba, 0x3a, 0xf8, 0xf8, 0xad, 0x1a, 0x4d);

    // Deprecated GUIDs

    /// <summary>
    /// This service is provided by the Protected Media Path (PMP) server.Applications that use the PMP server should no longer use this service, but should use MF_PMP_SERVER_CONTEXT.
    /// </summary>
    [Obsolete] public static readonly MFService MF_PMP_SERVICE = new(0x2f00c90c, 0xd2cf, 0x4278, 0x8b, 0x6a, 0xd0, 0x77, 0xfa, 0xc3, 0xa2, 0x5f);

    /// <summary>
    /// The only supported operation is activation.To implement MFT registration, use the MFTRegisterLocal function.
    /// This service is obsolete in its entirety.
    /// </summary>
    [Obsolete] public static readonly MFService MF_LOCAL_MFT_REGISTRATION_SERVICE = new(0xDDF5CF9C, 0x4506, 0x45AA, 0xAB, 0xF0, 0x6D, 0x5D, 0x94, 0xDD, 0x1B, 0x4A);

    /// <summary>
    /// You should use the appropriate handler creation APIs instead of using this service. For example, to create a source from a file, use IMFSourceResolver::CreateObjectFromURL.
    /// This service is obsolete in its entirety.
    /// </summary>
    [Obsolete] public static readonly MFService MF_BYTESTREAM_SERVICE = new(0xAB025E2B, 0x16D9, 0x4180, 0xA1, 0x27, 0xBA, 0x6C, 0x70, 0x15, 0x61, 0x61);

    /// <summary>
    /// This service provides access to the backing system buffer.
    /// If you need a wrapped buffer, implement the IMFSample interface. 
    /// There is not a retail API that uses the wrapped buffer service. In addition, in most cases, a component does not know whether the allocator wrapped the buffer.
    /// This service is obsolete in its entirety.
    /// </summary>
    [Obsolete] public static readonly MFService MF_WRAPPED_BUFFER_SERVICE = new(0xAB544072, 0xC269, 0x4EBC, 0xA5, 0x52, 0x1C, 0x3B, 0x32, 0xBE, 0xD5, 0xCA);

    /// <summary>
    /// You should not request this service. For proxy implementations, use the IMFAttributes interface.
    /// This service is obsolete in its entirety.
    /// </summary>
    [Obsolete] public static readonly MFService MF_WRAPPED_SAMPLE_SERVICE = new(0x31F52BF2, 0xD03E, 0x4048, 0x80, 0xD0, 0x9C, 0x10, 0x46, 0xD8, 0x7C, 0x61);

    /// <summary>
    /// You should instead interface with the media source directly.
    /// This service is obsolete in its entirety.
    /// </summary>
    [Obsolete] public static readonly MFService MF_MEDIASOURCE_SERVICE = new(0xF09992F7, 0x9FBA, 0x4C4A, 0xA3, 0x7F, 0x8C, 0x47, 0xB4, 0xE1, 0xDF, 0xE7);

    /// <summary>
    /// Internal use only.
    /// </summary>
    public static readonly MFService GUID_PlayToService = new (0xF6A8FF9D, 0x9E14, 0x41C9, 0xBF, 0x0F, 0x12, 0x0A, 0x2B, 0x3C, 0xE1, 0x20);

    /// <summary>
    /// Internal use only.
    /// </summary>
    public static readonly MFService GUID_NativeDeviceService = new (0xEF71E53C, 0x52F4, 0x43C5, 0xB8, 0x6A, 0xAD, 0x6C, 0xB2, 0x16, 0xA6, 0x1E);
}
