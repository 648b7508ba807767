using System;
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Com.Com;

/// <summary>
/// An advised event sink: the connection point found for the sink's interface and the cookie
/// that Advise returned. Disconnect unadvises it again.
/// </summary>
public sealed class ConnectionPoint
{
  private IConnectionPoint point;
  private readonly int cookie;

  private ConnectionPoint(IConnectionPoint point, int cookie)
  {
    this.point = point;
    this.cookie = cookie;
  }

  /// <summary>
  /// Finds the connection point of <paramref name="container"/> for the interface
  /// <paramref name="eventInterface"/> (its GUID) and advises <paramref name="sink"/> on it.
  /// A failing HRESULT is thrown as an exception.
  /// </summary>
  public static ConnectionPoint Connect(IConnectionPointContainer container, object sink, Type eventInterface)
  {
    if (container == null) throw new ArgumentNullException(nameof(container));
    if (sink == null) throw new ArgumentNullException(nameof(sink));
    if (eventInterface == null) throw new ArgumentNullException(nameof(eventInterface));

    var iid = eventInterface.GUID;
    container.FindConnectionPoint(ref iid, out var point).ThrowIfFailed();
    if (point == null) HRESULT.E_NOINTERFACE.ThrowException();

    point.Advise(sink, out var cookie).ThrowIfFailed();
    return new ConnectionPoint(point, cookie);
  }

  /// <summary>
  /// Unadvises the sink; a second call does nothing.
  /// </summary>
  public void Disconnect()
  {
    var p = point;
    if (p == null) return;
    point = null;
    try
    {
      p.Unadvise(cookie);
    }
    finally
    {
      if (Marshal.IsComObject(p)) Marshal.ReleaseComObject(p);
    }
  }
}
