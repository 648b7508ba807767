/*
 * Thrown by the merging strategies when a text range cannot be carried from the source document
 * into the target document.
 */
using System;

namespace RENVETIX.ElsaTia.Common.Text.Versioning.Merging
{
  public class MigrationException : Exception
  {
    public MigrationException()
    {
    }

    public MigrationException( string message )
      : base( message )
    {
    }

    public MigrationException( string message, Exception inner )
      : base( message, inner )
    {
    }
  }
}
