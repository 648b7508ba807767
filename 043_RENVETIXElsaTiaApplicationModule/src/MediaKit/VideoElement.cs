/*
 * Renders a video player's output by tracking the player bound to VideoPlayer: the change callback
 * moves four event subscriptions from the old player to the new one, new allocator surfaces go
 * straight to the base renderer's back buffer, and opening media without video or closing media
 * hands the renderer an empty surface handle instead.
 */
using System;
using System.Windows;
using WPFEVRPresenter;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.MediaKit
{
    public class VideoElement : D3DRenderer
    {
        #region Exposed Dependency Properties
        public static readonly DependencyProperty VideoPlayerProperty =
            DependencyProperty.Register("VideoPlayer", typeof(IVideoPlayer), typeof(VideoElement),
                new PropertyMetadata(null, VideoPlayerChanged));

        public IVideoPlayer VideoPlayer
        {
            get => (IVideoPlayer)GetValue(VideoPlayerProperty);
            set => SetValue(VideoPlayerProperty, value);
        }
        #endregion

        #region Event Handling
        /// <summary>
        /// Unhooking the old player first keeps a replaced player from still driving this element,
        /// or holding a reference to it through its events.
        /// </summary>
        static void VideoPlayerChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            var element = (VideoElement) d;
            var mediaPlayerOld = (IVideoPlayer) e.OldValue;
            if ( mediaPlayerOld != null )
            {
                mediaPlayerOld.MediaOpened -= element.OnMediaPlayerOpened;
                mediaPlayerOld.MediaClosed -= element.OnMediaPlayerClosed;
                mediaPlayerOld.NewAllocatorFrame -= element.OnMediaPlayerNewAllocatorFrame;
                mediaPlayerOld.NewAllocatorSurface -= element.OnMediaPlayerNewAllocatorSurface;
            }
            var mediaNew = (IVideoPlayer) e.NewValue;
            if ( mediaNew != null )
            {
                mediaNew.MediaOpened += element.OnMediaPlayerOpened;
                mediaNew.MediaClosed += element.OnMediaPlayerClosed;
                mediaNew.NewAllocatorFrame += element.OnMediaPlayerNewAllocatorFrame;
                mediaNew.NewAllocatorSurface += element.OnMediaPlayerNewAllocatorSurface;
            }
        }

        void OnMediaPlayerNewAllocatorSurface(object sender, D3DSurfaceHandle handle) =>
            SetBackBuffer(handle);

        void OnMediaPlayerNewAllocatorFrame() { }

        void OnMediaPlayerOpened()
        {
            // When the opened media has video, the back buffer is left for the next allocator
            // surface to supply.
            if ( VideoPlayer.HasVideo ) return;
            // The zero-pointer handle is disposed by the using block right after SetBackBuffer
            // returns.
            using ( var handle = new D3DSurfaceHandle(IntPtr.Zero) ) SetBackBuffer(handle);
        }

        void OnMediaPlayerClosed()
        {
            using ( var handle = new D3DSurfaceHandle(IntPtr.Zero) ) SetBackBuffer(handle);
        }
        #endregion
    }
}
