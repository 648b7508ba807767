/*
 * Declares managed views of COM interfaces for connection-point event wiring, error reporting and
 * object persistence, each bound to its interface identifier by its Guid attribute. Every method
 * carries PreserveSig, so a failing HRESULT is returned to the caller instead of being raised as
 * an exception, and the caller must check it. Because these are IUnknown-based imports, the order
 * of methods in each interface fixes its vtable slots and must not change. Event wiring runs
 * FindConnectionPoint on a container, then Advise with a sink, and later Unadvise with the cookie
 * Advise returned.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using RENVETIX.ElsaTia.Native;

namespace RENVETIX.ElsaTia.Com.Com
{
  #region Allgemeine COM interfaces

  #region ConnectionPoint und Sink-Interfaces

  /// <summary>
  /// The sink given to Advise must implement the interface whose identifier GetConnectionInterface
  /// reports, such as IPropertyNotifySink for property notifications.
  /// </summary>
  [Guid("B196B286-BAB4-101A-B69C-00AA00341D07")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [ComImport]
  // http://msdn.microsoft.com/en-us/library/aa768238(v=vs.85).aspx
  public interface IConnectionPoint
  {
    [MethodImpl(MethodImplOptions.PreserveSig)]
    HRESULT GetConnectionInterface([MarshalAs(UnmanagedType.LPStruct)] out Guid iid);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    HRESULT GetConnectionPointContainer([MarshalAs(UnmanagedType.Interface)] out IConnectionPointContainer pContainer);

    /// <summary>
    /// On success the cookie identifies this one connection; keep it for the matching Unadvise
    /// call, which takes no other handle to the sink.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig)]
    HRESULT Advise([In, MarshalAs(UnmanagedType.Interface)] object pUnkSink, out int cookie);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    HRESULT Unadvise([In] int cookie);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    HRESULT EnumConnections([MarshalAs(UnmanagedType.Interface)] out IEnumConnections pEnum);

  }

  [Guid("B196B284-BAB4-101A-B69C-00AA00341D07")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [ComImport]
  // http://msdn.microsoft.com/en-us/library/aa768252(VS.85).aspx
  public interface IConnectionPointContainer
  {
    [MethodImpl(MethodImplOptions.PreserveSig)]
    HRESULT EnumConnectionPoints([MarshalAs(UnmanagedType.Interface)] out IEnumConnectionPoints ppEnum);

    /// <summary>
    /// guid is passed by reference to match the native pointer parameter; check the returned
    /// HRESULT before using ppCP.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig)]
    HRESULT FindConnectionPoint([In] ref Guid guid, [MarshalAs(UnmanagedType.Interface)] out IConnectionPoint ppCP);
  }

 

  [Guid("9BFBBC02-EFF1-101A-84ED-00AA00341D07")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [ComImport]
  public interface IPropertyNotifySink
  {
    /// <summary>
    /// dispID identifies the property that changed, or in OnRequestEdit the property about to be
    /// edited.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig)]
    HRESULT OnChanged(int dispID);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    HRESULT OnRequestEdit(int dispID);
  }

  #endregion

  #region ErrorInfo interfaces

  #region ISupportsErrorInfo
  // http://msdn.microsoft.com/en-us/library/aa732168(VS.80).aspx
  // Documentation says this interface is located in 'Oaidl.h', but his is wrong

  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [Guid("DF0B3D60-548F-101B-8E65-08002B2BD119")]
  [ComImport]
  public interface ISupportErrorInfo
  {
    /// <summary>
    /// A success code means the object supplies error information for failures on the interface
    /// named by riid.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig)]
    HRESULT InterfaceSupportsErrorInfo([In] ref Guid riid);
  }
  #endregion

  #region IErrorInfo

  [Guid("1CF2B120-547D-101B-8E65-08002B2BD119")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [ComImport]
  public interface IErrorInfo
  {
    [MethodImpl(MethodImplOptions.PreserveSig)]
    HRESULT GetGUID([MarshalAs(UnmanagedType.Struct)] out Guid guid);

    /// <summary>
    /// BStr marshaling turns the returned BSTR into a managed string, so the caller has no native
    /// string to release; the same holds for GetDescription and GetHelpFile.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig)]
    HRESULT GetSource([MarshalAs(UnmanagedType.BStr)] out string source);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    HRESULT GetDescription([MarshalAs(UnmanagedType.BStr)] out string description);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    HRESULT GetHelpFile([MarshalAs(UnmanagedType.BStr)] out string helpFile);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    HRESULT GetHelpContext(out int helpContext);

  }

  #endregion

  #endregion

  #region Persistence interfaces

  #region IPersistStreamInit

  [Guid("7FD52380-4E07-101B-AE2D-08002B2EC713")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [ComImport]
  public interface IPersistStreamInit : IPersist
  {
    /// <summary>
    /// GetClassID is redeclared first because an imported COM interface does not take its base
    /// interface's vtable slots; removing it would shift every later method onto the wrong slot.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig)]
    HRESULT GetClassID([MarshalAs(UnmanagedType.LPStruct)] out Guid pClassID);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    HRESULT IsDirty();

    [MethodImpl(MethodImplOptions.PreserveSig)]
    HRESULT Load([In, MarshalAs(UnmanagedType.Interface)] System.Runtime.InteropServices.ComTypes.IStream pstm);

    /// <summary>
    /// Passing fClearDirty as true resets the dirty state after writing, so IsDirty reports clean
    /// until the object changes again.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig)]
    HRESULT Save([In, MarshalAs(UnmanagedType.Interface)] System.Runtime.InteropServices.ComTypes.IStream pstm,
      [In, MarshalAs(UnmanagedType.Bool)] bool fClearDirty);

    /// <summary>
    /// The size is marshaled as an unsigned 64-bit value and is the upper bound on the bytes Save
    /// would write.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig)]
    HRESULT GetSizeMax([MarshalAs(UnmanagedType.U8)] out long pcbSize);

    /// <summary>
    /// InitNew is the alternative to Load: an object is initialised by one of the two before other
    /// use.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig)]
    HRESULT InitNew();

  }

  #endregion

  #region IPersistMoniker

  [Guid("79eac9c9-baf9-11ce-8c82-00aa004ba90b")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [ComImport]
  public interface IPersistMoniker
  {
    [MethodImpl(MethodImplOptions.PreserveSig)]
    HRESULT GetClassID([MarshalAs(UnmanagedType.LPStruct)] out Guid pClassID);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    HRESULT IsDirty();

    /// <summary>
    /// grfMode is an STGM access mode passed as an int; the Load extension in StructuredStorage
    /// does that cast for callers.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig)]
    HRESULT Load([In, MarshalAs(UnmanagedType.Bool)] bool fFullyAvailable, 
      [In, MarshalAs(UnmanagedType.Interface)] IMoniker pimkName,
      [In, MarshalAs(UnmanagedType.Interface)] System.Runtime.InteropServices.ComTypes.IBindCtx pibc, 
      [In, MarshalAs(UnmanagedType.U4)] int grfMode);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    HRESULT Save([In, MarshalAs(UnmanagedType.Interface)] IMoniker pimkName, 
      [In, MarshalAs(UnmanagedType.Interface)] System.Runtime.InteropServices.ComTypes.IBindCtx pbc,
      [In, MarshalAs(UnmanagedType.Bool)] bool fRemember);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    HRESULT SaveCompleted([In, MarshalAs(UnmanagedType.Interface)] IMoniker pimkName,
      [In, MarshalAs(UnmanagedType.Interface)] System.Runtime.InteropServices.ComTypes.IBindCtx pibc);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    HRESULT GetCurMoniker([MarshalAs(UnmanagedType.Interface)] out IMoniker ppimkName);

  }

  #endregion

  #endregion

  #endregion
}
