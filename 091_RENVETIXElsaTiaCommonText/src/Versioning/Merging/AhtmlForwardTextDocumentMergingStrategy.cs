/*
 * Moves a text range from the source document to the target document through the AHTML layer. The
 * chain is: text range in the source's first version, then HTML range, then text range in the
 * target's first version, then forward to the target's current text. Any step that cannot map
 * throws MigrationException.
 */
using System.Linq;
using RENVETIX.ElsaTia.Common.Text.Analytics;

namespace RENVETIX.ElsaTia.Common.Text.Versioning.Merging
{
  public sealed class AhtmlForwardTextDocumentMergingStrategy : TextDocumentMergingStrategy
  {
    public AhtmlForwardTextDocumentMergingStrategy( VersionedDocument documentA, VersionedDocument documentB,
      MergeTarget mergeTarget ) : base( documentA, documentB, mergeTarget )
    {
    }

    public override TextRange MigrateLocation( TextRange sourceDocumentLocation )
    {
      // SourceDocument throws InvalidOperationException while the merge target is still
      // DocumentAorB, so SetMergeTarget must be called first.
      HtmlRange? atlTextRange = SourceDocument.DocumentVersions[0].HtmlRangeForTextRange( sourceDocumentLocation );
      if ( !atlTextRange.HasValue )
      {
        throw new MigrationException( "ATEXT location in the source document cannot be mapped to an AHMTL location." );
      }

      DocumentVersion documentVersion = TargetDocument.DocumentVersions[0];
      TextRange? htmlTextRange = documentVersion.TextRangeForHtmlRange( atlTextRange.Value );
      if ( !htmlTextRange.HasValue )
      {
        throw new MigrationException( "AHTML location in the target document cannot be mapped to an ATEXT location." );
      }

      try
      {
        return documentVersion.Document.TextRangeFromVersion( htmlTextRange.Value, documentVersion );
      }
      catch ( UnmappableTextRangeException ex )
      {
        throw new MigrationException( "ATEXT location cannot be mapped from the original document to the edited document.", ex );
      }
    }
  }
}
