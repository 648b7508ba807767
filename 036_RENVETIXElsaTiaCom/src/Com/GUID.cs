using System;
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Com.Com;

/// <summary>
/// A GUID as a class, for native parameters of type "const GUID*" that may be null, such as the
/// command group of IOleCommandTarget (null = standard group).
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public class GUID
{
  public Guid guid;

  public GUID()
  {
  }

  public GUID(Guid guid)
  {
    this.guid = guid;
  }

  public override string ToString() => guid.ToString("B");
}
