// Stand-in for the WPF element that shows the presenter's Direct3D surface (D3DRenderer) and the
// handle of such a surface (D3DSurfaceHandle). Written from the callers in part 043. Nothing is
// drawn: the element keeps the surface and the rotation set on it.
using System;
using System.ComponentModel;
using System.Windows;

namespace WPFEVRPresenter
{
    /// <summary>
    /// Handle of a Direct3D surface; disposing it gives the reference up.
    /// </summary>
    public sealed class D3DSurfaceHandle : IDisposable
    {
        public D3DSurfaceHandle(IntPtr handle)
        {
            Handle = handle;
        }

        /// <summary>The surface (IntPtr.Zero for none).</summary>
        public IntPtr Handle { get; private set; }

        public void Dispose()
        {
            Handle = IntPtr.Zero;
        }
    }

    /// <summary>
    /// Element that shows a Direct3D surface as its back buffer.
    /// </summary>
    public class D3DRenderer : FrameworkElement, INotifyPropertyChanged
    {
        private IntPtr BackBuffer;
        private int rotationAngle;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Whether a frame of the back buffer has been rendered; the stand-in renders none.
        /// </summary>
        public bool IsBufferRendered => false;

        /// <summary>The rotation of the picture in degrees (0, 90, 180, 270).</summary>
        public int RotationAngle
        {
            get => rotationAngle;
            set
            {
                if (rotationAngle == value)
                    return;
                rotationAngle = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(RotationAngle)));
            }
        }

        /// <summary>
        /// Sets the surface to show; a zero handle clears the picture.
        /// </summary>
        protected void SetBackBuffer(D3DSurfaceHandle handle)
        {
            BackBuffer = handle?.Handle ?? IntPtr.Zero;
        }
    }
}
