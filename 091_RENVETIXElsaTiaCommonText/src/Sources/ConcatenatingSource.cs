/*
 * Joins several sources into one document. The outer builder gets a single StartDocument, then
 * each source is emitted through its own inner DocumentBuilder whose destination forwards to the
 * outer builder, and finally a single EndDocument. The nested Destination drops each inner
 * document's start and end. It passes run ids and bookmark ranges through for the first source
 * only when the matching flag is set, and drops them for every later source.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common.Text.Destinations;
using RENVETIX.ElsaTia.Common.Text.Generation;

namespace RENVETIX.ElsaTia.Common.Text.Sources
{
  /**
   * Concatenates multiple <see cref="ISource" /> objects sequentially. Does
   * not support virtualization.
   */

  public sealed class ConcatenatingSource : ISource
  {
    public IReadOnlyList<ISource> Sources { get; }
    public bool PreserveFirstSourceRunIds { get; }
    public bool PreserveFirstSourceBookmarkRanges { get; }

    public DocumentParameters TargetDocumentParameters { get; set; }

    public void AddTargetDocumentMetaInformation( string name, string value )
    {
      Contract.RequiresNotEmptyOrWhiteSpace( name, "name" );
      // The parameters are replaced by a copy that carries the extra pair. Only the name is
      // checked; the value may be anything.
      TargetDocumentParameters = TargetDocumentParameters.CopyWithAdditionalMetaInformation( name, value );
    }

    public ConcatenatingSource( params ISource[] sources )
      : this( sources as IReadOnlyList<ISource> )
    {
    }

    public ConcatenatingSource( IReadOnlyList<ISource> sources )
      : this( sources, false, false )
    {
    }

    public ConcatenatingSource( IReadOnlyList<ISource> sources, bool preserveFirstSourceRunIds, bool preserveFirstSourceBookmarkRanges )
    {
      Contract.RequiresNotNull( sources, "sources" );
      Contract.CollectionMayNotContainNulls( sources, "sources" );
      // At least one source is required.
      Contract.CollectionMustContainValues( sources, "sources" );

      Sources = sources;
      PreserveFirstSourceRunIds = preserveFirstSourceRunIds;
      PreserveFirstSourceBookmarkRanges = preserveFirstSourceBookmarkRanges;
    }

    public void Emit( DocumentBuilder builder )
    {
      Contract.RequiresNotNull( builder, "builder" );

      builder.StartDocument( TargetDocumentParameters );

      for ( var i = 0; i < Sources.Count; i++ )
      {
        // Only the first source (i == 0) may keep its run ids and bookmark ranges, and only if the
        // constructor flag allows it.
        var needPreserveRunIds = i == 0;
        var needPreserveBoomarkRanges = i == 0;
        var destination = new Destination( builder, needPreserveRunIds && PreserveFirstSourceRunIds,
                  needPreserveBoomarkRanges && PreserveFirstSourceBookmarkRanges );
        try
        {
          var documentBuilder = new DocumentBuilder( destination, "Untitled" );
          Sources[i].Emit( documentBuilder );
        }
        finally
        {
          // This is in finally so that, even when a source throws, any bookmark calls reaching
          // this destination afterwards are ignored.
          destination.IsDone = true;
        }
      }

      builder.EndDocument();
    }

    private class Destination : ForwardingDestination
    {
      private readonly bool EmitBookmarkRanges;

      public Destination( DocumentBuilder builder, bool emitRunIds, bool emitBookmarkRanges ) : base( builder, emitRunIds )
      {
        EmitBookmarkRanges = emitBookmarkRanges;
      }

      protected override TService GetUpstreamContextService<TService>()
      {
        // When run ids are not forwarded, the highest-used-run-id service is hidden from the inner
        // builder.
        if ( !EmitRunIds && typeof( TService ) == typeof( DocumentBuilder.IHighestUsedRunId ) )
          return default(TService);
        return base.GetUpstreamContextService<TService>();
      }

      /// <summary>
      /// These overrides are empty so each inner document's boundaries vanish and only the outer
      /// StartDocument and EndDocument reach the builder.
      /// </summary>
      public override void StartDocument( IDocument document ) { }

      public override void EndDocument( IDocument document ) { }

      public override void StartBookmarkRange( IBookmarkRangeStart bookmarkRange )
      {
        if ( IsDone ) return;
        if ( EmitBookmarkRanges )
          Builder.StartBookmarkRange( bookmarkRange.BookmarkId );
      }

      public override void EndBookmarkRange( IBookmarkRangeEnd bookmarkRange )
      {
        if ( IsDone ) return;
        if ( EmitBookmarkRanges )
          Builder.EndBookmarkRange( bookmarkRange.BookmarkId );
      }

      /// <summary>
      /// A collapsed range is written as a start immediately followed by an end with the same id.
      /// </summary>
      public override void CollapsedBookmarkRange( ICollapsedBookmarkRange bookmarkRange )
      {
        if ( IsDone ) return;
        if ( EmitBookmarkRanges )
        {
          Builder.StartBookmarkRange( bookmarkRange.BookmarkId );
          Builder.EndBookmarkRange( bookmarkRange.BookmarkId );
        }
      }
    }
  }
}
