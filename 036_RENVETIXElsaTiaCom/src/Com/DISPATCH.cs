using System;

namespace RENVETIX.ElsaTia.Com.Com;

/// <summary>
/// The wFlags of IDispatch.Invoke (DISPATCH_METHOD, ...), Windows SDK values. Each flag exists
/// with and without its DISPATCH_ prefix; both names carry the same value.
/// </summary>
[Flags]
public enum DISPATCH : short
{
  METHOD = 0x1,
  PROPERTYGET = 0x2,
  PROPERTYPUT = 0x4,
  PROPERTYPUTREF = 0x8,
  DISPATCH_METHOD = METHOD,
  DISPATCH_PROPERTYGET = PROPERTYGET,
  DISPATCH_PROPERTYPUT = PROPERTYPUT,
  DISPATCH_PROPERTYPUTREF = PROPERTYPUTREF,
}
