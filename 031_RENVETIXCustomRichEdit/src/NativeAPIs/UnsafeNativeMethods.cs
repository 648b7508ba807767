using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security;
using System.Security.Permissions;

namespace RENVETIX.CustomRichEdit.NativeAPIs
{
    /// <summary>
    /// Native methods allowing unmanaged code execution
    /// </summary>
    [SuppressUnmanagedCodeSecurity]

    internal static class UnsafeNativeMethods
    {
        /// <summary>
        /// Creates an ILockBytes object that is backed by an HGLOBAL global memory handle.
        /// </summary>
        /// <param name="hGlobal">Global memory handle.</param>
        /// <param name="fDeleteOnRelease">Whether to release the object when Release is called.</param>
        /// <returns>Interface on the ILockBytes object. </returns>
        [DllImport("Ole32.dll", PreserveSig = false)]
        public static extern ILockBytes CreateILockBytesOnHGlobal(HandleRef hGlobal,
                                                                  bool fDeleteOnRelease);



        /// <summary>
        /// Creates and opens a new compound file on the specified byte array object.
        /// </summary>
        /// <param name="iLockBytes">An instance of ILockBytes. 
        /// Pointer to store a pointer to the new IStorage interface of the root storage object for the compound file.</param>
        /// <param name="grfMode">Flags indicating the access mode for the new storage object.</param>
        /// <param name="reserved">Reserved. This parameter must be zero</param>
        /// <returns>If successful, the new ROOT object; otherwise, this method returns null.</returns>
        [DllImport("Ole32.dll", PreserveSig = false)]
        public static extern IStorage StgCreateDocfileOnILockBytes(ILockBytes iLockBytes,
                                                                   int grfMode,
                                                                   int reserved);



        /// <summary>
        /// Runs a specified object, if it implements a predefined interface. 
        /// </summary>
        /// <param name="pUnknown">Unknown interface</param>
        /// <returns>An HRESULT value that indicates the success or failure of the method.</returns>
        [DllImport("ole32.dll")]
        public static extern int OleRun([MarshalAs(UnmanagedType.IUnknown)] object pUnknown);

    }
}
