/*
 * Defines the Thrift message types for three note-store calls: the results of setting and of
 * unsetting an application-data entry, and the arguments of unsetting an entry and of fetching
 * note content. Each property setter turns on a flag in a public __isset struct. DeepCopy,
 * WriteAsync, Equals, GetHashCode and ToString check those flags, not just null, to decide whether
 * a field counts. ReadAsync fills the properties from a TProtocol by matching each incoming
 * field's numeric ID and wire type, and skips anything else; WriteAsync writes them back out. The
 * result types hold an int under ID 0 and three error structs under IDs 1 to 3, and write at most
 * one of them per message. Reads and writes raise the protocol's recursion depth and lower it
 * again in finally blocks, so nested structs share one depth count.
 */
namespace Evernote.ZENTEREX.NoteStore
{

  public partial class NoteStore
  {
    public partial class InternalStructs
    {
      public partial class setNoteApplicationDataEntry_result : Thrift.Protocol.TBase, Thrift.Protocol.TUnionBase
      {
        /// <summary>
        /// Setting this property marks systemException as present even when the value is null, and
        /// no setter turns the flag off again. After that, Equals compares the field and DeepCopy
        /// carries the flag into the copy.
        /// </summary>
        public Evernote.ZENTEREX.Error.ZENTEREXSystemException SystemException {
          get {
            return _systemException;
          }
          set {
            __isset.systemException = true;
            this._systemException = value;
          }
        }

        /// <summary>
        /// Works like SystemException: assigning null still flags notFoundException, which is
        /// enough to choose this branch in WriteAsync if no earlier flag is set.
        /// </summary>
        public Evernote.ZENTEREX.Error.ZENTEREXNotFoundException NotFoundException {
          get {
            return _notFoundException;
          }
          set {
            __isset.notFoundException = true;
            this._notFoundException = value;
          }
        }

        /// <summary>
        /// Starts with every field at its default and every flag false; the property setters or
        /// ReadAsync must run before anything counts as present.
        /// </summary>
        public setNoteApplicationDataEntry_result()
        {
        }

        #pragma warning disable 618
        /// <summary>
        /// One presence flag per field. Because this is a struct held in the public __isset field,
        /// a change must go through obj.__isset.flag; changing a local copy of the struct leaves
        /// the object untouched.
        /// </summary>
        public struct Isset {
          public bool success;
          public bool userException;
          public bool systemException;
          public bool notFoundException;
        }
        #pragma warning restore 618

        /// <summary>
        /// Copies only fields that are flagged, and for the error structs also non-null. Each error
        /// object is copied through its own DeepCopy rather than shared by reference.
        /// </summary>
        public setNoteApplicationDataEntry_result DeepCopy()
        {
          var tmp519 = new setNoteApplicationDataEntry_result();
          if(__isset.success)
          {
            // Success is an int, so plain assignment copies the value; the setter turns on the
            // flag, and the next line then overwrites it with the source's flag anyway.
            tmp519.Success = Success;
          }
          // Each flag is copied after its branch whatever the value. A field that is flagged but
          // null therefore stays flagged in the copy, with a null value.
          tmp519.__isset.success = this.__isset.success;
          if((UserException != null) && __isset.userException)
          {
            tmp519.UserException = (Evernote.ZENTEREX.Error.ZENTEREXUserException)this.UserException.DeepCopy();
          }
          tmp519.__isset.userException = this.__isset.userException;
          if((SystemException != null) && __isset.systemException)
          {
            tmp519.SystemException = (Evernote.ZENTEREX.Error.ZENTEREXSystemException)this.SystemException.DeepCopy();
          }
          tmp519.__isset.systemException = this.__isset.systemException;
          if((NotFoundException != null) && __isset.notFoundException)
          {
            tmp519.NotFoundException = (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException)this.NotFoundException.DeepCopy();
          }
          tmp519.__isset.notFoundException = this.__isset.notFoundException;
          return tmp519;
        }

        public async global::System.Threading.Tasks.Task ReadAsync(Thrift.Protocol.TProtocol iprot, global::System.Threading.CancellationToken cancellationToken)
        {
          // Raises the protocol's shared nesting count before reading. The matching decrement sits
          // in finally, so a throw mid-read, cancellation included, still restores the depth for
          // the enclosing reader.
          iprot.IncrementRecursionDepth();
          try
          {
            await iprot.ReadStructBeginAsync(cancellationToken);
            // Reads one field header per pass until the Stop marker. Fields may arrive in any
            // order, and a missing field leaves its property and flag untouched.
            while (true)
            {
              var field__ = await iprot.ReadFieldBeginAsync(cancellationToken);
              if (field__.Type == global::Thrift.Protocol.Entities.TType.Stop) { 
                break;
              }
              // Dispatches on the numeric ID, not the name. If the ID matches but the wire type
              // does not, the field is skipped, so a type mismatch leaves the property unset
              // instead of failing the read.
              switch (field__.ID)
              {
                case 0:
                  if (field__.Type == global::Thrift.Protocol.Entities.TType.I32)
                  {
                    // Assigning through the property also sets __isset.success, which is what
                    // later makes WriteAsync, Equals and ToString treat the value as present.
                    Success = await iprot.ReadI32Async(cancellationToken);
                  }
                  else { 
                    await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field__.Type, cancellationToken);
                  }
                  break;
                case 1:
                  if (field__.Type == global::Thrift.Protocol.Entities.TType.Struct)
                  {
                    // A fresh instance is created before its ReadAsync runs. The nested read uses
                    // the same protocol and raises the shared recursion depth one level further.
                    UserException = new Evernote.ZENTEREX.Error.ZENTEREXUserException();
                    await UserException.ReadAsync(iprot, cancellationToken);
                  }
                  else { 
                    await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field__.Type, cancellationToken);
                  }
                  break;
                case 2:
                  if (field__.Type == global::Thrift.Protocol.Entities.TType.Struct)
                  {
                    SystemException = new Evernote.ZENTEREX.Error.ZENTEREXSystemException();
                    await SystemException.ReadAsync(iprot, cancellationToken);
                  }
                  else { 
                    await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field__.Type, cancellationToken);
                  }
                  break;
                case 3:
                  if (field__.Type == global::Thrift.Protocol.Entities.TType.Struct)
                  {
                    NotFoundException = new Evernote.ZENTEREX.Error.ZENTEREXNotFoundException();
                    await NotFoundException.ReadAsync(iprot, cancellationToken);
                  }
                  else { 
                    await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field__.Type, cancellationToken);
                  }
                  break;
                // Unknown IDs are skipped whole by SkipAsync, so a message with extra fields from
                // a newer peer still parses.
                default: 
                  await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field__.Type, cancellationToken);
                  break;
              }

              // Closes the current field before the loop asks for the next header.
              await iprot.ReadFieldEndAsync(cancellationToken);
            }

            // Runs only after the Stop marker has ended the loop.
            await iprot.ReadStructEndAsync(cancellationToken);
          }
          finally
          {
            iprot.DecrementRecursionDepth();
          }
        }

        public async global::System.Threading.Tasks.Task WriteAsync(Thrift.Protocol.TProtocol oprot, global::System.Threading.CancellationToken cancellationToken)
        {
          // Same depth bracket as in ReadAsync: the finally block undoes the increment even if a
          // nested WriteAsync throws.
          oprot.IncrementRecursionDepth();
          try
          {
            // The struct name and the field names set below are metadata handed to the protocol;
            // ReadAsync above matches only on ID and type.
            var struc__ = new global::Thrift.Protocol.Entities.TStruct("setNoteApplicationDataEntry_result");
            await oprot.WriteStructBeginAsync(struc__, cancellationToken);
            // One TField is reused for every field, with its Name, Type and ID overwritten before
            // each WriteFieldBeginAsync.
            var field__ = new global::Thrift.Protocol.Entities.TField();
            // This else-if chain writes at most one field, in the order Success, UserException,
            // SystemException, NotFoundException. For example, with success and systemException
            // both flagged, only Success is written.
            if (this.__isset.success)
            {
              field__.Name = "Success";
              field__.Type = global::Thrift.Protocol.Entities.TType.I32;
              field__.ID = 0;

              await oprot.WriteFieldBeginAsync(field__, cancellationToken);
              await oprot.WriteI32Async(Success, cancellationToken);
              await oprot.WriteFieldEndAsync(cancellationToken);
            } else
            if (this.__isset.userException) {
              // If userException is flagged but null, nothing is written for it. Because the chain
              // has already matched, the later branches are not tried, and the message holds only
              // the stop marker.
              if(UserException != null) {
                field__.Name = "UserException";
                field__.Type = global::Thrift.Protocol.Entities.TType.Struct;
                field__.ID = 1;

                await oprot.WriteFieldBeginAsync(field__, cancellationToken);
                await UserException.WriteAsync(oprot, cancellationToken);
                await oprot.WriteFieldEndAsync(cancellationToken);
              }
            } else
            if (this.__isset.systemException) {
              if(SystemException != null) {
                field__.Name = "SystemException";
                field__.Type = global::Thrift.Protocol.Entities.TType.Struct;
                field__.ID = 2;

                await oprot.WriteFieldBeginAsync(field__, cancellationToken);
                await SystemException.WriteAsync(oprot, cancellationToken);
                await oprot.WriteFieldEndAsync(cancellationToken);
              }
            } else
            if (this.__isset.notFoundException) {
              if(NotFoundException != null) {
                field__.Name = "NotFoundException";
                field__.Type = global::Thrift.Protocol.Entities.TType.Struct;
                field__.ID = 3;

                await oprot.WriteFieldBeginAsync(field__, cancellationToken);
                await NotFoundException.WriteAsync(oprot, cancellationToken);
                await oprot.WriteFieldEndAsync(cancellationToken);
              }
            }
            // The stop marker is what ends the reader's loop. It is written even when no field
            // was.
            await oprot.WriteFieldStopAsync(cancellationToken);
            await oprot.WriteStructEndAsync(cancellationToken);
          }
          finally
          {
            oprot.DecrementRecursionDepth();
          }
        }

        /// <summary>
        /// Two results are equal only if all four flags match and Object.Equals agrees on every
        /// flagged field. Values of unflagged fields are ignored, so instances that differ only in
        /// a field whose flag was cleared compare equal.
        /// </summary>
        public override bool Equals(object that)
        {
          // The type pattern rejects null and every other type before the reference shortcut is
          // tried.
          if (!(that is setNoteApplicationDataEntry_result other)) return false;
          if (ReferenceEquals(this, other)) return true;
          return ((__isset.success == other.__isset.success) && ((!__isset.success) || (global::System.Object.Equals(Success, other.Success))))
            && ((__isset.userException == other.__isset.userException) && ((!__isset.userException) || (global::System.Object.Equals(UserException, other.UserException))))
            && ((__isset.systemException == other.__isset.systemException) && ((!__isset.systemException) || (global::System.Object.Equals(SystemException, other.SystemException))))
            && ((__isset.notFoundException == other.__isset.notFoundException) && ((!__isset.notFoundException) || (global::System.Object.Equals(NotFoundException, other.NotFoundException))));
        }

        /// <summary>
        /// Folds in only flagged, non-null fields, using seed 157 and multiplier 397. With only
        /// Success = 5 flagged: 157 * 397 = 62329, plus 5 (an int hashes to its own value), giving
        /// 62334. A field flagged as null adds nothing, which matches Equals treating two nulls as
        /// equal.
        /// </summary>
        public override int GetHashCode() {
          int hashcode = 157;
          // unchecked lets the repeated multiply wrap around instead of throwing when the build
          // uses checked arithmetic.
          unchecked {
            if(__isset.success)
            {
              hashcode = (hashcode * 397) + Success.GetHashCode();
            }
            if((UserException != null) && __isset.userException)
            {
              hashcode = (hashcode * 397) + UserException.GetHashCode();
            }
            if((SystemException != null) && __isset.systemException)
            {
              hashcode = (hashcode * 397) + SystemException.GetHashCode();
            }
            if((NotFoundException != null) && __isset.notFoundException)
            {
              hashcode = (hashcode * 397) + NotFoundException.GetHashCode();
            }
          }
          return hashcode;
        }

        public override string ToString() {
          var sb = new global::System.Text.StringBuilder("setNoteApplicationDataEntry_result(");
          // Counts the entries appended so far. The post-increment makes the test false for the
          // first entry and true afterwards, so ", " goes only between entries.
          int tmp520 = 0;
          if(__isset.success)
          {
            if(0 < tmp520++) { sb.Append(", "); }
            sb.Append("Success: ");
            Success.ToString(sb);
          }
          // The null check keeps a field that is flagged but null out of the text, unlike Equals,
          // which still compares such a field.
          if((UserException != null) && __isset.userException)
          {
            if(0 < tmp520++) { sb.Append(", "); }
            sb.Append("UserException: ");
            UserException.ToString(sb);
          }
          if((SystemException != null) && __isset.systemException)
          {
            if(0 < tmp520++) { sb.Append(", "); }
            sb.Append("SystemException: ");
            SystemException.ToString(sb);
          }
          if((NotFoundException != null) && __isset.notFoundException)
          {
            if(0 < tmp520++) { sb.Append(", "); }
            sb.Append("NotFoundException: ");
            NotFoundException.ToString(sb);
          }
          // With nothing flagged the output is just the type name followed by "()".
          sb.Append(')');
          return sb.ToString();
        }
      }


      /// <summary>
      /// Arguments for the unset call: three strings, AuthenticationToken, Guid and Key, under IDs
      /// 1, 2 and 3. Unlike the result types, every flagged non-null field is written, not just
      /// one.
      /// </summary>
      public class unsetNoteApplicationDataEntry_args : Thrift.Protocol.TBase, Thrift.Protocol.TUnionBase
      {
        /// <summary>
        /// These backing fields are read only through the properties below; only the setters turn
        /// the matching flags on.
        /// </summary>
        private string _authenticationToken;
        private string _guid;
        private string _key;
        /// <summary>
        /// Public and mutable, so a caller can clear a flag to hide a value from WriteAsync,
        /// Equals, GetHashCode and ToString without touching the value itself.
        /// </summary>
        public Isset __isset;

        public string AuthenticationToken {
          get {
            return _authenticationToken;
          }
          set {
            // Sets the flag before storing the value. Assigning null still marks the token as
            // present for Equals, but WriteAsync will leave it out.
            __isset.authenticationToken = true;
            this._authenticationToken = value;
          }
        }

        public string Guid {
          get {
            return _guid;
          }
          set {
            __isset.guid = true;
            this._guid = value;
          }
        }

        public string Key {
          get {
            return _key;
          }
          set {
            __isset.key = true;
            this._key = value;
          }
        }

        /// <summary>
        /// All three strings start null with their flags false.
        /// </summary>
        public unsetNoteApplicationDataEntry_args()
        {
        }

        #pragma warning disable 618
        public struct Isset {
          public bool authenticationToken;
          public bool guid;
          public bool key;
        }
        #pragma warning restore 618

        /// <summary>
        /// Strings are immutable, so copying the reference is a full copy. Flags are copied after
        /// each branch as in the result types.
        /// </summary>
        public unsetNoteApplicationDataEntry_args DeepCopy()
        {
          var tmp545 = new unsetNoteApplicationDataEntry_args();
          if((AuthenticationToken != null) && __isset.authenticationToken)
          {
            tmp545.AuthenticationToken = this.AuthenticationToken;
          }
          tmp545.__isset.authenticationToken = this.__isset.authenticationToken;
          if((Guid != null) && __isset.guid)
          {
            tmp545.Guid = this.Guid;
          }
          tmp545.__isset.guid = this.__isset.guid;
          if((Key != null) && __isset.key)
          {
            tmp545.Key = this.Key;
          }
          tmp545.__isset.key = this.__isset.key;
          return tmp545;
        }

        /// <summary>
        /// Same read loop as the result types, but it expects String fields with IDs 1, 2 and 3.
        /// There is no ID 0 here, so a field 0 goes to the default skip.
        /// </summary>
        public async global::System.Threading.Tasks.Task ReadAsync(Thrift.Protocol.TProtocol iprot, global::System.Threading.CancellationToken cancellationToken)
        {
          iprot.IncrementRecursionDepth();
          try
          {
            await iprot.ReadStructBeginAsync(cancellationToken);
            while (true)
            {
              var field__ = await iprot.ReadFieldBeginAsync(cancellationToken);
              if (field__.Type == global::Thrift.Protocol.Entities.TType.Stop) { 
                break;
              }
              switch (field__.ID)
              {
                case 1:
                  if (field__.Type == global::Thrift.Protocol.Entities.TType.String)
                  {
                    // The setter flags the token on read, so a round trip through ReadAsync leaves
                    // each received field flagged.
                    AuthenticationToken = await iprot.ReadStringAsync(cancellationToken);
                  }
                  else { 
                    await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field__.Type, cancellationToken);
                  }
                  break;
                case 2:
                  if (field__.Type == global::Thrift.Protocol.Entities.TType.String)
                  {
                    Guid = await iprot.ReadStringAsync(cancellationToken);
                  }
                  else { 
                    await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field__.Type, cancellationToken);
                  }
                  break;
                case 3:
                  if (field__.Type == global::Thrift.Protocol.Entities.TType.String)
                  {
                    Key = await iprot.ReadStringAsync(cancellationToken);
                  }
                  else { 
                    await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field__.Type, cancellationToken);
                  }
                  break;
                default: 
                  await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field__.Type, cancellationToken);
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

        public async global::System.Threading.Tasks.Task WriteAsync(Thrift.Protocol.TProtocol oprot, global::System.Threading.CancellationToken cancellationToken)
        {
          oprot.IncrementRecursionDepth();
          try
          {
            var struc__ = new global::Thrift.Protocol.Entities.TStruct("unsetNoteApplicationDataEntry_args");
            await oprot.WriteStructBeginAsync(struc__, cancellationToken);
            var field__ = new global::Thrift.Protocol.Entities.TField();
            // Each field is written on its own when flagged and non-null, in ID order 1, 2, 3. A
            // field set to null is left out even though its flag is true, so the receiving side
            // sees it as absent.
            if (AuthenticationToken != null && __isset.authenticationToken)
            {
              // The names written here are lower camel case, unlike the result types' "Success";
              // the readers in this code ignore names anyway.
              field__.Name = "authenticationToken";
              field__.Type = global::Thrift.Protocol.Entities.TType.String;
              field__.ID = 1;

              await oprot.WriteFieldBeginAsync(field__, cancellationToken);
              await oprot.WriteStringAsync(AuthenticationToken, cancellationToken);
              await oprot.WriteFieldEndAsync(cancellationToken);
            }
            if (Guid != null && __isset.guid)
            {
              field__.Name = "guid";
              field__.Type = global::Thrift.Protocol.Entities.TType.String;
              field__.ID = 2;

              await oprot.WriteFieldBeginAsync(field__, cancellationToken);
              await oprot.WriteStringAsync(Guid, cancellationToken);
              await oprot.WriteFieldEndAsync(cancellationToken);
            }
            if (Key != null && __isset.key)
            {
              field__.Name = "key";
              field__.Type = global::Thrift.Protocol.Entities.TType.String;
              field__.ID = 3;

              await oprot.WriteFieldBeginAsync(field__, cancellationToken);
              await oprot.WriteStringAsync(Key, cancellationToken);
              await oprot.WriteFieldEndAsync(cancellationToken);
            }
            // The stop marker follows the last field written, or comes straight after the struct
            // header if none was.
            await oprot.WriteFieldStopAsync(cancellationToken);
            await oprot.WriteStructEndAsync(cancellationToken);
          }
          finally
          {
            oprot.DecrementRecursionDepth();
          }
        }

        /// <summary>
        /// Object.Equals on strings compares their content, so two separately read copies of the
        /// same token, Guid and Key are equal when their flags also match.
        /// </summary>
        public override bool Equals(object that)
        {
          if (!(that is unsetNoteApplicationDataEntry_args other)) return false;
          if (ReferenceEquals(this, other)) return true;
          return ((__isset.authenticationToken == other.__isset.authenticationToken) && ((!__isset.authenticationToken) || (global::System.Object.Equals(AuthenticationToken, other.AuthenticationToken))))
            && ((__isset.guid == other.__isset.guid) && ((!__isset.guid) || (global::System.Object.Equals(Guid, other.Guid))))
            && ((__isset.key == other.__isset.key) && ((!__isset.key) || (global::System.Object.Equals(Key, other.Key))));
        }

        /// <summary>
        /// Same seed and multiplier as the result types. With nothing flagged the hash is 157.
        /// String hash codes can differ between process runs on current .NET, so these values are
        /// only good within one process.
        /// </summary>
        public override int GetHashCode() {
          int hashcode = 157;
          unchecked {
            if((AuthenticationToken != null) && __isset.authenticationToken)
            {
              hashcode = (hashcode * 397) + AuthenticationToken.GetHashCode();
            }
            if((Guid != null) && __isset.guid)
            {
              hashcode = (hashcode * 397) + Guid.GetHashCode();
            }
            if((Key != null) && __isset.key)
            {
              hashcode = (hashcode * 397) + Key.GetHashCode();
            }
          }
          return hashcode;
        }

        public override string ToString() {
          var sb = new global::System.Text.StringBuilder("unsetNoteApplicationDataEntry_args(");
          int tmp546 = 0;
          // Each string joins the text only when it is flagged and non-null; the counter inserts
          // separators between entries.
          if((AuthenticationToken != null) && __isset.authenticationToken)
          {
            if(0 < tmp546++) { sb.Append(", "); }
            sb.Append("AuthenticationToken: ");
            AuthenticationToken.ToString(sb);
          }
          if((Guid != null) && __isset.guid)
          {
            if(0 < tmp546++) { sb.Append(", "); }
            sb.Append("Guid: ");
            Guid.ToString(sb);
          }
          if((Key != null) && __isset.key)
          {
            if(0 < tmp546++) { sb.Append(", "); }
            sb.Append("Key: ");
            Key.ToString(sb);
          }
          sb.Append(')');
          return sb.ToString();
        }
      }


      /// <summary>
      /// Result of the unset call, built like the set result: an int under ID 0 plus three error
      /// structs under IDs 1 to 3, with only one of them written per message.
      /// </summary>
      public class unsetNoteApplicationDataEntry_result : Thrift.Protocol.TBase, Thrift.Protocol.TUnionBase
      {
        /// <summary>
        /// An int defaults to 0, so __isset.success, not the value, tells a real 0 result from no
        /// result at all.
        /// </summary>
        private int _success;
        private Evernote.ZENTEREX.Error.ZENTEREXUserException _userException;
        private Evernote.ZENTEREX.Error.ZENTEREXSystemException _systemException;
        private Evernote.ZENTEREX.Error.ZENTEREXNotFoundException _notFoundException;
        /// <summary>
        /// The one-of rule is kept only by WriteAsync; setting several properties flags them all,
        /// and Equals and ToString see every one.
        /// </summary>
        public Isset __isset;
        public int Success {
          get {
            return _success;
          }
          set {
            __isset.success = true;
            this._success = value;
          }
        }

        public Evernote.ZENTEREX.Error.ZENTEREXUserException UserException {
          get {
            return _userException;
          }
          set {
            __isset.userException = true;
            this._userException = value;
          }
        }

        public Evernote.ZENTEREX.Error.ZENTEREXSystemException SystemException {
          get {
            return _systemException;
          }
          set {
            __isset.systemException = true;
            this._systemException = value;
          }
        }

        public Evernote.ZENTEREX.Error.ZENTEREXNotFoundException NotFoundException {
          get {
            return _notFoundException;
          }
          set {
            __isset.notFoundException = true;
            this._notFoundException = value;
          }
        }

        /// <summary>
        /// Starts with all four flags false, so a fresh instance writes as an empty struct.
        /// </summary>
        public unsetNoteApplicationDataEntry_result()
        {
        }

        #pragma warning disable 618
        public struct Isset {
          public bool success;
          public bool userException;
          public bool systemException;
          public bool notFoundException;
        }
        #pragma warning restore 618

        /// <summary>
        /// Error structs are copied through their own DeepCopy; Success is copied by value; all
        /// four flags are copied as they stand.
        /// </summary>
        public unsetNoteApplicationDataEntry_result DeepCopy()
        {
          var tmp547 = new unsetNoteApplicationDataEntry_result();
          if(__isset.success)
          {
            tmp547.Success = this.Success;
          }
          tmp547.__isset.success = this.__isset.success;
          if((UserException != null) && __isset.userException)
          {
            tmp547.UserException = (Evernote.ZENTEREX.Error.ZENTEREXUserException)this.UserException.DeepCopy();
          }
          tmp547.__isset.userException = this.__isset.userException;
          if((SystemException != null) && __isset.systemException)
          {
            tmp547.SystemException = (Evernote.ZENTEREX.Error.ZENTEREXSystemException)this.SystemException.DeepCopy();
          }
          tmp547.__isset.systemException = this.__isset.systemException;
          if((NotFoundException != null) && __isset.notFoundException)
          {
            tmp547.NotFoundException = (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException)this.NotFoundException.DeepCopy();
          }
          tmp547.__isset.notFoundException = this.__isset.notFoundException;
          return tmp547;
        }

        /// <summary>
        /// ReadAsync does not enforce the one-of rule: a message carrying both ID 0 and an error
        /// field leaves both flagged, and a later WriteAsync would send only Success.
        /// </summary>
        public async global::System.Threading.Tasks.Task ReadAsync(Thrift.Protocol.TProtocol iprot, global::System.Threading.CancellationToken cancellationToken)
        {
          iprot.IncrementRecursionDepth();
          try
          {
            await iprot.ReadStructBeginAsync(cancellationToken);
            while (true)
            {
              var field__ = await iprot.ReadFieldBeginAsync(cancellationToken);
              if (field__.Type == global::Thrift.Protocol.Entities.TType.Stop) { 
                break;
              }
              switch (field__.ID)
              {
                case 0:
                  if (field__.Type == global::Thrift.Protocol.Entities.TType.I32)
                  {
                    // ReadI32Async runs only when the wire type is I32; any other type under ID 0
                    // is skipped and the flag stays false.
                    Success = await iprot.ReadI32Async(cancellationToken);
                  }
                  else { 
                    await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field__.Type, cancellationToken);
                  }
                  break;
                case 1:
                  if (field__.Type == global::Thrift.Protocol.Entities.TType.Struct)
                  {
                    // Creating the error struct before its ReadAsync means a read that fails
                    // partway still leaves userException flagged, with a half-filled object.
                    UserException = new Evernote.ZENTEREX.Error.ZENTEREXUserException();
                    await UserException.ReadAsync(iprot, cancellationToken);
                  }
                  else { 
                    await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field__.Type, cancellationToken);
                  }
                  break;
                case 2:
                  if (field__.Type == global::Thrift.Protocol.Entities.TType.Struct)
                  {
                    SystemException = new Evernote.ZENTEREX.Error.ZENTEREXSystemException();
                    await SystemException.ReadAsync(iprot, cancellationToken);
                  }
                  else { 
                    await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field__.Type, cancellationToken);
                  }
                  break;
                case 3:
                  if (field__.Type == global::Thrift.Protocol.Entities.TType.Struct)
                  {
                    NotFoundException = new Evernote.ZENTEREX.Error.ZENTEREXNotFoundException();
                    await NotFoundException.ReadAsync(iprot, cancellationToken);
                  }
                  else { 
                    await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field__.Type, cancellationToken);
                  }
                  break;
                default: 
                  await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field__.Type, cancellationToken);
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

        public async global::System.Threading.Tasks.Task WriteAsync(Thrift.Protocol.TProtocol oprot, global::System.Threading.CancellationToken cancellationToken)
        {
          // The depth increment is undone in finally even if an error struct's WriteAsync throws.
          oprot.IncrementRecursionDepth();
          try
          {
            var struc__ = new global::Thrift.Protocol.Entities.TStruct("unsetNoteApplicationDataEntry_result");
            await oprot.WriteStructBeginAsync(struc__, cancellationToken);
            var field__ = new global::Thrift.Protocol.Entities.TField();
            // The priority is the same as in the set result: a flagged Success wins even if an
            // error field is also flagged.
            if (this.__isset.success)
            {
              field__.Name = "Success";
              field__.Type = global::Thrift.Protocol.Entities.TType.I32;
              field__.ID = 0;

              await oprot.WriteFieldBeginAsync(field__, cancellationToken);
              await oprot.WriteI32Async(Success, cancellationToken);
              await oprot.WriteFieldEndAsync(cancellationToken);
            } else
            if (this.__isset.userException) {
              // A flagged but null UserException writes nothing and blocks the SystemException and
              // NotFoundException branches.
              if(UserException != null) {
                field__.Name = "UserException";
                field__.Type = global::Thrift.Protocol.Entities.TType.Struct;
                field__.ID = 1;

                await oprot.WriteFieldBeginAsync(field__, cancellationToken);
                await UserException.WriteAsync(oprot, cancellationToken);
                await oprot.WriteFieldEndAsync(cancellationToken);
              }
            } else
            if (this.__isset.systemException) {
              if(SystemException != null) {
                field__.Name = "SystemException";
                field__.Type = global::Thrift.Protocol.Entities.TType.Struct;
                field__.ID = 2;

                await oprot.WriteFieldBeginAsync(field__, cancellationToken);
                await SystemException.WriteAsync(oprot, cancellationToken);
                await oprot.WriteFieldEndAsync(cancellationToken);
              }
            } else
            if (this.__isset.notFoundException) {
              if(NotFoundException != null) {
                field__.Name = "NotFoundException";
                field__.Type = global::Thrift.Protocol.Entities.TType.Struct;
                field__.ID = 3;

                await oprot.WriteFieldBeginAsync(field__, cancellationToken);
                await NotFoundException.WriteAsync(oprot, cancellationToken);
                await oprot.WriteFieldEndAsync(cancellationToken);
              }
            }
            // The stop marker is written even when the chain chose no field, so the reader's loop
            // always ends.
            await oprot.WriteFieldStopAsync(cancellationToken);
            await oprot.WriteStructEndAsync(cancellationToken);
          }
          finally
          {
            oprot.DecrementRecursionDepth();
          }
        }

        /// <summary>
        /// Flags must match pairwise, and only flagged values are compared. For example, two
        /// results with only Success = 0 flagged are equal, but a result with no flags differs from
        /// one with Success = 0 flagged.
        /// </summary>
        public override bool Equals(object that)
        {
          if (!(that is unsetNoteApplicationDataEntry_result other)) return false;
          if (ReferenceEquals(this, other)) return true;
          return ((__isset.success == other.__isset.success) && ((!__isset.success) || (global::System.Object.Equals(Success, other.Success))))
            && ((__isset.userException == other.__isset.userException) && ((!__isset.userException) || (global::System.Object.Equals(UserException, other.UserException))))
            && ((__isset.systemException == other.__isset.systemException) && ((!__isset.systemException) || (global::System.Object.Equals(SystemException, other.SystemException))))
            && ((__isset.notFoundException == other.__isset.notFoundException) && ((!__isset.notFoundException) || (global::System.Object.Equals(NotFoundException, other.NotFoundException))));
        }

        /// <summary>
        /// With only Success = 1 flagged, the hash is 157 * 397 + 1 = 62330; each further flagged,
        /// non-null error struct multiplies the running value by 397 and adds its own hash.
        /// </summary>
        public override int GetHashCode() {
          int hashcode = 157;
          unchecked {
            if(__isset.success)
            {
              hashcode = (hashcode * 397) + Success.GetHashCode();
            }
            if((UserException != null) && __isset.userException)
            {
              hashcode = (hashcode * 397) + UserException.GetHashCode();
            }
            if((SystemException != null) && __isset.systemException)
            {
              hashcode = (hashcode * 397) + SystemException.GetHashCode();
            }
            if((NotFoundException != null) && __isset.notFoundException)
            {
              hashcode = (hashcode * 397) + NotFoundException.GetHashCode();
            }
          }
          return hashcode;
        }

        public override string ToString() {
          var sb = new global::System.Text.StringBuilder("unsetNoteApplicationDataEntry_result(");
          // The separator counter starts at zero, so the first entry gets no leading ", ".
          int tmp548 = 0;
          if(__isset.success)
          {
            if(0 < tmp548++) { sb.Append(", "); }
            sb.Append("Success: ");
            Success.ToString(sb);
          }
          if((UserException != null) && __isset.userException)
          {
            if(0 < tmp548++) { sb.Append(", "); }
            sb.Append("UserException: ");
            UserException.ToString(sb);
          }
          if((SystemException != null) && __isset.systemException)
          {
            if(0 < tmp548++) { sb.Append(", "); }
            sb.Append("SystemException: ");
            SystemException.ToString(sb);
          }
          if((NotFoundException != null) && __isset.notFoundException)
          {
            if(0 < tmp548++) { sb.Append(", "); }
            sb.Append("NotFoundException: ");
            NotFoundException.ToString(sb);
          }
          // Closes the list of entries; a result with nothing flagged prints as its name followed
          // by "()".
          sb.Append(')');
          return sb.ToString();
        }
      }


      public partial class getNoteContent_args : Thrift.Protocol.TBase, Thrift.Protocol.TUnionBase
      {
        /// <summary>
        /// Backing fields for the two string arguments, AuthenticationToken and Guid, which travel
        /// under IDs 1 and 2.
        /// </summary>
        private string _authenticationToken;
        private string _guid;
        /// <summary>
        /// Flags turned on by the setters below and checked by DeepCopy; like the other __isset
        /// fields it is public, so callers can clear a flag directly.
        /// </summary>
        public Isset __isset;

        public string AuthenticationToken {
          get {
            return _authenticationToken;
          }
          set {
            // Marks the token as present even when the value is null, so DeepCopy carries a true
            // flag with a null value.
            __isset.authenticationToken = true;
            this._authenticationToken = value;
          }
        }

        public string Guid {
          get {
            return _guid;
          }
          set {
            __isset.guid = true;
            this._guid = value;
          }
        }

        /// <summary>
        /// Both strings start null and unflagged until the setters or ReadAsync assign them.
        /// </summary>
        public getNoteContent_args()
        {
        }

        /// <summary>
        /// Copies the two references only when flagged and non-null, then copies both flags as they
        /// stand, so a flagged null stays flagged in the copy.
        /// </summary>
        public getNoteContent_args DeepCopy()
        {
          var tmp549 = new getNoteContent_args();
          if((AuthenticationToken != null) && __isset.authenticationToken)
          {
            tmp549.AuthenticationToken = this.AuthenticationToken;
          }
          tmp549.__isset.authenticationToken = this.__isset.authenticationToken;
          if((Guid != null) && __isset.guid)
          {
            tmp549.Guid = this.Guid;
          }
          tmp549.__isset.guid = this.__isset.guid;
          return tmp549;
        }

        /// <summary>
        /// Reads only IDs 1 and 2 as strings; any other ID, or either ID with a non-String wire
        /// type, is skipped and leaves its property unset.
        /// </summary>
        public async global::System.Threading.Tasks.Task ReadAsync(Thrift.Protocol.TProtocol iprot, global::System.Threading.CancellationToken cancellationToken)
        {
          iprot.IncrementRecursionDepth();
          try
          {
            await iprot.ReadStructBeginAsync(cancellationToken);
            while (true)
            {
              var field__ = await iprot.ReadFieldBeginAsync(cancellationToken);
              if (field__.Type == global::Thrift.Protocol.Entities.TType.Stop) { 
                break;
              }
              switch (field__.ID)
              {
                case 1:
                  if (field__.Type == global::Thrift.Protocol.Entities.TType.String)
                  {
                    // The setter flags authenticationToken as it stores the string just read.
                    AuthenticationToken = await iprot.ReadStringAsync(cancellationToken);
                  }
                  else { 
                    await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field__.Type, cancellationToken);
                  }
                  break;
                case 2:
                  if (field__.Type == global::Thrift.Protocol.Entities.TType.String)
                  {
                    Guid = await iprot.ReadStringAsync(cancellationToken);
                  }
                  else { 
                    await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field__.Type, cancellationToken);
                  }
                  break;
                default: 
                  await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field__.Type, cancellationToken);
                  break;
              }

              // Ends each field before the next header is read; the loop exits only on the Stop
              // marker.
              await iprot.ReadFieldEndAsync(cancellationToken);
            }

            await iprot.ReadStructEndAsync(cancellationToken);
          }
          finally
          {
            // Restores the recursion depth raised at entry, whether the read finished or threw.
            iprot.DecrementRecursionDepth();
          }
        }
      }
      
    }

  }

}
