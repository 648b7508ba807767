/*
 * Declares hit-test outcomes, ordered outside to hit, and one windowless activation flag.
 */
using System;

namespace RENVETIX.ElsaTia.Com.Ole
{
   public enum HITRESULT
  {
    HITRESULT_OUTSIDE = 0,
    HITRESULT_TRANSPARENT = 1,
    HITRESULT_CLOSE = 2,
    HITRESULT_HIT = 3
  }

  [Flags]
  public enum ACTIVATEFLAGS
  {
    WINDOWLESS = 1
  }
}
