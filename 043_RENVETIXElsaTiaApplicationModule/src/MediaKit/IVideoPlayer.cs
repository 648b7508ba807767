/*
 * Declares a video player contract that reports whether video is present and raises events when
 * media opens, closes or fails, and when allocator frames or surfaces arrive.
 */
using System;
using MediaFoundation;
using MediaFoundation.EVR;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.MediaKit
{
    public interface IVideoPlayer
    {
        bool HasVideo { get; }

        event Action MediaOpened;
        event Action MediaClosed;
        event Action<string> MediaFailed;
        event Action NewAllocatorFrame;
        /// <summary>
        /// Handlers must match the delegate signature declared on WPFEVRPresenter.
        /// </summary>
        event WPFEVRPresenter.NewAllocatorSurfaceDelegate NewAllocatorSurface;
    }
}
