/*
 * Serves twelve remote calls on the server side of a Thrift service: ten on note resources, one
 * that fetches a public notebook and one that shares a notebook. Every handler takes the same
 * path. It decodes its own argument struct from the input protocol and finishes reading the
 * request, then passes the fields to the _iAsync implementation. It wraps the return value, or one
 * of the service exceptions that call declares, in a result struct and writes that back as a Reply
 * carrying the request's seqid. Any other failure except a transport failure is logged and sent
 * instead as a Thrift InternalError. The handlers share only the _iAsync implementation and the
 * optional _logger, and each one ends the message and flushes the output transport before
 * returning.
 */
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
    public partial class AsyncProcessor : ITAsyncProcessor
    {
      public async Task getResourceApplicationData_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
      {
        // The argument struct is filled from iprot before either try block begins, so a decode
        // failure here propagates to the caller and no reply of any kind is written.
        var args = new InternalStructs.getResourceApplicationData_args();
        await args.ReadAsync(iprot, cancellationToken);
        // The request's framing is completed before the handler runs, so the input side is
        // finished before any output is started.
        await iprot.ReadMessageEndAsync(cancellationToken);
        // Created before the handler runs so a declared exception can be stored on it. At most one
        // of Success or the three exception fields is assigned on any path.
        var result = new InternalStructs.getResourceApplicationData_result();
        try
        {
          try
          {
            // The caller's authentication token and the resource Guid go to the handler unchanged;
            // this method does no checking of its own on either value.
            result.Success = await _iAsync.getResourceApplicationData(args.AuthenticationToken, args.Guid, cancellationToken);
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
          {
            // A declared service exception counts as a normal outcome here. It is stored in the
            // result and sent inside an ordinary Reply, and the client side of Thrift raises the
            // same typed exception from it.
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
          // The reply repeats the call name and the request's seqid so the client can pair it with
          // the call it is waiting on.
          await oprot.WriteMessageBeginAsync(new TMessage("getResourceApplicationData", TMessageType.Reply, seqid), cancellationToken); 
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Exception ex) when (!(ex is TTransportException))
        {
          // Reached for any exception from the handler or from writing the reply, except a
          // TTransportException. The filter lets that one escape to the caller with no error reply
          // attempted. An exception type the call does not declare also lands here, for example an
          // ArgumentException thrown by the handler.
          var errorMessage = $"Error occurred in {GetType().FullName}: {ex.Message}";
          // _logger may be null. In that case only the message text goes to standard error, while
          // the logger path receives the whole exception object.
          if (_logger != null)
          {
            // Placeholders bind by position: {Exception} takes ex and {Message} takes
            // errorMessage.
            _logger.LogError(@"{Exception}, {Message}", ex, errorMessage);
          }
          else
          {
            Console.Error.WriteLine(errorMessage);
          }

          // The client gets only the InternalError type and the fixed text " Internal error."; the
          // real exception message stays on the server.
          TApplicationException x = new TApplicationException(TApplicationException.ExceptionType.InternalError, " Internal error.");
          // Sent as an Exception message rather than a Reply, so the client raises a
          // TApplicationException instead of decoding a result struct.
          await oprot.WriteMessageBeginAsync(new TMessage("getResourceApplicationData", TMessageType.Exception, seqid), cancellationToken); 
          await x.WriteAsync(oprot, cancellationToken);
        }
        // Runs after both the Reply path and the error path, closing whichever message was begun.
        await oprot.WriteMessageEndAsync(cancellationToken);
        // Flushing hands the buffered response bytes to the transport so the peer receives the
        // reply before this method completes.
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      public async Task getResourceApplicationDataEntry_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
      {
        var args = new InternalStructs.getResourceApplicationDataEntry_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.getResourceApplicationDataEntry_result();
        try
        {
          try
          {
            // Key picks a single entry of the resource's application data. It is passed through
            // without any check here, so an empty or missing key is left for the handler to judge.
            result.Success = await _iAsync.getResourceApplicationDataEntry(args.AuthenticationToken, args.Guid, args.Key, cancellationToken);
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
            // Only these three exception types come back to the client as typed errors; any other
            // type skips these clauses and ends up as InternalError through the outer catch.
            result.NotFoundException = notfoundex;
          }
          await oprot.WriteMessageBeginAsync(new TMessage("getResourceApplicationDataEntry", TMessageType.Reply, seqid), cancellationToken); 
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Exception ex) when (!(ex is TTransportException))
        {
          var errorMessage = $"Error occurred in {GetType().FullName}: {ex.Message}";
          if (_logger != null)
          {
            _logger.LogError(@"{Exception}, {Message}", ex, errorMessage);
          }
          else
          {
            Console.Error.WriteLine(errorMessage);
          }

          TApplicationException x = new TApplicationException(TApplicationException.ExceptionType.InternalError, " Internal error.");
          await oprot.WriteMessageBeginAsync(new TMessage("getResourceApplicationDataEntry", TMessageType.Exception, seqid), cancellationToken); 
          await x.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      public async Task setResourceApplicationDataEntry_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
      {
        var args = new InternalStructs.setResourceApplicationDataEntry_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.setResourceApplicationDataEntry_result();
        try
        {
          try
          {
            // Value travels with Key to the handler, and whatever the handler returns becomes
            // Success as it stands; this method gives the returned value no meaning of its own.
            result.Success = await _iAsync.setResourceApplicationDataEntry(args.AuthenticationToken, args.Guid, args.Key, args.Value, cancellationToken);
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
          // Reached only when the handler returned or threw one of the three declared types.
          // Either way, a normal Reply follows.
          await oprot.WriteMessageBeginAsync(new TMessage("setResourceApplicationDataEntry", TMessageType.Reply, seqid), cancellationToken); 
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Exception ex) when (!(ex is TTransportException))
        {
          // GetType().FullName names the processor type, not the call, so this text alone does not
          // say which call failed; the exception object handed to the logger carries its stack
          // trace.
          var errorMessage = $"Error occurred in {GetType().FullName}: {ex.Message}";
          if (_logger != null)
          {
            _logger.LogError(@"{Exception}, {Message}", ex, errorMessage);
          }
          else
          {
            Console.Error.WriteLine(errorMessage);
          }

          TApplicationException x = new TApplicationException(TApplicationException.ExceptionType.InternalError, " Internal error.");
          await oprot.WriteMessageBeginAsync(new TMessage("setResourceApplicationDataEntry", TMessageType.Exception, seqid), cancellationToken); 
          await x.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      public async Task unsetResourceApplicationDataEntry_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
      {
        var args = new InternalStructs.unsetResourceApplicationDataEntry_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.unsetResourceApplicationDataEntry_result();
        try
        {
          try
          {
            // Takes the same token, Guid and Key as the get and set entry calls, but no Value.
            result.Success = await _iAsync.unsetResourceApplicationDataEntry(args.AuthenticationToken, args.Guid, args.Key, cancellationToken);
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
          await oprot.WriteMessageBeginAsync(new TMessage("unsetResourceApplicationDataEntry", TMessageType.Reply, seqid), cancellationToken); 
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Exception ex) when (!(ex is TTransportException))
        {
          // An OperationCanceledException raised through the cancellation token is not a
          // TTransportException, so it is handled here like any other unexpected error.
          var errorMessage = $"Error occurred in {GetType().FullName}: {ex.Message}";
          if (_logger != null)
          {
            _logger.LogError(@"{Exception}, {Message}", ex, errorMessage);
          }
          else
          {
            Console.Error.WriteLine(errorMessage);
          }

          TApplicationException x = new TApplicationException(TApplicationException.ExceptionType.InternalError, " Internal error.");
          await oprot.WriteMessageBeginAsync(new TMessage("unsetResourceApplicationDataEntry", TMessageType.Exception, seqid), cancellationToken); 
          await x.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      public async Task updateResource_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
      {
        var args = new InternalStructs.updateResource_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.updateResource_result();
        try
        {
          try
          {
            // The whole Resource struct decoded from the request goes to the handler. Nothing in
            // it is checked or altered at this level.
            result.Success = await _iAsync.updateResource(args.AuthenticationToken, args.Resource, cancellationToken);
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
          await oprot.WriteMessageBeginAsync(new TMessage("updateResource", TMessageType.Reply, seqid), cancellationToken); 
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Exception ex) when (!(ex is TTransportException))
        {
          var errorMessage = $"Error occurred in {GetType().FullName}: {ex.Message}";
          if (_logger != null)
          {
            _logger.LogError(@"{Exception}, {Message}", ex, errorMessage);
          }
          else
          {
            Console.Error.WriteLine(errorMessage);
          }

          TApplicationException x = new TApplicationException(TApplicationException.ExceptionType.InternalError, " Internal error.");
          await oprot.WriteMessageBeginAsync(new TMessage("updateResource", TMessageType.Exception, seqid), cancellationToken); 
          await x.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      public async Task getResourceData_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
      {
        var args = new InternalStructs.getResourceData_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.getResourceData_result();
        try
        {
          try
          {
            // The handler's return value is stored in Success as it is. No size check happens
            // here, so the whole value is serialized into the reply.
            result.Success = await _iAsync.getResourceData(args.AuthenticationToken, args.Guid, cancellationToken);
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
          await oprot.WriteMessageBeginAsync(new TMessage("getResourceData", TMessageType.Reply, seqid), cancellationToken); 
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Exception ex) when (!(ex is TTransportException))
        {
          var errorMessage = $"Error occurred in {GetType().FullName}: {ex.Message}";
          if (_logger != null)
          {
            _logger.LogError(@"{Exception}, {Message}", ex, errorMessage);
          }
          else
          {
            Console.Error.WriteLine(errorMessage);
          }

          TApplicationException x = new TApplicationException(TApplicationException.ExceptionType.InternalError, " Internal error.");
          await oprot.WriteMessageBeginAsync(new TMessage("getResourceData", TMessageType.Exception, seqid), cancellationToken); 
          await x.WriteAsync(oprot, cancellationToken);
        }
        // Reached only if nothing escaped the blocks above. A TTransportException from any earlier
        // await skips these two steps and leaves the message unterminated.
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      public async Task getResourceByHash_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
      {
        // This argument struct carries six fields: the token, a note Guid, a content hash and
        // three flags.
        var args = new InternalStructs.getResourceByHash_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.getResourceByHash_result();
        try
        {
          try
          {
            // The three With flags are forwarded unchanged. Finding the resource from NoteGuid and
            // ContentHash, and deciding which parts of it to fill in, is left entirely to the
            // handler.
            result.Success = await _iAsync.getResourceByHash(args.AuthenticationToken, args.NoteGuid, args.ContentHash, args.WithData, args.WithRecognition, args.WithAlternateData, cancellationToken);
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
          await oprot.WriteMessageBeginAsync(new TMessage("getResourceByHash", TMessageType.Reply, seqid), cancellationToken); 
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Exception ex) when (!(ex is TTransportException))
        {
          var errorMessage = $"Error occurred in {GetType().FullName}: {ex.Message}";
          if (_logger != null)
          {
            _logger.LogError(@"{Exception}, {Message}", ex, errorMessage);
          }
          else
          {
            Console.Error.WriteLine(errorMessage);
          }

          TApplicationException x = new TApplicationException(TApplicationException.ExceptionType.InternalError, " Internal error.");
          await oprot.WriteMessageBeginAsync(new TMessage("getResourceByHash", TMessageType.Exception, seqid), cancellationToken); 
          await x.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      public async Task getResourceRecognition_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
      {
        var args = new InternalStructs.getResourceRecognition_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.getResourceRecognition_result();
        try
        {
          try
          {
            // Same shape as getResourceData: the token and Guid go in, and the handler's return
            // value comes out as Success.
            result.Success = await _iAsync.getResourceRecognition(args.AuthenticationToken, args.Guid, cancellationToken);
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
          await oprot.WriteMessageBeginAsync(new TMessage("getResourceRecognition", TMessageType.Reply, seqid), cancellationToken); 
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Exception ex) when (!(ex is TTransportException))
        {
          var errorMessage = $"Error occurred in {GetType().FullName}: {ex.Message}";
          if (_logger != null)
          {
            _logger.LogError(@"{Exception}, {Message}", ex, errorMessage);
          }
          else
          {
            Console.Error.WriteLine(errorMessage);
          }

          TApplicationException x = new TApplicationException(TApplicationException.ExceptionType.InternalError, " Internal error.");
          await oprot.WriteMessageBeginAsync(new TMessage("getResourceRecognition", TMessageType.Exception, seqid), cancellationToken); 
          await x.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      public async Task getResourceAlternateData_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
      {
        var args = new InternalStructs.getResourceAlternateData_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.getResourceAlternateData_result();
        try
        {
          try
          {
            // A not-found case reaches the client as NotFoundException only if the handler throws
            // it; this method never inspects the returned value.
            result.Success = await _iAsync.getResourceAlternateData(args.AuthenticationToken, args.Guid, cancellationToken);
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
          await oprot.WriteMessageBeginAsync(new TMessage("getResourceAlternateData", TMessageType.Reply, seqid), cancellationToken); 
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Exception ex) when (!(ex is TTransportException))
        {
          var errorMessage = $"Error occurred in {GetType().FullName}: {ex.Message}";
          if (_logger != null)
          {
            _logger.LogError(@"{Exception}, {Message}", ex, errorMessage);
          }
          else
          {
            Console.Error.WriteLine(errorMessage);
          }

          TApplicationException x = new TApplicationException(TApplicationException.ExceptionType.InternalError, " Internal error.");
          await oprot.WriteMessageBeginAsync(new TMessage("getResourceAlternateData", TMessageType.Exception, seqid), cancellationToken); 
          await x.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      public async Task getResourceAttributes_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
      {
        var args = new InternalStructs.getResourceAttributes_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.getResourceAttributes_result();
        try
        {
          try
          {
            // Only the token and the Guid identify the target, and the handler's return value is
            // written as the result's Success field.
            result.Success = await _iAsync.getResourceAttributes(args.AuthenticationToken, args.Guid, cancellationToken);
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
          await oprot.WriteMessageBeginAsync(new TMessage("getResourceAttributes", TMessageType.Reply, seqid), cancellationToken); 
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Exception ex) when (!(ex is TTransportException))
        {
          var errorMessage = $"Error occurred in {GetType().FullName}: {ex.Message}";
          if (_logger != null)
          {
            _logger.LogError(@"{Exception}, {Message}", ex, errorMessage);
          }
          else
          {
            Console.Error.WriteLine(errorMessage);
          }

          TApplicationException x = new TApplicationException(TApplicationException.ExceptionType.InternalError, " Internal error.");
          await oprot.WriteMessageBeginAsync(new TMessage("getResourceAttributes", TMessageType.Exception, seqid), cancellationToken); 
          await x.WriteAsync(oprot, cancellationToken);
        }
        // The same closing steps as every other call here: the message end and the flush follow
        // both the Reply path and the error path.
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      /// <summary>
      /// This call has no authentication token, and its result declares no user exception. A
      /// ZENTEREXUserException thrown by the handler is therefore not caught here. It falls to the
      /// outer catch and reaches the client as InternalError.
      /// </summary>
      public async Task getPublicNotebook_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
      {
        // The arguments carry UserId and PublicUri instead of an authentication token, so the
        // handler has only these two values to identify the notebook.
        var args = new InternalStructs.getPublicNotebook_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.getPublicNotebook_result();
        try
        {
          try
          {
            result.Success = await _iAsync.getPublicNotebook(args.UserId, args.PublicUri, cancellationToken);
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException sysex)
          {
            // The two declared exceptions are stored the same way as in the resource calls above;
            // only the user-exception clause is absent.
            result.SystemException = sysex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException notfoundex)
          {
            result.NotFoundException = notfoundex;
          }
          await oprot.WriteMessageBeginAsync(new TMessage("getPublicNotebook", TMessageType.Reply, seqid), cancellationToken); 
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Exception ex) when (!(ex is TTransportException))
        {
          var errorMessage = $"Error occurred in {GetType().FullName}: {ex.Message}";
          if (_logger != null)
          {
            _logger.LogError(@"{Exception}, {Message}", ex, errorMessage);
          }
          else
          {
            Console.Error.WriteLine(errorMessage);
          }

          TApplicationException x = new TApplicationException(TApplicationException.ExceptionType.InternalError, " Internal error.");
          await oprot.WriteMessageBeginAsync(new TMessage("getPublicNotebook", TMessageType.Exception, seqid), cancellationToken); 
          await x.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      public async Task shareNotebook_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
      {
        var args = new InternalStructs.shareNotebook_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.shareNotebook_result();
        try
        {
          try
          {
            // SharedNotebook and Message go to the handler together in one call; the processor
            // neither reads nor changes either of them.
            result.Success = await _iAsync.shareNotebook(args.AuthenticationToken, args.SharedNotebook, args.Message, cancellationToken);
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
          {
            result.UserException = userex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException notfoundex)
          {
            // Catch clauses are tried in source order and the first matching type wins. This call
            // lists NotFound before System, unlike the others, which changes the outcome only if
            // one of these types derives from the other.
            result.NotFoundException = notfoundex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException sysex)
          {
            result.SystemException = sysex;
          }
          await oprot.WriteMessageBeginAsync(new TMessage("shareNotebook", TMessageType.Reply, seqid), cancellationToken); 
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Exception ex) when (!(ex is TTransportException))
        {
          var errorMessage = $"Error occurred in {GetType().FullName}: {ex.Message}";
          if (_logger != null)
          {
            _logger.LogError(@"{Exception}, {Message}", ex, errorMessage);
          }
          else
          {
            Console.Error.WriteLine(errorMessage);
          }

          TApplicationException x = new TApplicationException(TApplicationException.ExceptionType.InternalError, " Internal error.");
          await oprot.WriteMessageBeginAsync(new TMessage("shareNotebook", TMessageType.Exception, seqid), cancellationToken); 
          await x.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        // The flush uses the same token as every other step. Because it lies outside every try
        // block, any exception it throws escapes to the caller.
        await oprot.Transport.FlushAsync(cancellationToken);
      }
    }

  }
}
