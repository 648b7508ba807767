/*
 * Chooses how text locations move between two versioned documents, and holds that choice.
 * GetMergingStrategy compares the two version histories first. If both have the same current
 * version, it returns Direct. If they share a version that is current on one side, it returns
 * Forward into the other document. If they share a version that is current on neither side, it
 * returns Incapable. Only when the histories share no version does it fall back to the AHTML
 * content identifier in each document's first version. MergeTarget decides which document receives
 * locations. DocumentAorB means SetMergeTarget must be called once before SourceDocument or
 * TargetDocument can be used.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;

namespace RENVETIX.ElsaTia.Common.Text.Versioning.Merging
{
  public abstract class TextDocumentMergingStrategy
  {
    public const string AHtmlContentIdentifierMetaKey = "ATLASti.AhtmlContentIdentifier";

    // Public 

    public abstract TextRange MigrateLocation( TextRange sourceDocumentLocation );

    // Public statics for AHTML content identifier (CI)

    public static string EncodeAHtmlContentIdentifier( byte[] hash, long size )
    {
      Contract.RequiresNotNull( hash, "hash" );
      // The hash must be exactly 16 bytes and the size non-negative. For example, a 16-byte hash
      // and size 2048 encode as 32 uppercase hex digits, a dash, then "2048".
      if ( hash.Length != 16 )
        throw new ArgumentOutOfRangeException( "hash" );
      if ( size < 0 )
        throw new ArgumentOutOfRangeException( "size" );

      string hashHex = BitConverter.ToString( hash ).Replace( "-", string.Empty );
      string sizeText = size.ToString( CultureInfo.InvariantCulture );
      return hashHex + "-" + sizeText;
    }

    public static Tuple<byte[], long> DecodeAHtmlContentIdentifier( string ciString )
    {
      Contract.RequiresNotEmpty( ciString, "ciString" );
      // Decoding reverses the encoding. It needs exactly two non-empty dash-separated parts, and
      // the first must be 32 characters long. long.Parse then throws if the size part is not a
      // valid invariant-culture integer.
      string[] parts = ciString.Split( new char[1] { '-' }, StringSplitOptions.RemoveEmptyEntries );
      if ( parts.Length != 2 || ( parts[0].Length != 32 || parts[1].Length < 1 ) )
        throw new ArgumentOutOfRangeException( "ciString" );

      byte[] bytes = PartialMD5.HexToBytes( parts[0], 16 );
      long size = long.Parse( parts[1], CultureInfo.InvariantCulture );

      return new Tuple<byte[], long>( bytes, size );
    }

    // Public factories

    public static TextDocumentMergingStrategy GetMergingStrategy( VersionedDocument documentA, VersionedDocument documentB )
    {
      Contract.RequiresNotNull( documentA, "documentA" );
      Contract.RequiresNotNull( documentB, "documentB" );

      if ( documentA.CurrentVersion.Id == documentB.CurrentVersion.Id )
      {
        return new DirectTextDocumentMergingStrategy( documentA, documentB );
      }

      // A is scanned from its highest index down and B from its lowest up, so the first match
      // found is A's highest-indexed version that B shares. Example: A = [v1, v2, v3] with v3
      // current, and B = [v1, v2, v4] with v4 current. v3 has no match, v2 matches, and neither
      // copy of v2 is current, so the result is Incapable with BranchedFromCommonAncestor.
      for ( int i = documentA.DocumentVersions.Count - 1; i >= 0; i-- )
      {
        DocumentVersion ver = documentA.DocumentVersions[i];
        for ( int j = 0; j < documentB.DocumentVersions.Count; j++ )
        {
          DocumentVersion otherVer = documentB.DocumentVersions[j];
          if ( ver.Id == otherVer.Id )
          {
            if ( ver.IsCurrentVersion )
            {
              // A's current version exists in B. So B is the target, and A's locations are mapped
              // from B's copy of that version to B's current text.
              return new ForwardTextDocumentMergingStrategy( documentA, documentB, MergeTarget.DocumentB, otherVer );
            }
            if ( otherVer.IsCurrentVersion )
            {
              return new ForwardTextDocumentMergingStrategy( documentA, documentB, MergeTarget.DocumentA, ver );
            }
            return new IncapableTextDocumentMergingStrategy( documentA, documentB, MergeTarget.DocumentAorB,
              IncapableTextDocumentMergingStrategy.ReasonEnum.BranchedFromCommonAncestor );
          }
        }
      }

      // This is reached only when the histories share no version id. The first version of each
      // document is then compared by content identifier.
      DocumentVersion ahtmlVersionA = documentA.DocumentVersions[0];
      DocumentVersion ahtmlVersionB = documentB.DocumentVersions[0];

      string ciStringA = ahtmlVersionA.MetaInformation.FirstOrDefault( pair => pair.Key == AHtmlContentIdentifierMetaKey ).Value;
      string ciStringB = ahtmlVersionB.MetaInformation.FirstOrDefault( pair => pair.Key == AHtmlContentIdentifierMetaKey ).Value;

      // Both identifiers must be present and equal. A missing or blank identifier on A never
      // matches.
      if ( !string.IsNullOrWhiteSpace( ciStringA ) && ciStringA == ciStringB )
      {
        // When both first versions are current, either document can be the target, so the caller
        // must choose one with SetMergeTarget.
        if ( ahtmlVersionA.IsCurrentVersion && ahtmlVersionB.IsCurrentVersion )
        {
          return new AhtmlForwardTextDocumentMergingStrategy( documentA, documentB, MergeTarget.DocumentAorB );
        }
        if ( ahtmlVersionA.IsCurrentVersion )
        {
          return new AhtmlForwardTextDocumentMergingStrategy( documentA, documentB, MergeTarget.DocumentB );
        }
        if ( ahtmlVersionB.IsCurrentVersion )
        {
          return new AhtmlForwardTextDocumentMergingStrategy( documentA, documentB, MergeTarget.DocumentA );
        }
        return new IncapableTextDocumentMergingStrategy( documentA, documentB, MergeTarget.DocumentAorB,
          IncapableTextDocumentMergingStrategy.ReasonEnum.BranchedFromCommonAhtmlAncestor );
      }

      return new IncapableTextDocumentMergingStrategy( documentA, documentB, MergeTarget.DocumentAorB,
        IncapableTextDocumentMergingStrategy.ReasonEnum.NoCommonAncestor );
    }

    // Public properties

    public VersionedDocument DocumentA { get; }

    public VersionedDocument DocumentB { get; }

    /// <summary>
    /// The source is whichever document is not the target.
    /// </summary>
    public VersionedDocument SourceDocument
    {
      get
      {
        switch ( MergeTarget )
        {
          case MergeTarget.DocumentA:
            return DocumentB;
          case MergeTarget.DocumentB:
            return DocumentA;
          default:
            throw new InvalidOperationException( "Call SetMergeTarget before calling this." );
        }
      }
    }

    public VersionedDocument TargetDocument
    {
      get
      {
        switch ( MergeTarget )
        {
          case MergeTarget.DocumentA:
            return DocumentA;
          case MergeTarget.DocumentB:
            return DocumentB;
          default:
            throw new InvalidOperationException( "Call SetMergeTarget before calling this." );
        }
      }
    }

    public MergeTarget MergeTarget { get; private set; }

    /// <summary>
    /// This is true for any value other than DocumentA or DocumentB, such as DocumentAorB.
    /// </summary>
    public bool MustSetMergeTarget
    {
      get
      {
        switch ( MergeTarget )
        {
          case MergeTarget.DocumentA:
          case MergeTarget.DocumentB:
            return false;
          default:
            return true;
        }
      }
    }

    // Public API

    public void SetMergeTarget( MergeTarget targetDocument )
    {
      switch ( targetDocument )
      {
        case MergeTarget.DocumentA:
        case MergeTarget.DocumentB:
          break;
        default:
          throw new ArgumentOutOfRangeException( "targetDocument" );
      }

      // The target can be set only once, and only if the constructor left it open.
      if ( !MustSetMergeTarget )
      {
        throw new InvalidOperationException( "The MergeTarget has already been set. Check the MustSetMergeTarget property." );
      }

      MergeTarget = targetDocument;
    }

    // Non-public ctor

    protected TextDocumentMergingStrategy( VersionedDocument documentA, VersionedDocument documentB, MergeTarget mergeTarget )
    {
      Contract.RequiresNotNull( documentA, "documentA" );
      Contract.RequiresNotNull( documentB, "documentB" );

      DocumentA = documentA;
      DocumentB = documentB;
      MergeTarget = mergeTarget;
    }

    /// <summary>
    /// These are the defaults. IncapableTextDocumentMergingStrategy reports false here, and
    /// DirectTextDocumentMergingStrategy reports false for MustMigrateLocations.
    /// </summary>
    public virtual bool CanMigrateLocations
    {
      get { return true; }
    }

    public virtual bool MustMigrateLocations
    {
      get { return true; }
    }
  }
}
