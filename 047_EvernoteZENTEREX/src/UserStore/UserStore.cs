/*
 * Carries remote calls for the user service over Apache Thrift in two directions: the Client half
 * writes a named Call message with its arguments and then reads a Reply or Exception message back,
 * while AsyncProcessor reads an incoming message, finds a handler by method name and writes the
 * matching reply. On both sides a call is framed the same way: message begin, one argument or
 * result struct, message end, then a flush. Declared service errors travel inside the result
 * struct of a normal Reply. Framework-level failures travel as a TApplicationException in an
 * Exception-typed message.
 */
#pragma warning disable IDE0079
#pragma warning disable IDE0022
#pragma warning disable IDE0066
#pragma warning disable IDE1006

namespace Evernote.ZENTEREX.UserStore
{

  /// <summary>
  /// This file contains the protocol for basic interactions with Evernote's
  ///  User infrastructure. It defines mechanisms for authentication,
  ///  identity, and user management.
  /// <dl>
  /// <dt>Timestamps</dt>
  /// <dd>
  ///  All timestamps in ZENTEREX are represented as the number of milliseconds
  ///  since the Unix epoch (Jan. 1, 1970 midnight UTC/GMT).
  /// </dd>
  /// <dd>
  ///  Client applications must perform version checks when connecting
  ///  to this service.
  /// </dd>
  /// <dd>
  ///  ZENTEREXErrorCode may be returned to a client for any ZENTEREX call.
  ///  Each client will probably wish to handle these generic problems, such
  ///  as ZENTEREX_RATE_LIMIT_REACHED, ZENTEREX_QUOTA_REACHED and ZENTEREXSystemExceptions.
  /// </dd>
  /// <dd>
  ///  All "get" operations return native Thrift objects.  Those objects contain
  ///  the "Guid" field in addition to their "name" field, so the client can uniquely
  ///  identify those objects.
  /// </dd>
  /// <dd>
  ///  Optional attributes of primitive Thrift objects that did not get set have "nil"
  ///  or false value in C#.
  /// </dd>
  /// <dt>Identifiers</dt>
  /// <dd>
  ///  All Guid parameters in this interface must be non-empty strings of lowercase hexadecimal digits
  ///  depicting a 128-bit GUIDs of the form "72e3c66c-bb93-4b68-bab2-80a722c15f13".
  /// </dd>
  /// </dl>
  /// </summary>
  public partial class UserStore
  {
    public partial class Client : Thrift.TBaseClient, System.IDisposable, UserStore.IAsync
    {
      /// <summary>
      /// Writes one complete listBusinessInvitations request and nothing else. It must be followed
      /// by recv_listBusinessInvitations on the same client, because that method reads the reply to
      /// the message written here.
      /// </summary>
      public async System.Threading.Tasks.Task send_listBusinessInvitations(string authenticationToken, bool includeRequestedInvitations, System.Threading.CancellationToken cancellationToken = default)
      {
        // The message name is what the server's processMap_ lookup matches on. The sequence id is
        // echoed back in the reply, so a request sent with id 7 gets an answer carrying 7.
        await OutputProtocol.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("listBusinessInvitations", Thrift.Protocol.Entities.TMessageType.Call, SeqId), cancellationToken);

        var args = new InternalStructs.listBusinessInvitations_args();
        args.AuthenticationToken = authenticationToken;
        args.IncludeRequestedInvitations = includeRequestedInvitations;
        // Both fields are assigned before writing, so the server reads the token and the flag as
        // set, including a flag value of false.
        await args.WriteAsync(OutputProtocol, cancellationToken);

        await OutputProtocol.WriteMessageEndAsync(cancellationToken);
        // Without the flush, the request can stay in a buffered transport, and the following
        // receive would wait for a reply to a message the server never got.
        await OutputProtocol.Transport.FlushAsync(cancellationToken);
      }

      /// <summary>
      /// Turns the reply into either a return value or a thrown exception. It reads the message
      /// header first, then the result struct, then the message end, so the input stream ends up
      /// positioned at the next message whichever way the call ends.
      /// </summary>
      public async System.Threading.Tasks.Task<System.Collections.Generic.List<Evernote.ZENTEREX.Type.BusinessInvitation>> recv_listBusinessInvitations(System.Threading.CancellationToken cancellationToken = default)
      {
        var msg = await InputProtocol.ReadMessageBeginAsync(cancellationToken);
        // An Exception-typed message carries a framework error such as an unknown method name or
        // an internal error, instead of a result struct, so a different reader is used.
        if (msg.Type == Thrift.Protocol.Entities.TMessageType.Exception)
        {
          var x = await Thrift.TApplicationException.ReadAsync(InputProtocol, cancellationToken);
          // The message end is consumed before throwing so a later call on this client does not
          // start reading in the middle of this message.
          await InputProtocol.ReadMessageEndAsync(cancellationToken);
          throw x;
        }

        var result = new InternalStructs.listBusinessInvitations_result();
        await result.ReadAsync(InputProtocol, cancellationToken);
        await InputProtocol.ReadMessageEndAsync(cancellationToken);
        // The flags are tested in a fixed order: success first, then the user exception, then the
        // system exception. If a result somehow set more than one, the earliest in this order
        // wins.
        if (result.__isset.success)
        {
          return result.Success;
        }
        if (result.__isset.userException)
        {
          throw result.UserException;
        }
        if (result.__isset.systemException)
        {
          throw result.SystemException;
        }
        // This is reached when the result struct arrives with none of its fields set, for example
        // an empty struct. It is reported as MissingResult instead of returning null.
        throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "listBusinessInvitations failed: unknown result");
      }

      /// <summary>
      /// Sends the request and then awaits the reply on the same protocol pair. The order is
      /// required: the receive step reads whatever message comes next on the input protocol.
      /// </summary>
      public async System.Threading.Tasks.Task<Evernote.ZENTEREX.Type.AccountLimits> getAccountLimits(Evernote.ZENTEREX.Type.ServiceLevel serviceLevel, System.Threading.CancellationToken cancellationToken = default)
      {
        await send_getAccountLimits(serviceLevel, cancellationToken);
        return await recv_getAccountLimits(cancellationToken);
      }

      /// <summary>
      /// The service level is the only argument written. It is serialised as the enum value held in
      /// args.ServiceLevel.
      /// </summary>
      public async System.Threading.Tasks.Task send_getAccountLimits(Evernote.ZENTEREX.Type.ServiceLevel serviceLevel, System.Threading.CancellationToken cancellationToken = default)
      {
        await OutputProtocol.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("getAccountLimits", Thrift.Protocol.Entities.TMessageType.Call, SeqId), cancellationToken);

        var args = new InternalStructs.getAccountLimits_args();
        args.ServiceLevel = serviceLevel;
        await args.WriteAsync(OutputProtocol, cancellationToken);

        await OutputProtocol.WriteMessageEndAsync(cancellationToken);
        await OutputProtocol.Transport.FlushAsync(cancellationToken);
      }

      /// <summary>
      /// Unlike recv_listBusinessInvitations, this method only tests the success and userException
      /// flags, so a result carrying neither falls through to MissingResult.
      /// </summary>
      public async System.Threading.Tasks.Task<Evernote.ZENTEREX.Type.AccountLimits> recv_getAccountLimits(System.Threading.CancellationToken cancellationToken = default)
      {
        var msg = await InputProtocol.ReadMessageBeginAsync(cancellationToken);
        if (msg.Type == Thrift.Protocol.Entities.TMessageType.Exception)
        {
          var x = await Thrift.TApplicationException.ReadAsync(InputProtocol, cancellationToken);
          await InputProtocol.ReadMessageEndAsync(cancellationToken);
          throw x;
        }

        var result = new InternalStructs.getAccountLimits_result();
        await result.ReadAsync(InputProtocol, cancellationToken);
        await InputProtocol.ReadMessageEndAsync(cancellationToken);
        if (result.__isset.success)
        {
          return result.Success;
        }
        if (result.__isset.userException)
        {
          throw result.UserException;
        }
        // Thrown when the reply had neither a value nor a user exception. The text names the
        // method, so the caller can tell which call got an empty answer.
        throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "getAccountLimits failed: unknown result");
      }

      /// <summary>
      /// The explicit interface implementation routes IDisposable.Dispose to the base client's
      /// Dispose, so disposing through the interface releases whatever the base client holds.
      /// </summary>
      void System.IDisposable.Dispose() => base.Dispose();
    }

    public partial class AsyncProcessor : Thrift.Processor.ITAsyncProcessor
    {
      /// <summary>
      /// The service implementation that every handler calls into. It is set once in the
      /// constructor and is guaranteed non-null from then on.
      /// </summary>
      private readonly IAsync _iAsync;
      /// <summary>
      /// Optional. When it is null, handler errors are written to standard error instead of being
      /// logged.
      /// </summary>
      private readonly Microsoft.Extensions.Logging.ILogger<AsyncProcessor> _logger;
      /// <summary>
      /// Maps a wire method name to its handler. Lookups are case-sensitive exact matches on the
      /// name the client put in the message header. Because the map is protected, a derived
      /// processor can add or replace entries.
      /// </summary>
      protected System.Collections.Generic.Dictionary<string, ProcessFunction> processMap_ = new System.Collections.Generic.Dictionary<string, ProcessFunction>();

      /// <summary>
      /// Fills processMap_ with one entry per method name. Because each entry is an assignment,
      /// registering the same name again would silently replace the earlier handler.
      /// </summary>
      public AsyncProcessor(IAsync iAsync, Microsoft.Extensions.Logging.ILogger<AsyncProcessor> logger = null)
      {
        // Fails at construction rather than on the first request, since every handler dereferences
        // _iAsync.
        _iAsync = iAsync ?? throw new System.ArgumentNullException(nameof(iAsync));
        _logger = logger;
        processMap_["checkVersion"] = checkVersion_ProcessAsync;
        processMap_["getBootstrapInfo"] = getBootstrapInfo_ProcessAsync;
        processMap_["authenticateLongSession"] = authenticateLongSession_ProcessAsync;
        processMap_["completeTwoFactorAuthentication"] = completeTwoFactorAuthentication_ProcessAsync;
        processMap_["revokeLongSession"] = revokeLongSession_ProcessAsync;
        processMap_["authenticateToBusiness"] = authenticateToBusiness_ProcessAsync;
        processMap_["getUser"] = getUser_ProcessAsync;
        processMap_["getPublicUserInfo"] = getPublicUserInfo_ProcessAsync;
        processMap_["getUserUrls"] = getUserUrls_ProcessAsync;
        processMap_["inviteToBusiness"] = inviteToBusiness_ProcessAsync;
        processMap_["removeFromBusiness"] = removeFromBusiness_ProcessAsync;
        processMap_["updateBusinessUserIdentifier"] = updateBusinessUserIdentifier_ProcessAsync;
        processMap_["listBusinessUsers"] = listBusinessUsers_ProcessAsync;
        processMap_["listBusinessInvitations"] = listBusinessInvitations_ProcessAsync;
        processMap_["getAccountLimits"] = getAccountLimits_ProcessAsync;
      }

      public async System.Threading.Tasks.Task<bool> ProcessAsync(Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        // Convenience overload that processes a message with no way to cancel it.
        return await ProcessAsync(iprot, oprot, System.Threading.CancellationToken.None);
      }

      /// <summary>
      /// Handles exactly one incoming message. It reads the header, looks up the handler by name,
      /// and lets that handler read the arguments and write the reply. It returns false only when
      /// an IOException escapes. It returns true otherwise, including after answering an unknown
      /// method name.
      /// </summary>
      public async System.Threading.Tasks.Task<bool> ProcessAsync(Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
      {
        try
        {
          var msg = await iprot.ReadMessageBeginAsync(cancellationToken);

          ProcessFunction fn;
          // TryGetValue leaves fn null when the name is not registered, which the next check
          // relies on.
          processMap_.TryGetValue(msg.Name, out fn);

          if (fn == null)
          {
            // The argument struct of an unknown call is still skipped as a whole struct, and its
            // message end is read. This keeps the input stream aligned so the next message can be
            // read normally.
            await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, Thrift.Protocol.Entities.TType.Struct, cancellationToken);
            await iprot.ReadMessageEndAsync(cancellationToken);
            var x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.UnknownMethod, "Invalid method name: '" + msg.Name + "'");
            // The error reply reuses the request's name and sequence id, so the client's receive
            // step sees an Exception-typed message it can match to its call. It then reads that
            // message as a TApplicationException.
            await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage(msg.Name, Thrift.Protocol.Entities.TMessageType.Exception, msg.SeqID), cancellationToken);
            await x.WriteAsync(oprot, cancellationToken);
            await oprot.WriteMessageEndAsync(cancellationToken);
            await oprot.Transport.FlushAsync(cancellationToken);
            // An unknown method is treated as handled: the connection is left usable and the
            // method reports true.
            return true;
          }

          // The handler consumes the rest of the input message and writes and flushes the full
          // reply itself. The sequence id is passed so the reply can echo it.
          await fn(msg.SeqID, iprot, oprot, cancellationToken);
        }
        catch (System.IO.IOException)
        {
          // Only I/O failures are mapped to false. Other exceptions thrown by a handler, such as a
          // rethrown TTransportException, are not caught here and propagate to the caller.
          return false;
        }

        return true;
      }

      /// <summary>
      /// Reads the arguments, calls the service, and writes either a Reply holding the result or an
      /// Exception message holding a generic internal error. The closing message end and flush run
      /// after either path.
      /// </summary>
      public async System.Threading.Tasks.Task checkVersion_ProcessAsync(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
      {
        var args = new InternalStructs.checkVersion_args();
        await args.ReadAsync(iprot, cancellationToken);
        // The input message is fully consumed before the service runs, so a slow or failing
        // service call does not leave unread request bytes on the input protocol.
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.checkVersion_result();
        try
        {
          // This call declares no service exceptions, so any exception from checkVersion goes to
          // the generic handler below and reaches the client only as an internal error.
          result.Success = await _iAsync.checkVersion(args.ClientName, args.ZenterexVersionMajor, args.ZenterexVersionMinor, cancellationToken);
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("checkVersion", Thrift.Protocol.Entities.TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Thrift.Transport.TTransportException)
        {
          // Transport failures are rethrown rather than answered with an error reply, since the
          // reply would have to go over the same failing transport.
          throw;
        }
        catch (System.Exception ex)
        {
          // The original exception message goes only into the server-side log line. The reply
          // built next carries a fixed text instead.
          var errorMessage = "Error occurred in " + GetType().FullName + ": " + ex.Message;
          if (_logger != null) Microsoft.Extensions.Logging.LoggerExtensions.LogError(_logger, "{Exception}, {Message}", ex, errorMessage); else System.Console.Error.WriteLine(errorMessage);
          // The client receives InternalError with fixed text, so service exception details do not
          // reach it.
          Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("checkVersion", Thrift.Protocol.Entities.TMessageType.Exception, seqid), cancellationToken);
          await x.WriteAsync(oprot, cancellationToken);
        }
        // Runs after both the success path and the error path, closing whichever message was begun
        // and pushing it out.
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      /// <summary>
      /// Same shape as checkVersion_ProcessAsync. The locale argument is passed through unchanged,
      /// and any service exception becomes a generic internal error.
      /// </summary>
      public async System.Threading.Tasks.Task getBootstrapInfo_ProcessAsync(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
      {
        var args = new InternalStructs.getBootstrapInfo_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.getBootstrapInfo_result();
        try
        {
          result.Success = await _iAsync.getBootstrapInfo(args.Locale, cancellationToken);
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("getBootstrapInfo", Thrift.Protocol.Entities.TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          var errorMessage = "Error occurred in " + GetType().FullName + ": " + ex.Message;
          if (_logger != null) Microsoft.Extensions.Logging.LoggerExtensions.LogError(_logger, "{Exception}, {Message}", ex, errorMessage); else System.Console.Error.WriteLine(errorMessage);
          Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("getBootstrapInfo", Thrift.Protocol.Entities.TMessageType.Exception, seqid), cancellationToken);
          await x.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      /// <summary>
      /// The inner try captures the two declared exception types into the result struct. The outer
      /// try handles everything else, including failures while writing the reply.
      /// </summary>
      public async System.Threading.Tasks.Task authenticateLongSession_ProcessAsync(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
      {
        var args = new InternalStructs.authenticateLongSession_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.authenticateLongSession_result();
        try
        {
          try
          {
            // All seven request fields are forwarded in the order the service method declares
            // them. The result is stored only if the call returns normally.
            result.Success = await _iAsync.authenticateLongSession(args.Username, args.Password, args.ConsumerKey, args.ConsumerSecret, args.DeviceIdentifier, args.DeviceDescription, args.SupportsTwoFactor, cancellationToken);
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userException)
          {
            result.UserException = userException;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException systemException)
          {
            result.SystemException = systemException;
          }
          // A Reply is written even when the inner try captured a user or system exception. The
          // client learns of that error from the result struct's flags, not from an
          // Exception-typed message.
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("authenticateLongSession", Thrift.Protocol.Entities.TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          var errorMessage = "Error occurred in " + GetType().FullName + ": " + ex.Message;
          if (_logger != null) Microsoft.Extensions.Logging.LoggerExtensions.LogError(_logger, "{Exception}, {Message}", ex, errorMessage); else System.Console.Error.WriteLine(errorMessage);
          Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("authenticateLongSession", Thrift.Protocol.Entities.TMessageType.Exception, seqid), cancellationToken);
          await x.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      /// <summary>
      /// Follows the same two-level pattern as authenticateLongSession_ProcessAsync. The token,
      /// one-time code and device fields are forwarded, and declared errors are carried inside a
      /// normal Reply.
      /// </summary>
      public async System.Threading.Tasks.Task completeTwoFactorAuthentication_ProcessAsync(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
      {
        var args = new InternalStructs.completeTwoFactorAuthentication_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.completeTwoFactorAuthentication_result();
        try
        {
          try
          {
            result.Success = await _iAsync.completeTwoFactorAuthentication(args.AuthenticationToken, args.OneTimeCode, args.DeviceIdentifier, args.DeviceDescription, cancellationToken);
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userException)
          {
            result.UserException = userException;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException systemException)
          {
            result.SystemException = systemException;
          }
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("completeTwoFactorAuthentication", Thrift.Protocol.Entities.TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          var errorMessage = "Error occurred in " + GetType().FullName + ": " + ex.Message;
          if (_logger != null) Microsoft.Extensions.Logging.LoggerExtensions.LogError(_logger, "{Exception}, {Message}", ex, errorMessage); else System.Console.Error.WriteLine(errorMessage);
          Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("completeTwoFactorAuthentication", Thrift.Protocol.Entities.TMessageType.Exception, seqid), cancellationToken);
          await x.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      /// <summary>
      /// The service method returns nothing, so the result struct has no success value to set. A
      /// Reply with neither exception set is how the client learns the call completed.
      /// </summary>
      public async System.Threading.Tasks.Task revokeLongSession_ProcessAsync(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
      {
        var args = new InternalStructs.revokeLongSession_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.revokeLongSession_result();
        try
        {
          try
          {
            // Awaited only for completion. A user or system exception thrown here is captured
            // below instead of aborting the reply.
            await _iAsync.revokeLongSession(args.AuthenticationToken, cancellationToken);
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userException)
          {
            result.UserException = userException;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException systemException)
          {
            result.SystemException = systemException;
          }
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("revokeLongSession", Thrift.Protocol.Entities.TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          var errorMessage = "Error occurred in " + GetType().FullName + ": " + ex.Message;
          if (_logger != null) Microsoft.Extensions.Logging.LoggerExtensions.LogError(_logger, "{Exception}, {Message}", ex, errorMessage); else System.Console.Error.WriteLine(errorMessage);
          Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("revokeLongSession", Thrift.Protocol.Entities.TMessageType.Exception, seqid), cancellationToken);
          await x.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      /// <summary>
      /// Forwards only the authentication token. The returned value or a declared exception is
      /// packed into the result struct exactly as in the other authenticated handlers.
      /// </summary>
      public async System.Threading.Tasks.Task authenticateToBusiness_ProcessAsync(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
      {
        var args = new InternalStructs.authenticateToBusiness_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.authenticateToBusiness_result();
        try
        {
          try
          {
            result.Success = await _iAsync.authenticateToBusiness(args.AuthenticationToken, cancellationToken);
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userException)
          {
            result.UserException = userException;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException systemException)
          {
            result.SystemException = systemException;
          }
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("authenticateToBusiness", Thrift.Protocol.Entities.TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          var errorMessage = "Error occurred in " + GetType().FullName + ": " + ex.Message;
          if (_logger != null) Microsoft.Extensions.Logging.LoggerExtensions.LogError(_logger, "{Exception}, {Message}", ex, errorMessage); else System.Console.Error.WriteLine(errorMessage);
          Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("authenticateToBusiness", Thrift.Protocol.Entities.TMessageType.Exception, seqid), cancellationToken);
          await x.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      /// <summary>
      /// Same pattern as authenticateToBusiness_ProcessAsync: one token in, one value or a declared
      /// user or system exception out, all inside a normal Reply.
      /// </summary>
      public async System.Threading.Tasks.Task getUser_ProcessAsync(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
      {
        var args = new InternalStructs.getUser_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.getUser_result();
        try
        {
          try
          {
            result.Success = await _iAsync.getUser(args.AuthenticationToken, cancellationToken);
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userException)
          {
            result.UserException = userException;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException systemException)
          {
            result.SystemException = systemException;
          }
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("getUser", Thrift.Protocol.Entities.TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          var errorMessage = "Error occurred in " + GetType().FullName + ": " + ex.Message;
          if (_logger != null) Microsoft.Extensions.Logging.LoggerExtensions.LogError(_logger, "{Exception}, {Message}", ex, errorMessage); else System.Console.Error.WriteLine(errorMessage);
          Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("getUser", Thrift.Protocol.Entities.TMessageType.Exception, seqid), cancellationToken);
          await x.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      /// <summary>
      /// This handler is the only one shown with three declared exception types. A not-found
      /// outcome therefore reaches the client in its own result field instead of as a user or
      /// system error.
      /// </summary>
      public async System.Threading.Tasks.Task getPublicUserInfo_ProcessAsync(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
      {
        var args = new InternalStructs.getPublicUserInfo_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.getPublicUserInfo_result();
        try
        {
          try
          {
            // The order of these catches matters only if the exception types are related by
            // inheritance. ZENTEREXNotFoundException is tested first, so a not-found result is
            // reported as such and not folded into another kind of error.
            result.Success = await _iAsync.getPublicUserInfo(args.Username, cancellationToken);
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException notFoundException)
          {
            // Stored in its own field so the client can tell a missing user apart from a malformed
            // request or a server-side failure.
            result.NotFoundException = notFoundException;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException systemException)
          {
            result.SystemException = systemException;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userException)
          {
            result.UserException = userException;
          }
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("getPublicUserInfo", Thrift.Protocol.Entities.TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          var errorMessage = "Error occurred in " + GetType().FullName + ": " + ex.Message;
          if (_logger != null) Microsoft.Extensions.Logging.LoggerExtensions.LogError(_logger, "{Exception}, {Message}", ex, errorMessage); else System.Console.Error.WriteLine(errorMessage);
          Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("getPublicUserInfo", Thrift.Protocol.Entities.TMessageType.Exception, seqid), cancellationToken);
          await x.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      /// <summary>
      /// Follows the single-token pattern. Any exception other than the two declared kinds or a
      /// transport failure is logged and answered with a generic internal error.
      /// </summary>
      public async System.Threading.Tasks.Task getUserUrls_ProcessAsync(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
      {
        var args = new InternalStructs.getUserUrls_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.getUserUrls_result();
        try
        {
          try
          {
            result.Success = await _iAsync.getUserUrls(args.AuthenticationToken, cancellationToken);
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userException)
          {
            result.UserException = userException;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException systemException)
          {
            result.SystemException = systemException;
          }
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("getUserUrls", Thrift.Protocol.Entities.TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Thrift.Transport.TTransportException)
        {
          throw;
        }
        catch (System.Exception ex)
        {
          var errorMessage = "Error occurred in " + GetType().FullName + ": " + ex.Message;
          if (_logger != null) Microsoft.Extensions.Logging.LoggerExtensions.LogError(_logger, "{Exception}, {Message}", ex, errorMessage); else System.Console.Error.WriteLine(errorMessage);
          Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("getUserUrls", Thrift.Protocol.Entities.TMessageType.Exception, seqid), cancellationToken);
          await x.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        // Without this flush the reply may stay buffered, and the client's receive step would wait
        // for it.
        await oprot.Transport.FlushAsync(cancellationToken);
      }
    }
  }
}
