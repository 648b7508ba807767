using System;
using System.Runtime.InteropServices;
using MediaFoundation;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Players;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Construction;
using WPFEVRPresenter;
using MediaFoundation.EVR;
using MediaFoundation.EVR.Interfaces;
using MediaFoundation.Multimedia;
using MediaFoundation.Implementations;
using MediaFoundation.Core.Interfaces;
using RENVETIX.ElsaTia.Common;


namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.MediaKit
{
    /// <summary>
    /// Like the base class, but we create a special Presenter that uses a CustomAllocator.
    /// </summary>
    public class CustomPresenterVideoStreamTopologyBuilder : VideoStreamTopologyBuilder
    {
        private class VideoPlayerWeakHolder
        {
            /// <summary>
            /// Weak reference to the Video Player
            /// </summary>
            private readonly WeakReference<VideoPlayer> VideoPlayer;

            /// <summary>
            /// Create a <see cref="VideoPlayerWeakHolder"/> for holding weak reference to
            /// the <paramref name="videoPlayer"/>.
            /// </summary>
            public VideoPlayerWeakHolder(VideoPlayer videoPlayer)
            {
                Contract.RequiresNotNull(videoPlayer, "videoPlayer");
                // A weak reference means the builder's activate function does not keep the player
                // alive; resurrection tracking is enabled.
                VideoPlayer = new WeakReference<VideoPlayer>(videoPlayer, true);
            }

            /// <summary>
            /// Creates a new <see cref="EvrPresenter{T}"/> object based on <see cref="VideoPresenter"/>.
            /// </summary>
            internal EvrPresenter<VideoPresenter> CreateEvrPresenter()
            {
                VideoPlayer videoPlayer;
                if (VideoPlayer.TryGetTarget(out videoPlayer))
                {
                    return videoPlayer.CreateEvrPresenter();
                }

                // If the player has already been collected, activation fails with this exception,
                // and the activator turns that into E_FAIL.
                throw new ObjectDisposedException("VideoPlayer".NlsNeutral());
            }
        }

        /// <summary>
        /// Activates the custom presenter created by the owner's activate function.
        /// </summary>
        private class CustomPresenterActivator : Attributes, IMFActivate
        {
            /// <summary>
            /// EvrPresenter we're using to create our Activator object
            /// </summary>
            private EvrPresenter<VideoPresenter> Presenter;

            /// <summary>
            /// Outer<see cref="VideoStreamTopologyBuilder"/> that owns this object.
            /// </summary>
            private readonly CustomPresenterVideoStreamTopologyBuilder Owner;

            public CustomPresenterActivator(CustomPresenterVideoStreamTopologyBuilder owner)
            {
                Owner = owner;
            }

            private const int E_NoInterface = unchecked((int)0x80004002);
            private const int E_Fail = unchecked((int)0x80004005);

            private const int S_OK = 0;

            public int ActivateObject(System.Guid riid, out IntPtr ppv)
            {
                ppv = IntPtr.Zero;
                Guid g = typeof(IMFVideoPresenter).GUID;
                // Only the IMFVideoPresenter interface is served; any other request returns
                // E_NOINTERFACE with ppv left null.
                if (riid != g)
                {
                    return E_NoInterface;
                }

                // The lock makes the presenter get created once even if activation runs on several
                // threads, and it keeps activation from running at the same time as shutdown.
                lock (this)
                {
                    if (Presenter == null)
                    {
                        try
                        {
                            // The presenter is created lazily and bound to the owner's window
                            // handle; any failure returns E_FAIL, and the next call tries again.
                            Presenter = Owner.ActivateFunction();
                            using (var displayControl = Presenter.VideoPresenter.GetComObject(VideoDisplayControl.FromUnknown))
                            {
                                if (displayControl == null) throw new Exception("Could not QueryInterface the IMFVideoDisplayControl".NlsNeutral());
                                displayControl.VideoWindow = Owner.WindowHandle;
                            }
                        }
                        catch (Exception)
                        {
                            return E_Fail;
                        }
                    }

                    object unknown = Presenter.VideoPresenter.GetInterface();
                    try
                    {
                        IntPtr pUnk = Marshal.GetIUnknownForObject(unknown);
                        try
                        {
                            ppv = IntPtr.Zero;
                            // QueryInterface adds its own reference for the caller, so the
                            // temporary IUnknown is released in finally without touching the
                            // returned pointer.
                            int hr = Marshal.QueryInterface(pUnk, in riid, out ppv);
                            if (hr != S_OK && ppv != IntPtr.Zero)
                            {
                                Marshal.Release(ppv);
                            }

                            return hr;
                        }
                        finally
                        {
                            Marshal.Release(pUnk);
                        }
                    }
                    finally
                    {
                        unknown.SafeRelease();
                    }
                }
            }

            public int DetachObject() { return ShutdownObject(); }
            public int ShutdownObject()
            {
                lock (this)
                {
                    // Detach and shutdown both release the presenter, so a later ActivateObject
                    // creates a fresh one.
                    COM.SafeRelease(ref Presenter);
                }
                return S_OK;
            }
        }

        /// <summary>
        /// Activator object
        /// </summary>
        private readonly CustomPresenterActivator Activator;

        /// <summary>
        /// Creates the <see cref="EvrPresenter{T}"/> object, based
        /// on <see cref="VideoPresenter"/>, which we use to build the media sink with.
        /// </summary>
        public readonly Func<EvrPresenter<VideoPresenter>> ActivateFunction;

        /// <summary>
        /// Creates new <see cref="CustomPresenterVideoStreamTopologyBuilder"/> tied to
        /// outer <paramref name="player"/> using provided window handle.
        /// </summary>
        /// <param name="hwnd">Window handle, Where the video will be drawn</param>
        /// <param name="player">Owner video player</param>
        public CustomPresenterVideoStreamTopologyBuilder(IntPtr hwnd, VideoPlayer player)
            : this(hwnd, new VideoPlayerWeakHolder(player).CreateEvrPresenter) { }

        /// <summary>
        /// Creates new <see cref="VideoStreamTopologyBuilder"/> with the
        /// window handle specified and a custom allocator activate function.
        /// </summary>
        /// <param name="hwnd">The window handle where video should be displayed</param>
        /// <param name="activateFunction">
        /// Function pointer needed to retrieve the IMFPVideoPresenter
        /// when Media Session calls ActivateObject.
        /// </param>
        public CustomPresenterVideoStreamTopologyBuilder(IntPtr hwnd, Func<EvrPresenter<VideoPresenter>> activateFunction)
            : base(hwnd)
        {
            Contract.RequiresNotNull(activateFunction, "activateFunction");

            ActivateFunction = activateFunction;
            Activator = new CustomPresenterActivator(this);
        }

        protected override Activate CreateMediaSinkActivate()
        {
            // The renderer is created without a window; the custom presenter sets the window
            // handle itself when it is activated.
            Activate p = Activate.CreateVideoRendererActivate(System.IntPtr.Zero);

            // Need a special VideoRenderActivator to use our CustomAllocator
            // Let the Presenter know which allocator to use.
            p.SetObject(MFAttribute.EVR.MF_ACTIVATE_CUSTOM_VIDEO_PRESENTER_ACTIVATE, Activator);
            return p;
        }
    }
}
