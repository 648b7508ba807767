/*
 * Serves the server side of one group of remote calls and defines the argument and result structs
 * that travel with them on the wire. Each *_ProcessAsync method follows the same path: it reads
 * the call's args struct and the end of the incoming message from iprot, then passes the fields to
 * the _iAsync handler. The handler's return value, or any declared ZENTEREX exception it throws,
 * goes into a result struct that is sent back as a Reply under the caller's seqid. Any other
 * failure, except a transport failure, is logged and answered with an InternalError application
 * exception instead. The structs pair every field with a flag in their Isset struct, and reading,
 * writing, copying, comparing, hashing and printing all act only on fields whose flag is set.
 */
using System;
using Microsoft.Extensions.Logging;
using Thrift.Protocol;

namespace Evernote.ZENTEREX.UserStore {
  public partial class UserStore {
    public partial class AsyncProcessor : Thrift.Processor.ITAsyncProcessor
    {
      /// <summary>
      /// Has the same parameters and return type as each *_ProcessAsync method below, so any of
      /// them can be assigned to a variable of this delegate type.
      /// </summary>
      protected delegate System.Threading.Tasks.Task ProcessFunction(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken);

      /// <summary>
      /// The handler returns nothing here, so the result struct carries only an exception field
      /// when one is caught and is otherwise written empty.
      /// </summary>
      public async System.Threading.Tasks.Task inviteToBusiness_ProcessAsync(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
      {
        var args = new InternalStructs.inviteToBusiness_args();
        // Reading the arguments and the message end happens outside the try, so a malformed or
        // truncated request throws straight to the caller and nothing is written to oprot.
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        // Created before the handler runs so that a caught declared exception can be stored in it
        // and returned to the client as part of a normal reply.
        var result = new InternalStructs.inviteToBusiness_result();
        try
        {
          try
          {
            // Arguments are passed as they were read; a field absent from the request reaches the
            // handler with whatever value the args struct held after construction.
            await _iAsync.inviteToBusiness(args.AuthenticationToken, args.EmailAddress, cancellationToken);
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
          {
            result.UserException = userex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException sysex)
          {
            result.SystemException = sysex;
          }
          // A Reply message is written on success and also when a declared ZENTEREX exception was
          // caught. In that case the exception travels inside the result struct, not as a Thrift
          // Exception message.
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("inviteToBusiness", Thrift.Protocol.Entities.TMessageType.Reply, seqid), cancellationToken);
          await result.WriteAsync(oprot, cancellationToken);
        }
        catch (Thrift.Transport.TTransportException)
        {
          // Rethrowing a transport failure skips the message end and flush below, because the
          // output channel itself has failed and the caller must deal with it.
          throw;
        }
        catch (Exception ex)
        {
          // GetType() is the processor's runtime type, so the log names the processor rather than
          // the handler that actually threw.
          var errorMessage = $"Error occurred in {GetType().FullName}: {ex.Message}";
          // When no logger was supplied, the message still goes to standard error so the failure
          // is not lost.
          if (_logger != null)
          {
            _logger.LogError("{Exception}, {Message}", ex, errorMessage);
          }
          else
          {
            Console.Error.WriteLine(errorMessage);
          }

          // The client receives only this fixed text; ex.Message and the stack trace stay in the
          // server-side log.
          var tex = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, " Internal error.");
          // Sent as an Exception message with the same seqid, so the client can match it to its
          // pending call and raise the application exception rather than read a result struct.
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("inviteToBusiness", Thrift.Protocol.Entities.TMessageType.Exception, seqid), cancellationToken);
          await tex.WriteAsync(oprot, cancellationToken);
        }
        // Runs after both the Reply path and the InternalError path, closing whichever message was
        // begun and pushing the bytes out in one flush.
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      /// <summary>
      /// Same flow as inviteToBusiness, except that a ZENTEREXNotFoundException from the handler is
      /// also returned in the result instead of becoming an InternalError reply.
      /// </summary>
      public async System.Threading.Tasks.Task removeFromBusiness_ProcessAsync(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
      {
        var args = new InternalStructs.removeFromBusiness_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.removeFromBusiness_result();
        try
        {
          try
          {
            await _iAsync.removeFromBusiness(args.AuthenticationToken, args.EmailAddress, cancellationToken);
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
            // Stored in its own result field so the client can tell this case apart from the user
            // and system errors.
            result.NotFoundException = notfoundex;
          }
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("removeFromBusiness", Thrift.Protocol.Entities.TMessageType.Reply, seqid), cancellationToken);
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
          {
            _logger.LogError("{Exception}, {Message}", ex, errorMessage);
          }
          else
          {
            Console.Error.WriteLine(errorMessage);
          }

          var tex = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, " Internal error.");
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("removeFromBusiness", Thrift.Protocol.Entities.TMessageType.Exception, seqid), cancellationToken);
          await tex.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      /// <summary>
      /// Passes the old and new identifier separately to the handler; a not-found exception is
      /// returned in the result just as in removeFromBusiness.
      /// </summary>
      public async System.Threading.Tasks.Task updateBusinessUserIdentifier_ProcessAsync(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
      {
        var args = new InternalStructs.updateBusinessUserIdentifier_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.updateBusinessUserIdentifier_result();
        try
        {
          try
          {
            await _iAsync.updateBusinessUserIdentifier(args.AuthenticationToken, args.OldEmailAddress, args.NewEmailAddress, cancellationToken);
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
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("updateBusinessUserIdentifier", Thrift.Protocol.Entities.TMessageType.Reply, seqid), cancellationToken);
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
          {
            _logger.LogError("{Exception}, {Message}", ex, errorMessage);
          }
          else
          {
            Console.Error.WriteLine(errorMessage);
          }

          var tex = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, " Internal error.");
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("updateBusinessUserIdentifier", Thrift.Protocol.Entities.TMessageType.Exception, seqid), cancellationToken);
          await tex.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      /// <summary>
      /// This call returns a value, so Success is assigned only when the handler completes; after a
      /// caught exception Success stays unset and the reply carries only that exception field.
      /// </summary>
      public async System.Threading.Tasks.Task listBusinessUsers_ProcessAsync(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
      {
        var args = new InternalStructs.listBusinessUsers_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.listBusinessUsers_result();
        try
        {
          try
          {
            // Assigning through the Success property also sets its Isset flag, which is what makes
            // the result struct write it.
            result.Success = await _iAsync.listBusinessUsers(args.AuthenticationToken, cancellationToken);
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
          {
            result.UserException = userex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException sysex)
          {
            result.SystemException = sysex;
          }
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("listBusinessUsers", Thrift.Protocol.Entities.TMessageType.Reply, seqid), cancellationToken);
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
          {
            _logger.LogError("{Exception}, {Message}", ex, errorMessage);
          }
          else
          {
            Console.Error.WriteLine(errorMessage);
          }

          var tex = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, " Internal error.");
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("listBusinessUsers", Thrift.Protocol.Entities.TMessageType.Exception, seqid), cancellationToken);
          await tex.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      /// <summary>
      /// IncludeRequestedInvitations is forwarded as read from the request, together with the
      /// token.
      /// </summary>
      public async System.Threading.Tasks.Task listBusinessInvitations_ProcessAsync(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
      {
        var args = new InternalStructs.listBusinessInvitations_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.listBusinessInvitations_result();
        try
        {
          try
          {
            // Success is set only on normal return, so an empty reply plus one exception field
            // means the call failed.
            result.Success = await _iAsync.listBusinessInvitations(args.AuthenticationToken, args.IncludeRequestedInvitations, cancellationToken);
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
          {
            result.UserException = userex;
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXSystemException sysex)
          {
            result.SystemException = sysex;
          }
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("listBusinessInvitations", Thrift.Protocol.Entities.TMessageType.Reply, seqid), cancellationToken);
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
          {
            _logger.LogError("{Exception}, {Message}", ex, errorMessage);
          }
          else
          {
            Console.Error.WriteLine(errorMessage);
          }

          var tex = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, " Internal error.");
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("listBusinessInvitations", Thrift.Protocol.Entities.TMessageType.Exception, seqid), cancellationToken);
          await tex.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

      /// <summary>
      /// Only ZENTEREXUserException is copied into the result here; any other exception from the
      /// handler, other than a transport failure, reaches the outer catch and the client receives
      /// an InternalError application exception.
      /// </summary>
      public async System.Threading.Tasks.Task getAccountLimits_ProcessAsync(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
      {
        var args = new InternalStructs.getAccountLimits_args();
        await args.ReadAsync(iprot, cancellationToken);
        await iprot.ReadMessageEndAsync(cancellationToken);
        var result = new InternalStructs.getAccountLimits_result();
        try
        {
          try
          {
            // Unlike the other calls, this one takes no authentication token, only the service
            // level read from the request.
            result.Success = await _iAsync.getAccountLimits(args.ServiceLevel, cancellationToken);
          }
          catch (Evernote.ZENTEREX.Error.ZENTEREXUserException userex)
          {
            result.UserException = userex;
          }
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("getAccountLimits", Thrift.Protocol.Entities.TMessageType.Reply, seqid), cancellationToken);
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
          {
            _logger.LogError("{Exception}, {Message}", ex, errorMessage);
          }
          else
          {
            Console.Error.WriteLine(errorMessage);
          }

          var tex = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, " Internal error.");
          await oprot.WriteMessageBeginAsync(new Thrift.Protocol.Entities.TMessage("getAccountLimits", Thrift.Protocol.Entities.TMessageType.Exception, seqid), cancellationToken);
          await tex.WriteAsync(oprot, cancellationToken);
        }
        await oprot.WriteMessageEndAsync(cancellationToken);
        await oprot.Transport.FlushAsync(cancellationToken);
      }

    }
    public partial class InternalStructs {

      /// <summary>
      /// Arguments for the version check call, carried as field ids 1 (client name, string), 2
      /// (major, i16) and 3 (minor, i16).
      /// </summary>
      public class checkVersion_args : Thrift.Protocol.TBase, Thrift.Protocol.TUnionBase
      {
        /// <summary>
        /// One flag per field; all start false, and a property setter flips its flag to true, which
        /// is how writing and comparison know which fields were supplied.
        /// </summary>
        public struct Isset {
          public bool clientName;
          public bool zenterexVersionMajor;
          public bool zenterexVersionMinor;
        }
        public Isset __isset = new Isset();

        /// <summary>
        /// Starts null and unset, so it is left out of the written struct until it is assigned.
        /// </summary>
        private string _clientName = null;
        public string ClientName
        {
          get
          {
            return _clientName;
          }
          set
          {
            // The flag becomes true even when null is assigned; WriteAsync still leaves a null
            // name out, but Equals treats a set null and an unset name as different.
            __isset.clientName = true;
            this._clientName = value;
          }
        }

        /// <summary>
        /// Backing store for field id 2; the constructor gives it its starting value.
        /// </summary>
        private short _zenterexVersionMajor;
        public short ZenterexVersionMajor
        {
          get
          {
            return _zenterexVersionMajor;
          }
          set
          {
            __isset.zenterexVersionMajor = true;
            this._zenterexVersionMajor = value;
          }
        }

        private short _zenterexVersionMinor;
        public short ZenterexVersionMinor
        {
          get
          {
            return _zenterexVersionMinor;
          }
          set
          {
            __isset.zenterexVersionMinor = true;
            this._zenterexVersionMinor = value;
          }
        }

        /// <summary>
        /// Presets major and minor and marks both as set, so a fresh instance writes fields 2 and 3
        /// even if the caller only assigns ClientName, and a read that lacks them keeps 1 and 28.
        /// </summary>
        public checkVersion_args() {
          this._zenterexVersionMajor = 1;
          this.__isset.zenterexVersionMajor = true;
          this._zenterexVersionMinor = 28;
          this.__isset.zenterexVersionMinor = true;
        }

        /// <summary>
        /// Copies through the property setters and then copies each Isset flag from the source, so
        /// the copy's flags match the source exactly. For example, a source with ClientName set to
        /// null keeps a null name in the copy, with the flag still true.
        /// </summary>
        public checkVersion_args DeepCopy()
        {
          var copy = new checkVersion_args();
          // Strings are immutable, so sharing the reference is enough for a deep copy.
          if (ClientName != null && __isset.clientName) {
            copy.ClientName = ClientName;
          }
          // Overwrites whatever the setter or constructor left, including the preset flags for
          // major and minor.
          copy.__isset.clientName = this.__isset.clientName;
          if (__isset.zenterexVersionMajor) {
            copy.ZenterexVersionMajor = ZenterexVersionMajor;
          }
          copy.__isset.zenterexVersionMajor = this.__isset.zenterexVersionMajor;
          if (__isset.zenterexVersionMinor) {
            copy.ZenterexVersionMinor = ZenterexVersionMinor;
          }
          copy.__isset.zenterexVersionMinor = this.__isset.zenterexVersionMinor;
          return copy;
        }

        /// <summary>
        /// Fills this instance from iprot field by field until the stop marker; fields absent from
        /// the input keep their current values and flags.
        /// </summary>
        public async System.Threading.Tasks.Task ReadAsync(Thrift.Protocol.TProtocol iprot, System.Threading.CancellationToken cancellationToken)
        {
          // Counts this struct toward the protocol's nesting limit; the finally block undoes it on
          // every path, including a thrown read.
          iprot.IncrementRecursionDepth();
          try {
            Thrift.Protocol.Entities.TField field;
            await iprot.ReadStructBeginAsync(cancellationToken);
            while (true)
            {
              field = await iprot.ReadFieldBeginAsync(cancellationToken);
              // A Stop field marks the end of the struct; it carries no id and so must be checked
              // before the switch.
              if (field.Type == Thrift.Protocol.Entities.TType.Stop) { 
                break;
              }
              switch (field.ID)
              {
                case 1:
                  // A field whose id matches but whose wire type differs is skipped rather than
                  // read, leaving the property and its flag unchanged.
                  if (field.Type == Thrift.Protocol.Entities.TType.String) {
                    ClientName = await iprot.ReadStringAsync(cancellationToken);
                  } else { 
                    await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                  }
                  break;
                case 2:
                  if (field.Type == Thrift.Protocol.Entities.TType.I16) {
                    // Assigning through the property sets the flag, so a value read from the wire
                    // is always marked as set.
                    ZenterexVersionMajor = await iprot.ReadI16Async(cancellationToken);
                  } else { 
                    await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                  }
                  break;
                case 3:
                  if (field.Type == Thrift.Protocol.Entities.TType.I16) {
                    ZenterexVersionMinor = await iprot.ReadI16Async(cancellationToken);
                  } else { 
                    await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                  }
                  break;
                // Unknown ids are consumed with SkipAsync so the stream stays aligned for the next
                // field instead of failing the whole read.
                default: 
                  await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                  break;
              }

              // Called after every field, both read and skipped, as the protocol requires.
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
        /// Writes only fields whose flag is set, followed by the stop marker that ReadAsync uses to
        /// end its loop.
        /// </summary>
        public async System.Threading.Tasks.Task WriteAsync(Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
        {
          oprot.IncrementRecursionDepth();
          try
          {
            var struc = new Thrift.Protocol.Entities.TStruct("checkVersion_args");
            await oprot.WriteStructBeginAsync(struc, cancellationToken);
            // One TField instance is reused for each field; only its name, type and id change
            // between writes.
            var field = new Thrift.Protocol.Entities.TField();
            // A name that is null is left out even when its flag is true, so the reader will not
            // see field 1 at all.
            if (ClientName != null && __isset.clientName) {
              field.Name = "clientName";
              field.Type = Thrift.Protocol.Entities.TType.String;
              field.ID = 1;
              await oprot.WriteFieldBeginAsync(field, cancellationToken);
              await oprot.WriteStringAsync(ClientName, cancellationToken);
              await oprot.WriteFieldEndAsync(cancellationToken);
            }
            // True by default from the constructor, so field 2 is written unless the flag was
            // cleared by hand.
            if (__isset.zenterexVersionMajor) {
              field.Name = "zenterexVersionMajor";
              field.Type = Thrift.Protocol.Entities.TType.I16;
              field.ID = 2;
              await oprot.WriteFieldBeginAsync(field, cancellationToken);
              await oprot.WriteI16Async(ZenterexVersionMajor, cancellationToken);
              await oprot.WriteFieldEndAsync(cancellationToken);
            }
            if (__isset.zenterexVersionMinor) {
              field.Name = "zenterexVersionMinor";
              field.Type = Thrift.Protocol.Entities.TType.I16;
              field.ID = 3;
              await oprot.WriteFieldBeginAsync(field, cancellationToken);
              await oprot.WriteI16Async(ZenterexVersionMinor, cancellationToken);
              await oprot.WriteFieldEndAsync(cancellationToken);
            }
            // Ends the field list; without it a reader would keep reading past the struct.
            await oprot.WriteFieldStopAsync(cancellationToken);
            await oprot.WriteStructEndAsync(cancellationToken);
          }
          finally
          {
            oprot.DecrementRecursionDepth();
          }
        }

        /// <summary>
        /// Two instances are equal when each field has the same flag on both sides and, for set
        /// fields, the same value; unset fields are ignored whatever their stored value.
        /// </summary>
        public override bool Equals(object that) {
          if (!(that is checkVersion_args other)) return false;
          if (ReferenceEquals(this, other)) return true;
          // For example, two fresh instances with no name set compare equal, because both hold
          // major 1 and minor 28 with their flags set.
          return ((__isset.clientName == other.__isset.clientName) && ((!__isset.clientName) || (System.Object.Equals(ClientName, other.ClientName))))
            && ((__isset.zenterexVersionMajor == other.__isset.zenterexVersionMajor) && ((!__isset.zenterexVersionMajor) || (System.Object.Equals(ZenterexVersionMajor, other.ZenterexVersionMajor))))
            && ((__isset.zenterexVersionMinor == other.__isset.zenterexVersionMinor) && ((!__isset.zenterexVersionMinor) || (System.Object.Equals(ZenterexVersionMinor, other.ZenterexVersionMinor))));
        }

        /// <summary>
        /// Combines the set fields as hash = hash * 397 + fieldHash, starting from 157. For
        /// example, with only ZenterexVersionMajor = 1 set, the result is 157 * 397 + 1.GetHashCode() =
        /// 62329 + 1 = 62330.
        /// </summary>
        public override int GetHashCode() {
          int hashcode = 157;
          // Arithmetic wraps on overflow here instead of throwing, which is what a hash
          // combination needs.
          unchecked {
            // A set but null name is skipped, so it adds nothing; two instances that Equals treats
            // as equal still produce the same hash.
            if (ClientName != null && __isset.clientName) {
              hashcode = (hashcode * 397) + ClientName.GetHashCode();
            }
            if (__isset.zenterexVersionMajor) {
              hashcode = (hashcode * 397) + ZenterexVersionMajor.GetHashCode();
            }
            if (__isset.zenterexVersionMinor) {
              hashcode = (hashcode * 397) + ZenterexVersionMinor.GetHashCode();
            }
          }
          return hashcode;
        }

        /// <summary>
        /// Lists only the set fields. The post-increment counter puts ", " before every field
        /// except the first, for example "checkVersion_args(ClientName: x, ZenterexVersionMajor: 1)".
        /// </summary>
        public override string ToString() {
          var sb = new System.Text.StringBuilder("checkVersion_args(");
          int fieldCount = 0;
          if (ClientName != null && __isset.clientName) {
            if(0 < fieldCount++) { sb.Append(", "); }
            sb.Append("ClientName: ");
            // Appends the value to the same builder instead of building a separate string.
            ClientName.ToString(sb);
          }
          if (__isset.zenterexVersionMajor) {
            if(0 < fieldCount++) { sb.Append(", "); }
            sb.Append("ZenterexVersionMajor: ");
            ZenterexVersionMajor.ToString(sb);
          }
          if (__isset.zenterexVersionMinor) {
            if(0 < fieldCount++) { sb.Append(", "); }
            sb.Append("ZenterexVersionMinor: ");
            ZenterexVersionMinor.ToString(sb);
          }
          sb.Append(')');
          return sb.ToString();
        }
      }

      /// <summary>
      /// Result of the version check call: a single boolean at field id 0, the id the result
      /// structs here use for the return value.
      /// </summary>
      public class checkVersion_result : Thrift.Protocol.TBase, Thrift.Protocol.TUnionBase
      {
        public struct Isset {
          public bool success;
        }
        public Isset __isset = new Isset();

        /// <summary>
        /// Defaults to false with its flag off, so false and not set are kept apart only by the
        /// Isset flag.
        /// </summary>
        private bool _success;
        public bool Success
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

        /// <summary>
        /// Leaves Success unset, so an instance that is never assigned writes an empty struct.
        /// </summary>
        public checkVersion_result() {
        }

        /// <summary>
        /// Copies the value only when it is set, then copies the flag so an unset source stays
        /// unset in the copy.
        /// </summary>
        public checkVersion_result DeepCopy()
        {
          var copy = new checkVersion_result();
          if (__isset.success) {
            copy.Success = Success;
          }
          copy.__isset.success = this.__isset.success;
          return copy;
        }

        public async System.Threading.Tasks.Task ReadAsync(Thrift.Protocol.TProtocol iprot, System.Threading.CancellationToken cancellationToken)
        {
          iprot.IncrementRecursionDepth();
          try {
            Thrift.Protocol.Entities.TField field;
            await iprot.ReadStructBeginAsync(cancellationToken);
            while (true)
            {
              field = await iprot.ReadFieldBeginAsync(cancellationToken);
              if (field.Type == Thrift.Protocol.Entities.TType.Stop) { 
                break;
              }
              switch (field.ID)
              {
                // Field id 0 carries the return value; a bool under any other wire type is
                // skipped.
                case 0:
                  if (field.Type == Thrift.Protocol.Entities.TType.Bool) {
                    Success = await iprot.ReadBoolAsync(cancellationToken);
                  } else { 
                    await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                  }
                  break;
                default: 
                  await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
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

        public async System.Threading.Tasks.Task WriteAsync(Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
        {
          oprot.IncrementRecursionDepth();
          try
          {
            var struc = new Thrift.Protocol.Entities.TStruct("checkVersion_result");
            await oprot.WriteStructBeginAsync(struc, cancellationToken);
            var field = new Thrift.Protocol.Entities.TField();

            // An unset Success is not written at all, so a reader sees only the stop marker and
            // keeps its own default.
            if (__isset.success) {
              field.Name = "Success";
              field.Type = Thrift.Protocol.Entities.TType.Bool;
              field.ID = 0;
              await oprot.WriteFieldBeginAsync(field, cancellationToken);
              await oprot.WriteBoolAsync(Success, cancellationToken);
              await oprot.WriteFieldEndAsync(cancellationToken);
            }
            await oprot.WriteFieldStopAsync(cancellationToken);
            await oprot.WriteStructEndAsync(cancellationToken);
          }
          finally
          {
            oprot.DecrementRecursionDepth();
          }
        }

        public override bool Equals(object that) {
          if (!(that is checkVersion_result other)) return false;
          if (ReferenceEquals(this, other)) return true;
          // Compares the flags first and compares values only when both sides are set, so two
          // unset results are equal whatever their stored bool.
          return ((__isset.success == other.__isset.success) && ((!__isset.success) || (System.Object.Equals(Success, other.Success))));
        }

        public override int GetHashCode() {
          // Following the same scheme, an unset result hashes to 157, Success = true gives 157 *
          // 397 + 1 = 62330, and false gives 62329.
          int hashcode = 157;
          unchecked {
            if (__isset.success) {
              hashcode = (hashcode * 397) + Success.GetHashCode();
            }
          }
          return hashcode;
        }

        /// <summary>
        /// Produces "checkVersion_result()" when Success is unset; otherwise the value follows
        /// "Success: ".
        /// </summary>
        public override string ToString() {
          var sb = new System.Text.StringBuilder("checkVersion_result(");
          int fieldCount = 0;
          if (__isset.success) {
            if(0 < fieldCount++) { sb.Append(", "); }
            sb.Append("Success: ");
            Success.ToString(sb);
          }
          sb.Append(')');
          return sb.ToString();
        }
      }

      /// <summary>
      /// Arguments for the bootstrap info call: one optional locale string at field id 1.
      /// </summary>
      public class getBootstrapInfo_args : Thrift.Protocol.TBase, Thrift.Protocol.TUnionBase
      {
        public struct Isset {
          public bool locale;
        }
        public Isset __isset = new Isset();

        /// <summary>
        /// Null and unset after construction, so the request carries no locale until one is
        /// assigned.
        /// </summary>
        private string _locale = null;
        public string Locale
        {
          get
          {
            return _locale;
          }
          set
          {
            // The flag turns on even for a null assignment; the write and hash steps still skip a
            // null value.
            __isset.locale = true;
            this._locale = value;
          }
        }

        /// <summary>
        /// No defaults are set here, unlike checkVersion_args, so a fresh instance writes an empty
        /// struct.
        /// </summary>
        public getBootstrapInfo_args() {
        }

        /// <summary>
        /// Shares the immutable string and copies the flag after the setter, matching the source's
        /// set state.
        /// </summary>
        public getBootstrapInfo_args DeepCopy()
        {
          var copy = new getBootstrapInfo_args();
          if (Locale != null && __isset.locale) {
            copy.Locale = Locale;
          }
          copy.__isset.locale = this.__isset.locale;
          return copy;
        }

        /// <summary>
        /// Reads field 1 when it arrives as a string and skips every other field, leaving Locale
        /// untouched if it is absent.
        /// </summary>
        public async System.Threading.Tasks.Task ReadAsync(Thrift.Protocol.TProtocol iprot, System.Threading.CancellationToken cancellationToken)
        {
          iprot.IncrementRecursionDepth();
          try {
            Thrift.Protocol.Entities.TField field;
            await iprot.ReadStructBeginAsync(cancellationToken);
            while (true)
            {
              field = await iprot.ReadFieldBeginAsync(cancellationToken);
              if (field.Type == Thrift.Protocol.Entities.TType.Stop) { 
                break;
              }
              switch (field.ID)
              {
                case 1:
                  if (field.Type == Thrift.Protocol.Entities.TType.String) {
                    // Setting through the property marks the locale as set, even if the string
                    // read is empty.
                    Locale = await iprot.ReadStringAsync(cancellationToken);
                  } else { 
                    await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                  }
                  break;
                default: 
                  await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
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
        /// Writes the locale only when it is set and not null, then the stop marker.
        /// </summary>
        public async System.Threading.Tasks.Task WriteAsync(Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
        {
          oprot.IncrementRecursionDepth();
          try
          {
            var struc = new Thrift.Protocol.Entities.TStruct("getBootstrapInfo_args");
            await oprot.WriteStructBeginAsync(struc, cancellationToken);
            var field = new Thrift.Protocol.Entities.TField();
            // Both checks are needed: the flag alone can be true with a null value, which must not
            // be written.
            if (Locale != null && __isset.locale) {
              field.Name = "locale";
              field.Type = Thrift.Protocol.Entities.TType.String;
              field.ID = 1;
              await oprot.WriteFieldBeginAsync(field, cancellationToken);
              await oprot.WriteStringAsync(Locale, cancellationToken);
              await oprot.WriteFieldEndAsync(cancellationToken);
            }
            await oprot.WriteFieldStopAsync(cancellationToken);
            await oprot.WriteStructEndAsync(cancellationToken);
          }
          finally
          {
            oprot.DecrementRecursionDepth();
          }
        }

        public override bool Equals(object that) {
          if (!(that is getBootstrapInfo_args other)) return false;
          if (ReferenceEquals(this, other)) return true;
          // A set null locale equals only another set null locale, and never an unset one.
          return ((__isset.locale == other.__isset.locale) && ((!__isset.locale) || (System.Object.Equals(Locale, other.Locale))));
        }

        public override int GetHashCode() {
          int hashcode = 157;
          unchecked {
            // Skipping a null value keeps the hash at 157 for both unset and set null locales,
            // matching how Equals pairs them.
            if (Locale != null && __isset.locale) {
              hashcode = (hashcode * 397) + Locale.GetHashCode();
            }
          }
          return hashcode;
        }

        public override string ToString() {
          // Prints "getBootstrapInfo_args()" when no locale is set.
          var sb = new System.Text.StringBuilder("getBootstrapInfo_args(");
          int fieldCount = 0;
          if (Locale != null && __isset.locale) {
            if(0 < fieldCount++) { sb.Append(", "); }
            sb.Append("Locale: ");
            Locale.ToString(sb);
          }
          sb.Append(')');
          return sb.ToString();
        }
      }

      public partial class getBootstrapInfo_result : Thrift.Protocol.TBase, Thrift.Protocol.TUnionBase
      {
        /// <summary>
        /// A single flag records whether the return value has been assigned.
        /// </summary>
        public struct Isset {
          public bool success;
        }
        public Isset __isset = new Isset();

        /// <summary>
        /// Holds the returned object by reference; assigning it through the property marks it as
        /// set, even when the value is null.
        /// </summary>
        private BootstrapInfo _success;
        public BootstrapInfo Success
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

        /// <summary>
        /// Leaves Success unset, so a result that is never assigned carries no return value.
        /// </summary>
        public getBootstrapInfo_result() {
        }
      }

    }

  }
}
