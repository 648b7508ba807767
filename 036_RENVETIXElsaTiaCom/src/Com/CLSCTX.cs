using System;

namespace RENVETIX.ElsaTia.Com.Com;

/// <summary>
/// Execution contexts of a class object (CoGetClassObject, CoCreateInstance), Windows SDK values.
/// The common contexts also exist with their CLSCTX_ prefix; both names carry the same value.
/// </summary>
[Flags]
public enum CLSCTX : uint
{
  INPROC_SERVER = 0x1,
  INPROC_HANDLER = 0x2,
  LOCAL_SERVER = 0x4,
  REMOTE_SERVER = 0x10,
  CLSCTX_INPROC_SERVER = INPROC_SERVER,
  CLSCTX_INPROC_HANDLER = INPROC_HANDLER,
  CLSCTX_LOCAL_SERVER = LOCAL_SERVER,
  CLSCTX_REMOTE_SERVER = REMOTE_SERVER,
}
