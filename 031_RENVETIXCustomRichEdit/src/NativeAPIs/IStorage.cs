using System;
using System.Runtime.InteropServices;

namespace RENVETIX.CustomRichEdit.NativeAPIs
{
    /// <summary>
    /// A structured storage (compound file) object. The rich edit control keeps each embedded
    /// object in one; the callback only creates it and hands it on, so no member is called here.
    /// </summary>
    [ComImport, Guid("0000000B-0000-0000-C000-000000000046"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IStorage
    {
    }

    /// <summary>
    /// A byte array object that a compound file is laid on (here one in global memory); it is only
    /// created and handed on, so no member is called here.
    /// </summary>
    [ComImport, Guid("0000000A-0000-0000-C000-000000000046"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ILockBytes
    {
    }
}
