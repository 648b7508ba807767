/*
 * Routes incoming Thrift RPC requests to a service implementation and writes back each reply.
 * ProcessAsync reads a message header, looks the method name up in processMap_, and either answers
 * with an UnknownMethod exception or hands the sequence id and both protocols to that method's
 * handler. Each handler follows a fixed order: read its args struct, finish the input message,
 * await the matching IAsync call, store the return value or a declared exception in a result
 * struct, then write a Reply. An InternalError exception message replaces the Reply for unexpected
 * failures. The map is filled once in the constructor, and the handlers share only _iAsync and
 * _logger.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Evernote.ZENTEREX.NoteStore
{
  /// <summary>
  /// NoteStore allows authorized Evernote applications to retrieve and manage the contents of their associated accounts,
  /// such as Notes, Notebooks, Tags, and Searches.
  /// </summary>
  public partial class NoteStore {
    public partial class AsyncProcessor: Thrift.Processor.ITAsyncProcessor
    {
      /// <summary>
      /// Service implementation that every handler delegates to. The constructor rejects null, so
      /// handlers can call it without checking.
      /// </summary>
      private readonly IAsync _iAsync;

      /// <summary>
      /// Optional logger. When it is null, handler failures are written to the console's standard
      /// error stream instead.
      /// </summary>
      private readonly Microsoft.Extensions.Logging.ILogger<AsyncProcessor>? _logger;

      /// <summary>
      /// Maps the method name sent on the wire to its handler. It uses the default string comparer,
      /// so lookups are exact and case-sensitive. Being protected, a derived class can read or
      /// change the entries.
      /// </summary>
      protected Dictionary<string, ProcessFunction> processMap_ = new Dictionary<string, ProcessFunction>();

      /// <summary>
      /// Fails fast with ArgumentNullException on a null implementation, then registers one handler
      /// per supported method name. Registration goes through the indexer, so a repeated key would
      /// replace the earlier handler rather than throw.
      /// </summary>
      public AsyncProcessor(IAsync iAsync, Microsoft.Extensions.Logging.ILogger<AsyncProcessor>? logger = null)
      {
        _iAsync = iAsync ?? throw new ArgumentNullException(nameof(iAsync));
        _logger = logger;
        // Each key must match the name the client sends exactly. The matching handler writes the
        // same literal back in its reply header.
        processMap_["getSyncState"] = getSyncState_ProcessAsync;
        processMap_["getFilteredSyncChunk"] = getFilteredSyncChunk_ProcessAsync;
        processMap_["getLinkedNotebookSyncState"] = getLinkedNotebookSyncState_ProcessAsync;
        processMap_["getLinkedNotebookSyncChunk"] = getLinkedNotebookSyncChunk_ProcessAsync;
        processMap_["listNotebooks"] = listNotebooks_ProcessAsync;
        processMap_["listAccessibleBusinessNotebooks"] = listAccessibleBusinessNotebooks_ProcessAsync;
        processMap_["getNotebook"] = getNotebook_ProcessAsync;
        processMap_["getDefaultNotebook"] = getDefaultNotebook_ProcessAsync;
        processMap_["createNotebook"] = createNotebook_ProcessAsync;
        processMap_["updateNotebook"] = updateNotebook_ProcessAsync;
        processMap_["expungeNotebook"] = expungeNotebook_ProcessAsync;
        processMap_["listTags"] = listTags_ProcessAsync;
        processMap_["listTagsByNotebook"] = listTagsByNotebook_ProcessAsync;
        processMap_["getTag"] = getTag_ProcessAsync;
        processMap_["createTag"] = createTag_ProcessAsync;
        processMap_["updateTag"] = updateTag_ProcessAsync;
        processMap_["untagAll"] = untagAll_ProcessAsync;
        processMap_["expungeTag"] = expungeTag_ProcessAsync;
        processMap_["listSearches"] = listSearches_ProcessAsync;
        processMap_["getSearch"] = getSearch_ProcessAsync;
        processMap_["createSearch"] = createSearch_ProcessAsync;
        processMap_["updateSearch"] = updateSearch_ProcessAsync;
        processMap_["expungeSearch"] = expungeSearch_ProcessAsync;
        processMap_["findNoteOffset"] = findNoteOffset_ProcessAsync;
        processMap_["findNotesMetadata"] = findNotesMetadata_ProcessAsync;
        processMap_["findNoteCounts"] = findNoteCounts_ProcessAsync;
        processMap_["getNoteWithResultSpec"] = getNoteWithResultSpec_ProcessAsync;
        processMap_["getNote"] = getNote_ProcessAsync;
        processMap_["getNoteApplicationData"] = getNoteApplicationData_ProcessAsync;
        processMap_["getNoteApplicationDataEntry"] = getNoteApplicationDataEntry_ProcessAsync;
        processMap_["setNoteApplicationDataEntry"] = setNoteApplicationDataEntry_ProcessAsync;
        processMap_["unsetNoteApplicationDataEntry"] = unsetNoteApplicationDataEntry_ProcessAsync;
        processMap_["getNoteContent"] = getNoteContent_ProcessAsync;
        processMap_["getNoteSearchText"] = getNoteSearchText_ProcessAsync;
        processMap_["getResourceSearchText"] = getResourceSearchText_ProcessAsync;
        processMap_["getNoteTagNames"] = getNoteTagNames_ProcessAsync;
        processMap_["createNote"] = createNote_ProcessAsync;
        processMap_["updateNote"] = updateNote_ProcessAsync;
        processMap_["deleteNote"] = deleteNote_ProcessAsync;
        processMap_["expungeNote"] = expungeNote_ProcessAsync;
        processMap_["copyNote"] = copyNote_ProcessAsync;
        processMap_["listNoteVersions"] = listNoteVersions_ProcessAsync;
        processMap_["getNoteVersion"] = getNoteVersion_ProcessAsync;
        processMap_["getResource"] = getResource_ProcessAsync;
        processMap_["getResourceApplicationData"] = getResourceApplicationData_ProcessAsync;
        processMap_["getResourceApplicationDataEntry"] = getResourceApplicationDataEntry_ProcessAsync;
        processMap_["setResourceApplicationDataEntry"] = setResourceApplicationDataEntry_ProcessAsync;
        processMap_["unsetResourceApplicationDataEntry"] = unsetResourceApplicationDataEntry_ProcessAsync;
        processMap_["updateResource"] = updateResource_ProcessAsync;
        processMap_["getResourceData"] = getResourceData_ProcessAsync;
        processMap_["getResourceByHash"] = getResourceByHash_ProcessAsync;
        processMap_["getResourceRecognition"] = getResourceRecognition_ProcessAsync;
        processMap_["getResourceAlternateData"] = getResourceAlternateData_ProcessAsync;
        processMap_["getResourceAttributes"] = getResourceAttributes_ProcessAsync;
        processMap_["getPublicNotebook"] = getPublicNotebook_ProcessAsync;
        processMap_["shareNotebook"] = shareNotebook_ProcessAsync;
        processMap_["createOrUpdateNotebookShares"] = createOrUpdateNotebookShares_ProcessAsync;
        processMap_["updateSharedNotebook"] = updateSharedNotebook_ProcessAsync;
        processMap_["setNotebookRecipientSettings"] = setNotebookRecipientSettings_ProcessAsync;
        processMap_["listSharedNotebooks"] = listSharedNotebooks_ProcessAsync;
        processMap_["createLinkedNotebook"] = createLinkedNotebook_ProcessAsync;
        processMap_["updateLinkedNotebook"] = updateLinkedNotebook_ProcessAsync;
        processMap_["listLinkedNotebooks"] = listLinkedNotebooks_ProcessAsync;
        processMap_["expungeLinkedNotebook"] = expungeLinkedNotebook_ProcessAsync;
        processMap_["authenticateToSharedNotebook"] = authenticateToSharedNotebook_ProcessAsync;
        processMap_["getSharedNotebookByAuth"] = getSharedNotebookByAuth_ProcessAsync;
        processMap_["emailNote"] = emailNote_ProcessAsync;
        processMap_["shareNote"] = shareNote_ProcessAsync;
        processMap_["stopSharingNote"] = stopSharingNote_ProcessAsync;
        processMap_["authenticateToSharedNote"] = authenticateToSharedNote_ProcessAsync;
        processMap_["findRelated"] = findRelated_ProcessAsync;
        processMap_["updateNoteIfUsnMatches"] = updateNoteIfUsnMatches_ProcessAsync;
        processMap_["manageNotebookShares"] = manageNotebookShares_ProcessAsync;
        processMap_["getNotebookShares"] = getNotebookShares_ProcessAsync;
      }
      /// <summary>
      /// Convenience overload that processes one message with no way to cancel it.
      /// </summary>
      public async Task<bool> ProcessAsync(Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) => await ProcessAsync(iprot, oprot, CancellationToken.None);

      /// <summary>
      /// Handles exactly one request message per call. It returns false only when an IOException
      /// escapes, and true otherwise, including for unknown method names. Exceptions not derived
      /// from IOException are not caught here and reach the caller.
      /// </summary>
      public async Task<bool> ProcessAsync(Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot, CancellationToken cancellationToken)
      {
        try
        {
          // The header carries the method name, message type and sequence id. Only the name and
          // sequence id are used below, and the message type is not checked.
          var msg = await iprot.ReadMessageBeginAsync(cancellationToken);

          // When the name is not registered, TryGetValue leaves fn null, which selects the
          // unknown-method branch.
          processMap_.TryGetValue(msg.Name, out var fn);

          if (fn == null)
          {
            // The unread argument struct must be skipped so the input stream ends exactly at this
            // message's end. Otherwise its bytes would be misread as the start of the next
            // message.
            await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, Thrift.Protocol.Entities.TType.Struct, cancellationToken);
            await iprot.ReadMessageEndAsync(cancellationToken);
            // For a request named "getSyncStat", the client receives the text "Invalid method
            // name: 'getSyncStat'" with type UnknownMethod.
            var x = new Thrift.TApplicationException (Thrift.TApplicationException.ExceptionType.UnknownMethod, "Invalid method name: '" + msg.Name + "'");
            // The reply reuses the request's name and SeqID so the client can pair the exception
            // with its pending call.
            await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage(msg.Name, Thrift.Protocol.Entities.TMessageType.Exception, msg.SeqID), cancellationToken);
            await x.WriteAsync(oprot, cancellationToken);
            await oprot.WriteMessageEndAsync(cancellationToken);
            await oprot.Transport.FlushAsync(cancellationToken);
            // An unknown method still counts as a handled request, so true is returned and the
            // connection can carry further messages.
            return true;
          }

          // The handler reads the rest of the input, writes the whole reply and flushes it itself,
          // so nothing more happens here.
          await fn(msg.SeqID, iprot, oprot, cancellationToken);

        }
        catch (IOException)
        {
          // An I/O failure while reading or writing is reported to the caller as false instead of
          // an exception.
          return false;
        }

        return true;
      }

      /// <summary>
      /// Handler for getSyncState. The other handlers in this class follow the same order of steps,
      /// so the comments here apply to them as well.
      /// </summary>
      public async Task getSyncState_ProcessAsync(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot, CancellationToken cancellationToken)
      {
        // Arguments are decoded into a fresh struct. Only AuthenticationToken is passed on for
        // this method.
        var args = new InternalStructs.getSyncState_args();
        await args.ReadAsync(iprot, cancellationToken);
        // The input message is finished before any output is written, so the input protocol is
        // positioned for the next request even if the call below fails.
        await iprot.ReadMessageEndAsync(cancellationToken);
        // The result struct carries either Success or one exception field, depending on how the
        // call ended.
        var result = new InternalStructs.getSyncState_result();
        try
        {
          // The inner try turns exceptions that the method declares into result fields. These
          // still go out as a normal Reply, which the client decodes and rethrows on its side.
          try
          {
            // Success is assigned only if the call completes. Otherwise the field keeps its
            // default value and an exception field is filled instead.
            result.Success = await _iAsync.getSyncState(args.AuthenticationToken, cancellationToken);
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
          {
            // A user-level error, such as a bad argument or a permission problem, is returned
            // inside the Reply.
            result.UserException = userex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException systemex)
          {
            // A system-level error is likewise returned inside the Reply rather than as a protocol
            // exception.
            result.SystemException = systemex;
          }
          // The Reply header is written only after the service call has finished, so a failure in
          // the call itself never leaves a partly written reply.
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("getSyncState", Thrift.Protocol.Entities.TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Thrift.Transport.TTransportException)
        {
          // Transport failures are rethrown unchanged instead of being answered, so the code
          // driving this processor sees the broken connection.
          throw;
        }
        catch (Exception ex)
        {
          // Any other exception is undeclared for this method. The log message names this
          // processor's runtime type together with the exception text.
          var errorMessage = $"Error occurred in {GetType().FullName}: {ex.Message}";
          // The structured overload logs the exception object as well as the message. The console
          // fallback prints only the message string.
          if (_logger != null)
            _logger.LogError("{Exception}, {Message}", ex, errorMessage);
          else
            Console.Error.WriteLine(errorMessage);

          // The client receives only the generic InternalError text. Details of the exception stay
          // in the server-side log.
          var tex = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          // Same method name and seqid as a Reply, but with type Exception, so the client raises a
          // TApplicationException for this call.
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("getSyncState", Thrift.Protocol.Entities.TMessageType.Exception, seqid), cancellationToken);
          await tex.WriteAsync(oprot, cancellationToken);
        }
        // Ends whichever message was started above, either the Reply or the Exception, so both
        // paths share one closing sequence.
        await oprot.WriteMessageEndAsync(cancellationToken);
        // Flushing pushes the buffered reply to the client. Without it, a buffered transport could
        // hold the response back indefinitely.
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      /// <summary>
      /// Handler for getFilteredSyncChunk. AfterUSN, MaxEntries and Filter are passed through as
      /// decoded, with no range or null checks here. Any validation, such as rejecting a negative
      /// MaxEntries, is left to the IAsync implementation, which would report it as a user or
      /// system exception.
      /// </summary>
      public async Task getFilteredSyncChunk_ProcessAsync(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot, CancellationToken cancellationToken)
      {
        var args = new InternalStructs.getFilteredSyncChunk_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.getFilteredSyncChunk_result();
        try
        {
          try
          {
            // The chunk returned by the implementation is stored as-is. Its size and contents
            // depend only on the arguments given to the service.
            result.Success = await _iAsync.getFilteredSyncChunk(args.AuthenticationToken, args.AfterUSN, args.MaxEntries, args.Filter, cancellationToken);
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
          {
            result.UserException = userex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException systemex)
          {
            result.SystemException = systemex;
          }
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("getFilteredSyncChunk", Thrift.Protocol.Entities.TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (Exception ex)
        {
          var errorMessage = $"Error occurred in {GetType().FullName}: {ex.Message}";
          if (_logger != null)
            _logger.LogError("{Exception}, {Message}", ex, errorMessage);
          else
            Console.Error.WriteLine(errorMessage);

          var tex = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("getFilteredSyncChunk", Thrift.Protocol.Entities.TMessageType.Exception, seqid), cancellationToken);
          await tex.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      /// <summary>
      /// Handler for getLinkedNotebookSyncState. Unlike the first two handlers, this method also
      /// declares a not-found exception, so the result struct has a third exception field.
      /// </summary>
      public async Task getLinkedNotebookSyncState_ProcessAsync(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot, CancellationToken cancellationToken)
      {
        var args = new InternalStructs.getLinkedNotebookSyncState_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.getLinkedNotebookSyncState_result();
        try
        {
          try
          {
            // The LinkedNotebook struct decoded from the request is handed to the implementation
            // without inspection.
            result.Success = await _iAsync.getLinkedNotebookSyncState(args.AuthenticationToken, args.LinkedNotebook, cancellationToken);
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
          {
            result.UserException = userex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException systemex)
          {
            result.SystemException = systemex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException notfoundex)
          {
            // A missing object is reported in the Reply through NotFoundException, so the client
            // can tell it apart from user and system errors.
            result.NotFoundException = notfoundex;
          }
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("getLinkedNotebookSyncState", Thrift.Protocol.Entities.TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (Exception ex)
        {
          var errorMessage = $"Error occurred in {GetType().FullName}: {ex.Message}";
          if (_logger != null)
            _logger.LogError("{Exception}, {Message}", ex, errorMessage);
          else
            Console.Error.WriteLine(errorMessage);

          var tex = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("getLinkedNotebookSyncState", Thrift.Protocol.Entities.TMessageType.Exception, seqid), cancellationToken);
          await tex.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      /// <summary>
      /// Handler for getLinkedNotebookSyncChunk. It combines the paging arguments of
      /// getFilteredSyncChunk with a linked notebook and a FullSyncOnly flag, and it declares the
      /// same three exceptions as getLinkedNotebookSyncState.
      /// </summary>
      public async Task getLinkedNotebookSyncChunk_ProcessAsync(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot, CancellationToken cancellationToken)
      {
        var args = new InternalStructs.getLinkedNotebookSyncChunk_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.getLinkedNotebookSyncChunk_result();
        try
        {
          try
          {
            // The five decoded arguments are passed in their declared order. Swapping AfterUSN and
            // MaxEntries would compile, because both are plain values, but it would change the
            // meaning of the request.
            result.Success = await _iAsync.getLinkedNotebookSyncChunk(args.AuthenticationToken, args.LinkedNotebook, args.AfterUSN, args.MaxEntries, args.FullSyncOnly, cancellationToken);
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
          {
            result.UserException = userex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException systemex)
          {
            result.SystemException = systemex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException notfoundex)
          {
            result.NotFoundException = notfoundex;
          }
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("getLinkedNotebookSyncChunk", Thrift.Protocol.Entities.TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (Exception ex)
        {
          var errorMessage = $"Error occurred in {GetType().FullName}: {ex.Message}";
          if (_logger != null)
            _logger.LogError("{Exception}, {Message}", ex, errorMessage);
          else
            Console.Error.WriteLine(errorMessage);

          var tex = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("getLinkedNotebookSyncChunk", Thrift.Protocol.Entities.TMessageType.Exception, seqid), cancellationToken);
          await tex.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      /// <summary>
      /// Handler for listNotebooks. It takes only an authentication token and declares user and
      /// system exceptions, but no not-found case.
      /// </summary>
      public async Task listNotebooks_ProcessAsync(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot, CancellationToken cancellationToken)
      {
        var args = new InternalStructs.listNotebooks_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.listNotebooks_result();
        try
        {
          try
          {
            // The list returned by the implementation becomes Success directly. An empty list is
            // still a successful Reply.
            result.Success = await _iAsync.listNotebooks(args.AuthenticationToken, cancellationToken);
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
          {
            result.UserException = userex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException systemex)
          {
            result.SystemException = systemex;
          }
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("listNotebooks", Thrift.Protocol.Entities.TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (Exception ex)
        {
          var errorMessage = $"Error occurred in {GetType().FullName}: {ex.Message}";
          if (_logger != null)
            _logger.LogError("{Exception}, {Message}", ex, errorMessage);
          else
            Console.Error.WriteLine(errorMessage);

          var tex = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("listNotebooks", Thrift.Protocol.Entities.TMessageType.Exception, seqid), cancellationToken);
          await tex.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      /// <summary>
      /// Handler for listAccessibleBusinessNotebooks. It has the same shape as listNotebooks: only
      /// a token is read, and there are two declared exceptions.
      /// </summary>
      public async Task listAccessibleBusinessNotebooks_ProcessAsync(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot, CancellationToken cancellationToken)
      {
        var args = new InternalStructs.listAccessibleBusinessNotebooks_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.listAccessibleBusinessNotebooks_result();
        try
        {
          try
          {
            // The returned list is serialized unchanged into the Reply's Success field.
            result.Success = await _iAsync.listAccessibleBusinessNotebooks(args.AuthenticationToken, cancellationToken);
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
          {
            result.UserException = userex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException systemex)
          {
            result.SystemException = systemex;
          }
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("listAccessibleBusinessNotebooks", Thrift.Protocol.Entities.TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (Exception ex)
        {
          var errorMessage = $"Error occurred in {GetType().FullName}: {ex.Message}";
          if (_logger != null)
            _logger.LogError("{Exception}, {Message}", ex, errorMessage);
          else
            Console.Error.WriteLine(errorMessage);

          var tex = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("listAccessibleBusinessNotebooks", Thrift.Protocol.Entities.TMessageType.Exception, seqid), cancellationToken);
          await tex.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      /// <summary>
      /// Handler for getNotebook. It looks up a single notebook by Guid and declares user, system
      /// and not-found exceptions.
      /// </summary>
      public async Task getNotebook_ProcessAsync(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot, CancellationToken cancellationToken)
      {
        var args = new InternalStructs.getNotebook_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.getNotebook_result();
        try
        {
          try
          {
            // The Guid is forwarded as decoded. How an unknown or malformed value is reported is
            // up to the implementation, through one of the three declared exceptions.
            result.Success = await _iAsync.getNotebook(args.AuthenticationToken, args.Guid, cancellationToken);
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
          {
            result.UserException = userex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException systemex)
          {
            result.SystemException = systemex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException notfoundex)
          {
            // A lookup that finds nothing comes back to the client as NotFoundException inside a
            // normal Reply, not as an InternalError.
            result.NotFoundException = notfoundex;
          }
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("getNotebook", Thrift.Protocol.Entities.TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (Exception ex)
        {
          var errorMessage = $"Error occurred in {GetType().FullName}: {ex.Message}";
          if (_logger != null)
            _logger.LogError("{Exception}, {Message}", ex, errorMessage);
          else
            Console.Error.WriteLine(errorMessage);

          var tex = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("getNotebook", Thrift.Protocol.Entities.TMessageType.Exception, seqid), cancellationToken);
          await tex.WriteAsync(oprot, cancellationToken);
        }
        // As in every handler, the message end and flush run after both the Reply path and the
        // InternalError path.
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

    }
  }
}
