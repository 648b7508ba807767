/*
 * Serves twelve note store calls on the server side of a Thrift connection: each handler decodes
 * one request's arguments from the input protocol, passes them to the service held in _iAsync, and
 * writes back a message that carries the caller's sequence id. The handlers share only _iAsync and
 * _logger and keep no state of their own, so each call covers one request and its answer. Within a
 * handler the order is fixed: read the arguments, end the input message, invoke the service, then
 * begin, write, end and flush the output message. Faults of the three declared kinds go back
 * inside the result struct. Transport failures escape to the caller, and any other failure becomes
 * an internal-error message.
 */
#pragma warning disable IDE1006 // Naming rule violation

using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Protocol.Entities;
using Thrift.Protocol.Utilities;
using Thrift.Transport;
using Thrift.Transport.Client;
using Thrift.Transport.Server;
using Thrift.Processor;


namespace Evernote.ZENTEREX.NoteStore
{
  public partial class NoteStore
  {
    public partial class AsyncProcessor : Thrift.Processor.ITAsyncProcessor
    {
      /// <summary>
      /// Handles one getNoteContent request; the seqid passed in is echoed in whichever message is
      /// written back, so the client can pair this answer with the request that caused it.
      /// </summary>
      public async Task getNoteContent_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
      {
        var args = new InternalStructs.getNoteContent_args();
        // Decoding happens before either try block, so a malformed or truncated request throws
        // straight to the caller and no reply of any kind is written for it.
        await args.ReadAsync(iprot, cancellationToken);
        // The input message is closed before the service runs, which leaves the input protocol
        // positioned after this request.
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.getNoteContent_result();
        try
        {
          try
          {
            // Success is set only when the service returns normally; if it throws, Success stays
            // unset and one of the exception fields below is filled instead.
            result.Success = await _iAsync.getNoteContent(args.AuthenticationToken, args.Guid, cancellationToken);
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
          {
            // Declared service faults are not failures of this handler: a user fault, for example,
            // produces a normal Reply whose result struct holds UserException and nothing in
            // Success.
            result.UserException = userex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException sysex)
          {
            result.SystemException = sysex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException nfex)
          {
            result.NotFoundException = nfex;
          }
          // This write sits inside the outer try, so an exception raised while serializing the
          // result is handled by the outer catches rather than by the three service-fault catches
          // above.
          await oprot.WriteMessageBeginAsync(new TMessage("getNoteContent", TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (TTransportException)
        {
          // Transport failures are rethrown without logging or writing anything, because the
          // connection itself failed; the message end and flush at the bottom are then skipped as
          // well.
          throw;
        }
        catch (Exception ex)
        {
          // GetType().FullName names this processor's type, not the exception's type, so the text
          // records where the failure happened while ex.Message records what it was.
          var errMessage =
            $"Error occurred in {GetType().FullName}: {ex.Message}";

          // With a logger the whole exception object reaches the structured log; without one only
          // the composed text goes to standard error, so the stack trace is not recorded in that
          // case.
          if (_logger != null)
            _logger.LogError("{Exception}, {Message}", ex, errMessage);
          else
            Console.Error.WriteLine(errMessage);

          // The client receives only this fixed InternalError text, and the original exception's
          // details stay on the server. Any exception that is neither a transport failure nor one
          // of the three declared faults ends up here, including a cancellation exception.
          var tex = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
          await oprot.WriteMessageBeginAsync(new TMessage("getNoteContent", TMessageType.Exception, seqid), cancellationToken);
          await tex.WriteAsync(oprot, cancellationToken);
        }
        // Both the Reply path and the Exception path reach this point, so the message begun on
        // either path is closed here.
        await oprot.WriteMessageEndAsync(cancellationToken);
        // Flushing pushes the buffered answer onto the wire; until it runs, a buffering transport
        // can hold the bytes back from the client.
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      /// <summary>
      /// Follows the getNoteContent pattern, but the request also carries NoteOnly and
      /// TokenizeForIndexing, which are forwarded to the service as decoded.
      /// </summary>
      public async Task getNoteSearchText_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
      {
        var args = new InternalStructs.getNoteSearchText_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.getNoteSearchText_result();
        try
        {
          try
          {
            // Arguments are passed by position in the order the service method declares them;
            // swapping two arguments of the same type would still compile and silently change the
            // call.
            result.Success = await _iAsync.getNoteSearchText(args.AuthenticationToken, args.Guid, args.NoteOnly, args.TokenizeForIndexing, cancellationToken);
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
          {
            result.UserException = userex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException sysex)
          {
            result.SystemException = sysex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException nfex)
          {
            // Catch clauses are tried from top to bottom, so an exception that matches more than
            // one of them is stored only in the field of the first match.
            result.NotFoundException = nfex;
          }
          // The method name goes into the reply header together with the seqid and must match the
          // name of the request being answered.
          await oprot.WriteMessageBeginAsync(new TMessage("getNoteSearchText", TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (TTransportException)
        {
          throw;
        }
        catch (Exception ex)
        {
          var errMessage =
            $"Error occurred in {GetType().FullName}: {ex.Message}";

          if (_logger != null)
            _logger.LogError("{Exception}, {Message}", ex, errMessage);
          else
            Console.Error.WriteLine(errMessage);

          var tex = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
          await oprot.WriteMessageBeginAsync(new TMessage("getNoteSearchText", TMessageType.Exception, seqid), cancellationToken);
          await tex.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      /// <summary>
      /// Serves getResourceSearchText, which takes the same token and Guid pair as getNoteContent
      /// and otherwise runs the same read, invoke and answer sequence.
      /// </summary>
      public async Task getResourceSearchText_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
      {
        var args = new InternalStructs.getResourceSearchText_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.getResourceSearchText_result();
        try
        {
          try
          {
            // No validation happens in this handler; whatever the args struct holds for each
            // field, including a field absent from the request, is forwarded to the service.
            result.Success = await _iAsync.getResourceSearchText(args.AuthenticationToken, args.Guid, cancellationToken);
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
          {
            result.UserException = userex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException sysex)
          {
            result.SystemException = sysex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException nfex)
          {
            result.NotFoundException = nfex;
          }
          await oprot.WriteMessageBeginAsync(new TMessage("getResourceSearchText", TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (TTransportException)
        {
          // A bare throw keeps the exception's original stack trace for whoever handles it further
          // up.
          throw;
        }
        catch (Exception ex)
        {
          var errMessage =
            $"Error occurred in {GetType().FullName}: {ex.Message}";

          if (_logger != null)
            _logger.LogError("{Exception}, {Message}", ex, errMessage);
          else
            Console.Error.WriteLine(errMessage);

          var tex = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
          // The Exception message reuses the request's seqid, so the failure is delivered to the
          // same pending call that a Reply would have answered.
          await oprot.WriteMessageBeginAsync(new TMessage("getResourceSearchText", TMessageType.Exception, seqid), cancellationToken);
          await tex.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      /// <summary>
      /// Handles getNoteTagNames with the token and Guid pair; reply building and error handling
      /// match the handlers above.
      /// </summary>
      public async Task getNoteTagNames_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
      {
        var args = new InternalStructs.getNoteTagNames_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        // The result struct exists before the call so that either outcome, a returned value or a
        // declared fault, has a place to be stored and then serialized as one struct.
        var result = new InternalStructs.getNoteTagNames_result();
        try
        {
          try
          {
            result.Success = await _iAsync.getNoteTagNames(args.AuthenticationToken, args.Guid, cancellationToken);
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
          {
            result.UserException = userex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException sysex)
          {
            result.SystemException = sysex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException nfex)
          {
            result.NotFoundException = nfex;
          }
          await oprot.WriteMessageBeginAsync(new TMessage("getNoteTagNames", TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (TTransportException)
        {
          throw;
        }
        catch (Exception ex)
        {
          var errMessage =
            $"Error occurred in {GetType().FullName}: {ex.Message}";

          // The message template fills its placeholders in order, so Exception receives ex and
          // Message receives errMessage.
          if (_logger != null)
            _logger.LogError("{Exception}, {Message}", ex, errMessage);
          else
            Console.Error.WriteLine(errMessage);

          var tex = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
          await oprot.WriteMessageBeginAsync(new TMessage("getNoteTagNames", TMessageType.Exception, seqid), cancellationToken);
          // The application exception is written as the body of the Exception message, in place of
          // a result struct.
          await tex.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      /// <summary>
      /// Handles createNote; instead of a Guid it forwards a whole Note struct decoded from the
      /// request, so a Note that fails to decode throws before the service is reached.
      /// </summary>
      public async Task createNote_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
      {
        var args = new InternalStructs.createNote_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.createNote_result();
        try
        {
          try
          {
            // Success receives the service's return value for the created note; when the service
            // throws, nothing from the call reaches Success.
            result.Success = await _iAsync.createNote(args.AuthenticationToken, args.Note, cancellationToken);
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
          {
            // Keeping this catch inside the inner try means a create the service refuses still
            // goes back as a normal Reply rather than as an InternalError.
            result.UserException = userex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException sysex)
          {
            result.SystemException = sysex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException nfex)
          {
            result.NotFoundException = nfex;
          }
          await oprot.WriteMessageBeginAsync(new TMessage("createNote", TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (TTransportException)
        {
          throw;
        }
        catch (Exception ex)
        {
          var errMessage =
            $"Error occurred in {GetType().FullName}: {ex.Message}";

          if (_logger != null)
            _logger.LogError("{Exception}, {Message}", ex, errMessage);
          else
            Console.Error.WriteLine(errMessage);

          // Same fallback as in the other handlers: the caller of createNote learns only that an
          // internal error occurred.
          var tex = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
          await oprot.WriteMessageBeginAsync(new TMessage("createNote", TMessageType.Exception, seqid), cancellationToken);
          await tex.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      /// <summary>
      /// Handles updateNote with the same token and Note arguments as createNote; only the service
      /// method and the message name differ.
      /// </summary>
      public async Task updateNote_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
      {
        var args = new InternalStructs.updateNote_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.updateNote_result();
        try
        {
          try
          {
            result.Success = await _iAsync.updateNote(args.AuthenticationToken, args.Note, cancellationToken);
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
          {
            result.UserException = userex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException sysex)
          {
            result.SystemException = sysex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException nfex)
          {
            result.NotFoundException = nfex;
          }
          await oprot.WriteMessageBeginAsync(new TMessage("updateNote", TMessageType.Reply, seqid), cancellationToken);
          // Begin, struct, end is the sequence a well-formed message needs; writing the struct
          // without the begin above would leave the client unable to parse the reply.
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (TTransportException)
        {
          throw;
        }
        catch (Exception ex)
        {
          var errMessage =
            $"Error occurred in {GetType().FullName}: {ex.Message}";

          // Logging comes before the error message is written, so the failure is recorded even if
          // writing that message then fails too.
          if (_logger != null)
            _logger.LogError("{Exception}, {Message}", ex, errMessage);
          else
            Console.Error.WriteLine(errMessage);

          var tex = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
          await oprot.WriteMessageBeginAsync(new TMessage("updateNote", TMessageType.Exception, seqid), cancellationToken);
          await tex.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      /// <summary>
      /// Handles deleteNote: a token and Guid go in, and the service's return value goes out in
      /// Success.
      /// </summary>
      public async Task deleteNote_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
      {
        var args = new InternalStructs.deleteNote_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.deleteNote_result();
        try
        {
          try
          {
            result.Success = await _iAsync.deleteNote(args.AuthenticationToken, args.Guid, cancellationToken);
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
          {
            result.UserException = userex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException sysex)
          {
            result.SystemException = sysex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException nfex)
          {
            // A NotFoundException thrown by the service is returned to the client as data inside
            // the Reply, not treated as a failure of this handler.
            result.NotFoundException = nfex;
          }
          await oprot.WriteMessageBeginAsync(new TMessage("deleteNote", TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (TTransportException)
        {
          throw;
        }
        catch (Exception ex)
        {
          var errMessage =
            $"Error occurred in {GetType().FullName}: {ex.Message}";

          if (_logger != null)
            _logger.LogError("{Exception}, {Message}", ex, errMessage);
          else
            Console.Error.WriteLine(errMessage);

          var tex = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
          await oprot.WriteMessageBeginAsync(new TMessage("deleteNote", TMessageType.Exception, seqid), cancellationToken);
          await tex.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        // The flush here completes the deleteNote exchange on both the Reply and the Exception
        // path.
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      /// <summary>
      /// Handles expungeNote with a token and Guid; the structure matches deleteNote, with its own
      /// args and result structs and its own message name.
      /// </summary>
      public async Task expungeNote_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
      {
        var args = new InternalStructs.expungeNote_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.expungeNote_result();
        try
        {
          try
          {
            // The awaited call lets the cancellation token reach the service, so a cancelled
            // request surfaces here as an exception and follows the catch path that matches its
            // type.
            result.Success = await _iAsync.expungeNote(args.AuthenticationToken, args.Guid, cancellationToken);
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
          {
            result.UserException = userex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException sysex)
          {
            result.SystemException = sysex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException nfex)
          {
            result.NotFoundException = nfex;
          }
          await oprot.WriteMessageBeginAsync(new TMessage("expungeNote", TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (TTransportException)
        {
          throw;
        }
        catch (Exception ex)
        {
          var errMessage =
            $"Error occurred in {GetType().FullName}: {ex.Message}";

          if (_logger != null)
            _logger.LogError("{Exception}, {Message}", ex, errMessage);
          else
            Console.Error.WriteLine(errMessage);

          var tex = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
          await oprot.WriteMessageBeginAsync(new TMessage("expungeNote", TMessageType.Exception, seqid), cancellationToken);
          // Writing the error message can itself throw; that exception is not caught in this
          // handler and propagates to the caller.
          await tex.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      /// <summary>
      /// Handles copyNote, which forwards two identifiers, the note to copy and the target
      /// notebook, along with the token.
      /// </summary>
      public async Task copyNote_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
      {
        var args = new InternalStructs.copyNote_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.copyNote_result();
        try
        {
          try
          {
            // NoteGuid and ToNotebookGuid are passed in that order; swapping them would still
            // compile but would name the wrong source and target.
            result.Success = await _iAsync.copyNote(args.AuthenticationToken, args.NoteGuid, args.ToNotebookGuid, cancellationToken);
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
          {
            result.UserException = userex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException sysex)
          {
            result.SystemException = sysex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException nfex)
          {
            result.NotFoundException = nfex;
          }
          await oprot.WriteMessageBeginAsync(new TMessage("copyNote", TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (TTransportException)
        {
          // As in the other handlers, a transport failure leaves the reply unwritten and the
          // connection's owner decides what happens next.
          throw;
        }
        catch (Exception ex)
        {
          var errMessage =
            $"Error occurred in {GetType().FullName}: {ex.Message}";

          if (_logger != null)
            _logger.LogError("{Exception}, {Message}", ex, errMessage);
          else
            Console.Error.WriteLine(errMessage);

          var tex = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
          await oprot.WriteMessageBeginAsync(new TMessage("copyNote", TMessageType.Exception, seqid), cancellationToken);
          await tex.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      /// <summary>
      /// Handles listNoteVersions with a token and NoteGuid; the service's result is stored in
      /// Success unchanged.
      /// </summary>
      public async Task listNoteVersions_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
      {
        var args = new InternalStructs.listNoteVersions_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.listNoteVersions_result();
        try
        {
          try
          {
            result.Success = await _iAsync.listNoteVersions(args.AuthenticationToken, args.NoteGuid, cancellationToken);
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
          {
            result.UserException = userex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException sysex)
          {
            result.SystemException = sysex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException nfex)
          {
            result.NotFoundException = nfex;
          }
          await oprot.WriteMessageBeginAsync(new TMessage("listNoteVersions", TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (TTransportException)
        {
          // Rethrown before the general catch below can take it, since the more specific clause is
          // listed first and is the one that matches.
          throw;
        }
        catch (Exception ex)
        {
          var errMessage =
            $"Error occurred in {GetType().FullName}: {ex.Message}";

          if (_logger != null)
            _logger.LogError("{Exception}, {Message}", ex, errMessage);
          else
            Console.Error.WriteLine(errMessage);

          var tex = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
          await oprot.WriteMessageBeginAsync(new TMessage("listNoteVersions", TMessageType.Exception, seqid), cancellationToken);
          await tex.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      /// <summary>
      /// Handles getNoteVersion, which forwards the note identifier, an UpdateSequenceNum and three
      /// flags controlling resource content, all taken from the request as decoded.
      /// </summary>
      public async Task getNoteVersion_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
      {
        var args = new InternalStructs.getNoteVersion_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.getNoteVersion_result();
        try
        {
          try
          {
            // Six request values plus the token reach the service in declaration order; this
            // handler does not check UpdateSequenceNum or the flags.
            result.Success = await _iAsync.getNoteVersion(args.AuthenticationToken, args.NoteGuid, args.UpdateSequenceNum, args.WithResourcesData, args.WithResourcesRecognition, args.WithResourcesAlternateData, cancellationToken);
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
          {
            result.UserException = userex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException sysex)
          {
            result.SystemException = sysex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException nfex)
          {
            result.NotFoundException = nfex;
          }
          await oprot.WriteMessageBeginAsync(new TMessage("getNoteVersion", TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (TTransportException)
        {
          throw;
        }
        catch (Exception ex)
        {
          var errMessage =
            $"Error occurred in {GetType().FullName}: {ex.Message}";

          if (_logger != null)
            _logger.LogError("{Exception}, {Message}", ex, errMessage);
          else
            Console.Error.WriteLine(errMessage);

          // The detail the client sees for any unexpected getNoteVersion failure is the fixed
          // text, whatever the underlying exception was.
          var tex = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
          await oprot.WriteMessageBeginAsync(new TMessage("getNoteVersion", TMessageType.Exception, seqid), cancellationToken);
          await tex.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      /// <summary>
      /// Handles getResource, forwarding the Guid together with four flags, WithData,
      /// WithRecognition, WithAttributes and WithAlternateData, taken from the request.
      /// </summary>
      public async Task getResource_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
      {
        var args = new InternalStructs.getResource_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.getResource_result();
        try
        {
          try
          {
            // The four flags are passed by position, so adding or reordering fields in the args
            // struct requires matching this call to the service's parameter order.
            result.Success = await _iAsync.getResource(args.AuthenticationToken, args.Guid, args.WithData, args.WithRecognition, args.WithAttributes, args.WithAlternateData, cancellationToken);
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
          {
            result.UserException = userex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException sysex)
          {
            result.SystemException = sysex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException nfex)
          {
            result.NotFoundException = nfex;
          }
          await oprot.WriteMessageBeginAsync(new TMessage("getResource", TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (TTransportException)
        {
          // The getResource exchange is abandoned here on a transport failure: no message end and
          // no flush are written.
          throw;
        }
        catch (Exception ex)
        {
          var errMessage =
            $"Error occurred in {GetType().FullName}: {ex.Message}";

          if (_logger != null)
            _logger.LogError("{Exception}, {Message}", ex, errMessage);
          else
            Console.Error.WriteLine(errMessage);

          var tex = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
          await oprot.WriteMessageBeginAsync(new TMessage("getResource", TMessageType.Exception, seqid), cancellationToken);
          await tex.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        // The final flush sends the getResource answer; once it completes, the handler is finished
        // with both protocols.
        await oprot.Transport.FlushAsync(cancellationToken);
      }

    }
  }
}
