/*
 * Dispatches search and note calls of the NoteStore service over Thrift. Each handler reads its
 * argument struct from iprot, awaits the matching method on _iAsync with the same cancellation
 * token, and writes a reply to oprot under the incoming seqid. ZENTEREX user and system
 * exceptions, plus not-found ones everywhere except createSearch, are stored in the result and
 * sent as a normal Reply. A TTransportException is rethrown, and any other exception is logged and
 * replaced by an InternalError Exception message. The order of steps is fixed: read args, end
 * input, call, write reply, end output, flush.
 */
#nullable enable
#pragma warning disable IDE0079  // remove unnecessary pragmas
#pragma warning disable IDE1006  // parts of the code use IDL spelling
// Except for indentation, do NOT modify this file !!!

using System;
using System.Collections.Concurrent;
using System.Buffers;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Protocol.Entities;
using Thrift.Protocol.Utilities;
using Thrift.Transport;
using Thrift.Processor;

namespace Evernote.ZENTEREX.NoteStore
{
  public partial class NoteStore
  {
	public partial class AsyncProcessor : Thrift.Processor.ITAsyncProcessor
	{
    /// <summary>
    /// Handles one createSearch call: reads the arguments, calls the handler and writes exactly one
    /// reply or exception message under the caller's seqid. Unlike the other handlers here, an
    /// ZENTEREXNotFoundException is not declared, so it reaches the general catch and becomes an
    /// internal error.
    /// </summary>
    public async Task createSearch_ProcessAsync( int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
    {
      // A new args struct is built per call so no values carry over from an earlier request on the
      // same processor.
      var args = new InternalStructs.createSearch_args();
      // The read sits outside every try, so a malformed or cut-off request throws to the caller of
      // this method and no message at all is written for this seqid.
      await args.ReadAsync(iprot, cancellationToken);
      // Ends the incoming message before the handler runs, leaving iprot positioned at whatever
      // follows.
      await iprot.ReadMessageEndAsync(cancellationToken);
      // The result struct has a Success slot and one slot per declared exception; at most one of
      // them is assigned below, and the rest are left unassigned.
      var result = new InternalStructs.createSearch_result();
      try
      {
        // The inner try keeps declared service errors, which go back inside the result, apart from
        // everything else, which falls through to the outer catch.
        try
        {
          // Success is assigned only when the handler completes. A cancelled token usually
          // surfaces as OperationCanceledException, which none of the inner clauses catch, so it
          // ends in the internal-error branch.
          result.Success = await _iAsync.createSearch( args.AuthenticationToken, args.Search, cancellationToken);
        }
        catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
        {
          // A user exception still yields an ordinary Reply message; the client learns of the
          // error only by reading this field of the result.
          result.UserException = userex;
        }
        catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException sysex)
        {
          // System exceptions are returned the same way, typed and inside the result, not as a
          // TApplicationException.
          result.SystemException = sysex;
        }
        // The reply reuses the request's seqid so the client can pair answer and call; the name
        // string here and in the Exception branch must both be changed if the method is renamed.
        await oprot.WriteMessageBeginAsync(new TMessage("createSearch", TMessageType.Reply, seqid), cancellationToken);
        // Writes whichever single field was set: Success on a normal return, or the one captured
        // exception.
        await result.WriteAsync(oprot, cancellationToken);
      }
      catch (TTransportException)
      {
        // A transport failure is rethrown untouched: nothing could reach the client anyway, and
        // the message end and flush at the bottom are skipped as well.
        throw;
      }
      catch (Exception ex)
      {
        // Reached for any exception not caught above, including failures while writing the reply
        // itself.
        Exception x = ex;
        // The type name and the exception's own message appear only in this local text; the client
        // receives the fixed text built below instead.
        var errorMessage = "Error occurred in " + GetType().FullName + ": " + x.Message;
        if (_logger != null)
        {
          // The template fills its two placeholders in order, with the exception object first and
          // the composed text second.
          _logger.LogError( "{Exception}, {Message}", x, errorMessage );
        }
        else
        {
          // Without a logger only the composed text goes to standard error; the exception object
          // itself is not written there.
          Console.Error.WriteLine(errorMessage);
        }

        // The generic InternalError text keeps server detail out of the response; on the client
        // the call fails with a TApplicationException rather than a typed ZENTEREX error.
        var tex = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
        // Same seqid as a normal reply, but the Exception message type tells the client to read a
        // TApplicationException instead of the result struct.
        await oprot.WriteMessageBeginAsync(new TMessage("createSearch", TMessageType.Exception, seqid), cancellationToken);
        await tex.WriteAsync(oprot, cancellationToken);
      }
      // Runs after either branch and closes whichever message was begun above.
      await oprot.WriteMessageEndAsync(cancellationToken);
      // Flushing hands the finished message to the transport; until then the reply may stay in a
      // buffer and the client keeps waiting.
      await oprot.Transport.FlushAsync(cancellationToken);
    }


    /// <summary>
    /// Handles updateSearch. It follows the same read, call, reply sequence as createSearch, and
    /// also declares ZENTEREXNotFoundException.
    /// </summary>
    public async Task updateSearch_ProcessAsync( int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
    {
      // Fresh per call, like the args struct in each of the other handlers here.
      var args = new InternalStructs.updateSearch_args();
      await args.ReadAsync(iprot, cancellationToken);
      await iprot.ReadMessageEndAsync(cancellationToken);
      // updateSearch_result has a NotFoundException slot, so it has three possible error fields
      // besides Success.
      var result = new InternalStructs.updateSearch_result();
      try
      {
        try
        {
          // The Search from the request is forwarded as read; whatever the handler returns is sent
          // back as Success.
          result.Success = await _iAsync.updateSearch( args.AuthenticationToken, args.Search, cancellationToken);
        }
        catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
        {
          result.UserException = userex;
        }
        catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException sysex)
        {
          result.SystemException = sysex;
        }
        catch (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException notfoundex)
        {
          // Here a missing search is a declared, typed error, whereas in createSearch the same
          // exception type becomes an internal error.
          result.NotFoundException = notfoundex;
        }
        // Only the method name string differs from the createSearch reply; seqid handling and
        // message type are the same.
        await oprot.WriteMessageBeginAsync(new TMessage("updateSearch", TMessageType.Reply, seqid), cancellationToken);
        await result.WriteAsync(oprot, cancellationToken);
      }
      catch (TTransportException)
      {
        // A TTransportException leaves oprot without a message end or flush for this call.
        throw;
      }
      catch (Exception ex)
      {
        Exception x = ex;
        var errorMessage = "Error occurred in " + GetType().FullName + ": " + x.Message;
        if (_logger != null)
        {
          _logger.LogError( "{Exception}, {Message}", x, errorMessage );
        }
        else
        {
          Console.Error.WriteLine(errorMessage);
        }

        // The client cannot tell which exception type caused this; only the log written above
        // records it.
        var tex = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
        await oprot.WriteMessageBeginAsync(new TMessage("updateSearch", TMessageType.Exception, seqid), cancellationToken);
        await tex.WriteAsync(oprot, cancellationToken);
      }
      await oprot.WriteMessageEndAsync(cancellationToken);
      await oprot.Transport.FlushAsync(cancellationToken);
    }


    /// <summary>
    /// Handles expungeSearch by search Guid. ZENTEREXNotFoundException is declared, so an unknown Guid
    /// comes back as a typed error rather than an internal one.
    /// </summary>
    public async Task expungeSearch_ProcessAsync( int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
    {
      // Only the token and a Guid are read for this call.
      var args = new InternalStructs.expungeSearch_args();
      await args.ReadAsync(iprot, cancellationToken);
      await iprot.ReadMessageEndAsync(cancellationToken);
      var result = new InternalStructs.expungeSearch_result();
      try
      {
        try
        {
          // Nothing here checks the Guid before forwarding; a null or unknown value is left for
          // the handler to reject.
          result.Success = await _iAsync.expungeSearch( args.AuthenticationToken, args.Guid, cancellationToken);
        }
        catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
        {
          result.UserException = userex;
        }
        catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException sysex)
        {
          result.SystemException = sysex;
        }
        catch (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException notfoundex)
        {
          // Catch clauses are tried in order, so a thrown exception lands in the first listed type
          // it matches.
          result.NotFoundException = notfoundex;
        }
        // Written only after the inner try has settled on exactly one outcome.
        await oprot.WriteMessageBeginAsync(new TMessage("expungeSearch", TMessageType.Reply, seqid), cancellationToken);
        await result.WriteAsync(oprot, cancellationToken);
      }
      catch (TTransportException)
      {
        throw;
      }
      catch (Exception ex)
      {
        Exception x = ex;
        var errorMessage = "Error occurred in " + GetType().FullName + ": " + x.Message;
        if (_logger != null)
        {
          _logger.LogError( "{Exception}, {Message}", x, errorMessage );
        }
        else
        {
          Console.Error.WriteLine(errorMessage);
        }

        // Same generic InternalError reply as in the other handlers, whatever exception caused it.
        var tex = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
        await oprot.WriteMessageBeginAsync(new TMessage("expungeSearch", TMessageType.Exception, seqid), cancellationToken);
        await tex.WriteAsync(oprot, cancellationToken);
      }
      await oprot.WriteMessageEndAsync(cancellationToken);
      await oprot.Transport.FlushAsync(cancellationToken);
    }


    /// <summary>
    /// Handles findNoteOffset for the note Guid within the results of Filter. The three declared
    /// ZENTEREX exceptions are returned in the result, not raised.
    /// </summary>
    public async Task findNoteOffset_ProcessAsync( int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
    {
      // The args struct carries a Filter and a Guid for this call.
      var args = new InternalStructs.findNoteOffset_args();
      await args.ReadAsync(iprot, cancellationToken);
      await iprot.ReadMessageEndAsync(cancellationToken);
      var result = new InternalStructs.findNoteOffset_result();
      try
      {
        try
        {
          // Filter and Guid are forwarded unchecked; if the handler finds no such note in the
          // filtered results and throws ZENTEREXNotFoundException, the client receives it typed
          // below.
          result.Success = await _iAsync.findNoteOffset( args.AuthenticationToken, args.Filter, args.Guid, cancellationToken);
        }
        catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
        {
          result.UserException = userex;
        }
        catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException sysex)
        {
          result.SystemException = sysex;
        }
        catch (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException notfoundex)
        {
          // This field is set only when the handler throws a not-found error; Success then keeps
          // its default.
          result.NotFoundException = notfoundex;
        }
        // Reply name and seqid come from this method and the caller, not from the args struct.
        await oprot.WriteMessageBeginAsync(new TMessage("findNoteOffset", TMessageType.Reply, seqid), cancellationToken);
        await result.WriteAsync(oprot, cancellationToken);
      }
      catch (TTransportException)
      {
        throw;
      }
      catch (Exception ex)
      {
        Exception x = ex;
        var errorMessage = "Error occurred in " + GetType().FullName + ": " + x.Message;
        if (_logger != null)
        {
          _logger.LogError( "{Exception}, {Message}", x, errorMessage );
        }
        else
        {
          Console.Error.WriteLine(errorMessage);
        }

        var tex = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
        await oprot.WriteMessageBeginAsync(new TMessage("findNoteOffset", TMessageType.Exception, seqid), cancellationToken);
        await tex.WriteAsync(oprot, cancellationToken);
      }
      await oprot.WriteMessageEndAsync(cancellationToken);
      await oprot.Transport.FlushAsync(cancellationToken);
    }


    /// <summary>
    /// Handles findNotesMetadata, forwarding Filter, Offset, MaxNotes and ResultSpec as read, with
    /// the same typed-error handling as the other handlers here.
    /// </summary>
    public async Task findNotesMetadata_ProcessAsync( int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
    {
      var args = new InternalStructs.findNotesMetadata_args();
      await args.ReadAsync(iprot, cancellationToken);
      await iprot.ReadMessageEndAsync(cancellationToken);
      var result = new InternalStructs.findNotesMetadata_result();
      try
      {
        try
        {
          // Offset and MaxNotes reach the handler without any range check here; if the handler
          // rejects them with a ZENTEREXUserException, the client gets that typed error rather
          // than an internal one.
          result.Success = await _iAsync.findNotesMetadata( args.AuthenticationToken, args.Filter, args.Offset, args.MaxNotes, args.ResultSpec, cancellationToken);
        }
        catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
        {
          result.UserException = userex;
        }
        catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException sysex)
        {
          result.SystemException = sysex;
        }
        catch (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException notfoundex)
        {
          result.NotFoundException = notfoundex;
        }
        // Large results are written through the same single WriteAsync call; a failure partway
        // through goes to the outer catch like any other error.
        await oprot.WriteMessageBeginAsync(new TMessage("findNotesMetadata", TMessageType.Reply, seqid), cancellationToken);
        await result.WriteAsync(oprot, cancellationToken);
      }
      catch (TTransportException)
      {
        // Rethrowing keeps a dead connection from being answered with an Exception message it
        // could not deliver.
        throw;
      }
      catch (Exception ex)
      {
        Exception x = ex;
        var errorMessage = "Error occurred in " + GetType().FullName + ": " + x.Message;
        if (_logger != null)
        {
          _logger.LogError( "{Exception}, {Message}", x, errorMessage );
        }
        else
        {
          Console.Error.WriteLine(errorMessage);
        }

        var tex = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
        await oprot.WriteMessageBeginAsync(new TMessage("findNotesMetadata", TMessageType.Exception, seqid), cancellationToken);
        await tex.WriteAsync(oprot, cancellationToken);
      }
      await oprot.WriteMessageEndAsync(cancellationToken);
      await oprot.Transport.FlushAsync(cancellationToken);
    }


    /// <summary>
    /// Handles findNoteCounts, passing the Filter and the WithTrash value from the request straight
    /// to the handler.
    /// </summary>
    public async Task findNoteCounts_ProcessAsync( int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
    {
      var args = new InternalStructs.findNoteCounts_args();
      await args.ReadAsync(iprot, cancellationToken);
      await iprot.ReadMessageEndAsync(cancellationToken);
      var result = new InternalStructs.findNoteCounts_result();
      try
      {
        try
        {
          // WithTrash is forwarded exactly as read, so whatever default the args struct gives an
          // absent field is what the handler sees.
          result.Success = await _iAsync.findNoteCounts( args.AuthenticationToken, args.Filter, args.WithTrash, cancellationToken);
        }
        catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
        {
          result.UserException = userex;
        }
        catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException sysex)
        {
          result.SystemException = sysex;
        }
        catch (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException notfoundex)
        {
          result.NotFoundException = notfoundex;
        }
        // The reply is sent under the same seqid the request arrived with.
        await oprot.WriteMessageBeginAsync(new TMessage("findNoteCounts", TMessageType.Reply, seqid), cancellationToken);
        await result.WriteAsync(oprot, cancellationToken);
      }
      catch (TTransportException)
      {
        throw;
      }
      catch (Exception ex)
      {
        Exception x = ex;
        var errorMessage = "Error occurred in " + GetType().FullName + ": " + x.Message;
        if (_logger != null)
        {
          _logger.LogError( "{Exception}, {Message}", x, errorMessage );
        }
        else
        {
          Console.Error.WriteLine(errorMessage);
        }

        var tex = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
        await oprot.WriteMessageBeginAsync(new TMessage("findNoteCounts", TMessageType.Exception, seqid), cancellationToken);
        await tex.WriteAsync(oprot, cancellationToken);
      }
      await oprot.WriteMessageEndAsync(cancellationToken);
      await oprot.Transport.FlushAsync(cancellationToken);
    }


    /// <summary>
    /// Handles getNoteWithResultSpec: a note Guid plus a ResultSpec that is handed to the handler
    /// unchanged.
    /// </summary>
    public async Task getNoteWithResultSpec_ProcessAsync( int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
    {
      var args = new InternalStructs.getNoteWithResultSpec_args();
      await args.ReadAsync(iprot, cancellationToken);
      await iprot.ReadMessageEndAsync(cancellationToken);
      var result = new InternalStructs.getNoteWithResultSpec_result();
      try
      {
        try
        {
          // A null ResultSpec is passed through as is; this method adds no defaulting.
          result.Success = await _iAsync.getNoteWithResultSpec( args.AuthenticationToken, args.Guid, args.ResultSpec, cancellationToken);
        }
        catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
        {
          result.UserException = userex;
        }
        catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException sysex)
        {
          result.SystemException = sysex;
        }
        catch (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException notfoundex)
        {
          result.NotFoundException = notfoundex;
        }
        // Reply framing matches the other handlers; only the method name string differs.
        await oprot.WriteMessageBeginAsync(new TMessage("getNoteWithResultSpec", TMessageType.Reply, seqid), cancellationToken);
        await result.WriteAsync(oprot, cancellationToken);
      }
      catch (TTransportException)
      {
        throw;
      }
      catch (Exception ex)
      {
        Exception x = ex;
        var errorMessage = "Error occurred in " + GetType().FullName + ": " + x.Message;
        if (_logger != null)
        {
          _logger.LogError( "{Exception}, {Message}", x, errorMessage );
        }
        else
        {
          Console.Error.WriteLine(errorMessage);
        }

        var tex = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
        await oprot.WriteMessageBeginAsync(new TMessage("getNoteWithResultSpec", TMessageType.Exception, seqid), cancellationToken);
        await tex.WriteAsync(oprot, cancellationToken);
      }
      await oprot.WriteMessageEndAsync(cancellationToken);
      await oprot.Transport.FlushAsync(cancellationToken);
    }


    /// <summary>
    /// Handles getNote, forwarding the Guid and four With values in the order WithContent,
    /// WithResourcesData, WithResourcesRecognition, WithResourcesAlternateData.
    /// </summary>
    public async Task getNote_ProcessAsync( int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
    {
      var args = new InternalStructs.getNote_args();
      await args.ReadAsync(iprot, cancellationToken);
      await iprot.ReadMessageEndAsync(cancellationToken);
      var result = new InternalStructs.getNote_result();
      try
      {
        try
        {
          // Arguments are positional: if the four With values share a type, reordering them would
          // still compile but change which parts of the note are requested.
          result.Success = await _iAsync.getNote( args.AuthenticationToken, args.Guid, args.WithContent, args.WithResourcesData, args.WithResourcesRecognition, args.WithResourcesAlternateData, cancellationToken);
        }
        catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
        {
          result.UserException = userex;
        }
        catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException sysex)
        {
          result.SystemException = sysex;
        }
        catch (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException notfoundex)
        {
          // A missing note arrives here as a typed not-found result instead of an internal error.
          result.NotFoundException = notfoundex;
        }
        // Written after the inner try whether the handler returned or threw a declared exception.
        await oprot.WriteMessageBeginAsync(new TMessage("getNote", TMessageType.Reply, seqid), cancellationToken);
        await result.WriteAsync(oprot, cancellationToken);
      }
      catch (TTransportException)
      {
        throw;
      }
      catch (Exception ex)
      {
        Exception x = ex;
        var errorMessage = "Error occurred in " + GetType().FullName + ": " + x.Message;
        if (_logger != null)
        {
          _logger.LogError( "{Exception}, {Message}", x, errorMessage );
        }
        else
        {
          Console.Error.WriteLine(errorMessage);
        }

        var tex = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
        await oprot.WriteMessageBeginAsync(new TMessage("getNote", TMessageType.Exception, seqid), cancellationToken);
        await tex.WriteAsync(oprot, cancellationToken);
      }
      await oprot.WriteMessageEndAsync(cancellationToken);
      await oprot.Transport.FlushAsync(cancellationToken);
    }


    /// <summary>
    /// Handles getNoteApplicationData for one note Guid. An unknown Guid is expected to arrive as
    /// ZENTEREXNotFoundException and is returned typed.
    /// </summary>
    public async Task getNoteApplicationData_ProcessAsync( int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
    {
      // Only the token and the note Guid are read for this call.
      var args = new InternalStructs.getNoteApplicationData_args();
      await args.ReadAsync(iprot, cancellationToken);
      await iprot.ReadMessageEndAsync(cancellationToken);
      var result = new InternalStructs.getNoteApplicationData_result();
      try
      {
        try
        {
          // The handler's return value goes back as Success; this method does not inspect or
          // change it.
          result.Success = await _iAsync.getNoteApplicationData( args.AuthenticationToken, args.Guid, cancellationToken);
        }
        catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
        {
          result.UserException = userex;
        }
        catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException sysex)
        {
          result.SystemException = sysex;
        }
        catch (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException notfoundex)
        {
          result.NotFoundException = notfoundex;
        }
        // A typed not-found error and a normal answer both leave as a Reply message.
        await oprot.WriteMessageBeginAsync(new TMessage("getNoteApplicationData", TMessageType.Reply, seqid), cancellationToken);
        await result.WriteAsync(oprot, cancellationToken);
      }
      catch (TTransportException)
      {
        throw;
      }
      catch (Exception ex)
      {
        Exception x = ex;
        var errorMessage = "Error occurred in " + GetType().FullName + ": " + x.Message;
        if (_logger != null)
        {
          _logger.LogError( "{Exception}, {Message}", x, errorMessage );
        }
        else
        {
          Console.Error.WriteLine(errorMessage);
        }

        var tex = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
        await oprot.WriteMessageBeginAsync(new TMessage("getNoteApplicationData", TMessageType.Exception, seqid), cancellationToken);
        await tex.WriteAsync(oprot, cancellationToken);
      }
      await oprot.WriteMessageEndAsync(cancellationToken);
      await oprot.Transport.FlushAsync(cancellationToken);
    }


    /// <summary>
    /// Handles getNoteApplicationDataEntry: reads a note Guid and a Key, asks the handler for that
    /// single entry, and returns the value or a typed error.
    /// </summary>
    public async Task getNoteApplicationDataEntry_ProcessAsync( int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
    {
      var args = new InternalStructs.getNoteApplicationDataEntry_args();
      await args.ReadAsync(iprot, cancellationToken);
      await iprot.ReadMessageEndAsync(cancellationToken);
      var result = new InternalStructs.getNoteApplicationDataEntry_result();
      try
      {
        try
        {
          // Key is forwarded without checks; an empty or null key is the handler's to reject.
          result.Success = await _iAsync.getNoteApplicationDataEntry( args.AuthenticationToken, args.Guid, args.Key, cancellationToken);
        }
        catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
        {
          result.UserException = userex;
        }
        catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException sysex)
        {
          result.SystemException = sysex;
        }
        catch (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException notfoundex)
        {
          // A missing entry, if the handler reports it this way, goes back as a typed not-found
          // error rather than an internal one.
          result.NotFoundException = notfoundex;
        }
        await oprot.WriteMessageBeginAsync(new TMessage("getNoteApplicationDataEntry", TMessageType.Reply, seqid), cancellationToken);
        await result.WriteAsync(oprot, cancellationToken);
      }
      catch (TTransportException)
      {
        throw;
      }
      catch (Exception ex)
      {
        Exception x = ex;
        var errorMessage = "Error occurred in " + GetType().FullName + ": " + x.Message;
        if (_logger != null)
        {
          _logger.LogError( "{Exception}, {Message}", x, errorMessage );
        }
        else
        {
          Console.Error.WriteLine(errorMessage);
        }

        var tex = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
        await oprot.WriteMessageBeginAsync(new TMessage("getNoteApplicationDataEntry", TMessageType.Exception, seqid), cancellationToken);
        await tex.WriteAsync(oprot, cancellationToken);
      }
      await oprot.WriteMessageEndAsync(cancellationToken);
      await oprot.Transport.FlushAsync(cancellationToken);
    }


    /// <summary>
    /// Handles setNoteApplicationDataEntry, passing Guid, Key and Value to the handler in that
    /// order.
    /// </summary>
    public async Task setNoteApplicationDataEntry_ProcessAsync( int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
    {
      var args = new InternalStructs.setNoteApplicationDataEntry_args();
      await args.ReadAsync(iprot, cancellationToken);
      await iprot.ReadMessageEndAsync(cancellationToken);
      var result = new InternalStructs.setNoteApplicationDataEntry_result();
      try
      {
        try
        {
          // Key and Value are handed over exactly as read; any limits on their length or content
          // are enforced in the handler, not in this method.
          result.Success = await _iAsync.setNoteApplicationDataEntry( args.AuthenticationToken, args.Guid, args.Key, args.Value, cancellationToken);
        }
        catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
        {
          result.UserException = userex;
        }
        catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException sysex)
        {
          result.SystemException = sysex;
        }
        catch (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException notfoundex)
        {
          result.NotFoundException = notfoundex;
        }
        // The reply carries the handler's Success value, or one captured exception if the handler
        // threw a declared ZENTEREX type.
        await oprot.WriteMessageBeginAsync(new TMessage("setNoteApplicationDataEntry", TMessageType.Reply, seqid), cancellationToken);
        await result.WriteAsync(oprot, cancellationToken);
      }
      catch (TTransportException)
      {
        throw;
      }
      catch (Exception ex)
      {
        Exception x = ex;
        var errorMessage = "Error occurred in " + GetType().FullName + ": " + x.Message;
        if (_logger != null)
        {
          _logger.LogError( "{Exception}, {Message}", x, errorMessage );
        }
        else
        {
          Console.Error.WriteLine(errorMessage);
        }

        var tex = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
        await oprot.WriteMessageBeginAsync(new TMessage("setNoteApplicationDataEntry", TMessageType.Exception, seqid), cancellationToken);
        await tex.WriteAsync(oprot, cancellationToken);
      }
      await oprot.WriteMessageEndAsync(cancellationToken);
      await oprot.Transport.FlushAsync(cancellationToken);
    }


    /// <summary>
    /// Handles unsetNoteApplicationDataEntry, removing one Key from a note through the handler and
    /// replying as the set and get handlers do.
    /// </summary>
    public async Task unsetNoteApplicationDataEntry_ProcessAsync( int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
    {
      var args = new InternalStructs.unsetNoteApplicationDataEntry_args();
      await args.ReadAsync(iprot, cancellationToken);
      await iprot.ReadMessageEndAsync(cancellationToken);
      var result = new InternalStructs.unsetNoteApplicationDataEntry_result();
      try
      {
        try
        {
          // Only the Guid and Key are needed; unlike the set handler, no Value is read from the
          // request.
          result.Success = await _iAsync.unsetNoteApplicationDataEntry( args.AuthenticationToken, args.Guid, args.Key, cancellationToken);
        }
        catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
        {
          result.UserException = userex;
        }
        catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException sysex)
        {
          result.SystemException = sysex;
        }
        catch (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException notfoundex)
        {
          result.NotFoundException = notfoundex;
        }
        // The reply name must match the request's method name, so a copied handler needs both
        // strings here and in the Exception branch updated.
        await oprot.WriteMessageBeginAsync(new TMessage("unsetNoteApplicationDataEntry", TMessageType.Reply, seqid), cancellationToken);
        await result.WriteAsync(oprot, cancellationToken);
      }
      catch (TTransportException)
      {
        throw;
      }
      catch (Exception ex)
      {
        Exception x = ex;
        var errorMessage = "Error occurred in " + GetType().FullName + ": " + x.Message;
        if (_logger != null)
        {
          _logger.LogError( "{Exception}, {Message}", x, errorMessage );
        }
        else
        {
          Console.Error.WriteLine(errorMessage);
        }

        var tex = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
        await oprot.WriteMessageBeginAsync(new TMessage("unsetNoteApplicationDataEntry", TMessageType.Exception, seqid), cancellationToken);
        await tex.WriteAsync(oprot, cancellationToken);
      }
      // Closes the reply begun in either branch; a TTransportException above leaves this line and
      // the flush unreached.
      await oprot.WriteMessageEndAsync(cancellationToken);
      await oprot.Transport.FlushAsync(cancellationToken);
    }
	}
  }
}
