using System;
using MediaFoundation.Core.Interfaces;

namespace MediaFoundation;

/// <summary>
/// Wrapper for IMFGetService
/// </summary>
public sealed class GetService : COM<IMFGetService>
{
    private GetService(nint unknown) : base(unknown)
    {
    }

    /// <summary>
    /// Create a wrapper for a COM object from its IUnknown representation
    /// Either it will hold a reference to the created wrapper or will be released
    /// </summary>
    public static GetService FromUnknown(ref nint unknown)
    {
        // A zero pointer gives null, not a wrapper.
        if (unknown == 0)
            return null;

        GetService result = new (unknown);
        // Zeroing the caller's pointer hands its reference to the wrapper, so the caller must not
        // release it.
        unknown = IntPtr.Zero;

        return result;
    }
}
