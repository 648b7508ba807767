/*
 * Adds overloads that accept typed STGM and STREAM_SEEK values, reject a null receiver through
 * Contract.RequiresNotNull, and forward to the interface method with the enum cast to int.
 */
using System;
using System.Runtime.InteropServices.ComTypes;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Com.Com;

namespace RENVETIX.ElsaTia.Com.StructuredStorage
{
  public static class Extensions
  {
    public static void Load(this IPersistFile self, string fileName, STGM mode)
    {
      Contract.RequiresNotNull(self, nameof(self));
      self.Load(fileName, (int) mode);
    }

    /// <summary>
    /// Returns the HRESULT unchanged, because the PreserveSig import does not throw on failure.
    /// </summary>
    public static HRESULT Load(this IPersistMoniker self, bool fullyAvailable, Com.IMoniker name, IBindCtx ctx, STGM mode)
    {
      Contract.RequiresNotNull(self, nameof(self));
      return self.Load(fullyAvailable, name, ctx, (int) mode);
    }

    public static void Seek(this IStream self, long move, STREAM_SEEK origin, IntPtr newPosition)
    {
      Contract.RequiresNotNull(self, nameof(self));
      self.Seek(move, (int) origin, newPosition);
    }

  }
}
