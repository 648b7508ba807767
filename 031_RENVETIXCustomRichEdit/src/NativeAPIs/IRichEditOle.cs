using System;
using System.Runtime.InteropServices;
using RENVETIX.ElsaTia.Native;

namespace RENVETIX.CustomRichEdit.NativeAPIs
{
    /// <summary>
    /// The OLE side of a rich edit control (IRichEditOle of richole.h), which the control hands out
    /// for EM_GETOLEINTERFACE. Declared up to GetObject, the last slot that is called; the slots
    /// keep the native order.
    /// </summary>
    [ComImport, Guid("00020D00-0000-0000-C000-000000000046"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRichEditOle
    {
        [PreserveSig]
        int GetClientSite(out IntPtr lplpolesite);

        /// <summary>
        /// The number of objects in the control.
        /// </summary>
        [PreserveSig]
        int GetObjectCount();

        [PreserveSig]
        int GetLinkCount();

        /// <summary>
        /// Fills lpreobject for the object with index iob, or with index -2 (REO_IOB_USE_CP) for
        /// the object at lpreobject.cp. Returns S_OK (0) on success.
        /// </summary>
        [PreserveSig]
        int GetObject(int iob, [In, Out] RichEditObject lpreobject, [MarshalAs(UnmanagedType.U4)] RichEditOleGetInterfaces flags);
    }

    /// <summary>
    /// Which interfaces IRichEditOle.GetObject hands back in the object's structure (REO_GETOBJ_*).
    /// </summary>
    [Flags]
    public enum RichEditOleGetInterfaces : uint
    {
        /// <summary>
        /// REO_GETOBJ_POLEOBJ: the object's IOleObject in poleobj, which the caller releases.
        /// </summary>
        OleObject = 0x00000001,
    }

    /// <summary>
    /// An object in a rich edit control (REOBJECT of richole.h). A class, so that it is passed by
    /// reference; cbStruct is set on construction.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class RichEditObject
    {
        public int cbStruct = Marshal.SizeOf(typeof(RichEditObject));
        /// <summary>
        /// Character position of the object.
        /// </summary>
        public int cp;
        public Guid clsid;
        public IntPtr poleobj;
        public IntPtr pstg;
        public IntPtr polesite;
        /// <summary>
        /// Size of the object in HIMETRIC units (0.01 mm).
        /// </summary>
        public SIZE sizel;
        public uint dvaspect;
        public uint dwFlags;
        public uint dwUser;
    }
}
