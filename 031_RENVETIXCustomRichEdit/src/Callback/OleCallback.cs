namespace RENVETIX.CustomRichEdit.Callback
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using RENVETIX.CustomRichEdit.NativeAPIs;
    using RENVETIX.ElsaTia.Com.StructuredStorage;

    /// <summary>
    /// The callback that a rich edit control asks when it reads or inserts an embedded object
    /// (EM_SETOLECALLBACK). It gives each object a new storage in memory, so that objects of a
    /// loaded document are kept and can be drawn, and accepts every object and every paste; the
    /// rest is left to the control's defaults.
    /// </summary>
    [ComVisible(true)]
    public class OleCallback : IRichEditOleCallback
    {
        private const int S_OK = 0;
        private const int E_NOTIMPL = unchecked((int)0x80004001);

        private readonly Native.RichEdit Owner;

        public OleCallback(Native.RichEdit owner)
        {
            Owner = owner;
        }

        /// <summary>
        /// A new compound file on global memory that is freed with the storage.
        /// </summary>
        public int GetNewStorage(out IStorage ret)
        {
            var lockBytes = UnsafeNativeMethods.CreateILockBytesOnHGlobal(new HandleRef(null, IntPtr.Zero), true);
            ret = UnsafeNativeMethods.StgCreateDocfileOnILockBytes(lockBytes,
                (int)(STGM.STGM_SHARE_EXCLUSIVE | STGM.STGM_CREATE | STGM.STGM_READWRITE), 0);
            return ret != null ? S_OK : E_NOTIMPL;
        }

        public int GetInPlaceContext(IntPtr lplpFrame, IntPtr lplpDoc, IntPtr lpFrameInfo)
        {
            return E_NOTIMPL;
        }

        public int ShowContainerUI(int fShow)
        {
            return S_OK;
        }

        public int QueryInsertObject(ref Guid lpclsid, IntPtr lpstg, int cp)
        {
            return S_OK;
        }

        public int DeleteObject(IntPtr lpoleobj)
        {
            return S_OK;
        }

        public int QueryAcceptData(IDataObject lpdataobj, IntPtr lpcfFormat, int reco, int fReally, IntPtr hMetaPict)
        {
            return S_OK;
        }

        public int ContextSensitiveHelp(int fEnterMode)
        {
            return S_OK;
        }

        /// <summary>
        /// E_NOTIMPL lets the control build the data object itself.
        /// </summary>
        public int GetClipboardData(CHARRANGE lpchrg, int reco, IntPtr lplpdataobj)
        {
            return E_NOTIMPL;
        }

        public int GetDragDropEffect(bool fDrag, int grfKeyState, ref int pdwEffect)
        {
            return S_OK;
        }

        /// <summary>
        /// No context menu of its own.
        /// </summary>
        public int GetContextMenu(short seltype, IntPtr lpoleobj, CHARRANGE lpchrg, out IntPtr hmenu)
        {
            hmenu = IntPtr.Zero;
            return S_OK;
        }
    }
}
