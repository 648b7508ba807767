using System;
using MediaFoundation;
using MediaFoundation.Core.Interfaces;
using MediaFoundation.EVR;
using MediaFoundation.EVR.Interfaces;
using MediaFoundation.Multimedia;
using WPFEVRPresenter;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.MediaKit;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Construction;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Players
{
    /// <summary>
    /// Provides a player that shows pictures.
    /// </summary>
    public class VideoPlayer : Player
    {
        /// <summary>
        /// Occurs when the allocator has a new frame.
        /// </summary>
        public event Action NewAllocatorFrame;

        /// <summary>
        /// Occurs when a new surface instance has been created.
        /// </summary>
        public event NewAllocatorSurfaceDelegate NewAllocatorSurface;

        /// <summary>
        /// Gets a value indicating whether the player contains a video track.
        /// </summary>
        public override bool HasVideo {
            get {
                return VideoDisplay != null;
            }
        }

        /// <summary>
        /// Gets the <see cref="VideoDisplayControl"/> of the player.
        /// </summary>
        private VideoDisplayControl VideoDisplay;

        /// <summary>
        /// Presenter we're using for EVR
        /// </summary>
        private ICustomAllocator CustomAllocator;

        /// <summary>
        /// Creates a new <see cref="EvrPresenter{T}"/> object based on <see cref="VideoPresenter"/>.
        /// </summary>
        internal EvrPresenter<VideoPresenter> CreateEvrPresenter()
        {
            COM.VerifyAccess();
            EvrPresenter<VideoPresenter> evrPresenter = EvrPresenter<VideoPresenter>.CreateNew(VideoPresenter.FromUnknown);
            // Asks the presenter to keep three surfaces in rotation.
            evrPresenter.SetBufferCount(3);

            // Hooking the allocator here means every presenter the session activates replaces the
            // previous one's event wiring.
            RegisterCustomAllocator(evrPresenter);

            return evrPresenter;
        }

        /// <summary>
        /// Sets custom allocator
        /// </summary>
        /// <param name="allocator"></param>
        private void RegisterCustomAllocator(ICustomAllocator allocator)
        {
            // Any earlier allocator is released and unhooked first, so frame events never arrive
            // from two presenters at once.
            FreeCustomAllocator();

            if (allocator == null)
            {
                return;
            }

            CustomAllocator = allocator;

            CustomAllocator.NewAllocatorFrame += OnCustomAllocatorNewAllocatorFrame;
            CustomAllocator.NewAllocatorSurface += OnCustomAllocatorNewAllocatorSurface;
        }

        /// <summary>
        /// Called when new surface instance has been created
        /// </summary>
        private void OnCustomAllocatorNewAllocatorSurface(object sender, D3DSurfaceHandle handle)
        {
            // Copying the delegate first means a handler removed on another thread between the
            // check and the call cannot cause a null invocation.
            var newAllocatorSurface = this.NewAllocatorSurface;
            if (newAllocatorSurface != null)
            {
                newAllocatorSurface(this, handle);
            }
        }

        /// <summary>
        /// Called when the allocator has a new frame
        /// </summary>
        private void OnCustomAllocatorNewAllocatorFrame()
        {
            // Same copy-then-check pattern as the surface event; frames may be signalled off the
            // UI thread.
            var newAllocatorFrame = this.NewAllocatorFrame;
            if (newAllocatorFrame != null)
            {
                newAllocatorFrame();
            }
        }

        /// <summary>
        /// Free custom allocator
        /// </summary>
        private void FreeCustomAllocator()
        {
            if (CustomAllocator == null)
            {
                return;
            }

            // Release happens before the handlers are detached, and the field is cleared last, so
            // later calls see no allocator and return early.
            CustomAllocator.SafeRelease();
            CustomAllocator.NewAllocatorFrame -= OnCustomAllocatorNewAllocatorFrame;
            CustomAllocator.NewAllocatorSurface -= OnCustomAllocatorNewAllocatorSurface;
            CustomAllocator = null;
        }

        /// <summary>
        /// Audio and video branches; the video branch renders through this player's presenter.
        /// </summary>
        protected override TopologyBuilder CreateTopologyBuilder()
        {
            return new TopologyBuilder(new AudioStreamTopologyBuilder(), new CustomPresenterVideoStreamTopologyBuilder(IntPtr.Zero, this));
        }

        /// <summary>
        /// Occurs when the session is invalidated because the topology node collection was reset. 
        /// </summary>
        protected override void OnTopologyReady()
        {
            // The old display control is released before the new topology's renderer service is
            // queried, so only one instance is ever held.
            VideoDisplay.SafeRelease();
            VideoDisplay = null;

            // get IMFVideoDisplayControl Interface
            VideoDisplay = Session.GetService<VideoDisplayControl>(MFService.MR_VIDEO_RENDER_SERVICE,
                                                                  VideoDisplayControl.FromUnknown);

            // The base runs only after VideoDisplay is set, so anything it triggers already sees
            // the new display control.
            base.OnTopologyReady();

            // Listeners are notified after the reference changes; HasVideo follows directly from
            // VideoDisplay being non-null.
            OnPropertyChanged("VideoDisplay");
            OnPropertyChanged("HasVideo");
        }

        protected override void OnSessionClosing()
        {
            // The base closes first; the allocator and display control are released afterwards and
            // HasVideo then reports false.
            base.OnSessionClosing();

            FreeCustomAllocator();

            VideoDisplay.SafeRelease();
            VideoDisplay = null;

            OnPropertyChanged("VideoDisplay");
            OnPropertyChanged("HasVideo");
        }
    }
}
