/*
 * Maps a source location, written against a version both documents share, onto the target
 * document's current text.
 */
using System;

namespace RENVETIX.ElsaTia.Common.Text.Versioning.Merging
{
  public sealed class ForwardTextDocumentMergingStrategy : TextDocumentMergingStrategy
  {
    public DocumentVersion CommonVersion { get; }

    public ForwardTextDocumentMergingStrategy( VersionedDocument documentA, VersionedDocument documentB,
      MergeTarget mergeTarget, DocumentVersion commonVersion ) : base( documentA, documentB, mergeTarget )
    {
      // This reads TargetDocument, which throws unless the merge target is DocumentA or DocumentB.
      // The common version must belong to the target document, or ArgumentOutOfRangeException is
      // thrown.
      if ( commonVersion.Document != TargetDocument )
        throw new ArgumentOutOfRangeException("commonVersion");
      CommonVersion = commonVersion;
    }

    public override TextRange MigrateLocation( TextRange sourceDocumentLocation )
    {
      try {
        // Failures from TextRangeFromVersion are rethrown as MigrationException, with the original
        // exception kept as the inner exception.
        return CommonVersion.Document.TextRangeFromVersion(sourceDocumentLocation, CommonVersion);
      }
      catch (UnmappableTextRangeException ex) {
        throw new MigrationException( "ATEXT location cannot be mapped from the original document to the edited document.", ex );
      }
    }
  }
}
