/*
 * Server-side handling for six NoteStore calls, plus the message structs for two more. Each
 * AsyncProcessor method reads one call's argument struct from the input protocol and passes its
 * fields to the _iAsync handler. It stores the handler's return value, if the call has one, or a
 * caught declared error in a result struct, then writes that struct back as a Reply tagged with
 * the caller's seqid. The InternalStructs types carry arguments and results over the wire:
 * property setters mark fields in an Isset struct, ReadAsync fills fields by numeric ID, and the
 * copy, write, compare, hash and text members look only at flagged fields. A process method starts
 * with the input positioned just after the message header, and it ends by closing and flushing the
 * output message.
 */
namespace Evernote.ZENTEREX.NoteStore
{
  using Microsoft.Extensions.Logging;
  using System;
  using System.Linq;
  using System.Text;
  using Thrift;
  using Thrift.Collections;
  using Thrift.Protocol.Entities;
  using Thrift.Protocol.Utilities;
  using Thrift.Processor;
  using System.Threading;
  using System.Threading.Tasks;
  using global::Thrift.Protocol;
  using global::Thrift.Transport;

  public partial class NoteStore {

    public partial class AsyncProcessor : ITAsyncProcessor
    {
      /// <summary>
      /// Common signature of the *_ProcessAsync methods below: the request's sequence id, the
      /// protocol to read arguments from, the protocol to write the reply to, and a cancellation
      /// token.
      /// </summary>
      protected delegate Task ProcessFunction(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken);

      /// <summary>
      /// Handles stopSharingNote. The handler returns nothing, so a caught user, not-found or
      /// system error is the only thing stored in the result before it is written.
      /// </summary>
      public async Task stopSharingNote_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
      {
        // Arguments are read before the try block, so a failure while decoding them propagates to
        // the caller and no reply is written for this seqid.
        var args = new InternalStructs.stopSharingNote_args();
        await args.ReadAsync(iprot, cancellationToken);
        // Consumes the end of the incoming message before the handler runs, so the input is fully
        // read whatever the handler then does.
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.stopSharingNote_result();
        try
        {
          // The inner try turns each declared service error into a field of the result, so these
          // errors reach the client inside a normal Reply rather than as a protocol failure; any
          // other exception escapes to the outer catch.
          try {
            await _iAsync.stopSharingNote(args.AuthenticationToken, args.Guid, cancellationToken);
          } catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userException) {
            result.UserException = userException;
          } catch (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException notFoundException) {
            result.NotFoundException = notFoundException;
          } catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException systemException) {
            result.SystemException = systemException;
          }
          // The reply echoes the request's seqid so the client can match it to its call.
          await oprot.WriteMessageBeginAsync(new TMessage("stopSharingNote", TMessageType.Reply, seqid), cancellationToken); 
          // The result struct decides what goes on the wire from which of its fields were set.
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (TTransportException)
      {
        // Transport failures are rethrown untouched: the connection itself failed, so no error
        // reply is attempted and the closing write and flush below are skipped.
        throw;
      }
        catch (Exception ex)
      {
        // Any other exception, from the handler or from writing the reply, is logged here with its
        // message, while the client receives only a generic InternalError application exception.
        string errorMessage = "Error occurred in " + GetType().FullName + ": " + ex.Message;
        // Uses the logger when one is present, otherwise falls back to standard error.
        if( _logger != null) _logger.LogError("{Exception}, {Message}", ex, errorMessage);
        else System.Console.Error.WriteLine(errorMessage);
        TApplicationException x = new TApplicationException (TApplicationException.ExceptionType.InternalError," Internal error.");
        // The failure goes out as an Exception-typed message under the same call name and seqid,
        // so the client sees a failed call rather than no answer.
        await oprot.WriteMessageBeginAsync(new TMessage("stopSharingNote", TMessageType.Exception, seqid), cancellationToken); 
        await x.WriteAsync(oprot, cancellationToken);
      }
        // Reached after either the Reply path or the Exception path; flushing pushes the buffered
        // message out to the transport.
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      /// <summary>
      /// Same flow as stopSharingNote, but the handler's return value becomes Success. The handler
      /// receives Guid, NoteKey and then AuthenticationToken, whereas the other calls in this class
      /// pass the token first.
      /// </summary>
      public async Task authenticateToSharedNote_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
      {
        var args = new InternalStructs.authenticateToSharedNote_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.authenticateToSharedNote_result();
        try
        {
          try {
            // Success is assigned only when the handler returns normally; if it throws a declared
            // error, Success stays unflagged and only that error field is marked.
            result.Success = await _iAsync.authenticateToSharedNote(args.Guid, args.NoteKey, args.AuthenticationToken, cancellationToken);
          } catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userException) {
            result.UserException = userException;
          } catch (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException notFoundException) {
            result.NotFoundException = notFoundException;
          } catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException systemException) {
            result.SystemException = systemException;
          }
          // The message name is a literal that must match the call name the client sent, so
          // renaming the call means changing both literals in this method.
          await oprot.WriteMessageBeginAsync(new TMessage("authenticateToSharedNote", TMessageType.Reply, seqid), cancellationToken); 
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (TTransportException)
      {
        throw;
      }
        catch (Exception ex)
      {
        string errorMessage = "Error occurred in " + GetType().FullName + ": " + ex.Message;
        if( _logger != null) _logger.LogError("{Exception}, {Message}", ex, errorMessage);
        else System.Console.Error.WriteLine(errorMessage);
        TApplicationException x = new TApplicationException (TApplicationException.ExceptionType.InternalError," Internal error.");
        await oprot.WriteMessageBeginAsync(new TMessage("authenticateToSharedNote", TMessageType.Exception, seqid), cancellationToken); 
        await x.WriteAsync(oprot, cancellationToken);
      }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      /// <summary>
      /// Same flow, passing the query and result spec from the arguments to the handler and
      /// returning its value as Success.
      /// </summary>
      public async Task findRelated_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
      {
        var args = new InternalStructs.findRelated_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.findRelated_result();
        try
        {
          try {
            result.Success = await _iAsync.findRelated(args.AuthenticationToken, args.Query, args.ResultSpec, cancellationToken);
          } catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userException) {
            result.UserException = userException;
          } catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException systemException) {
            result.SystemException = systemException;
          } catch (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException notFoundException) {
            result.NotFoundException = notFoundException;
          }
          await oprot.WriteMessageBeginAsync(new TMessage("findRelated", TMessageType.Reply, seqid), cancellationToken); 
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (TTransportException)
      {
        throw;
      }
        catch (Exception ex)
      {
        string errorMessage = "Error occurred in " + GetType().FullName + ": " + ex.Message;
        if( _logger != null) _logger.LogError("{Exception}, {Message}", ex, errorMessage);
        else System.Console.Error.WriteLine(errorMessage);
        TApplicationException x = new TApplicationException (TApplicationException.ExceptionType.InternalError," Internal error.");
        await oprot.WriteMessageBeginAsync(new TMessage("findRelated", TMessageType.Exception, seqid), cancellationToken); 
        await x.WriteAsync(oprot, cancellationToken);
      }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      /// <summary>
      /// Same flow; the note read from the arguments is handed to the handler unchanged, and
      /// whatever the handler returns becomes Success.
      /// </summary>
      public async Task updateNoteIfUsnMatches_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
      {
        var args = new InternalStructs.updateNoteIfUsnMatches_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.updateNoteIfUsnMatches_result();
        try
        {
          try {
            result.Success = await _iAsync.updateNoteIfUsnMatches(args.AuthenticationToken, args.Note, cancellationToken);
          } catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userException) {
            result.UserException = userException;
          } catch (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException notFoundException) {
            result.NotFoundException = notFoundException;
          } catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException systemException) {
            result.SystemException = systemException;
          }
          await oprot.WriteMessageBeginAsync(new TMessage("updateNoteIfUsnMatches", TMessageType.Reply, seqid), cancellationToken); 
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (TTransportException)
      {
        throw;
      }
        catch (Exception ex)
      {
        string errorMessage = "Error occurred in " + GetType().FullName + ": " + ex.Message;
        if( _logger != null) _logger.LogError("{Exception}, {Message}", ex, errorMessage);
        else System.Console.Error.WriteLine(errorMessage);
        TApplicationException x = new TApplicationException (TApplicationException.ExceptionType.InternalError," Internal error.");
        await oprot.WriteMessageBeginAsync(new TMessage("updateNoteIfUsnMatches", TMessageType.Exception, seqid), cancellationToken); 
        await x.WriteAsync(oprot, cancellationToken);
      }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      /// <summary>
      /// Same flow, forwarding the Parameters argument to the handler.
      /// </summary>
      public async Task manageNotebookShares_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
      {
        var args = new InternalStructs.manageNotebookShares_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.manageNotebookShares_result();
        try
        {
          try {
            result.Success = await _iAsync.manageNotebookShares(args.AuthenticationToken, args.Parameters, cancellationToken);
          } catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userException) {
            result.UserException = userException;
          } catch (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException notFoundException) {
            result.NotFoundException = notFoundException;
          } catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException systemException) {
            result.SystemException = systemException;
          }
          // As in the methods above, the literal name and the seqid together identify which call
          // this reply answers.
          await oprot.WriteMessageBeginAsync(new TMessage("manageNotebookShares", TMessageType.Reply, seqid), cancellationToken); 
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (TTransportException)
      {
        throw;
      }
        catch (Exception ex)
      {
        string errorMessage = "Error occurred in " + GetType().FullName + ": " + ex.Message;
        if( _logger != null) _logger.LogError("{Exception}, {Message}", ex, errorMessage);
        else System.Console.Error.WriteLine(errorMessage);
        TApplicationException x = new TApplicationException (TApplicationException.ExceptionType.InternalError," Internal error.");
        await oprot.WriteMessageBeginAsync(new TMessage("manageNotebookShares", TMessageType.Exception, seqid), cancellationToken); 
        await x.WriteAsync(oprot, cancellationToken);
      }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      /// <summary>
      /// Same flow, keyed by the NotebookGuid argument.
      /// </summary>
      public async Task getNotebookShares_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
      {
        var args = new InternalStructs.getNotebookShares_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.getNotebookShares_result();
        try
        {
          try {
            result.Success = await _iAsync.getNotebookShares(args.AuthenticationToken, args.NotebookGuid, cancellationToken);
          } catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userException) {
            result.UserException = userException;
          } catch (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException notFoundException) {
            result.NotFoundException = notFoundException;
          } catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException systemException) {
            result.SystemException = systemException;
          }
          await oprot.WriteMessageBeginAsync(new TMessage("getNotebookShares", TMessageType.Reply, seqid), cancellationToken); 
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (TTransportException)
      {
        throw;
      }
        catch (Exception ex)
      {
        string errorMessage = "Error occurred in " + GetType().FullName + ": " + ex.Message;
        if( _logger != null) _logger.LogError("{Exception}, {Message}", ex, errorMessage);
        else System.Console.Error.WriteLine(errorMessage);
        TApplicationException x = new TApplicationException (TApplicationException.ExceptionType.InternalError," Internal error.");
        await oprot.WriteMessageBeginAsync(new TMessage("getNotebookShares", TMessageType.Exception, seqid), cancellationToken); 
        await x.WriteAsync(oprot, cancellationToken);
      }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

    }

    public partial class InternalStructs
{
  public InternalStructs()
  {
  }

  #region "Nested type: getSyncState_args"

  /// <summary>
  /// Argument struct for getSyncState, with one field: the authentication token at field ID 1.
  /// </summary>
  public class getSyncState_args : TBase, TUnionBase
  {
    private string _authenticationToken;

    /// <summary>
    /// Records which fields have been assigned. A field counts as present only when its flag is
    /// true, which tells a default or null value apart from one the sender actually supplied.
    /// </summary>
    public Isset __isset;
    public struct Isset {
      public bool authenticationToken;
    }

    public string AuthenticationToken
    {
      get
      {
        return _authenticationToken;
      }
      set
      {
        // Assigning even null marks the field as set; WriteAsync still skips it because it also
        // requires a non-null value.
        __isset.authenticationToken = true;
        this._authenticationToken = value;
      }
    }

    public getSyncState_args() {
    }

    /// <summary>
    /// Strings are immutable, so the copy shares the token reference instead of duplicating it.
    /// </summary>
    public getSyncState_args DeepCopy()
    {
      var tmp109 = new getSyncState_args();
      if ((AuthenticationToken != null) && __isset.authenticationToken)
      {
        tmp109.AuthenticationToken = this.AuthenticationToken;
      }
      // The flag is copied after the assignment because the setter always sets it to true; copying
      // it from the source restores false when the source token was never set.
      tmp109.__isset.authenticationToken = this.__isset.authenticationToken;
      return tmp109;
    }

    /// <summary>
    /// Reads fields until the Stop marker. ID 1 with string type sets the token. A known ID with
    /// the wrong type, or any unknown ID, is skipped, so a sender with extra or differently typed
    /// fields can still be read. Fields that never arrive keep their flag false.
    /// </summary>
    public async Task ReadAsync(TProtocol iprot, CancellationToken cancellationToken)
    {
      // Depth is raised on entry and lowered in finally, so the protocol's nesting count stays
      // balanced even if reading throws.
      iprot.IncrementRecursionDepth();
      try
      {
        await iprot.ReadStructBeginAsync(cancellationToken);
        while (true)
        {
          var field = await iprot.ReadFieldBeginAsync(cancellationToken);
          // Stop marks the end of the struct's fields.
          if (field.Type == TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == TType.String) {
                AuthenticationToken = await iprot.ReadStringAsync(cancellationToken);
              } else { 
                // Skipping consumes the value according to its wire type, which keeps the stream
                // aligned for the next field header.
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            default: 
              await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              break;
          }

          await iprot.ReadFieldEndAsync(cancellationToken);
        }

        await iprot.ReadStructEndAsync(cancellationToken);
      }
      finally
      {
        iprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Writes the token only when it is both flagged and non-null, then the Stop marker; an unset
    /// token produces an empty struct.
    /// </summary>
    public async Task WriteAsync(TProtocol oprot, CancellationToken cancellationToken)
    {
      oprot.IncrementRecursionDepth();
      try
      {
        var tmp111 = new TStruct("getSyncState_args");
        await oprot.WriteStructBeginAsync(tmp111, cancellationToken);
        // One TField instance is reused for the field header and filled only inside the branch
        // that writes.
        var tmp112 = new TField();
        if ((AuthenticationToken != null) && __isset.authenticationToken)
        {
          tmp112.Name = "authenticationToken";
          tmp112.Type = TType.String;
          tmp112.ID = 1;
          await oprot.WriteFieldBeginAsync(tmp112, cancellationToken);
          await oprot.WriteStringAsync(AuthenticationToken, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        // The Stop marker is written even when no field was, so the reader's loop can end.
        await oprot.WriteFieldStopAsync(cancellationToken);
        await oprot.WriteStructEndAsync(cancellationToken);
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Two instances are equal when their flags match and, where a flag is set, their values match;
    /// an unset field is ignored even if its stored value differs.
    /// </summary>
    public override bool Equals(object that)
    {
      var other = that as getSyncState_args;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.authenticationToken == other.__isset.authenticationToken) && ((!__isset.authenticationToken) || (System.Object.Equals(AuthenticationToken, other.AuthenticationToken))));
    }

    /// <summary>
    /// Starts at 157 and folds in each flagged non-null field as hash*397 + fieldHash inside
    /// unchecked, so overflow wraps instead of throwing. With the token set the result is 62329
    /// plus the token's hash; with nothing set it is 157.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 157;
      unchecked {
        if ((AuthenticationToken != null) && __isset.authenticationToken)
        {
          hashcode = (hashcode * 397) + AuthenticationToken.GetHashCode();
        }
      }
      return hashcode;
    }

    /// <summary>
    /// Builds text of the form getSyncState_args(AuthenticationToken: ...), listing only flagged
    /// non-null fields.
    /// </summary>
    public override string ToString()
    {
      var tmp113 = new StringBuilder("getSyncState_args(");
      // Counts fields appended so far; the post-increment test puts a comma before every field
      // except the first.
      int tmp114 = 0;
      if ((AuthenticationToken != null) && __isset.authenticationToken)
      {
        if(0 < tmp114++) { tmp113.Append(", "); }
        tmp113.Append("AuthenticationToken: ");
        // Passes the builder so the value is appended to the same text rather than returned.
        AuthenticationToken.ToString(tmp113);
      }
      tmp113.Append(')');
      return tmp113.ToString();
    }
  }


  #endregion

  #region "Nested type: getSyncState_result"

  /// <summary>
  /// Result struct for getSyncState: the SyncState value at ID 0, a user error at ID 1, or a system
  /// error at ID 2. Unlike the results filled by the processor methods above, it has no not-found
  /// field.
  /// </summary>
  public class getSyncState_result : TBase, TUnionBase
  {
    private SyncState _success;
    private Evernote.ZENTEREX.Error.ZENTEREXUserException _userException;
    private Evernote.ZENTEREX.Error.ZENTEREXSystemException _systemException;

    public Isset __isset;
    public struct Isset {
      public bool success;
      public bool userException;
      public bool systemException;
    }

    public SyncState Success
    {
      get
      {
        return _success;
      }
      set
      {
        __isset.success = true;
        this._success = value;
      }
    }

    public Evernote.ZENTEREX.Error.ZENTEREXUserException UserException
    {
      get
      {
        return _userException;
      }
      set
      {
        __isset.userException = true;
        this._userException = value;
      }
    }

    public Evernote.ZENTEREX.Error.ZENTEREXSystemException SystemException
    {
      get
      {
        return _systemException;
      }
      set
      {
        __isset.systemException = true;
        this._systemException = value;
      }
    }

    public getSyncState_result() {
    }

    /// <summary>
    /// Each struct-typed field goes through its own DeepCopy and is cast back to its type, and each
    /// flag is then copied from the source, so unset fields stay unset in the copy.
    /// </summary>
    public getSyncState_result DeepCopy()
    {
      var tmp115 = new getSyncState_result();
      if ((Success != null) && __isset.success)
      {
        tmp115.Success = (SyncState)this.Success.DeepCopy();
      }
      tmp115.__isset.success = this.__isset.success;
      if ((UserException != null) && __isset.userException)
      {
        tmp115.UserException = (Evernote.ZENTEREX.Error.ZENTEREXUserException)this.UserException.DeepCopy();
      }
      tmp115.__isset.userException = this.__isset.userException;
      if ((SystemException != null) && __isset.systemException)
      {
        tmp115.SystemException = (Evernote.ZENTEREX.Error.ZENTEREXSystemException)this.SystemException.DeepCopy();
      }
      tmp115.__isset.systemException = this.__isset.systemException;
      return tmp115;
    }

    /// <summary>
    /// Each known ID expects a struct. A new instance is created and then filled from the stream,
    /// and a later field with the same ID replaces the earlier one.
    /// </summary>
    public async Task ReadAsync(TProtocol iprot, CancellationToken cancellationToken)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        await iprot.ReadStructBeginAsync(cancellationToken);
        while (true)
        {
          var field = await iprot.ReadFieldBeginAsync(cancellationToken);
          if (field.Type == TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 0:
              if (field.Type == TType.Struct) {
                // Assigning through the property raises the flag before the nested read, so the
                // field counts as present even if that read then throws.
                Success = new SyncState();
                await Success.ReadAsync(iprot, cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 1:
              if (field.Type == TType.Struct) {
                UserException = new Evernote.ZENTEREX.Error.ZENTEREXUserException();
                await UserException.ReadAsync(iprot, cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                SystemException = new Evernote.ZENTEREX.Error.ZENTEREXSystemException();
                await SystemException.ReadAsync(iprot, cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            default: 
              await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              break;
          }

          await iprot.ReadFieldEndAsync(cancellationToken);
        }

        await iprot.ReadStructEndAsync(cancellationToken);
      }
      finally
      {
        iprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Writes at most one field, chosen in the order Success, UserException, SystemException. If
    /// both the success and userException flags are true, only Success is written. If the first
    /// flagged field holds null, nothing is written, even when a later field holds a value.
    /// </summary>
    public async Task WriteAsync(TProtocol oprot, CancellationToken cancellationToken)
    {
      oprot.IncrementRecursionDepth();
      try
      {
        var tmp120 = new TStruct("getSyncState_result");
        await oprot.WriteStructBeginAsync(tmp120, cancellationToken);
        var tmp121 = new TField();

        if (this.__isset.success) {
          if (Success != null)
          {
            tmp121.Name = "Success";
            tmp121.Type = TType.Struct;
            tmp121.ID = 0;
            await oprot.WriteFieldBeginAsync(tmp121, cancellationToken);
            await Success.WriteAsync(oprot, cancellationToken);
            await oprot.WriteFieldEndAsync(cancellationToken);
          }
        } else if (this.__isset.userException) {
          if (UserException != null)
          {
            tmp121.Name = "UserException";
            tmp121.Type = TType.Struct;
            tmp121.ID = 1;
            await oprot.WriteFieldBeginAsync(tmp121, cancellationToken);
            await UserException.WriteAsync(oprot, cancellationToken);
            await oprot.WriteFieldEndAsync(cancellationToken);
          }
        } else if (this.__isset.systemException) {
          if (SystemException != null)
          {
            tmp121.Name = "SystemException";
            tmp121.Type = TType.Struct;
            tmp121.ID = 2;
            await oprot.WriteFieldBeginAsync(tmp121, cancellationToken);
            await SystemException.WriteAsync(oprot, cancellationToken);
            await oprot.WriteFieldEndAsync(cancellationToken);
          }
        }
        // The Stop marker closes the struct whether or not a field was written.
        await oprot.WriteFieldStopAsync(cancellationToken);
        await oprot.WriteStructEndAsync(cancellationToken);
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Applies the same flag-then-value rule as the args struct to all three fields, and every one
    /// of them must agree.
    /// </summary>
    public override bool Equals(object that)
    {
      var other = that as getSyncState_result;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.success == other.__isset.success) && ((!__isset.success) || (System.Object.Equals(Success, other.Success))))
        && ((__isset.userException == other.__isset.userException) && ((!__isset.userException) || (System.Object.Equals(UserException, other.UserException))))
        && ((__isset.systemException == other.__isset.systemException) && ((!__isset.systemException) || (System.Object.Equals(SystemException, other.SystemException))));
    }

    /// <summary>
    /// Folds flagged non-null fields in declared order. For example, with Success and
    /// SystemException set, the result is (157*397 + hashOfSuccess)*397 + hashOfSystemException,
    /// wrapping on overflow.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 157;
      unchecked {
        if ((Success != null) && __isset.success)
        {
          hashcode = (hashcode * 397) + Success.GetHashCode();
        }
        if ((UserException != null) && __isset.userException)
        {
          hashcode = (hashcode * 397) + UserException.GetHashCode();
        }
        if ((SystemException != null) && __isset.systemException)
        {
          hashcode = (hashcode * 397) + SystemException.GetHashCode();
        }
      }
      return hashcode;
    }

    /// <summary>
    /// Unlike WriteAsync, this lists every flagged non-null field, so text for a result with
    /// several flags set shows more than the wire would carry.
    /// </summary>
    public override string ToString()
    {
      var tmp122 = new StringBuilder("getSyncState_result(");
      int tmp123 = 0;
      if ((Success != null) && __isset.success)
      {
        if(0 < tmp123++) { tmp122.Append(", "); }
        tmp122.Append("Success: ");
        Success.ToString(tmp122);
      }
      if ((UserException != null) && __isset.userException)
      {
        if(0 < tmp123++) { tmp122.Append(", "); }
        tmp122.Append("UserException: ");
        UserException.ToString(tmp122);
      }
      if ((SystemException != null) && __isset.systemException)
      {
        if(0 < tmp123++) { tmp122.Append(", "); }
        tmp122.Append("SystemException: ");
        SystemException.ToString(tmp122);
      }
      tmp122.Append(')');
      return tmp122.ToString();
    }
  }


  #endregion

  #region "Nested type: getFilteredSyncChunk_args"

  public partial class getFilteredSyncChunk_args : TBase, TUnionBase
  {
    /// <summary>
    /// Argument struct for getFilteredSyncChunk, holding the token, the AfterUSN and MaxEntries
    /// integers, and a SyncChunkFilter.
    /// </summary>
    private string _authenticationToken;
    /// <summary>
    /// AfterUSN and MaxEntries are value types whose default is 0, so only their Isset flags show
    /// whether a caller supplied them.
    /// </summary>
    private int _afterUSN;
    private int _maxEntries;
    private SyncChunkFilter _filter;

    public Isset __isset;
    public struct Isset {
      public bool authenticationToken;
      public bool afterUSN;
      public bool maxEntries;
      public bool filter;
    }

    public string AuthenticationToken
    {
      get
      {
        return _authenticationToken;
      }
      set
      {
        __isset.authenticationToken = true;
        this._authenticationToken = value;
      }
    }

    public int AfterUSN
    {
      get
      {
        return _afterUSN;
      }
      set
      {
        __isset.afterUSN = true;
        this._afterUSN = value;
      }
    }

    public int MaxEntries
    {
      get
      {
        return _maxEntries;
      }
      set
      {
        __isset.maxEntries = true;
        this._maxEntries = value;
      }
    }

    public SyncChunkFilter Filter
    {
      get
      {
        return _filter;
      }
      set
      {
        __isset.filter = true;
        this._filter = value;
      }
    }

    public getFilteredSyncChunk_args() {
    }

    /// <summary>
    /// Value fields are copied when flagged, without the null test used for reference fields. The
    /// filter struct goes through its own DeepCopy, and the token reference is shared.
    /// </summary>
    public getFilteredSyncChunk_args DeepCopy()
    {
      var tmp124 = new getFilteredSyncChunk_args();
      if ((AuthenticationToken != null) && __isset.authenticationToken)
      {
        tmp124.AuthenticationToken = this.AuthenticationToken;
      }
      tmp124.__isset.authenticationToken = this.__isset.authenticationToken;
      if (__isset.afterUSN)
      {
        tmp124.AfterUSN = this.AfterUSN;
      }
      // Each flag is copied after its value so that a field never set on the source stays
      // unflagged on the copy, even though the setter would have raised it.
      tmp124.__isset.afterUSN = this.__isset.afterUSN;
      if (__isset.maxEntries)
      {
        tmp124.MaxEntries = this.MaxEntries;
      }
      tmp124.__isset.maxEntries = this.__isset.maxEntries;
      if ((Filter != null) && __isset.filter)
      {
        // The cast restores the static type after the filter's own DeepCopy.
        tmp124.Filter = (SyncChunkFilter)this.Filter.DeepCopy();
      }
      tmp124.__isset.filter = this.__isset.filter;
      return tmp124;
    }
  }

    #endregion
    }
  }
}
