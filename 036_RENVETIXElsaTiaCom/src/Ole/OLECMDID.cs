namespace RENVETIX.ElsaTia.Com.Ole
{
  /// <summary>
  /// Standard command ids of IOleCommandTarget (docobj.h OLECMDID), Windows SDK values. Only the
  /// commands the callers send are named; others pass as their numeric values.
  /// </summary>
  public enum OLECMDID
  {
    /// <summary>
    /// Gets or sets the optical zoom in percent.
    /// </summary>
    OLECMDID_OPTICAL_ZOOM = 63,

    /// <summary>
    /// Gets the allowed optical zoom range (low word minimum, high word maximum).
    /// </summary>
    OLECMDID_OPTICAL_GETZOOMRANGE = 64,
  }
}
