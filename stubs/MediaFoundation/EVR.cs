// Part of the Media Foundation stand-in: the enhanced video renderer's wrappers and interfaces
// (MediaFoundation.EVR, MediaFoundation.EVR.Interfaces), only what part 043 calls. The renderer is a
// device that can't be had here: a presenter and its display control keep the values set on them
// (read back as set) and draw nothing.
using System;
using System.Runtime.InteropServices;
using MediaFoundation.Core.Interfaces;
using MediaFoundation.EVR.Interfaces;

namespace MediaFoundation.EVR.Interfaces
{
    /// <summary>IMFVideoPresenter: the presenter of the enhanced video renderer.</summary>
    [Guid("29aff080-182a-4a5d-af3b-448f3a6346cb")]
    public interface IMFVideoPresenter : IMFAttributes
    {
    }

    /// <summary>IMFVideoDisplayControl: where and how the renderer shows the video.</summary>
    [Guid("a490b1e4-ab84-4d31-a1b2-181e03b1077a")]
    public interface IMFVideoDisplayControl
    {
        int GetVideoWindow(out IntPtr windowHandle);
        int SetVideoWindow(IntPtr windowHandle);
    }
}

namespace MediaFoundation.EVR
{
    /// <summary>
    /// The stand-in's video presenter: keeps its attributes and the window set on its display
    /// control.
    /// </summary>
    internal sealed class VideoPresenterObject : AttributeStore, IMFVideoPresenter, IMFVideoDisplayControl
    {
        private IntPtr WindowHandle;

        public int GetVideoWindow(out IntPtr windowHandle)
        {
            windowHandle = WindowHandle;
            return 0;
        }

        public int SetVideoWindow(IntPtr windowHandle)
        {
            WindowHandle = windowHandle;
            return 0;
        }
    }

    /// <summary>
    /// Wrapper of a video presenter (IMFVideoPresenter).
    /// </summary>
    public sealed class VideoPresenter : Attributes<IMFVideoPresenter>
    {
        private VideoPresenter(nint unknown) : base(unknown)
        {
        }

        /// <summary>
        /// Create a wrapper for a COM object from its IUnknown representation
        /// </summary>
        public static VideoPresenter FromUnknown(ref nint unknown)
        {
            if (unknown == 0)
                return null;
            VideoPresenter result = new(unknown);
            unknown = 0;
            return result;
        }

        /// <summary>A new presenter (MFCreateVideoPresenter).</summary>
        public static VideoPresenter Create()
        {
            nint unknown = Native.Add(new VideoPresenterObject());
            return FromUnknown(ref unknown);
        }
    }

    /// <summary>
    /// Wrapper of the renderer's display control (IMFVideoDisplayControl).
    /// </summary>
    public sealed class VideoDisplayControl : COM<IMFVideoDisplayControl>
    {
        private VideoDisplayControl(nint unknown) : base(unknown)
        {
        }

        /// <summary>
        /// Create a wrapper for a COM object from its IUnknown representation
        /// </summary>
        public static VideoDisplayControl FromUnknown(ref nint unknown)
        {
            if (unknown == 0)
                return null;
            VideoDisplayControl result = new(unknown);
            unknown = 0;
            return result;
        }

        /// <summary>The window that shows the video.</summary>
        public IntPtr VideoWindow
        {
            get
            {
                COM.ThrowIfNotOK(Interface.GetVideoWindow(out IntPtr windowHandle));
                return windowHandle;
            }
            set => COM.ThrowIfNotOK(Interface.SetVideoWindow(value));
        }
    }
}

namespace MediaFoundation
{
    /// <summary>
    /// Service identifiers of IMFGetService (MR_* and MF_* service GUIDs).
    /// </summary>
    public static class MFService
    {
        /// <summary>MR_VIDEO_RENDER_SERVICE: the video renderer's display control.</summary>
        public static readonly Guid MR_VIDEO_RENDER_SERVICE = new("1092a86c-ab1a-459a-a336-831fbc4d11ff");
    }

    public static partial class MFAttribute
    {
        /// <summary>
        /// Attribute keys of the enhanced video renderer's activation object.
        /// </summary>
        public static class EVR
        {
            /// <summary>MF_ACTIVATE_CUSTOM_VIDEO_PRESENTER_ACTIVATE: the activation object of a custom presenter.</summary>
            public static readonly Guid MF_ACTIVATE_CUSTOM_VIDEO_PRESENTER_ACTIVATE = new("ba491365-be50-451e-95ab-6d4accc7dad8");
        }
    }
}

namespace MediaFoundation.Multimedia
{
    /// <summary>Marks the namespace MediaFoundation.Multimedia.</summary>
    internal static class NamespaceDoc
    {
    }
}

namespace MediaFoundation.Implementations
{
    /// <summary>Marks the namespace MediaFoundation.Implementations.</summary>
    internal static class NamespaceDoc
    {
    }
}
