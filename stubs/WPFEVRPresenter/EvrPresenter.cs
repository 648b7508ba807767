// Stand-in for the WPF presenter of the enhanced video renderer: the presenter that hands the
// renderer's Direct3D surfaces to a WPF element. Written from the callers in part 043. There is no
// Direct3D device here: a presenter keeps its settings and never has a frame or a surface.
using System;
using MediaFoundation;
using MediaFoundation.EVR;

namespace WPFEVRPresenter
{
    /// <summary>
    /// Called when the allocator has made a new Direct3D surface.
    /// </summary>
    public delegate void NewAllocatorSurfaceDelegate(object sender, D3DSurfaceHandle handle);

    /// <summary>
    /// The allocator of a presenter: reports new frames and new surfaces.
    /// </summary>
    public interface ICustomAllocator : IDisposable
    {
        /// <summary>Occurs when the allocator has a new frame.</summary>
        event Action NewAllocatorFrame;

        /// <summary>Occurs when the allocator has made a new surface.</summary>
        event NewAllocatorSurfaceDelegate NewAllocatorSurface;
    }

    /// <summary>
    /// A presenter for the enhanced video renderer that allocates its own surfaces; <typeparamref name="T"/>
    /// is the wrapper of its IMFVideoPresenter.
    /// </summary>
    public sealed class EvrPresenter<T> : ICustomAllocator where T : COM
    {
        private EvrPresenter(T videoPresenter)
        {
            VideoPresenter = videoPresenter;
        }

        /// <summary>
        /// Creates a new presenter, wrapped by <paramref name="fromUnknown"/>.
        /// </summary>
        public static EvrPresenter<T> CreateNew(FromUnknown<T> fromUnknown)
        {
            using VideoPresenter presenter = MediaFoundation.EVR.VideoPresenter.Create();
            return new EvrPresenter<T>(presenter.GetComObject(fromUnknown));
        }

        /// <summary>The presenter (IMFVideoPresenter) to hand to the renderer.</summary>
        public T VideoPresenter { get; private set; }

        /// <summary>The number of surfaces that the allocator keeps in rotation.</summary>
        public int BufferCount { get; private set; }

        /// <summary>Sets the number of surfaces that the allocator keeps in rotation.</summary>
        public void SetBufferCount(int count)
        {
            BufferCount = count;
        }

        /// <summary>Occurs when the allocator has a new frame (never: no frame is drawn here).</summary>
        public event Action NewAllocatorFrame
        {
            add { }
            remove { }
        }

        /// <summary>Occurs when the allocator has made a new surface (never: no surface is made here).</summary>
        public event NewAllocatorSurfaceDelegate NewAllocatorSurface
        {
            add { }
            remove { }
        }

        /// <summary>Releases the presenter.</summary>
        public void Dispose()
        {
            VideoPresenter?.Dispose();
            VideoPresenter = null;
        }
    }
}
