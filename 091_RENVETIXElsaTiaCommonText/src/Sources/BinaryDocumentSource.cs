/*
 * Replays a document stored in a binary stream into a DocumentBuilder. It can do this in one call
 * through Emit, or one step at a time through the ISourceContent that GetContent returns. Both
 * paths open the document with the reader's version id and meta information, pass each instruction
 * from the reader to the builder in reader order, and then close the document. Each instruction's
 * Emit takes the running text offset and returns the next one. The source also registers itself as
 * the builder's upstream context, and the only service it answers is the highest run id the reader
 * has used.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.CompilerServices;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common.Text.Generation;

namespace RENVETIX.ElsaTia.Common.Text.Sources
{
  [ SuppressMessage( "ReSharper", "RedundantEmptyDefaultSwitchBranch" ), SuppressMessage( "ReSharper", "RedundantEmptyObjectOrCollectionInitializer" ),
   SuppressMessage( "ReSharper", "FinalNewLine" ), SuppressMessage( "ReSharper", "UseImplicitlyTypedVariableEvident" ),
   SuppressMessage( "ReSharper", "ArgumentsStyleOther" ), SuppressMessage( "ReSharper", "ArgumentsStyleNamedExpression" ),
   SuppressMessage( "ReSharper", "ArgumentsStyleLiteral" ), SuppressMessage( "ReSharper", "RedundantNameQualifier" ) ]
  public class BinaryDocumentSource : ISource, IPushSource, IUpstreamContext, DocumentBuilder.IHighestUsedRunId, IUpstreamService
  {
    public static BinaryDocumentSource FromStream( Stream stream, IImageLoader imageLoader )
    {
      Contract.RequiresNotNull( stream, "stream" );

      Internal.BinaryDocumentFormat.BinaryDocumentReader reader = Internal.BinaryDocumentFormat.BinaryHelperV1.GetReader( stream );
      // If the helper gives no reader for the stream, this returns null instead of throwing, so
      // callers must check the result.
      if ( reader == null )
      {
        return null;
      }
      return new BinaryDocumentSource( reader, imageLoader );
    }

    public IImageLoader ImageLoader { get; }
    public Document Document => Reader.Document;


    // Private ctor

    private BinaryDocumentSource( Internal.BinaryDocumentFormat.IBinaryDocumentReader reader, IImageLoader imageLoader )
    {
      Reader = reader;
      ImageLoader = imageLoader;
    }

    // Public implementation of ISource (Push)

    public void Emit( DocumentBuilder builder )
    {
      Contract.RequiresNotNull( builder, "builder" );
      // This is set before StartDocument so the builder can already query this source's services
      // when the document opens.
      builder.SetUpstreamContext( this );
      builder.StartDocument( Document.VersionId, Document.MetaInformation );

      // The offset is threaded through the instructions. For example, if the first instruction
      // returns 12, the second is emitted at 12 and its return value feeds the third.
      var textOffset = 0;
      var emitArgs = new Internal.BinaryDocumentFormat.Instruction.EmitArguments( Reader, builder, ImageLoader );
      // No count box is passed here, unlike in SourceContent, because this path never reads the
      // count.
      foreach ( Internal.BinaryDocumentFormat.Instruction instruction in Reader.GetInstructions( null ) )
      {
        textOffset = instruction.Emit( emitArgs, textOffset );
      }

      builder.EndDocument();
    }

    // Public API

    public ISourceContent GetContent( DocumentBuilder builder )
    {
      Contract.RequiresNotNull( builder, "builder" );
      builder.SetUpstreamContext( this );
      return new SourceContent( this, builder );
    }

    // IUpstreamContext impl

    TService IUpstreamContext.GetService<TService>()
    {
      // Only IHighestUsedRunId is served. Any other service type gets default(TService), which is
      // null for reference types.
      if ( typeof( TService ) == typeof( DocumentBuilder.IHighestUsedRunId ) )
        return (TService)(object)this;
      return default(TService);
    }

    // DocumentBuilder.IHighestUsedRunId impl

    int? DocumentBuilder.IHighestUsedRunId.GetHighestId()
    {
      return Reader.GetHighestRunId();
    }

    private readonly Internal.BinaryDocumentFormat.IBinaryDocumentReader Reader;

    private class SourceContent : ISourceContent, IDisposable
    {
      public int InstructionCount { get; }

      public SourceContent( BinaryDocumentSource owner, DocumentBuilder documentBuilder )
      {
        Owner = owner;
        DocumentBuilder = documentBuilder;

        // The box collects the instruction count from GetInstructions. The count is copied out
        // only after the first MoveNext, so an enumeration that fills the box once it starts
        // running has done so by then.
        var instructionCount = new StrongBox<int>();
        Instructions = owner.Reader.GetInstructions( instructionCount ).GetEnumerator();
        EmitArgs = new Internal.BinaryDocumentFormat.Instruction.EmitArguments( owner.Reader, documentBuilder, owner.ImageLoader );
        TextOffset = 0;
        NextAction = NextActionEnum.StartDocument;
        HasMoreInstructions = Instructions.MoveNext();
        InstructionCount = instructionCount.Value;
      }

      // Implementation of ISourceContent
      public bool EmitNext()
      {
        // Each call does one step. The first call starts the document, each later call emits one
        // instruction, and the call after the last instruction ends the document and returns
        // false. With two instructions the calls return true, true, true, false, and then false on
        // every later call.
        switch ( NextAction )
        {
          case NextActionEnum.StartDocument:
            DocumentBuilder.StartDocument( Owner.Document.VersionId, Owner.Document.MetaInformation );
            NextAction = HasMoreInstructions ? NextActionEnum.EmitInstructions : NextActionEnum.EndDocument;

            return true;
          case NextActionEnum.EmitInstructions:

            // Current is valid here because this state is reached only while the last MoveNext
            // returned true.
            TextOffset = Instructions.Current.Emit( EmitArgs, TextOffset );
            HasMoreInstructions = Instructions.MoveNext();
            if ( !HasMoreInstructions ) NextAction = NextActionEnum.EndDocument;

            return true;
          case NextActionEnum.EndDocument:
            Dispose();
            return false;
          case NextActionEnum.Done:
          default:
            return false;
        }
      }

      public void Dispose()
      {
        // Disposing before the first EmitNext still starts the document, so the builder always
        // sees a matched start and end. Once the state is Done, a second Dispose returns early and
        // does nothing.
        if ( NextAction == NextActionEnum.StartDocument )
          DocumentBuilder.StartDocument( Owner.Document.VersionId, Owner.Document.MetaInformation );
        if ( NextAction == NextActionEnum.Done )
          return;
        DocumentBuilder.EndDocument();
        NextAction = NextActionEnum.Done;
      }

      // Private state
      private readonly BinaryDocumentSource Owner;
      private readonly DocumentBuilder DocumentBuilder;
      private readonly IEnumerator<Internal.BinaryDocumentFormat.Instruction> Instructions;
      private readonly Internal.BinaryDocumentFormat.Instruction.EmitArguments EmitArgs;
      private bool HasMoreInstructions;
      private int TextOffset;
      private NextActionEnum NextAction;

      private enum NextActionEnum
      {
        StartDocument,
        EmitInstructions,
        EndDocument,
        Done
      }
    }
  }
}
