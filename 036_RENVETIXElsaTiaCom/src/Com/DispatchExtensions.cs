using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
using RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Com.Com;

/// <summary>
/// Late-bound calls through <see cref="IDispatch"/> and <see cref="IDispatchEx"/>: names are
/// resolved to dispatch ids, the arguments are marshaled into a DISPPARAMS vector of VARIANTs (in
/// reverse order, as IDispatch expects) and the result VARIANT is turned into a managed object.
/// Names are looked up with the current thread's culture.
/// </summary>
public static class DispatchExtensions
{
  private static readonly int VariantSize = Marshal.SizeOf(typeof(Variant));

  [UnmanagedFunctionPointer(CallingConvention.StdCall)]
  private delegate int DeferredFillIn(IntPtr pExcepInfo);

  private static int Lcid => Thread.CurrentThread.CurrentCulture.LCID;

  /// <summary>
  /// Returns the dispatch id of the member <paramref name="name"/>. An object that implements
  /// <see cref="IDispatchEx"/> is asked through GetDispID with <paramref name="flags"/> (fdexName*
  /// values), any other through GetIDsOfNames. A name that is not found throws.
  /// </summary>
  public static int GetDispId(this IDispatch self, string name, int flags)
  {
    Contract.RequiresNotNull(self, nameof(self));
    int id;
    HRESULT hr;
    if (self is IDispatchEx ex)
    {
      hr = ex.GetDispID(name, flags, out id);
    }
    else
    {
      var iid = Guid.Empty;
      var ids = new int[1];
      hr = self.GetIDsOfNames(ref iid, new[] { name }, 1, Lcid, ids);
      id = ids[0];
    }
    hr.ThrowIfFailed();
    return id;
  }

  /// <summary>
  /// Calls the member <paramref name="id"/> through IDispatchEx.InvokeEx. On success the result
  /// goes to <paramref name="result"/>; on DISP_E_EXCEPTION the exception information goes to
  /// <paramref name="exception"/>. The HRESULT is returned unchecked.
  /// </summary>
  public static HRESULT InvokeEx(this IDispatchEx self, int id, DISPATCH flags, object[] args, Action<object> result,
    Action<EXCEPINFO> exception, IServiceProvider serviceProvider)
  {
    Contract.RequiresNotNull(self, nameof(self));
    return PrivateInvoke(self, id, flags, args, result, exception, serviceProvider);
  }

  /// <summary>
  /// Calls the method <paramref name="name"/> with <paramref name="args"/> (null for none) and
  /// returns its result.
  /// </summary>
  public static object InvokeMethod(this IDispatchEx self, string name, IServiceProvider serviceProvider, object[] args)
  {
    Contract.RequiresNotNull(self, nameof(self));
    return PrivateCall(self, ((IDispatch)self).GetDispId(name, 0), DISPATCH.METHOD, args, serviceProvider);
  }

  /// <summary>
  /// Returns the value of the property <paramref name="name"/>.
  /// </summary>
  public static object GetProperty(this IDispatchEx self, string name, IServiceProvider serviceProvider)
  {
    Contract.RequiresNotNull(self, nameof(self));
    return PrivateCall(self, ((IDispatch)self).GetDispId(name, 0), DISPATCH.PROPERTYGET, null, serviceProvider);
  }

  /// <summary>
  /// Returns the value of the property with the dispatch id <paramref name="dispId"/>.
  /// </summary>
  public static object GetProperty(this IDispatchEx self, int dispId, IServiceProvider serviceProvider)
  {
    Contract.RequiresNotNull(self, nameof(self));
    return PrivateCall(self, dispId, DISPATCH.PROPERTYGET, null, serviceProvider);
  }

  /// <summary>
  /// Calls the method <paramref name="name"/> with <paramref name="args"/> (null for none) and
  /// returns its result.
  /// </summary>
  public static object InvokeMethod(this IDispatch self, string name, object[] args)
  {
    Contract.RequiresNotNull(self, nameof(self));
    return PrivateCall(self, self.GetDispId(name, 0), DISPATCH.METHOD, args, null);
  }

  /// <summary>
  /// Returns the value of the property <paramref name="name"/>.
  /// </summary>
  public static object GetProperty(this IDispatch self, string name)
  {
    Contract.RequiresNotNull(self, nameof(self));
    return PrivateCall(self, self.GetDispId(name, 0), DISPATCH.PROPERTYGET, null, null);
  }

  // Throws on a failing HRESULT, with the description of the EXCEPINFO where the member gave one.
  private static object PrivateCall(IDispatch self, int id, DISPATCH flags, object[] args, IServiceProvider serviceProvider)
  {
    object retVal = null;
    var info = default(EXCEPINFO);
    var hr = PrivateInvoke(self, id, flags, args, r => retVal = r, e => info = e, serviceProvider);
    if (hr.Failed)
    {
      if (!String.IsNullOrEmpty(info.bstrDescription))
        throw new COMException(info.bstrDescription, info.scode != 0 ? info.scode : (int)hr);
      hr.ThrowException();
    }
    return retVal;
  }

  private static HRESULT PrivateInvoke(IDispatch self, int id, DISPATCH flags, object[] args, Action<object> result,
    Action<EXCEPINFO> exception, IServiceProvider serviceProvider)
  {
    var count = args?.Length ?? 0;
    var pArgs = IntPtr.Zero;
    var pParams = IntPtr.Zero;
    var pResult = IntPtr.Zero;
    var pExcepInfo = IntPtr.Zero;
    try
    {
      // DISPPARAMS hold the arguments last to first.
      if (count > 0)
        pArgs = ArrayToVARIANTHelper.ArrayToVARIANTVector(args.Reverse().ToArray());

      pParams = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(DISPPARAMS)));
      Marshal.StructureToPtr(new DISPPARAMS { rgvarg = pArgs, cArgs = count }, pParams, false);

      pResult = Marshal.AllocCoTaskMem(VariantSize);
      NativeMethods.VariantInit(pResult);

      pExcepInfo = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(EXCEPINFO)));
      Marshal.StructureToPtr(new EXCEPINFO(), pExcepInfo, false);

      HRESULT hr;
      if (self is IDispatchEx ex)
      {
        hr = ex.InvokeEx(id, Lcid, flags, pParams, pResult, pExcepInfo, serviceProvider);
      }
      else
      {
        var iid = Guid.Empty;
        hr = self.Invoke(id, ref iid, Lcid, flags, pParams, pResult, pExcepInfo, IntPtr.Zero);
      }

      if (hr.Succeeded)
      {
        result?.Invoke(Marshal.GetObjectForNativeVariant(pResult));
      }
      else if (hr == HRESULT.DISP_E_EXCEPTION)
      {
        // A member may leave the EXCEPINFO to be filled in on demand.
        var fillIn = Marshal.PtrToStructure<EXCEPINFO>(pExcepInfo).pfnDeferredFillIn;
        if (fillIn != IntPtr.Zero)
          Marshal.GetDelegateForFunctionPointer<DeferredFillIn>(fillIn)(pExcepInfo);
        exception?.Invoke(Marshal.PtrToStructure<EXCEPINFO>(pExcepInfo));
      }
      return hr;
    }
    finally
    {
      if (pExcepInfo != IntPtr.Zero)
      {
        Marshal.DestroyStructure<EXCEPINFO>(pExcepInfo);
        Marshal.FreeCoTaskMem(pExcepInfo);
      }
      if (pResult != IntPtr.Zero)
      {
        NativeMethods.VariantClear(pResult);
        Marshal.FreeCoTaskMem(pResult);
      }
      if (pParams != IntPtr.Zero) Marshal.FreeCoTaskMem(pParams);
      if (pArgs != IntPtr.Zero) ArrayToVARIANTHelper.FreeVARIANTVector(pArgs, count);
    }
  }
}
