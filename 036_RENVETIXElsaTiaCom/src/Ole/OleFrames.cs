/*
 * Declares the extent-query structure and drawing-aspect flags; DVASPECT2 adds opaque and
 * transparent bits, and both enums alias DVASPECT_CONTENT to CONTENT.
 */
using System;
using RENVETIX.ElsaTia.Native;

namespace RENVETIX.ElsaTia.Com.Ole
{
  public struct DVEXTENTINFO
  {
    /// <summary>
    /// cb holds the structure's size in bytes.
    /// </summary>
    public int cb;
    public DVEXTENTMODE dwExtentMode;
    public SIZE sizelProposed;
  }

  public enum DVEXTENTMODE
  {
    DVEXTENT_CONTENT = 0,
    DVEXTENT_INTEGRAL = 1,
  }

  [Flags]
  public enum DVASPECT
  {
    CONTENT = 1,
    DVASPECT_CONTENT = CONTENT,
    THUMBNAIL = 2,
    ICON = 4,
    DOCPRINT = 8,
  }

  [Flags]
  public enum DVASPECT2
  {
    CONTENT = 1,
    DVASPECT_CONTENT = CONTENT,
    THUMBNAIL = 2,
    ICON = 4,
    DOCPRINT = 8,
    OPAQUE = 16, 
    DVASPECT_TRANSPARENT = 32,
  }

}
