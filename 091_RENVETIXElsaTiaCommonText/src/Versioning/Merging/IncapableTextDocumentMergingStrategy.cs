/*
 * Handles document pairs whose locations cannot be migrated. CanMigrateLocations is false,
 * MigrateLocation always throws InvalidOperationException, and Reason records which case
 * GetMergingStrategy found.
 */
using System;

namespace RENVETIX.ElsaTia.Common.Text.Versioning.Merging
{
  public sealed class IncapableTextDocumentMergingStrategy : TextDocumentMergingStrategy
  {
    public enum ReasonEnum
    {
      /// <summary>
      /// Both histories share a version, but it is current in neither document.
      /// </summary>
      BranchedFromCommonAncestor,
      BranchedFromCommonAhtmlAncestor,
      NoCommonAncestor
    }

    public ReasonEnum Reason { get; }

    public IncapableTextDocumentMergingStrategy( VersionedDocument documentA, VersionedDocument documentB,
      MergeTarget mergeTarget, ReasonEnum reason ) : base( documentA, documentB, mergeTarget )
    {
      Reason = reason;
    }

    public override bool CanMigrateLocations
    {
      get { return false; }
    }

    public override TextRange MigrateLocation( TextRange sourceDocumentLocation )
    {
      throw new InvalidOperationException();
    }
  }
}
