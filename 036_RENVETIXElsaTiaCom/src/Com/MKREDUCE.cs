namespace RENVETIX.ElsaTia.Com.Com;

/// <summary>
/// How far IMoniker.Reduce should reduce a moniker, Windows SDK values.
/// </summary>
public enum MKREDUCE
{
  ALL = 0,
  THROUGHUSER = 0x10000,
  TOUSER = 0x20000,
  ONE = 0x30000,
}
