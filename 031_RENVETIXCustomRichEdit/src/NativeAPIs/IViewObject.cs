using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using RENVETIX.ElsaTia.Com.Ole;

namespace RENVETIX.CustomRichEdit.NativeAPIs
{
    /// <summary>
    /// Provides a unified way of drawing an object onto a device. 
    /// Many of the functions provided by this class were previously 
    /// provided by the IAdviseSink interface or the IOleInPlaceObject interface. 
    /// </summary>
    [ComImport, Guid("0000010d-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IViewObject
    {
        /// <summary>
        /// Draws a representation of the object. Draw does not try to request more data of any kind.
        /// </summary>
        /// <param name="dwDrawAspect">Drawing aspect of the object.</param>
        /// <param name="lindex">Portion of the object for drawing.</param>
        /// <param name="pvAspect">Optional pointer to device-specific information.</param>
        /// <param name="ptd">Pointer to a DVTARGETDEVICE structure that contains 
        /// device information about the target device.</param>
        /// <param name="hdcTargetDev">A device context (DC) for the target device with which the metafile will be associated.</param>
        /// <param name="hdcDraw">The DC on which to draw the representation.</param>
        /// <param name="lprcBounds">Pointer to a RECTL structure that defines the bounding rectangle for drawing.</param>
        /// <param name="lprcWBounds">Pointer to a RECTL structure that defines the context of the metafile in which 
        /// drawing is to be done. This parameter can be nullptr, in which case the drawing is not done in the 
        /// context of a metafile.</param>
        /// <param name="pfnContinue">Pointer to the ContinueDrawing callback function that Draw can periodically 
        /// call during the draw operation. If ContinueDrawing returns FALSE, then Draw must return DRAW_E_ABORTED.</param>
        /// <param name="dwContinue">A value that will be passed as the parameter of pfnContinue for callback.</param>
        void Draw([MarshalAs(UnmanagedType.U4)]int dwDrawAspect,
                  int lindex,
                  IntPtr pvAspect,
                  IntPtr ptd,
                  IntPtr hdcTargetDev,
                  IntPtr hdcDraw,
                  [In, Out] COMRECT lprcBounds,
                  COMRECT lprcWBounds,
                  IntPtr pfnContinue,
                  int dwContinue);

        /// <summary>
        /// Returns the optimal color set to use to draw the object.
        /// </summary>
        [PreserveSig]
        int GetColorSet([MarshalAs(UnmanagedType.U4)]int dwDrawAspect,
                        int lindex,
                        IntPtr pvAspect,
                        IntPtr ptd,
                        IntPtr hicTargetDev,
                        out LOGPALETTE ppColorSet);
    }
}
