/*
 * Defines the Thrift wire structs for three NoteStore calls: argument structs that carry a
 * request's parameters, and result structs that carry either a return value or one of several
 * exception structs. Every property setter raises a matching flag in the struct's `__isset` field,
 * and the rest of the code treats that flag as the sign that the field is present. `WriteAsync`
 * emits only flagged fields. `ReadAsync` fills properties by field ID and skips IDs or types it
 * does not expect. `Equals`, `GetHashCode`, `ToString` and `DeepCopy` likewise look only at
 * flagged fields, so the flags and the values must stay in step.
 */
#pragma warning disable RCS0056, SYSLIB1054, CA1707, IDE1006

using System.Threading;
using System.Threading.Tasks;
using Thrift.Protocol;
using System;

namespace Evernote.ZENTEREX.NoteStore
{
  public partial class NoteStore
  {
    public partial class InternalStructs
    {
      public partial class getResourceAlternateData_result :
        Thrift.Protocol.TBase,
        Thrift.Protocol.TUnionBase
      {
        /// <summary>
        /// Parses a result struct from the protocol. It loops over fields until the Stop marker,
        /// and each recognised field goes through its property setter, which also raises the
        /// matching `__isset` flag.
        /// </summary>
        public async Task ReadAsync(Thrift.Protocol.TProtocol iprot, CancellationToken cancellationToken)
        {
          // The protocol tracks nesting depth. The matching decrement sits in the finally block,
          // so the counter stays balanced even when a read throws or is cancelled.
          iprot.IncrementRecursionDepth();
          try
          {
            await iprot.ReadStructBeginAsync(cancellationToken);
            while (true)
            {
              var field = await iprot.ReadFieldBeginAsync(cancellationToken);
              // A Stop-typed field header marks the end of the struct's fields. It is the only way
              // out of the loop, so a stream that never sends one keeps reading until the protocol
              // fails.
              if (field.Type == Thrift.Protocol.Entities.TType.Stop) { 
                break;
              }
              // Field IDs are the wire contract: 0 is the return value, and 1 to 3 are the user,
              // system and not-found exception structs.
              switch (field.ID)
              {
                case 0:
                  // The type is checked as well as the ID. A field with the right ID but an
                  // unexpected wire type is skipped rather than misparsed, and the property stays
                  // unset.
                  if (field.Type == Thrift.Protocol.Entities.TType.String) {
                    // The return value is read as binary, so `Success` holds raw bytes rather than
                    // a decoded string.
                    Success = await iprot.ReadBinaryAsync(cancellationToken);
                  } else { 
                    await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                  }
                  break;
                case 1:
                  if (field.Type == Thrift.Protocol.Entities.TType.Struct) {
                    // A new instance is created before reading, so any exception struct already
                    // held is replaced rather than merged with the new data.
                    UserException = new Evernote.ZENTEREX.Error.ZENTEREXUserException();
                    await UserException.ReadAsync(iprot, cancellationToken);
                  } else { 
                    await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                  }
                  break;
                case 2:
                  if (field.Type == Thrift.Protocol.Entities.TType.Struct) {
                    SystemException = new Evernote.ZENTEREX.Error.ZENTEREXSystemException();
                    await SystemException.ReadAsync(iprot, cancellationToken);
                  } else { 
                    await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                  }
                  break;
                case 3:
                  if (field.Type == Thrift.Protocol.Entities.TType.Struct) {
                    NotFoundException = new Evernote.ZENTEREX.Error.ZENTEREXNotFoundException();
                    await NotFoundException.ReadAsync(iprot, cancellationToken);
                  } else { 
                    await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                  }
                  break;
                // Unknown field IDs are skipped by type, so a peer that sends extra fields does
                // not break parsing; their contents are dropped.
                default: 
                  await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                  break;
              }

              // Each field's begin is paired with an end before the next header is read, as the
              // protocol's read sequence requires.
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
        /// Serialises the result. At most one field is written, chosen by the first raised flag in
        /// the order success, user, system, not-found.
        /// </summary>
        public async Task WriteAsync(Thrift.Protocol.TProtocol oprot, CancellationToken cancellationToken)
        {
          // Same depth bookkeeping as in `ReadAsync`, released in the finally block.
          oprot.IncrementRecursionDepth();
          try
          {
            var struc = new Thrift.Protocol.Entities.TStruct("getResourceAlternateData_result");
            await oprot.WriteStructBeginAsync(struc, cancellationToken);
            // A single `TField` is reused for every field; its name, type and ID are overwritten
            // before each `WriteFieldBeginAsync`.
            var field = new Thrift.Protocol.Entities.TField();
            // The else-if chain decides on flags alone. If `success` is flagged but `Success` is
            // null, nothing is written here and the exception fields are not considered, so the
            // struct goes out with no fields.
            if (__isset.success)
            {
              if (Success != null) {
                field.Name = "Success";
                field.Type = Thrift.Protocol.Entities.TType.String;
                field.ID = 0;
                await oprot.WriteFieldBeginAsync(field, cancellationToken);
                await oprot.WriteBinaryAsync(Success, cancellationToken);
                await oprot.WriteFieldEndAsync(cancellationToken);
              }
            }
            else if (__isset.userException) { 
              if (UserException != null) {
                field.Name = "UserException";
                field.Type = Thrift.Protocol.Entities.TType.Struct;
                field.ID = 1;
                await oprot.WriteFieldBeginAsync(field, cancellationToken);
                await UserException.WriteAsync(oprot, cancellationToken);
                await oprot.WriteFieldEndAsync(cancellationToken);
              }
            }
            else if (__isset.systemException) { 
              if (SystemException != null) {
                field.Name = "SystemException";
                field.Type = Thrift.Protocol.Entities.TType.Struct;
                field.ID = 2;
                await oprot.WriteFieldBeginAsync(field, cancellationToken);
                await SystemException.WriteAsync(oprot, cancellationToken);
                await oprot.WriteFieldEndAsync(cancellationToken);
              }
            }
            else if (__isset.notFoundException) { 
              if (NotFoundException != null) {
                field.Name = "NotFoundException";
                field.Type = Thrift.Protocol.Entities.TType.Struct;
                field.ID = 3;
                await oprot.WriteFieldBeginAsync(field, cancellationToken);
                await NotFoundException.WriteAsync(oprot, cancellationToken);
                await oprot.WriteFieldEndAsync(cancellationToken);
              }
            }
            // The Stop marker is what ends the reader's loop on the other side, so it must follow
            // the last field.
            await oprot.WriteFieldStopAsync(cancellationToken);
            await oprot.WriteStructEndAsync(cancellationToken);
          }
          finally
          {
            oprot.DecrementRecursionDepth();
          }
        }

        /// <summary>
        /// Two results are equal when each of the four flags matches and, for every flagged field,
        /// the values match. Values behind unflagged fields are ignored.
        /// </summary>
        public override bool Equals(object? that)
        {
          // A null argument or an object of another type fails the pattern match and returns
          // false.
          if (that is not getResourceAlternateData_result other) return false;
          if (ReferenceEquals(this, other)) return true;
          // The binary return value is compared through Thrift's collection helper, so two results
          // holding distinct arrays with the same bytes compare equal. The nested structs use
          // `object.Equals`.
          return ((__isset.success == other.__isset.success) && ((!__isset.success) || (Thrift.Collections.TCollections.Equals(Success, other.Success))))
            && ((__isset.userException == other.__isset.userException) && ((!__isset.userException) || (object.Equals(UserException, other.UserException))))
            && ((__isset.systemException == other.__isset.systemException) && ((!__isset.systemException) || (object.Equals(SystemException, other.SystemException))))
            && ((__isset.notFoundException == other.__isset.notFoundException) && ((!__isset.notFoundException) || (object.Equals(NotFoundException, other.NotFoundException))));
        }

        /// <summary>
        /// Folds in each field that is both flagged and non-null, multiplying the running value by
        /// 397 before adding that field's hash. With no such field the result is 157.
        /// </summary>
        public override int GetHashCode() {
          // The unchecked block lets the multiply-and-add wrap on overflow instead of throwing.
          unchecked {
            var hashcode = 157;
            if ((Success != null) && __isset.success) {
              hashcode = (hashcode * 397) + Success.GetHashCode();
            }
            if ((UserException != null) && __isset.userException) {
              hashcode = (hashcode * 397) + UserException.GetHashCode();
            }
            if ((SystemException != null) && __isset.systemException) {
              hashcode = (hashcode * 397) + SystemException.GetHashCode();
            }
            if ((NotFoundException != null) && __isset.notFoundException) {
              hashcode = (hashcode * 397) + NotFoundException.GetHashCode();
            }
            return hashcode;
          }
        }

        /// <summary>
        /// Builds a debug string of the form `getResourceAlternateData_result(Success: ...,
        /// UserException: ...)` listing only fields that are flagged and non-null.
        /// </summary>
        public override string ToString()
        {
          var tmp1770 = new System.Text.StringBuilder("getResourceAlternateData_result(");
          // This counter is post-incremented before each listed field, so the first field sees 0
          // and gets no separator. Every later field sees 1 or more and is preceded by ", ".
          int tmp1771 = 0;
          if ((Success != null) && __isset.success)
          {
            if(0 < tmp1771++) { tmp1770.Append(", "); }
            tmp1770.Append("Success: ");
            Success.ToString(tmp1770);
          }
          if ((UserException != null) && __isset.userException)
          {
            if(0 < tmp1771++) { tmp1770.Append(", "); }
            tmp1770.Append("UserException: ");
            UserException.ToString(tmp1770);
          }
          if ((SystemException != null) && __isset.systemException)
          {
            if(0 < tmp1771++) { tmp1770.Append(", "); }
            tmp1770.Append("SystemException: ");
            SystemException.ToString(tmp1770);
          }
          if ((NotFoundException != null) && __isset.notFoundException)
          {
            if(0 < tmp1771++) { tmp1770.Append(", "); }
            tmp1770.Append("NotFoundException: ");
            NotFoundException.ToString(tmp1770);
          }
          tmp1770.Append(')');
          return tmp1770.ToString();
        }

        /// <summary>
        /// One flag per field of the result. The property setters raise them, and every other
        /// member reads them to decide whether a field is present.
        /// </summary>
        public struct Isset
        {
          public bool success;
          public bool userException;
          public bool systemException;
          public bool notFoundException;
        }
      }

      /// <summary>
      /// Request parameters for fetching a resource's attributes: an authentication token (field 1)
      /// and a resource guid (field 2).
      /// </summary>
      public class getResourceAttributes_args :
        Thrift.Protocol.TBase,
        Thrift.Protocol.TUnionBase
      {
        /// <summary>
        /// Backing fields. They are reached through the properties so that each assignment also
        /// raises its `__isset` flag.
        /// </summary>
        private string _authenticationToken;
        private string _guid;

        /// <summary>
        /// Assigning through the setter raises the flag even when the value is null. Such a field
        /// counts as present in `Equals`, but `WriteAsync` and `ToString` still leave it out
        /// because they also require a non-null value.
        /// </summary>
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

        public string Guid
        {
          get
          {
            return _guid;
          }
          set
          {
            __isset.guid = true;
            this._guid = value;
          }
        }


        public getResourceAttributes_args()
        {
        }

        /// <summary>
        /// Copies the struct field by field. The strings are immutable, so sharing the references
        /// is enough.
        /// </summary>
        public NoteStore.InternalStructs.getResourceAttributes_args DeepCopy() {
          var tmp1775 = new NoteStore.InternalStructs.getResourceAttributes_args();
          if ((AuthenticationToken != null) && __isset.authenticationToken)
          {
            tmp1775.AuthenticationToken = this.AuthenticationToken;
          }
          // The flag is copied after the value, and unconditionally. A source with
          // `authenticationToken` flagged but null yields a copy with a null token and the flag
          // still true.
          tmp1775.__isset.authenticationToken = this.__isset.authenticationToken;
          if ((Guid != null) && __isset.guid)
          {
            tmp1775.Guid = this.Guid;
          }
          tmp1775.__isset.guid = this.__isset.guid;
          return tmp1775;
        }

        /// <summary>
        /// Reads the two string parameters by field ID. Anything else is skipped, and a parameter
        /// absent from the stream leaves its property and flag untouched.
        /// </summary>
        public async Task ReadAsync(Thrift.Protocol.TProtocol iprot, CancellationToken cancellationToken)
        {
          iprot.IncrementRecursionDepth();
          try
          {
            await iprot.ReadStructBeginAsync(cancellationToken);
            while (true)
            {
              var field = await iprot.ReadFieldBeginAsync(cancellationToken);
              if (field.Type == Thrift.Protocol.Entities.TType.Stop) { 
                break;
              }
              switch (field.ID)
              {
                case 1:
                  if (field.Type == Thrift.Protocol.Entities.TType.String) {
                    // Going through the property raises the `authenticationToken` flag, so a token
                    // read from the wire is written back out by `WriteAsync`.
                    AuthenticationToken = await iprot.ReadStringAsync(cancellationToken);
                  } else { 
                    await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                  }
                  break;
                case 2:
                  if (field.Type == Thrift.Protocol.Entities.TType.String) {
                    Guid = await iprot.ReadStringAsync(cancellationToken);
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
        /// Writes each parameter only when it is both flagged and non-null, then the Stop marker. A
        /// struct with neither parameter set serialises as an empty struct.
        /// </summary>
        public async Task WriteAsync(Thrift.Protocol.TProtocol oprot, CancellationToken cancellationToken)
        {
          oprot.IncrementRecursionDepth();
          try
          {
            var struc = new Thrift.Protocol.Entities.TStruct("getResourceAttributes_args");
            await oprot.WriteStructBeginAsync(struc, cancellationToken);
            var field = new Thrift.Protocol.Entities.TField();
            // Field names here are lower-case, unlike the result structs. In the binary and
            // compact protocols fields are identified by ID, not by name.
            if ((AuthenticationToken != null) && __isset.authenticationToken)
            {
              field.Name = "authenticationToken";
              field.Type = Thrift.Protocol.Entities.TType.String;
              field.ID = 1;
              await oprot.WriteFieldBeginAsync(field, cancellationToken);
              await oprot.WriteStringAsync(AuthenticationToken, cancellationToken);
              await oprot.WriteFieldEndAsync(cancellationToken);
            }
            if ((Guid != null) && __isset.guid)
            {
              field.Name = "guid";
              field.Type = Thrift.Protocol.Entities.TType.String;
              field.ID = 2;
              await oprot.WriteFieldBeginAsync(field, cancellationToken);
              await oprot.WriteStringAsync(Guid, cancellationToken);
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

        /// <summary>
        /// Equal when both flags match and each flagged string matches by value through
        /// `object.Equals`. A flagged null equals only another flagged null.
        /// </summary>
        public override bool Equals(object? that)
        {
          if (that is not getResourceAttributes_args other) return false;
          if (ReferenceEquals(this, other)) return true;
          return ((__isset.authenticationToken == other.__isset.authenticationToken) && ((!__isset.authenticationToken) || (object.Equals(AuthenticationToken, other.AuthenticationToken))))
            && ((__isset.guid == other.__isset.guid) && ((!__isset.guid) || (object.Equals(Guid, other.Guid))));
        }

        /// <summary>
        /// For example, with only `Guid` present the hash is 157 * 397 + `Guid.GetHashCode()`,
        /// which is 62329 plus the string's hash.
        /// </summary>
        public override int GetHashCode() {
          unchecked {
            var hashcode = 157;
            if ((AuthenticationToken != null) && __isset.authenticationToken) {
              hashcode = (hashcode * 397) + AuthenticationToken.GetHashCode();
            }
            if ((Guid != null) && __isset.guid) {
              hashcode = (hashcode * 397) + Guid.GetHashCode();
            }
            return hashcode;
          }
        }

        /// <summary>
        /// With both parameters present this produces
        /// `getResourceAttributes_args(AuthenticationToken: ..., Guid: ...)`, with the comma placed
        /// by the counter's post-increment.
        /// </summary>
        public override string ToString()
        {
          var tmp1776 = new System.Text.StringBuilder("getResourceAttributes_args(");
          int tmp1777 = 0;
          if ((AuthenticationToken != null) && __isset.authenticationToken)
          {
            if(0 < tmp1777++) { tmp1776.Append(", "); }
            tmp1776.Append("AuthenticationToken: ");
            AuthenticationToken.ToString(tmp1776);
          }
          if ((Guid != null) && __isset.guid)
          {
            if(0 < tmp1777++) { tmp1776.Append(", "); }
            tmp1776.Append("Guid: ");
            Guid.ToString(tmp1776);
          }
          tmp1776.Append(')');
          return tmp1776.ToString();
        }

        /// <summary>
        /// Public and mutable. Clearing a flag directly hides the value from `WriteAsync`,
        /// `Equals`, `GetHashCode`, `ToString` and `DeepCopy` without changing the stored value.
        /// </summary>
        public Isset __isset;
        public struct Isset
        {
          public bool authenticationToken;
          public bool guid;
        }
      }

      /// <summary>
      /// Reply to the attributes request: either a `ResourceAttributes` struct (field 0) or one of
      /// three exception structs (fields 1 to 3).
      /// </summary>
      public class getResourceAttributes_result :
        Thrift.Protocol.TBase,
        Thrift.Protocol.TUnionBase
      {
        /// <summary>
        /// Each backing field is paired with a flag in `__isset`. Only the properties keep that
        /// pairing.
        /// </summary>
        private Evernote.ZENTEREX.Type.ResourceAttributes _success;
        private Evernote.ZENTEREX.Error.ZENTEREXUserException _userException;
        private Evernote.ZENTEREX.Error.ZENTEREXSystemException _systemException;
        private Evernote.ZENTEREX.Error.ZENTEREXNotFoundException _notFoundException;

        /// <summary>
        /// The setter marks the field present even when assigned null, which affects what `Equals`
        /// and `WriteAsync` do with it.
        /// </summary>
        public Evernote.ZENTEREX.Type.ResourceAttributes Success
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

        public Evernote.ZENTEREX.Error.ZENTEREXNotFoundException NotFoundException
        {
          get
          {
            return _notFoundException;
          }
          set
          {
            __isset.notFoundException = true;
            this._notFoundException = value;
          }
        }


        public getResourceAttributes_result()
        {
        }

        /// <summary>
        /// Unlike the argument structs, every nested struct is cloned through its own `DeepCopy`,
        /// so the copy shares no mutable objects with the original.
        /// </summary>
        public NoteStore.InternalStructs.getResourceAttributes_result DeepCopy() {
          var tmp1778 = new NoteStore.InternalStructs.getResourceAttributes_result();
          if ((Success != null) && __isset.success)
          {
            // The cast is needed because the nested `DeepCopy` result is cast back to the concrete
            // type before being assigned.
            tmp1778.Success = (Evernote.ZENTEREX.Type.ResourceAttributes)this.Success.DeepCopy();
          }
          // Flags are copied whether or not a value was cloned, so a flagged null stays flagged in
          // the copy.
          tmp1778.__isset.success = this.__isset.success;
          if ((UserException != null) && __isset.userException)
          {
            tmp1778.UserException = (Evernote.ZENTEREX.Error.ZENTEREXUserException)this.UserException.DeepCopy();
          }
          tmp1778.__isset.userException = this.__isset.userException;
          if ((SystemException != null) && __isset.systemException)
          {
            tmp1778.SystemException = (Evernote.ZENTEREX.Error.ZENTEREXSystemException)this.SystemException.DeepCopy();
          }
          tmp1778.__isset.systemException = this.__isset.systemException;
          if ((NotFoundException != null) && __isset.notFoundException)
          {
            tmp1778.NotFoundException = (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException)this.NotFoundException.DeepCopy();
          }
          tmp1778.__isset.notFoundException = this.__isset.notFoundException;
          return tmp1778;
        }

        /// <summary>
        /// Same read loop as the other structs. Field 0 here must be a struct and is parsed into a
        /// new `ResourceAttributes`.
        /// </summary>
        public async Task ReadAsync(Thrift.Protocol.TProtocol iprot, CancellationToken cancellationToken)
        {
          iprot.IncrementRecursionDepth();
          try
          {
            await iprot.ReadStructBeginAsync(cancellationToken);
            while (true)
            {
              var field = await iprot.ReadFieldBeginAsync(cancellationToken);
              if (field.Type == Thrift.Protocol.Entities.TType.Stop) { 
                break;
              }
              switch (field.ID)
              {
                case 0:
                  if (field.Type == Thrift.Protocol.Entities.TType.Struct) {
                    // The new object is assigned before its contents are read. If its `ReadAsync`
                    // throws, `Success` is already flagged and holds a partly filled object.
                    Success = new Evernote.ZENTEREX.Type.ResourceAttributes();
                    await Success.ReadAsync(iprot, cancellationToken);
                  } else { 
                    await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                  }
                  break;
                case 1:
                  if (field.Type == Thrift.Protocol.Entities.TType.Struct) {
                    UserException = new Evernote.ZENTEREX.Error.ZENTEREXUserException();
                    await UserException.ReadAsync(iprot, cancellationToken);
                  } else { 
                    await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                  }
                  break;
                case 2:
                  if (field.Type == Thrift.Protocol.Entities.TType.Struct) {
                    SystemException = new Evernote.ZENTEREX.Error.ZENTEREXSystemException();
                    await SystemException.ReadAsync(iprot, cancellationToken);
                  } else { 
                    await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                  }
                  break;
                case 3:
                  if (field.Type == Thrift.Protocol.Entities.TType.Struct) {
                    NotFoundException = new Evernote.ZENTEREX.Error.ZENTEREXNotFoundException();
                    await NotFoundException.ReadAsync(iprot, cancellationToken);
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
        /// Writes at most one field, the first flagged one in order success, user, system,
        /// not-found, then the Stop marker.
        /// </summary>
        public async Task WriteAsync(Thrift.Protocol.TProtocol oprot, CancellationToken cancellationToken)
        {
          oprot.IncrementRecursionDepth();
          try
          {
            var struc = new Thrift.Protocol.Entities.TStruct("getResourceAttributes_result");
            await oprot.WriteStructBeginAsync(struc, cancellationToken);
            var field = new Thrift.Protocol.Entities.TField();
            // A flagged but null `Success` blocks the else-if chain, so no exception field is
            // written even if one is set.
            if (__isset.success)
            {
              if (Success != null) {
                field.Name = "Success";
                field.Type = Thrift.Protocol.Entities.TType.Struct;
                field.ID = 0;
                await oprot.WriteFieldBeginAsync(field, cancellationToken);
                await Success.WriteAsync(oprot, cancellationToken);
                await oprot.WriteFieldEndAsync(cancellationToken);
              }
            }
            else if (__isset.userException) { 
              if (UserException != null) {
                field.Name = "UserException";
                field.Type = Thrift.Protocol.Entities.TType.Struct;
                field.ID = 1;
                await oprot.WriteFieldBeginAsync(field, cancellationToken);
                await UserException.WriteAsync(oprot, cancellationToken);
                await oprot.WriteFieldEndAsync(cancellationToken);
              }
            }
            else if (__isset.systemException) { 
              if (SystemException != null) {
                field.Name = "SystemException";
                field.Type = Thrift.Protocol.Entities.TType.Struct;
                field.ID = 2;
                await oprot.WriteFieldBeginAsync(field, cancellationToken);
                await SystemException.WriteAsync(oprot, cancellationToken);
                await oprot.WriteFieldEndAsync(cancellationToken);
              }
            }
            else if (__isset.notFoundException) { 
              if (NotFoundException != null) {
                field.Name = "NotFoundException";
                field.Type = Thrift.Protocol.Entities.TType.Struct;
                field.ID = 3;
                await oprot.WriteFieldBeginAsync(field, cancellationToken);
                await NotFoundException.WriteAsync(oprot, cancellationToken);
                await oprot.WriteFieldEndAsync(cancellationToken);
              }
            }
            await oprot.WriteFieldStopAsync(cancellationToken);
            await oprot.WriteStructEndAsync(cancellationToken);
          }
          finally
          {
            oprot.DecrementRecursionDepth();
          }
        }

        /// <summary>
        /// Field-by-field equality over the four flags and, where flagged, the nested structs' own
        /// `Equals`.
        /// </summary>
        public override bool Equals(object? that)
        {
          if (that is not getResourceAttributes_result other) return false;
          if (ReferenceEquals(this, other)) return true;
          return ((__isset.success == other.__isset.success) && ((!__isset.success) || (object.Equals(Success, other.Success))))
            && ((__isset.userException == other.__isset.userException) && ((!__isset.userException) || (object.Equals(UserException, other.UserException))))
            && ((__isset.systemException == other.__isset.systemException) && ((!__isset.systemException) || (object.Equals(SystemException, other.SystemException))))
            && ((__isset.notFoundException == other.__isset.notFoundException) && ((!__isset.notFoundException) || (object.Equals(NotFoundException, other.NotFoundException))));
        }

        /// <summary>
        /// Same 157 / 397 fold as the other structs. It includes a field only when it is flagged
        /// and non-null, so flagged-null fields add nothing.
        /// </summary>
        public override int GetHashCode() {
          unchecked {
            var hashcode = 157;
            if ((Success != null) && __isset.success) {
              hashcode = (hashcode * 397) + Success.GetHashCode();
            }
            if ((UserException != null) && __isset.userException) {
              hashcode = (hashcode * 397) + UserException.GetHashCode();
            }
            if ((SystemException != null) && __isset.systemException) {
              hashcode = (hashcode * 397) + SystemException.GetHashCode();
            }
            if ((NotFoundException != null) && __isset.notFoundException) {
              hashcode = (hashcode * 397) + NotFoundException.GetHashCode();
            }
            return hashcode;
          }
        }

        /// <summary>
        /// Lists each flagged non-null field, delegating the nested text to each struct's
        /// `ToString` extension, which receives this builder.
        /// </summary>
        public override string ToString()
        {
          var tmp1782 = new System.Text.StringBuilder("getResourceAttributes_result(");
          int tmp1783 = 0;
          if ((Success != null) && __isset.success)
          {
            if(0 < tmp1783++) { tmp1782.Append(", "); }
            tmp1782.Append("Success: ");
            Success.ToString(tmp1782);
          }
          if ((UserException != null) && __isset.userException)
          {
            if(0 < tmp1783++) { tmp1782.Append(", "); }
            tmp1782.Append("UserException: ");
            UserException.ToString(tmp1782);
          }
          if ((SystemException != null) && __isset.systemException)
          {
            if(0 < tmp1783++) { tmp1782.Append(", "); }
            tmp1782.Append("SystemException: ");
            SystemException.ToString(tmp1782);
          }
          if ((NotFoundException != null) && __isset.notFoundException)
          {
            if(0 < tmp1783++) { tmp1782.Append(", "); }
            tmp1782.Append("NotFoundException: ");
            NotFoundException.ToString(tmp1782);
          }
          tmp1782.Append(')');
          return tmp1782.ToString();
        }

        /// <summary>
        /// Flags read by every member of this class. Setting a property is the usual way to raise
        /// one.
        /// </summary>
        public Isset __isset;
        public struct Isset
        {
          public bool success;
          public bool userException;
          public bool systemException;
          public bool notFoundException;
        }
      }

      /// <summary>
      /// Request parameters for looking up a public notebook: an int user ID (field 1) and a public
      /// URI string (field 2).
      /// </summary>
      public class getPublicNotebook_args :
        Thrift.Protocol.TBase,
        Thrift.Protocol.TUnionBase
      {
        /// <summary>
        /// `_userId` is a value type, so it cannot be null. Its flag is the only thing that tells a
        /// set 0 from an unset default.
        /// </summary>
        private int _userId;
        private string _publicUri;

        /// <summary>
        /// Assigning 0 still raises the flag, and `WriteAsync` then sends the 0. A never-assigned
        /// `UserId` also reads back as 0 but is not sent.
        /// </summary>
        public int UserId
        {
          get
          {
            return _userId;
          }
          set
          {
            __isset.userId = true;
            this._userId = value;
          }
        }

        public string PublicUri
        {
          get
          {
            return _publicUri;
          }
          set
          {
            __isset.publicUri = true;
            this._publicUri = value;
          }
        }


        public getPublicNotebook_args()
        {
        }

        /// <summary>
        /// Copies the int only when it is flagged and the string only when it is flagged and
        /// non-null, then copies both flags as they stand.
        /// </summary>
        public NoteStore.InternalStructs.getPublicNotebook_args DeepCopy() {
          var tmp1786 = new NoteStore.InternalStructs.getPublicNotebook_args();
          // No null check is possible or needed for the int, unlike the string branch below.
          if (__isset.userId)
          {
            tmp1786.UserId = this.UserId;
          }
          tmp1786.__isset.userId = this.__isset.userId;
          if ((PublicUri != null) && __isset.publicUri)
          {
            tmp1786.PublicUri = this.PublicUri;
          }
          tmp1786.__isset.publicUri = this.__isset.publicUri;
          return tmp1786;
        }

        /// <summary>
        /// Reads field 1 as an I32 and field 2 as a string. A field with a mismatched wire type is
        /// skipped, and the property stays unset.
        /// </summary>
        public async Task ReadAsync(Thrift.Protocol.TProtocol iprot, CancellationToken cancellationToken)
        {
          iprot.IncrementRecursionDepth();
          try
          {
            await iprot.ReadStructBeginAsync(cancellationToken);
            while (true)
            {
              var field = await iprot.ReadFieldBeginAsync(cancellationToken);
              if (field.Type == Thrift.Protocol.Entities.TType.Stop) { 
                break;
              }
              switch (field.ID)
              {
                case 1:
                  if (field.Type == Thrift.Protocol.Entities.TType.I32) {
                    UserId = await iprot.ReadI32Async(cancellationToken);
                  } else { 
                    await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                  }
                  break;
                case 2:
                  if (field.Type == Thrift.Protocol.Entities.TType.String) {
                    PublicUri = await iprot.ReadStringAsync(cancellationToken);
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
        /// Writes `UserId` whenever it is flagged and `PublicUri` only when it is flagged and
        /// non-null, then the Stop marker.
        /// </summary>
        public async Task WriteAsync(Thrift.Protocol.TProtocol oprot, CancellationToken cancellationToken)
        {
          oprot.IncrementRecursionDepth();
          try
          {
            var struc = new Thrift.Protocol.Entities.TStruct("getPublicNotebook_args");
            await oprot.WriteStructBeginAsync(struc, cancellationToken);
            var field = new Thrift.Protocol.Entities.TField();
            // The int branch tests only the flag, so a flagged 0 goes on the wire.
            if (__isset.userId)
            {
              field.Name = "userId";
              field.Type = Thrift.Protocol.Entities.TType.I32;
              field.ID = 1;
              await oprot.WriteFieldBeginAsync(field, cancellationToken);
              await oprot.WriteI32Async(UserId, cancellationToken);
              await oprot.WriteFieldEndAsync(cancellationToken);
            }
            if ((PublicUri != null) && __isset.publicUri)
            {
              field.Name = "publicUri";
              field.Type = Thrift.Protocol.Entities.TType.String;
              field.ID = 2;
              await oprot.WriteFieldBeginAsync(field, cancellationToken);
              await oprot.WriteStringAsync(PublicUri, cancellationToken);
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

        /// <summary>
        /// Equal when both flags match and the flagged values match. An unflagged `UserId` is
        /// ignored even if the two stored ints differ.
        /// </summary>
        public override bool Equals(object? that)
        {
          if (that is not getPublicNotebook_args other) return false;
          if (ReferenceEquals(this, other)) return true;
          // `object.Equals` on two ints boxes them and compares their values.
          return ((__isset.userId == other.__isset.userId) && ((!__isset.userId) || (object.Equals(UserId, other.UserId))))
            && ((__isset.publicUri == other.__isset.publicUri) && ((!__isset.publicUri) || (object.Equals(PublicUri, other.PublicUri))));
        }

        /// <summary>
        /// For example, with only `UserId` flagged and set to 5, the result is 157 * 397 + 5 =
        /// 62334, since an int's hash code is its own value.
        /// </summary>
        public override int GetHashCode() {
          unchecked {
            var hashcode = 157;
            if (__isset.userId) {
              hashcode = (hashcode * 397) + UserId.GetHashCode();
            }
            if ((PublicUri != null) && __isset.publicUri) {
              hashcode = (hashcode * 397) + PublicUri.GetHashCode();
            }
            return hashcode;
          }
        }

        /// <summary>
        /// Prints `UserId` whenever it is flagged, including 0, and `PublicUri` only when it is
        /// flagged and non-null.
        /// </summary>
        public override string ToString()
        {
          var tmp1787 = new System.Text.StringBuilder("getPublicNotebook_args(");
          int tmp1788 = 0;
          if (__isset.userId)
          {
            if(0 < tmp1788++) { tmp1787.Append(", "); }
            tmp1787.Append("UserId: ");
            UserId.ToString(tmp1787);
          }
          if ((PublicUri != null) && __isset.publicUri)
          {
            if(0 < tmp1788++) { tmp1787.Append(", "); }
            tmp1787.Append("PublicUri: ");
            PublicUri.ToString(tmp1787);
          }
          tmp1787.Append(')');
          return tmp1787.ToString();
        }

        /// <summary>
        /// Public flag pair for the two parameters, raised by the property setters and by
        /// `DeepCopy`.
        /// </summary>
        public Isset __isset;
        public struct Isset
        {
          public bool userId;
          public bool publicUri;
        }
      }

      public partial class getPublicNotebook_result :
        Thrift.Protocol.TBase,
        Thrift.Protocol.TUnionBase
      {
        /// <summary>
        /// The public-notebook reply holds a `Notebook` on success or a system or not-found
        /// exception. This class carries no user-exception field.
        /// </summary>
        private Evernote.ZENTEREX.Type.Notebook _success;
        private Evernote.ZENTEREX.Error.ZENTEREXSystemException _systemException;
        private Evernote.ZENTEREX.Error.ZENTEREXNotFoundException _notFoundException;

        /// <summary>
        /// As elsewhere, the setter raises `__isset.success` even for a null notebook.
        /// </summary>
        public Evernote.ZENTEREX.Type.Notebook Success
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
        /// Raising this flag is what marks the reply as carrying a system exception rather than a
        /// notebook.
        /// </summary>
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

        public Evernote.ZENTEREX.Error.ZENTEREXNotFoundException NotFoundException
        {
          get
          {
            return _notFoundException;
          }
          set
          {
            __isset.notFoundException = true;
            this._notFoundException = value;
          }
        }

        /// <summary>
        /// Per-field presence flags for this result, raised by the three property setters above.
        /// </summary>
        public Isset __isset;
      }
    }
  }
}
