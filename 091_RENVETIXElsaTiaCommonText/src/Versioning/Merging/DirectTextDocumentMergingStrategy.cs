/*
 * Handles two documents that share the same current version. Locations need no change, so
 * MustMigrateLocations is false and MigrateLocation returns its input unchanged, but only once a
 * merge target has been set.
 */
using System;

namespace RENVETIX.ElsaTia.Common.Text.Versioning.Merging
{
  public sealed class DirectTextDocumentMergingStrategy : TextDocumentMergingStrategy
  {
    public DirectTextDocumentMergingStrategy( VersionedDocument documentA, VersionedDocument documentB )
      : base( documentA, documentB, MergeTarget.DocumentAorB )
    {
    }

    public override bool MustMigrateLocations
    {
      get { return false; }
    }

    public override TextRange MigrateLocation( TextRange sourceDocumentLocation )
    {
      if ( MustSetMergeTarget )
      {
        throw new InvalidOperationException( "Call SetMergeTarget before calling this." );
      }
      return sourceDocumentLocation;
    }
  }
}
