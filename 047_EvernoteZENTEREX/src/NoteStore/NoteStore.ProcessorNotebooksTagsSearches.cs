/*
 * Answers remote calls for notebooks, tags and saved searches. Each of the thirteen methods
 * decodes its argument struct from iprot, passes the fields to the shared _iAsync handler, and
 * writes a reply to oprot under the caller's seqid. Declared service exceptions thrown by the
 * handler are stored in the result struct and sent in a normal Reply. Any other exception that is
 * not a transport exception is logged and sent as an InternalError Exception message. Transport
 * exceptions propagate to the caller with no reply. Every path that writes a reply finishes by
 * closing the message and flushing the transport.
 */
using System;
using Microsoft.Extensions.Logging;

namespace Evernote.ZENTEREX.NoteStore
{
  public partial class NoteStore // NoteStore
  {
    public partial class AsyncProcessor : Thrift.Processor.ITAsyncProcessor
    {
      /// <summary>
      /// Handles getDefaultNotebook, whose only argument is the authentication token. Its result
      /// has a user slot and a system slot but no not-found slot. A ZENTEREXNotFoundException from
      /// the handler therefore misses the inner catches and is answered through the generic
      /// InternalError path.
      /// </summary>
      public async System.Threading.Tasks.Task getDefaultNotebook_ProcessAsync(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
      {
        // A fresh args struct is made for each call, so requests stay independent and nothing
        // decoded here is kept on the processor.
        InternalStructs.getDefaultNotebook_args args = new InternalStructs.getDefaultNotebook_args();
        // Argument decoding sits outside both try blocks. A malformed or truncated request
        // therefore throws straight out of this method, and no reply of any kind is written.
        await args.ReadAsync(iprot, cancellationToken);
        // The message end is consumed before the handler runs, so the whole request has been read
        // from iprot before any reply bytes go to oprot.
        await iprot.ReadMessageEndAsync(cancellationToken);
        // The result is created before the handler runs so that every inner branch fills in the
        // same struct, which is then serialized once.
        InternalStructs.getDefaultNotebook_result result = new InternalStructs.getDefaultNotebook_result();
        try
        {
          // The inner try separates the declared service exceptions, which become part of a
          // successful Reply, from everything else, which the outer catch turns into an Exception
          // message.
          try
          {
            // If the handler throws, Success stays unassigned and exactly one exception field is
            // set, because the first matching catch ends the block.
            result.Success = await _iAsync.getDefaultNotebook(args.AuthenticationToken, cancellationToken);
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
          {
            // The exception is stored, not rethrown, so it goes back as a field of a normal Reply
            // and not as a protocol-level failure.
            result.UserException = userex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException sysex)
          {
            result.SystemException = sysex;
          }
          // The request's seqid is echoed so the client can pair this reply with the call it made.
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("getDefaultNotebook", Thrift.Protocol.Entities.TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Thrift.Transport.TTransportException)
        {
          // Transport failures are rethrown untouched. This skips the error reply and also the
          // WriteMessageEnd and flush at the bottom, so the caller of this method deals with the
          // broken connection.
          throw;
        }
        catch (Exception ex)
        {
          // The detailed text is built from this processor's type name and the exception message,
          // and it is only logged locally. The client receives just the generic InternalError
          // below.
          string ex_message = "Error occurred in " + GetType().FullName + ": " + ex.Message;
          // With no logger set, the text goes to standard error. That branch writes only
          // ex_message, not the stack trace that the logger call receives through ex.
          if (_logger != null)
            _logger.LogError("{Exception}, {Message}", ex, ex_message);
          else
            Console.Error.WriteLine(ex_message);
          // The fixed text keeps internal details out of the wire reply, so the InternalError kind
          // is all a client can act on.
          Thrift.TApplicationException tx = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("getDefaultNotebook", Thrift.Protocol.Entities.TMessageType.Exception, seqid), cancellationToken);
          // tx is serialized in place of the result struct, so the result built above is discarded
          // on this path.
          await tx.WriteAsync(oprot, cancellationToken);
        }
        // This tail is shared by the Reply path and the Exception path, and it runs only after one
        // of them has written its body.
        await oprot.WriteMessageEndAsync(cancellationToken);
        // Flushing last sends the buffered reply out. Without it, the response could stay in the
        // transport buffer while the client waits.
        await oprot.Transport.FlushAsync(cancellationToken);
      }
      /// <summary>
      /// Handles createNotebook by passing the token and the Notebook struct read from the request.
      /// On success, the notebook the handler returns goes back in Success. Unlike
      /// getDefaultNotebook, this result also carries a not-found slot.
      /// </summary>
      public async System.Threading.Tasks.Task createNotebook_ProcessAsync(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
      {
        InternalStructs.createNotebook_args args = new InternalStructs.createNotebook_args();
        // The Notebook struct is fully decoded here before the handler is called, so the handler
        // never sees a partly read argument.
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        InternalStructs.createNotebook_result result = new InternalStructs.createNotebook_result();
        try
        {
          try
          {
            // The handler's return value is stored without inspection, and this method adds no
            // validation of its own on top of _iAsync.
            result.Success = await _iAsync.createNotebook(args.AuthenticationToken, args.Notebook, cancellationToken);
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
            // A not-found failure is reported in its own result field, which lets the client tell
            // it apart from user and system errors.
            result.NotFoundException = notfoundex;
          }
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("createNotebook", Thrift.Protocol.Entities.TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Thrift.Transport.TTransportException)
        {
          // As in every method here, a transport exception leaves with no reply at all, not even
          // an InternalError.
          throw;
        }
        catch (Exception ex)
        {
          string ex_message = "Error occurred in " + GetType().FullName + ": " + ex.Message;
          // Both logging branches name only the processor type, not createNotebook. The exception
          // object passed to _logger is what carries the stack of the failing call.
          if (_logger != null)
            _logger.LogError("{Exception}, {Message}", ex, ex_message);
          else
            Console.Error.WriteLine(ex_message);
          Thrift.TApplicationException tx = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          // The error path also writes the name createNotebook with the same seqid, so the client
          // can still match the failure to its call.
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("createNotebook", Thrift.Protocol.Entities.TMessageType.Exception, seqid), cancellationToken);
          await tx.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }
      /// <summary>
      /// Handles updateNotebook with the same argument and exception shape as createNotebook.
      /// Success carries whatever value the handler returns for the update, serialized as it is.
      /// </summary>
      public async System.Threading.Tasks.Task updateNotebook_ProcessAsync(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
      {
        InternalStructs.updateNotebook_args args = new InternalStructs.updateNotebook_args();
        await args.ReadAsync(iprot, cancellationToken);
        // The request must be consumed up to its message end before the reply is written, whether
        // or not the update succeeds.
        await iprot.ReadMessageEndAsync(cancellationToken);
        InternalStructs.updateNotebook_result result = new InternalStructs.updateNotebook_result();
        try
        {
          try
          {
            // args.Notebook is forwarded unchanged. Any checks on which fields may be updated
            // belong to the handler, not to this method.
            result.Success = await _iAsync.updateNotebook(args.AuthenticationToken, args.Notebook, cancellationToken);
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
          // Even when the handler threw a declared exception, this is still written as a Reply,
          // with the exception carried inside the result struct.
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("updateNotebook", Thrift.Protocol.Entities.TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (Exception ex)
        {
          string ex_message = "Error occurred in " + GetType().FullName + ": " + ex.Message;
          if (_logger != null)
            _logger.LogError("{Exception}, {Message}", ex, ex_message);
          else
            Console.Error.WriteLine(ex_message);
          Thrift.TApplicationException tx = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("updateNotebook", Thrift.Protocol.Entities.TMessageType.Exception, seqid), cancellationToken);
          await tx.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }
      /// <summary>
      /// Handles expungeNotebook, which identifies the notebook by args.Guid rather than a full
      /// Notebook struct. The handler's result goes back unchanged in Success.
      /// </summary>
      public async System.Threading.Tasks.Task expungeNotebook_ProcessAsync(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
      {
        InternalStructs.expungeNotebook_args args = new InternalStructs.expungeNotebook_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        InternalStructs.expungeNotebook_result result = new InternalStructs.expungeNotebook_result();
        try
        {
          try
          {
            // The Guid is passed through without any check in this method, including when it is
            // empty or null.
            result.Success = await _iAsync.expungeNotebook(args.AuthenticationToken, args.Guid, cancellationToken);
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
            // Since this method does not check the Guid, a missing notebook can reach the client
            // as a typed error only if the handler throws this exception.
            result.NotFoundException = notfoundex;
          }
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("expungeNotebook", Thrift.Protocol.Entities.TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (Exception ex)
        {
          string ex_message = "Error occurred in " + GetType().FullName + ": " + ex.Message;
          if (_logger != null)
            _logger.LogError("{Exception}, {Message}", ex, ex_message);
          else
            Console.Error.WriteLine(ex_message);
          Thrift.TApplicationException tx = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("expungeNotebook", Thrift.Protocol.Entities.TMessageType.Exception, seqid), cancellationToken);
          await tx.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }
      /// <summary>
      /// Handles listTags for the token alone. Like getDefaultNotebook and listSearches, it catches
      /// only user and system exceptions. Any other handler exception, including a not-found one,
      /// becomes an InternalError reply.
      /// </summary>
      public async System.Threading.Tasks.Task listTags_ProcessAsync(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
      {
        InternalStructs.listTags_args args = new InternalStructs.listTags_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        InternalStructs.listTags_result result = new InternalStructs.listTags_result();
        try
        {
          try
          {
            // Success holds the collection exactly as the handler returns it, with no filtering,
            // sorting or paging done here.
            result.Success = await _iAsync.listTags(args.AuthenticationToken, cancellationToken);
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
          {
            result.UserException = userex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException sysex)
          {
            result.SystemException = sysex;
          }
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("listTags", Thrift.Protocol.Entities.TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (Exception ex)
        {
          // Any handler exception that is not a user or system exception ends up here, and so does
          // cancellation raised by the handler, since it is not singled out.
          string ex_message = "Error occurred in " + GetType().FullName + ": " + ex.Message;
          if (_logger != null)
            _logger.LogError("{Exception}, {Message}", ex, ex_message);
          else
            Console.Error.WriteLine(ex_message);
          Thrift.TApplicationException tx = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("listTags", Thrift.Protocol.Entities.TMessageType.Exception, seqid), cancellationToken);
          await tx.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }
      /// <summary>
      /// Handles listTagsByNotebook, which narrows the tag listing to args.NotebookGuid. Unlike
      /// listTags, its result adds a not-found slot.
      /// </summary>
      public async System.Threading.Tasks.Task listTagsByNotebook_ProcessAsync(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
      {
        InternalStructs.listTagsByNotebook_args args = new InternalStructs.listTagsByNotebook_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        InternalStructs.listTagsByNotebook_result result = new InternalStructs.listTagsByNotebook_result();
        try
        {
          try
          {
            // The notebook GUID is forwarded without a check, and an empty or null value reaches
            // the handler as it is.
            result.Success = await _iAsync.listTagsByNotebook(args.AuthenticationToken, args.NotebookGuid, cancellationToken);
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
            // This is the field that separates a failed lookup from an ordinary user error for
            // this listing call, which listTags has no way to report.
            result.NotFoundException = notfoundex;
          }
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("listTagsByNotebook", Thrift.Protocol.Entities.TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (Exception ex)
        {
          string ex_message = "Error occurred in " + GetType().FullName + ": " + ex.Message;
          if (_logger != null)
            _logger.LogError("{Exception}, {Message}", ex, ex_message);
          else
            Console.Error.WriteLine(ex_message);
          Thrift.TApplicationException tx = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("listTagsByNotebook", Thrift.Protocol.Entities.TMessageType.Exception, seqid), cancellationToken);
          await tx.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }
      /// <summary>
      /// Handles getTag by GUID. The tag the handler returns goes back in Success, and each of the
      /// three declared exception kinds lands in its own field.
      /// </summary>
      public async System.Threading.Tasks.Task getTag_ProcessAsync(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
      {
        InternalStructs.getTag_args args = new InternalStructs.getTag_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        InternalStructs.getTag_result result = new InternalStructs.getTag_result();
        try
        {
          try
          {
            // A successful handler call leaves all three exception fields unset, so only Success
            // is filled on the normal path.
            result.Success = await _iAsync.getTag(args.AuthenticationToken, args.Guid, cancellationToken);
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
          // Example: a request with seqid 7 whose handler throws ZENTEREXNotFoundException
          // produces a Reply named getTag with seqid 7, and its result has only NotFoundException
          // set.
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("getTag", Thrift.Protocol.Entities.TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (Exception ex)
        {
          string ex_message = "Error occurred in " + GetType().FullName + ": " + ex.Message;
          if (_logger != null)
            _logger.LogError("{Exception}, {Message}", ex, ex_message);
          else
            Console.Error.WriteLine(ex_message);
          Thrift.TApplicationException tx = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("getTag", Thrift.Protocol.Entities.TMessageType.Exception, seqid), cancellationToken);
          await tx.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }
      /// <summary>
      /// Handles createTag by forwarding the Tag struct decoded from the request. The tag the
      /// handler returns is sent back in Success.
      /// </summary>
      public async System.Threading.Tasks.Task createTag_ProcessAsync(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
      {
        InternalStructs.createTag_args args = new InternalStructs.createTag_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        InternalStructs.createTag_result result = new InternalStructs.createTag_result();
        try
        {
          try
          {
            // The decoded Tag goes to the handler as it is. Any rule about tag names or duplicates
            // has to come from the handler as one of the declared exceptions.
            result.Success = await _iAsync.createTag(args.AuthenticationToken, args.Tag, cancellationToken);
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
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("createTag", Thrift.Protocol.Entities.TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (Exception ex)
        {
          // The structured template logs the exception object under {Exception} and the composed
          // text under {Message}.
          string ex_message = "Error occurred in " + GetType().FullName + ": " + ex.Message;
          if (_logger != null)
            _logger.LogError("{Exception}, {Message}", ex, ex_message);
          else
            Console.Error.WriteLine(ex_message);
          Thrift.TApplicationException tx = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("createTag", Thrift.Protocol.Entities.TMessageType.Exception, seqid), cancellationToken);
          await tx.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }
      /// <summary>
      /// Handles updateTag. It mirrors createTag in arguments and exception slots, and differs only
      /// in the handler it calls and the message name it writes.
      /// </summary>
      public async System.Threading.Tasks.Task updateTag_ProcessAsync(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
      {
        InternalStructs.updateTag_args args = new InternalStructs.updateTag_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        InternalStructs.updateTag_result result = new InternalStructs.updateTag_result();
        try
        {
          try
          {
            // The value stored in Success is whatever the handler returns. This method does not
            // derive or adjust it.
            result.Success = await _iAsync.updateTag(args.AuthenticationToken, args.Tag, cancellationToken);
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
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("updateTag", Thrift.Protocol.Entities.TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (Exception ex)
        {
          string ex_message = "Error occurred in " + GetType().FullName + ": " + ex.Message;
          if (_logger != null)
            _logger.LogError("{Exception}, {Message}", ex, ex_message);
          else
            Console.Error.WriteLine(ex_message);
          Thrift.TApplicationException tx = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("updateTag", Thrift.Protocol.Entities.TMessageType.Exception, seqid), cancellationToken);
          await tx.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }
      /// <summary>
      /// Handles untagAll, whose handler returns no value. Success is never assigned, so a normal
      /// reply carries either no fields or exactly one exception field.
      /// </summary>
      public async System.Threading.Tasks.Task untagAll_ProcessAsync(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
      {
        InternalStructs.untagAll_args args = new InternalStructs.untagAll_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        InternalStructs.untagAll_result result = new InternalStructs.untagAll_result();
        try
        {
          try
          {
            // The call is awaited only for completion or failure. Reaching the Reply write with no
            // exception field set tells the client the call succeeded.
            await _iAsync.untagAll(args.AuthenticationToken, args.Guid, cancellationToken);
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
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("untagAll", Thrift.Protocol.Entities.TMessageType.Reply, seqid), cancellationToken);
          // For a successful untagAll, this writes a result with no fields set, which is how a
          // call without a return value acknowledges completion.
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (Exception ex)
        {
          string ex_message = "Error occurred in " + GetType().FullName + ": " + ex.Message;
          if (_logger != null)
            _logger.LogError("{Exception}, {Message}", ex, ex_message);
          else
            Console.Error.WriteLine(ex_message);
          Thrift.TApplicationException tx = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("untagAll", Thrift.Protocol.Entities.TMessageType.Exception, seqid), cancellationToken);
          await tx.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }
      /// <summary>
      /// Handles expungeTag by GUID with all three declared exceptions. The handler's return value
      /// goes back in Success.
      /// </summary>
      public async System.Threading.Tasks.Task expungeTag_ProcessAsync(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
      {
        InternalStructs.expungeTag_args args = new InternalStructs.expungeTag_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        InternalStructs.expungeTag_result result = new InternalStructs.expungeTag_result();
        try
        {
          try
          {
            // As with expungeNotebook, the Guid is not checked here, and any lookup failure must
            // come from the handler.
            result.Success = await _iAsync.expungeTag(args.AuthenticationToken, args.Guid, cancellationToken);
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
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("expungeTag", Thrift.Protocol.Entities.TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (Exception ex)
        {
          string ex_message = "Error occurred in " + GetType().FullName + ": " + ex.Message;
          if (_logger != null)
            _logger.LogError("{Exception}, {Message}", ex, ex_message);
          else
            Console.Error.WriteLine(ex_message);
          Thrift.TApplicationException tx = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("expungeTag", Thrift.Protocol.Entities.TMessageType.Exception, seqid), cancellationToken);
          await tx.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }
      /// <summary>
      /// Handles listSearches for the token alone, with the same two-exception result as listTags.
      /// A not-found exception from the handler is therefore answered as InternalError.
      /// </summary>
      public async System.Threading.Tasks.Task listSearches_ProcessAsync(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
      {
        InternalStructs.listSearches_args args = new InternalStructs.listSearches_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        InternalStructs.listSearches_result result = new InternalStructs.listSearches_result();
        try
        {
          try
          {
            // The handler's list is returned as it is, with no filtering or paging in this method.
            result.Success = await _iAsync.listSearches(args.AuthenticationToken, cancellationToken);
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
          {
            result.UserException = userex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException sysex)
          {
            result.SystemException = sysex;
          }
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("listSearches", Thrift.Protocol.Entities.TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (Exception ex)
        {
          string ex_message = "Error occurred in " + GetType().FullName + ": " + ex.Message;
          if (_logger != null)
            _logger.LogError("{Exception}, {Message}", ex, ex_message);
          else
            Console.Error.WriteLine(ex_message);
          Thrift.TApplicationException tx = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("listSearches", Thrift.Protocol.Entities.TMessageType.Exception, seqid), cancellationToken);
          await tx.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }
      /// <summary>
      /// Handles getSearch by GUID. Its structure matches getTag, with the saved search the handler
      /// returns placed in Success.
      /// </summary>
      public async System.Threading.Tasks.Task getSearch_ProcessAsync(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
      {
        InternalStructs.getSearch_args args = new InternalStructs.getSearch_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        InternalStructs.getSearch_result result = new InternalStructs.getSearch_result();
        try
        {
          try
          {
            // The same three-way mapping applies here: user, system and not-found exceptions each
            // fill their own result field and still produce a Reply.
            result.Success = await _iAsync.getSearch(args.AuthenticationToken, args.Guid, cancellationToken);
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
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("getSearch", Thrift.Protocol.Entities.TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (Exception ex)
        {
          string ex_message = "Error occurred in " + GetType().FullName + ": " + ex.Message;
          if (_logger != null)
            _logger.LogError("{Exception}, {Message}", ex, ex_message);
          else
            Console.Error.WriteLine(ex_message);
          Thrift.TApplicationException tx = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("getSearch", Thrift.Protocol.Entities.TMessageType.Exception, seqid), cancellationToken);
          await tx.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        // As in every method here, the flush happens only after the message end, so the client
        // receives a complete Reply or Exception message.
        await oprot.Transport.FlushAsync(cancellationToken);
      }
    }
  }
}
