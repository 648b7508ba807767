namespace RENVETIX.ElsaTia.Com.Com;

/// <summary>
/// Kind of a system moniker (IMoniker.IsSystemMoniker), Windows SDK values; NONE for a moniker
/// that is not one of the system implementations.
/// </summary>
public enum MKSYS
{
  NONE = 0,
  GENERICCOMPOSITE = 1,
  FILEMONIKER = 2,
  ANTIMONIKER = 3,
  ITEMMONIKER = 4,
  POINTERMONIKER = 5,
  CLASSMONIKER = 7,
  OBJREFMONIKER = 8,
  SESSIONMONIKER = 9,
  LUAMONIKER = 10,
}
