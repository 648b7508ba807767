/*
 * Exposes a given IStream to COM as a moniker, so a consumer that binds to it receives that stream
 * and sees baseUrl as its display name. Only three members do real work: BindToStorage hands out
 * the stream for an IStream request, GetDisplayName returns the base URL, and IsSystemMoniker
 * reports a non-system moniker. Every other IMoniker and IPersistStream member clears its out
 * values and returns E_NOTIMPL through NotImplemented.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Diagnostics;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Com;
using RENVETIX.ElsaTia.Com.Com;
using RENVETIX.ElsaTia.Com.StructuredStorage;
using COM = RENVETIX.ElsaTia.Com.Com;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Implementation
{
  [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Do we have a choice?")]
  internal class HtmlMoniker : COM.IMoniker, COM.IPersistStream, COM.IPersist
  {
    /// <summary>
    /// Held by reference and shared with the caller. BindToStorage rewinds it, so its position
    /// changes each time the moniker is bound.
    /// </summary>
    readonly IStream Stream;
    readonly string BaseUrl;

    public HtmlMoniker( IStream stream, string baseUrl )
    {
      Contract.RequiresNotNull( stream, "stream" );
      // Rejects an empty or blank base URL, because GetDisplayName returns this value verbatim.
      Contract.RequiresNotEmptyOrWhiteSpace( baseUrl, "baseUrl" );

      Stream   = stream;
      BaseUrl  = baseUrl;
    }

    public HRESULT BindToObject( IBindCtx pbc, COM.IMoniker pmkToLeft, ref Guid riid, out IntPtr ppvResult )
    {
      ppvResult = IntPtr.Zero;
      return NotImplemented( "BindToObject" );
    }

    /// <summary>
    /// Only an IStream request succeeds. Any other interface id gets E_NOINTERFACE with a zero
    /// pointer.
    /// </summary>
    public HRESULT BindToStorage( IBindCtx pbc, COM.IMoniker pmkToLeft, ref Guid riid, out IntPtr ppvObj )
    {
      ppvObj = IntPtr.Zero;
      if (riid.Equals( typeof(IStream).GUID ))
      {
        // Rewinds first, so each consumer reads from the start even after earlier binds moved the
        // position. This runs outside the try, so a failing Seek throws instead of returning an
        // HRESULT.
        Stream.Seek(0, STREAM_SEEK.SET, IntPtr.Zero);
        try
        {
          // Marshal.GetComInterfaceForObject returns a pointer with its reference count already
          // raised, and that reference passes to the caller through ppvObj.
          ppvObj = Marshal.GetComInterfaceForObject<IStream, IStream>( Stream );
          if (ppvObj == IntPtr.Zero)
            return HRESULT.E_NOINTERFACE;

          return HRESULT.S_OK;
        }
        catch (InvalidCastException)
        {
          return HRESULT.E_NOINTERFACE;
        }
      }

      return HRESULT.E_NOINTERFACE;
    }

    public HRESULT CommonPrefixWith( COM.IMoniker pmkOther, out COM.IMoniker ppmkPrefix )
    {
      ppmkPrefix = null;
      return NotImplemented( "CommonPrefixWith" );
    }

    public HRESULT ComposeWith( COM.IMoniker pmkRight, bool fOnlyIfNotGeneric, out COM.IMoniker ppmkComposite )
    {
      ppmkComposite = null;
      return NotImplemented( "ComposeWith" );
    }

    public HRESULT Enum( bool fForward, out IEnumMoniker ppenumMoniker )
    {
      ppenumMoniker = null;
      return NotImplemented( "Enum" );
    }

    public HRESULT GetClassID( out Guid pClassID )
    {
      pClassID = Guid.Empty;
      return NotImplemented( "GetClassID" );
    }

    public HRESULT GetDisplayName( IBindCtx pbc, COM.IMoniker pmkToLeft, out string ppszDisplayName )
    {
      // Returns the stored base URL regardless of the bind context or a moniker to the left.
      ppszDisplayName = BaseUrl;
      return HRESULT.S_OK;
    }

    public HRESULT GetSizeMax( out long pcbSize )
    {
      pcbSize = 0;
      return NotImplemented( "GetSizeMax" );
    }

    public HRESULT GetTimeOfLastChange( IBindCtx pbc, COM.IMoniker pmkToLeft, out System.Runtime.InteropServices.ComTypes.FILETIME pFileTime )
    {
      pFileTime = new System.Runtime.InteropServices.ComTypes.FILETIME();
      return NotImplemented( "GetTimeOfLastChange" );
    }

    public HRESULT Hash( out int pdwHash )
    {
      pdwHash = 0;
      return NotImplemented( "Hash" );
    }

    public HRESULT Inverse( out COM.IMoniker ppmk )
    {
      ppmk = null;
      return NotImplemented( "Inverse" );
    }

    public HRESULT IsDirty()
    {
      return NotImplemented( "IsDirty" );
    }

    public HRESULT IsEqual( COM.IMoniker pmkOtherMoniker )
    {
      return NotImplemented( "IsEqual" );
    }

    public HRESULT IsRunning( IBindCtx pbc, COM.IMoniker pmkToLeft, COM.IMoniker pmkNewlyRunning )
    {
      return NotImplemented( "IsRunning" );
    }

    /// <summary>
    /// MKSYS.NONE with S_OK tells the caller this is a custom moniker and not one of the system
    /// moniker classes.
    /// </summary>
    public HRESULT IsSystemMoniker( out MKSYS pdwMksys )
    {
      pdwMksys = MKSYS.NONE;
      return HRESULT.S_OK;
    }

    public HRESULT Load( IStream pstm )
    {
      return NotImplemented( "Load" );
    }

    public HRESULT ParseDisplayName( IBindCtx pbc, COM.IMoniker pmkToLeft, string pszDisplayName, out int pchEaten, out COM.IMoniker ppmkOut )
    {
      pchEaten = 0;
      ppmkOut = null;
      return NotImplemented( "ParseDisplayName" );
    }

    public HRESULT Reduce( IBindCtx pbc, MKREDUCE dwReduceHowFar, ref COM.IMoniker ppmkToLeft, out COM.IMoniker ppmkReduced )
    {
      ppmkReduced = null;
      return NotImplemented( "Reduce" );
    }

    public HRESULT RelativePathTo( COM.IMoniker pmkOther, out COM.IMoniker ppmkRelPath )
    {
      ppmkRelPath = null;
      return NotImplemented( "RelativePathTo" );
    }

    public HRESULT Save( IStream pstm, bool fClearDirty )
    {
      return NotImplemented( "Save" );
    }

    /// <summary>
    /// Single place that turns each unsupported member into E_NOTIMPL.
    /// </summary>
    HRESULT NotImplemented( string name )
    {
      return HRESULT.E_NOTIMPL;
    }
  }
}
