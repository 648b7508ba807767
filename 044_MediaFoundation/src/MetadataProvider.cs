using System;
using MediaFoundation.Core.Interfaces;
using MediaFoundation.Internals;
using RENVETIX.ElsaTia.Common;

namespace MediaFoundation;

/// <summary>
/// Wrapper for COM object that implements IMFMetadataProvider interface (that is abstraction for metadata provider without additions to media file)
/// </summary>
public sealed class MetadataProvider : COM<IMFMetadataProvider>
{
    internal MetadataProvider(nint unknown) : base(unknown)
    {
    }

    /// <summary>
    /// Create a wrapper for a COM object from its IUnknown representation
    /// Either it will hold a reference to the created wrapper or will be released
    /// </summary>
    public static MetadataProvider FromUnknown(ref nint unknown)
    {
        if (unknown == 0)
            return null;

        MetadataProvider result = new(unknown);
        unknown = IntPtr.Zero;

        return result;
    }

    /// <summary>
    /// Creates a wrapper for Media Foundation service that provides access to a media source's metadata
    /// </summary>
    public static MetadataProvider FromService(GetService service)
    {
        // Rejects a null service before any COM call is made.
        service.RequiresNotNull(nameof(service));

        // FromUnknown takes ownership of the returned pointer, so no separate release is needed
        // here.
        return service.Get(MFService.MF_METADATA_PROVIDER_SERVICE, FromUnknown);
    }

    /// <summary>
    /// Creates a wrapper for Media Foundation service that provides access to a media source's metadata
    /// </summary>
    public static MetadataProvider FromMediaSource(MediaSource source)
    {
        source.RequiresNotNull(nameof(source));

        // Same lookup as FromService, but made through the media source's own GetService.
        return source.GetService(MFService.MF_METADATA_PROVIDER_SERVICE, FromUnknown);
    }
}
